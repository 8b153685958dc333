/*
 * Declares a vtable-only COM interface with a single method that returns an
 * IPBInternalInstrumentConfiguration interface pointer through an out parameter.
 */
namespace IRCLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("EA8BC805-BA4A-11D4-ACDC-00C04F991630"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPBInstrumentConfiguration
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetInternalInstrumentConfigInterface([MarshalAs(UnmanagedType.Interface), Out] out IPBInternalInstrumentConfiguration internalInstrumentConfiguration);
    }
}
