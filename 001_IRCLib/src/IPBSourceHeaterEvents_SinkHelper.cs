/*
 * Acts as the COM sink for the heater state and mode callbacks. Each callback passes its value to
 * the matching delegate field and is ignored when that field is null.
 */
using System.Runtime.InteropServices;
namespace IRCLib
{
	/// <summary>
	/// ClassInterfaceType.None leaves the heater event interface as the only way COM reaches this
	/// object.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class IPBSourceHeaterEvents_SinkHelper : IPBSourceHeaterEvents
	{
		public IPBSourceHeaterEvents_SourceHeaterStateChangedEventHandler m_SourceHeaterStateChangedDelegate;
		public IPBSourceHeaterEvents_SourceHeaterModeChangedEventHandler m_SourceHeaterModeChangedDelegate;
		/// <summary>
		/// This is set to 0 by the constructor and later replaced with the Advise cookie that
		/// remove passes to Unadvise.
		/// </summary>
		public int m_dwCookie;
		public void SourceHeaterStateChanged(tagHeaterStateTypedef IPBRet0)
		{
			if(m_SourceHeaterStateChangedDelegate != null)
			{
				m_SourceHeaterStateChangedDelegate(IPBRet0);
			}
		}
		public void SourceHeaterModeChanged(tagHeaterModeTypedef IPBRet0)
		{
			if(m_SourceHeaterModeChangedDelegate != null)
			{
				m_SourceHeaterModeChangedDelegate(IPBRet0);
			}
		}
		internal IPBSourceHeaterEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_SourceHeaterStateChangedDelegate = null;
			m_SourceHeaterModeChangedDelegate = null;
		}
	}
}
