/*
 * Declares a vtable-only COM interface to switch high voltage on and off, register and remove an
 * IPBHighVoltageEvents sink, and query a tolerance flag.
 */
namespace IRCLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("7B77B173-BA75-11D4-ACDC-00C04F991630"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPBHighVoltage
    {
        /// <summary>
        /// Both parameter sets are optional; the entries the COM side rejects come back through
        /// invalidParamSet.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ActivateHighVoltage([MarshalAs(UnmanagedType.Interface), Optional, In] IPBParameterSet inputParamSet, [MarshalAs(UnmanagedType.Interface), Optional, Out] out IPBParameterSet invalidParamSet);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DeactivateHighVoltage();
        /// <summary>
        /// The uint cookie returned here identifies the subscription and is the value
        /// UnsubscribeFromHighVoltageEvents takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SubscribeToHighVoltageEvents([MarshalAs(UnmanagedType.Interface), In] IPBHighVoltageEvents pIPBHighVoltageEvents, out uint subscriberCookie);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void UnsubscribeFromHighVoltageEvents([In] uint subscriberCookie);
        /// <summary>
        /// The result is an int out parameter rather than a bool, so callers test it against zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void IsVoltageToleranceExceeded(out int bVoltageToleranceExceeded);
    }
}
