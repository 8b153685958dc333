/*
 * Declares a vtable-only COM interface whose two methods carry CID changes: a status change with
 * gas type, pressure threshold and an HRESULT, and an inhibition change.
 */
namespace IRCLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// IUnknown-based, so calls bind by vtable slot and the declared method order must match the
    /// native interface.
    /// </summary>
    [ComImport, Guid("EA8BC822-BA4A-11D4-ACDC-00C04F991630"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPBCIDControlEvents
    {
        /// <summary>
        /// hrResultCode is marshaled as an HRESULT, and the three enums travel as their IRCLib enum
        /// types.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CIDStatusChanged([In, ComAliasName("IRCLib.CIDStatusEnum")] CIDStatusEnum newCIDState, [In, ComAliasName("IRCLib.CIDGasTypeEnum")] CIDGasTypeEnum eGasType, [In, ComAliasName("IRCLib.CIDPressureThresholdEnum")] CIDPressureThresholdEnum eCIDPressureThreshold, [In, MarshalAs(UnmanagedType.Error)] int hrResultCode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CIDInhibitionChanged([In, ComAliasName("IRCLib.InhibitionStatusEnum")] InhibitionStatusEnum newCIDInhibitionState);
    }
}
