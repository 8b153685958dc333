/*
 * Acts as the COM sink for the instrument callbacks. The interlock and status calls are passed
 * unchanged to their delegate fields, and are ignored when the field for that event is null.
 */
using System.Runtime.InteropServices;
namespace IRCLib
{
	/// <summary>
	/// ClassInterfaceType.None exposes only the event interface to COM.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class IPBInstrumentEvents_SinkHelper : IPBInstrumentEvents
	{
		public IPBInstrumentEvents_InterlockViolatedEventHandler m_InterlockViolatedDelegate;
		public IPBInstrumentEvents_InstrumentStatusChangedEventHandler m_InstrumentStatusChangedDelegate;
		/// <summary>
		/// This holds the connection cookie for this sink. The constructor sets it to 0 until a
		/// registration assigns the real value.
		/// </summary>
		public int m_dwCookie;
		public void InterlockViolated(string IPBRet0)
		{
			if(m_InterlockViolatedDelegate != null)
			{
				m_InterlockViolatedDelegate(IPBRet0);
			}
		}
		public void InstrumentStatusChanged(FunctionalStatusEnum IPBRet0, uint IPBRet1)
		{
			if(m_InstrumentStatusChangedDelegate != null)
			{
				m_InstrumentStatusChangedDelegate(IPBRet0, IPBRet1);
			}
		}
		internal IPBInstrumentEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_InterlockViolatedDelegate = null;
			m_InstrumentStatusChangedDelegate = null;
		}
	}
}
