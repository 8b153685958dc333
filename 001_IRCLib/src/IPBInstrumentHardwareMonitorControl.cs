/*
 * Declares a vtable-only COM interface that registers an IPBInstrumentHardwareMonitorEvents sink
 * and returns a uint cookie for it.
 */
namespace IRCLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("79E75FFD-FA99-4915-99F2-C76AD663DEFA"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPBInstrumentHardwareMonitorControl
    {
        /// <summary>
        /// Keep the returned cookie, because the unsubscribe method accepts nothing else to
        /// identify the sink.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SubscribeToInstrumentHardwareMonitorEvents([In, MarshalAs(UnmanagedType.Interface)] IPBInstrumentHardwareMonitorEvents pInstrumentHardwareMonitorEvents, out uint subscriberCookie);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void UnsubscribeFromInstrumentHardwareMonitorEvents([In] uint subscriberCookie);
    }
}
