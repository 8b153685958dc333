/*
 * Declares a vtable-only COM interface for the instrument's lifecycle: reading and writing
 * configuration as IPBParameterSet objects, initializing, reinitializing, deinitializing and
 * shutting down, and reading status. Faults are handled in two steps.
 * GetInstrumentFaultInformation returns a cookie, message, severity and recovery options for an
 * error source, and HandleInstrumentFault takes the same source and cookie back with a chosen
 * option. Events go to an IPBInstrumentEvents sink registered under a uint cookie.
 */
namespace IRCLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// IUnknown-based, so methods bind by vtable slot; none may be reordered, added or removed here
    /// without the same change on the native side.
    /// </summary>
    [ComImport, Guid("7A59CC0E-B71A-11D4-ACDA-00C04F991630"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPBInstrument
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetInstrumentConfiguration([MarshalAs(UnmanagedType.Interface), Out] out IPBParameterSet instrumentConfigParamSet);
        /// <summary>
        /// The new configuration goes in, and the entries the COM side rejects come back in
        /// invalidInstrumentConfigParamSet.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetInstrumentConfiguration([MarshalAs(UnmanagedType.Interface), In] IPBParameterSet instrumentConfigParamSet, [MarshalAs(UnmanagedType.Interface), Out] out IPBParameterSet invalidInstrumentConfigParamSet);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void InitializeInstrument();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DeinitializeInstrument();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ReinitializeInstrument();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetInstrumentStatus([MarshalAs(UnmanagedType.Interface), Out] out IPBParameterSet instrumentStatus);
        /// <summary>
        /// The message is a BSTR marshaled to a string, and the recovery options come back as
        /// FaultRecoveryCodeEnum, the type HandleInstrumentFault takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetInstrumentFaultInformation([In] uint errorSourceId, out uint faultCookie, [MarshalAs(UnmanagedType.BStr), Out] out string errorMessage, [Out, ComAliasName("IRCLib.FaultSeverityCodeEnum")] out FaultSeverityCodeEnum faultSeverityCode, [ComAliasName("IRCLib.FaultRecoveryCodeEnum"), Out] out FaultRecoveryCodeEnum faultRecoveryOptions);
        /// <summary>
        /// Pass the faultCookie obtained for this errorSourceId together with one recovery option.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void HandleInstrumentFault([In] uint errorSourceId, [In] uint faultCookie, [In, ComAliasName("IRCLib.FaultRecoveryCodeEnum")] FaultRecoveryCodeEnum recoveryOption);
        /// <summary>
        /// Returns a uint cookie, which UnsubscribeFromInstrumentEvents takes to remove the sink.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SubscribeToInstrumentEvents([MarshalAs(UnmanagedType.Interface), In] IPBInstrumentEvents pIPBInstrumentEvents, out uint subscriberCookie);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void UnsubscribeFromInstrumentEvents([In] uint subscriberCookie);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void FreeResources();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ShutdownInstrument();
        /// <summary>
        /// Takes an eClientName value naming the client.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ClientDisconnected([ComAliasName("IRCLib.eClientName"), In] eClientName nameOfClient);
    }
}
