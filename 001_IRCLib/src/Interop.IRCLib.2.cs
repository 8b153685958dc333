#pragma warning disable CS1591

namespace IRCLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // Event handler delegates for the laser event source interface
    [ComVisibleAttribute(false)]
    public delegate void IPBLaserEvents_LaserInhibitionChangedEventHandler([In] [ComAliasName("IRCLib.InhibitionStatusEnum")] InhibitionStatusEnum newLaserInhibitionState);

    /// <summary>
    /// The result code is marshaled as an HRESULT-typed int, so subscribers get the raw status
    /// beside the new laser type instead of an exception; ComVisible(false) keeps these delegate
    /// types out of any COM export of this assembly.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void IPBLaserEvents_LaserSelectionChangedEventHandler([In] [MarshalAs(UnmanagedType.Error)] int laserResultCode, [In] [ComAliasName("IRCLib.LaserTypeEnum")] LaserTypeEnum newLaserTypeId);

    /// <summary>
    /// Same shape as the selection handler: an HRESULT status paired with the new step count as an
    /// unsigned 32-bit value.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void IPBLaserEvents_LaserTransmittanceChangedEventHandler([In] [MarshalAs(UnmanagedType.Error)] int laserResultCode, [In] uint newTramsmittanceSteps);

    // Interface IPBMethodManagement explain how to retrieve the laser method parameters
    [ComImport]
    [Guid("31BF4591-2A3C-4B4D-BE93-1DD4A276DB2B")]
    [InterfaceType((short)1)]
    public interface IPBMethodManagement
    {
        /// <summary>
        /// Declaration order fixes the vtable slots of this IUnknown-based interface, so inserting
        /// or reordering members would send calls to the wrong native entry; the input set goes in
        /// and a separate set comes back through the out parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ValidateMethod([In] [MarshalAs(UnmanagedType.Interface)] IPBParameterSet inputParameterSet, [MarshalAs(UnmanagedType.Interface)] out IPBParameterSet validatedParamSet);

        /// <summary>
        /// The out parameter receives a COM object reference whose contents are read through
        /// IPBParameterSet members such as get_Value and get_Limits.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetCurrentMethod([MarshalAs(UnmanagedType.Interface)] out IPBParameterSet currentParamSet);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetFullLimitsForVariableLimitParameters([MarshalAs(UnmanagedType.Interface)] out IPBParameterSet variableLimitParamSet);
    }

    // IPBParameterSet holds a container list of parameters with values.
    [ComImport]
    [Guid("A2FFD37D-FE63-4C37-970E-528287E5C60A")]
    [TypeLibType((short)4288)]
    public interface IPBParameterSet : System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard new-enumerator slot; the custom marshaler wraps the native
        /// IEnumVARIANT as an IEnumerator, and the new modifier makes this the GetEnumerator that
        /// foreach finds on an IPBParameterSet variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 makes this the default member, so late-bound clients that index the object by
        /// name reach this getter; the name travels as a BSTR and the value returns as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_Item([In] [MarshalAs(UnmanagedType.BStr)] ref string pName);

        [DispId(1)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void Clear();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPBParameterSet Copy();

        /// <summary>
        /// The name is passed by reference for the COM signature, so C# callers must pass an
        /// assignable string variable rather than a literal, as with the other ref string members
        /// of this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void DeleteParameter([In] [MarshalAs(UnmanagedType.BStr)] ref string pName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void InsertParameter([In] [MarshalAs(UnmanagedType.BStr)] ref string pName, [In] [MarshalAs(UnmanagedType.Struct)] ref object pVal);

        /// <summary>
        /// get_Value and set_Value share DispId 6, so late-bound clients see one named,
        /// parameterized Value property, while C# calls them as two ordinary methods taking the
        /// name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_Value([In] [MarshalAs(UnmanagedType.BStr)] ref string pName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(6)]
        void set_Value([In] [MarshalAs(UnmanagedType.BStr)] ref string pName, [In] [MarshalAs(UnmanagedType.Struct)] ref object pVal);

        /// <summary>
        /// Info follows the same getter and setter pairing under DispId 7.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_Info([In] [MarshalAs(UnmanagedType.BStr)] ref string pName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(7)]
        void set_Info([In] [MarshalAs(UnmanagedType.BStr)] ref string pName, [In] [MarshalAs(UnmanagedType.Struct)] ref object pVal);

        /// <summary>
        /// Each of the four outputs is a VARIANT; C# callers still supply all four out variables,
        /// and this signature does not fix which of them the native side fills.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void get_Limits([In] [MarshalAs(UnmanagedType.BStr)] ref string pName, [Optional] [MarshalAs(UnmanagedType.Struct)] out object pMin, [Optional] [MarshalAs(UnmanagedType.Struct)] out object pMax, [Optional] [MarshalAs(UnmanagedType.Struct)] out object pStringList, [Optional] [MarshalAs(UnmanagedType.Struct)] out object pValueList);
        /// <summary>
        /// Unlike Value and Info, get_Limits and put_Limits are plain methods with separate DispIds
        /// 8 and 9, so late-bound clients see two methods rather than one Limits property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        void put_Limits([In] [MarshalAs(UnmanagedType.BStr)] ref string pName, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] ref object pMin, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] ref object pMax, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] ref object pStringList, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] ref object pValueList);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(10)]
        bool get_IsPresent([In] [MarshalAs(UnmanagedType.BStr)] ref string pName);

        /// <summary>
        /// Default is another getter and setter pair, sharing DispId 11.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_Default([In] [MarshalAs(UnmanagedType.BStr)] ref string pName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(11)]
        void set_Default([In] [MarshalAs(UnmanagedType.BStr)] ref string pName, [In] [MarshalAs(UnmanagedType.Struct)] ref object pDefault);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        void RestoreDefault([In] [MarshalAs(UnmanagedType.BStr)] ref string pName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        void RestoreDefaults();

        [DispId(14)]
        bool IsReadOnly { [MethodImpl(MethodImplOptions.InternalCall)][DispId(14)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        void SetReadOnly();
        /// <summary>
        /// Four transfer methods in two directions: AddParameters and MergeParameters take the
        /// other set as the source, while AddParametersTo and MergeParametersTo take it as the
        /// destination, so this set receives in the first pair and supplies in the second.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        void AddParameters([In] [MarshalAs(UnmanagedType.Interface)] IPBParameterSet pSource);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        void MergeParameters([In] [MarshalAs(UnmanagedType.Interface)] IPBParameterSet pSource);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        void AddParametersTo([In] [MarshalAs(UnmanagedType.Interface)] IPBParameterSet pDest);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        void MergeParametersTo([In] [MarshalAs(UnmanagedType.Interface)] IPBParameterSet pDest);

        /// <summary>
        /// Same five-argument shape as get_Limits under its own DispId, with every limit returned
        /// as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        void get_VariantLimits([In] [MarshalAs(UnmanagedType.BStr)] ref string pName, [Optional] [MarshalAs(UnmanagedType.Struct)] out object pMin, [Optional] [MarshalAs(UnmanagedType.Struct)] out object pMax, [Optional] [MarshalAs(UnmanagedType.Struct)] out object pStringList, [Optional] [MarshalAs(UnmanagedType.Struct)] out object pValueList);
        /// <summary>
        /// pScriptArray is In and Out, so the caller's VARIANT is sent to the native side and
        /// whatever the native side writes back replaces the caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        void CreateScriptArray([In] [MarshalAs(UnmanagedType.Struct)] ref object pNonScriptArray, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object pScriptArray);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        void DumpParameters([In] [MarshalAs(UnmanagedType.BStr)] ref string pName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        void SetChecksum();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        void CheckChecksum();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        void SetRTLogPtr([In] uint pRTLog);
        /// <summary>
        /// The file name is sent as a BSTR, and any failure the native side reports by HRESULT
        /// surfaces as an exception at this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        void FileExportParameters([In] [MarshalAs(UnmanagedType.BStr)] ref string pFileName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        void FileImportParameters([In] [MarshalAs(UnmanagedType.BStr)] ref string pFileName);
        /// <summary>
        /// The boolean comparison result arrives through the retval slot as the managed return
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        bool SetIsEqual([In] [MarshalAs(UnmanagedType.Interface)] IPBParameterSet pSet);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(29)]
        int GetSize();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        bool SubsetIsEqual([In] [MarshalAs(UnmanagedType.Interface)] IPBParameterSet pSubset);
        /// <summary>
        /// This method and the next two share one signature: success comes back in pvbResult, not
        /// only by HRESULT, and the minimum, maximum and current value come back as VARIANTs, so a
        /// rejected value can be handled with no second lookup.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(31)]
        void ValidateParamValue([In] [MarshalAs(UnmanagedType.BStr)] ref string pbsParamName, [In] [MarshalAs(UnmanagedType.Struct)] ref object pvNewVal, out bool pvbResult, [Optional] [MarshalAs(UnmanagedType.Struct)] out object pvMin, [Optional] [MarshalAs(UnmanagedType.Struct)] out object pvMax, [Optional] [MarshalAs(UnmanagedType.Struct)] out object pvCurrentValue);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(32)]
        void SafeSetParamValue([In] [MarshalAs(UnmanagedType.BStr)] ref string pbsParamName, [In] [MarshalAs(UnmanagedType.Struct)] ref object pvNewVal, out bool pvbResult, [Optional] [MarshalAs(UnmanagedType.Struct)] out object pvMin, [Optional] [MarshalAs(UnmanagedType.Struct)] out object pvMax, [Optional] [MarshalAs(UnmanagedType.Struct)] out object pvCurrentValue);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(33)]
        void SafeCoerceParamValue([In] [MarshalAs(UnmanagedType.BStr)] ref string pbsParamName, [In] [MarshalAs(UnmanagedType.Struct)] ref object pvNewVal, out bool pvbResult, [Optional] [MarshalAs(UnmanagedType.Struct)] out object pvMin, [Optional] [MarshalAs(UnmanagedType.Struct)] out object pvMax, [Optional] [MarshalAs(UnmanagedType.Struct)] out object pvCurrentValue);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(34)]
        bool IntersectingSetIsEqual([In] [MarshalAs(UnmanagedType.Interface)] IPBParameterSet pTestSet, [In] [MarshalAs(UnmanagedType.Interface)] IPBParameterSet pIntersectingSet);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(35)]
        bool ExclusionSetIsEqual([In] [MarshalAs(UnmanagedType.Interface)] IPBParameterSet pTestSet, [In] [MarshalAs(UnmanagedType.Interface)] IPBParameterSet pExclusionSet);
        /// <summary>
        /// get_Name returns the name wrapped in a VARIANT, while GetParmName returns it as a plain
        /// BSTR string; both take an int index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(36)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_Name([In] int nParmIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(37)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetParmName([In] int nParmIndex);
        /// <summary>
        /// Takes the same name and VARIANT value pair as InsertParameter, under its own DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(38)]
        void InsertUpdateParameter([In] [MarshalAs(UnmanagedType.BStr)] ref string pName, [In] [MarshalAs(UnmanagedType.Struct)] ref object pVal);
    }

    // IPBRawData interface gives clients the ability to inspect the contents of complex parameters.
    [ComImport]
    [TypeLibType((short)4160)]
    [Guid("5B8B8674-5E0D-4AFC-8207-A45F858BB904")]
    public interface IPBRawData
    {
        /// <summary>
        /// Through an IPBRawData reference this call returns PBRawDataType; through an object
        /// reference the same call name gives the runtime System.Type instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: ComAliasName("IRCLib.PBRawDataType")]
        PBRawDataType GetType();

        /// <summary>
        /// Three values come back together in one call: a point count as int and two times as
        /// double.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void GetParams(out int pSizePoints, out double pStartTime, out double pIncrementTime);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        bool IsReadOnly();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        int GetUniqueIdentifier();
    }

    // IPBRegistryAccess encapsulates registry access.
    [ComImport]
    [Guid("DEDE8A90-BD01-4258-B39B-22D072863FE9")]
    [InterfaceType((short)1)]
    public interface IPBRegistryAccess
    {
        /// <summary>
        /// IUnknown-based like IPBMethodManagement, so declaration order sets the vtable layout;
        /// unlike IPBParameterSet, strings here pass by value as BSTRs, so literals and expressions
        /// are accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LocateKey([In] [MarshalAs(UnmanagedType.BStr)] string bsKeyPath, [In] bool bIsKeyPath);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CreateKey([In] [MarshalAs(UnmanagedType.BStr)] string bsKeyName);
        /// <summary>
        /// The value goes out as a VARIANT, so the boxed managed type picks the variant type the
        /// native side receives, for example an int as VT_I4 and a string as VT_BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WriteSubKeyValue([In] [MarshalAs(UnmanagedType.BStr)] string bsSubKeyName, [In] [MarshalAs(UnmanagedType.Struct)] object vtValue);
        /// <summary>
        /// The VARIANT read back is unboxed to a managed object, so callers check its runtime type
        /// before casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ReadSubKeyValue([In] [MarshalAs(UnmanagedType.BStr)] string bsKeyName);
        /// <summary>
        /// This method and the next two share the same single-BSTR signature, so swapping one call
        /// for another still compiles; only the vtable slot each one occupies tells them apart.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteKey([In] [MarshalAs(UnmanagedType.BStr)] string bsKeyName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteSubKey([In] [MarshalAs(UnmanagedType.BStr)] string bsSubKey);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SHDeleteKey([In] [MarshalAs(UnmanagedType.BStr)] string bsKeyName);
    }
}
#pragma warning restore CS1591
