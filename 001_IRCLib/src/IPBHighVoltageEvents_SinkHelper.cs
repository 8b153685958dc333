/*
 * Acts as the COM sink for the high voltage callbacks. Each of the three methods passes its
 * arguments unchanged to the delegate for that event, and does nothing when that delegate is null.
 * The provider sets exactly one delegate on each instance, so a sink reacts only to the event it
 * was made for.
 */
using System.Runtime.InteropServices;
namespace IRCLib
{
	/// <summary>
	/// ClassInterfaceType.None keeps COM from seeing a generated class interface, so calls reach
	/// this object only through the event interface.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class IPBHighVoltageEvents_SinkHelper : IPBHighVoltageEvents
	{
		public IPBHighVoltageEvents_HighVoltageInhibitionChangedEventHandler m_HighVoltageInhibitionChangedDelegate;
		public IPBHighVoltageEvents_HighVoltageDriftToleranceExceededEventHandler m_HighVoltageDriftToleranceExceededDelegate;
		public IPBHighVoltageEvents_HighVoltageActivationChangedEventHandler m_HighVoltageActivationChangedDelegate;
		/// <summary>
		/// This is the registration cookie from Advise, written by the provider after the
		/// constructor sets it to 0, and passed back to Unadvise on remove.
		/// </summary>
		public int m_dwCookie;
		public void HighVoltageInhibitionChanged(InhibitionStatusEnum IPBRet0)
		{
			if(m_HighVoltageInhibitionChangedDelegate != null)
			{
				m_HighVoltageInhibitionChangedDelegate(IPBRet0);
			}
		}
		/// <summary>
		/// The parameter set object comes from the COM caller and is passed to the handler as it
		/// is.
		/// </summary>
		public void HighVoltageDriftToleranceExceeded(IPBParameterSet IPBRet0)
		{
			if(m_HighVoltageDriftToleranceExceededDelegate != null)
			{
				m_HighVoltageDriftToleranceExceededDelegate(IPBRet0);
			}
		}
		/// <summary>
		/// Both values are forwarded in the same order the source supplies them.
		/// </summary>
		public void HighVoltageActivationChanged(int IPBRet0, sbyte IPBRet1)
		{
			if(m_HighVoltageActivationChangedDelegate != null)
			{
				m_HighVoltageActivationChangedDelegate(IPBRet0, IPBRet1);
			}
		}
		internal IPBHighVoltageEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_HighVoltageInhibitionChangedDelegate = null;
			m_HighVoltageDriftToleranceExceededDelegate = null;
			m_HighVoltageActivationChangedDelegate = null;
		}
	}
}
