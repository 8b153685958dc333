/*
 * Declares a vtable-only callback interface with one parameterless notification,
 * BoardTemperatureExceeded, which carries no reading and no board identity.
 */
namespace IRCLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("F9A8C2EF-5B49-4949-AD2B-CE5D64CAC8BB"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPBInstrumentHardwareMonitorEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void BoardTemperatureExceeded();
    }
}
