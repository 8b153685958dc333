/*
 * Declares a vtable-only COM interface for internal instrument configuration: a configure step, a
 * read that returns six parameter sets at once, a persist call that writes up to three sets back,
 * and an error query returning an HRESULT and a message.
 */
namespace IRCLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("7A59CC0F-B71A-11D4-ACDA-00C04F991630"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPBInternalInstrumentConfiguration
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ConfigureInstrument();
        /// <summary>
        /// All six sets are out parameters filled by one call, each arriving as its own interface
        /// reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetInternalInstrumentConfiguration([MarshalAs(UnmanagedType.Interface), Out] out IPBParameterSet ppInternalInstrumentConfigParamSet, [Out, MarshalAs(UnmanagedType.Interface)] out IPBParameterSet ppInstrumentConfigParamSet, [Out, MarshalAs(UnmanagedType.Interface)] out IPBParameterSet ppInstrumentCtrlParamSet, [Out, MarshalAs(UnmanagedType.Interface)] out IPBParameterSet ppSubsystemInterfaceSet, [MarshalAs(UnmanagedType.Interface), Out] out IPBParameterSet ppDeviceInterfaceSet, [MarshalAs(UnmanagedType.Interface), Out] out IPBParameterSet ppInstrumentStatusSet);
        /// <summary>
        /// Each of the three sets is optional, and by name they correspond to the first three sets
        /// returned by GetInternalInstrumentConfiguration.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PersistInternalInstrumentConfiguration([MarshalAs(UnmanagedType.Interface), Optional, In] IPBParameterSet internalInstrumentConfigParamSet, [Optional, In, MarshalAs(UnmanagedType.Interface)] IPBParameterSet instrumentConfigParamSet, [In, MarshalAs(UnmanagedType.Interface), Optional] IPBParameterSet instrumentCtrlParamSet);
        /// <summary>
        /// phrRet is marshaled as an HRESULT and pbstrErrorString as a BSTR; both are out-only.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetErrorInformation([MarshalAs(UnmanagedType.Error), Out] out int phrRet, [MarshalAs(UnmanagedType.BStr), Out] out string pbstrErrorString);
    }
}
