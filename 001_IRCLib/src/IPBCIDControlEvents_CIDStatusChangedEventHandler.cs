/*
 * Delegate matching IPBCIDControlEvents.CIDStatusChanged parameter for parameter, including the
 * int marshaled as an HRESULT; ComVisible(false) keeps it from being exposed to COM.
 */
namespace IRCLib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IPBCIDControlEvents_CIDStatusChangedEventHandler([In, ComAliasName("IRCLib.CIDStatusEnum")] CIDStatusEnum newCIDState, [In, ComAliasName("IRCLib.CIDGasTypeEnum")] CIDGasTypeEnum eGasType, [In, ComAliasName("IRCLib.CIDPressureThresholdEnum")] CIDPressureThresholdEnum eCIDPressureThreshold, [In, MarshalAs(UnmanagedType.Error)] int hrResultCode);
}
