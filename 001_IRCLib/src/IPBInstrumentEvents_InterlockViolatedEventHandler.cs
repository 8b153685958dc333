/*
 * Delegate matching IPBInstrumentEvents.InterlockViolated, with the message marshaled as a BSTR.
 */
namespace IRCLib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IPBInstrumentEvents_InterlockViolatedEventHandler([MarshalAs(UnmanagedType.BStr), In] string bsErrorMsg);
}
