/*
 * Declares the callback interface that IPBHighVoltage.SubscribeToHighVoltageEvents takes; the COM
 * side calls its three methods to report activation, drift tolerance and inhibition changes.
 */
namespace IRCLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("5519F2C7-D213-11D4-ACEF-00C04F991630"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPBHighVoltageEvents
    {
        /// <summary>
        /// The result code is marshaled as an HRESULT and passed as data rather than thrown, and
        /// the new activation state arrives as a signed byte.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void HighVoltageActivationChanged([In, MarshalAs(UnmanagedType.Error)] int hvActivationResultCode, [In] sbyte newHVActivationState);
        /// <summary>
        /// The related parameter set arrives as a COM interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void HighVoltageDriftToleranceExceeded([In, MarshalAs(UnmanagedType.Interface)] IPBParameterSet inputParamSet);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void HighVoltageInhibitionChanged([In, ComAliasName("IRCLib.InhibitionStatusEnum")] InhibitionStatusEnum newHighVoltageInhibitionState);
    }
}
