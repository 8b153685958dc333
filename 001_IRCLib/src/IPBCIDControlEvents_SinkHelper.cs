/*
 * Acts as the COM sink for the CID control callbacks. Each callback passes its arguments to the
 * matching delegate field if that field is set, and the provider fills in one delegate and the
 * cookie on each instance.
 */
using System.Runtime.InteropServices;
namespace IRCLib
{
	/// <summary>
	/// With ClassInterfaceType.None, COM sees only the implemented event interface and no generated
	/// class interface.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class IPBCIDControlEvents_SinkHelper : IPBCIDControlEvents
	{
		public IPBCIDControlEvents_CIDInhibitionChangedEventHandler m_CIDInhibitionChangedDelegate;
		public IPBCIDControlEvents_CIDStatusChangedEventHandler m_CIDStatusChangedDelegate;
		public int m_dwCookie;
		public void CIDInhibitionChanged(InhibitionStatusEnum IPBRet0)
		{
			if(m_CIDInhibitionChangedDelegate != null)
			{
				m_CIDInhibitionChangedDelegate(IPBRet0);
			}
		}
		public void CIDStatusChanged(CIDStatusEnum IPBRet0, CIDGasTypeEnum IPBRet1, CIDPressureThresholdEnum IPBRet2, int IPBRet3)
		{
			if(m_CIDStatusChangedDelegate != null)
			{
				m_CIDStatusChangedDelegate(IPBRet0, IPBRet1, IPBRet2, IPBRet3);
			}
		}
		internal IPBCIDControlEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_CIDInhibitionChangedDelegate = null;
			m_CIDStatusChangedDelegate = null;
		}
	}
}
