/*
 * Delegate with the signature of IPBHighVoltageEvents.HighVoltageActivationChanged, not exposed to
 * COM.
 */
namespace IRCLib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IPBHighVoltageEvents_HighVoltageActivationChangedEventHandler([In, MarshalAs(UnmanagedType.Error)] int hvActivationResultCode, [In] sbyte newHVActivationState);
}
