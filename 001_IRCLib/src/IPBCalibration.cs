/*
 * Declares a dual COM interface over a calibration object that converts between time and mass, for
 * single values and for arrays, and manages its coefficients. Parameters go in and come out as
 * IPBParameterSet objects, while arrays and coefficients travel as VARIANTs, surfaced here as
 * object. Copy returns an IPBCalibration, and SetReadOnly and IsReadOnly deal with a read-only
 * state. The runtime forwards every call to the COM object, and a failing HRESULT surfaces as an
 * exception.
 */
namespace IRCLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With no InterfaceType attribute the interface is dual, so early-bound callers depend on the
    /// vtable order of these declarations and late-bound callers depend on their DispIds; neither
    /// may change.
    /// </summary>
    [ComImport, Guid("5E8FA6EA-360F-45BA-AE85-9CEA5F83F678"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IPBCalibration
    {
        /// <summary>
        /// pErrorOutSet is optional and In only, so the COM side can fill an object the caller
        /// supplies but cannot hand back a new one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void SetParams([MarshalAs(UnmanagedType.Interface), In] IPBParameterSet pInSet, [Optional, MarshalAs(UnmanagedType.Interface), In] IPBParameterSet pErrorOutSet);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPBParameterSet GetParams();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void ExternalCal([MarshalAs(UnmanagedType.Interface), In] IPBParameterSet pInSet);
        /// <summary>
        /// Each of the three arrays is a VARIANT passed by reference but marked In only, so changes
        /// made by the COM side are not marshaled back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void InternalCal([MarshalAs(UnmanagedType.Struct), In] ref object saMassObs, [MarshalAs(UnmanagedType.Struct), In] ref object saMassTheo, [MarshalAs(UnmanagedType.Struct), In] ref object saWeights);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        double TimeToMass([In] double dblTime);
        /// <summary>
        /// saValues is In and Out, so the VARIANT the COM side returns replaces the caller's
        /// object. pointsToUse is optional, and C# callers that omit it pass 0.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TimeToMassArray([MarshalAs(UnmanagedType.Struct), In, Out] ref object saValues, [Optional, In] int pointsToUse);
        /// <summary>
        /// Unlike TimeToMassArray, this method returns a new VARIANT instead of filling one the
        /// caller passes.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object TimeSeriesToMassArray([In] double dblStartTime, [In] double dblIncrement, [In] int lPointsNumber);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        double MassToTime([In] double dblMass);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPBCalibration Copy();
        /// <summary>
        /// Uses the same in-place VARIANT contract as TimeToMassArray, with the conversion going
        /// the other way.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MassToTimeArray([MarshalAs(UnmanagedType.Struct), Out, In] ref object saValues, [Optional, In] int pointsToUse);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RevertToDefaultCal();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        void SetReadOnly();
        /// <summary>
        /// get_PeakListID and set_PeakListID are the accessors of a single COM property that share
        /// DispId 13; SpecialName marks them as accessors, and the setter takes the new VARIANT by
        /// reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_PeakListID();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13), SpecialName]
        void set_PeakListID([MarshalAs(UnmanagedType.Struct), In] ref object pVal);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetCurrentCoeffs();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetDefaultCoeffs();
        /// <summary>
        /// GetState, GetEquationId and GetInstrumentMode return plain ints under DispIds 16, 17 and
        /// 18 (0x10 to 0x12).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10)]
        int GetState();
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetEquationId();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12)]
        int GetInstrumentMode();
        /// <summary>
        /// IsReadOnly is a getter-only property; its DispId stands apart from the sequential 1 to
        /// 19 used elsewhere, and the property and its accessor both carry it.
        /// </summary>
        [DispId(0x60020013)]
        bool IsReadOnly { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020013)] get; }
        /// <summary>
        /// pRTLog is passed by reference as an int, so the COM side receives the address of the
        /// caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x13)]
        void SetRTLogPtr([In] ref int pRTLog);
    }
}
