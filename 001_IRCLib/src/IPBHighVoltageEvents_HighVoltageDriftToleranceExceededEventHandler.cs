/*
 * Delegate matching IPBHighVoltageEvents.HighVoltageDriftToleranceExceeded, not exposed to COM.
 */
namespace IRCLib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IPBHighVoltageEvents_HighVoltageDriftToleranceExceededEventHandler([In, MarshalAs(UnmanagedType.Interface)] IPBParameterSet inputParamSet);
}
