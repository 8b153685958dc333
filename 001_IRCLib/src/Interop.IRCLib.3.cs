/*
 * Declares the managed side of a COM contract with a native instrument-control server. It covers
 * command interfaces for sample plate handling, plate positioning, the source heater, vacuum and
 * acquisition, plus a dual spectrum data interface. Each command interface that raises events
 * follows one pattern: the caller implements the matching events interface and passes it to a
 * Subscribe method, which returns a uint cookie. Later the caller hands that same cookie to the
 * matching Unsubscribe method. Every method is InternalCall with Runtime code type, so the CLR
 * routes each call to the COM object rather than to a managed body.
 */
namespace IRCLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the interface ID the runtime passes to QueryInterface, so it must match the
    /// native definition exactly. Because the interface is IUnknown-based, the order in which
    /// methods are declared fixes their vtable slots. Reordering, inserting or removing a method
    /// shifts every later call onto the wrong native function.
    /// </summary>
    [ComImport, Guid("7B77B175-BA75-11D4-ACDC-00C04F991630"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPBSamplePlateManagement
    {
        /// <summary>
        /// The three out objects are marshaled as VARIANTs (UnmanagedType.Struct), so their runtime
        /// types depend on what the native side stores; loadedPlateIndex comes back as a plain
        /// uint.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetSamplePlateIDs([Out, MarshalAs(UnmanagedType.Struct)] out object samplePlatesPresent, [Out, MarshalAs(UnmanagedType.Struct)] out object samplePlateBarCodes, [Out, MarshalAs(UnmanagedType.Struct)] out object samplePlateIDs, out uint loadedPlateIndex);
        /// <summary>
        /// Argument order matches GetSamplePlateIDs, so the three VARIANTs and the index read there
        /// can be passed back in the same positions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetSamplePlateIDs([In, MarshalAs(UnmanagedType.Struct)] ref object samplePlatesPresent, [In, MarshalAs(UnmanagedType.Struct)] ref object samplePlateBarCodes, [In, MarshalAs(UnmanagedType.Struct)] ref object samplePlateIDs, [In] uint loadedPlateIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void EjectSamplePlate();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LoadSamplePlate([In, MarshalAs(UnmanagedType.Struct)] ref object pAlignmentTransformCoeffs, [In, MarshalAs(UnmanagedType.BStr)] ref string plateSpecificOptiplateModelCoeffs, [In] uint cassetteSlotNumber, [In, MarshalAs(UnmanagedType.BStr)] ref string samplePlateIdForVerification);
        /// <summary>
        /// Takes the coefficients in the same VARIANT-by-reference form as the first parameter of
        /// LoadSamplePlate.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetPlateAlignmentTransform([In, MarshalAs(UnmanagedType.Struct)] ref object pAlignmentTransformCoeffs);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ActivateLaserForPlateAlignment([In] int desiredLaserActivationState);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void EjectPlateInventory();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LoadPlateInventory();
        /// <summary>
        /// The sink is marshaled as a COM interface pointer. Keep the returned cookie, because
        /// UnsubscribeFromSamplePlateManagementEvents identifies the subscription only by that
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SubscribeToSamplePlateManagementEvents([In, MarshalAs(UnmanagedType.Interface)] IPBSamplePlateManagementEvents pIPBSamplePlateManagementEvents, out uint subscriberCookie);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void UnsubscribeFromSamplePlateManagementEvents([In] uint subscriberCookie);
        /// <summary>
        /// Uses the same BSTR-by-reference form as the coefficient string given to LoadSamplePlate.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetPlateSpecificOptiplateModelCoeffs([In, MarshalAs(UnmanagedType.BStr)] ref string plateSpecificOptiplateModelCoeffs);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetSamplePlateIlluminationLevel([In] double desiredIlluminationLevel);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetSamplePlateIlluminationLevel(out double pCurrentIlluminationLevel);
    }

    /// <summary>
    /// Implemented by the caller and handed to SubscribeToSamplePlateManagementEvents; native code
    /// invokes these methods through the vtable, so the declaration-order rule applies here too.
    /// </summary>
    [ComImport, Guid("5519F2C6-D213-11D4-ACEF-00C04F991630"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPBSamplePlateManagementEvents
    {
        /// <summary>
        /// UnmanagedType.Error marshals the result code as an HRESULT held in an int, so failure
        /// codes, which have the high bit set, arrive as negative values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SamplePlateTransferStatusUpdate([In, MarshalAs(UnmanagedType.Error)] int plateTransferResultCode, [In, MarshalAs(UnmanagedType.BStr)] string samplePlateTransferStatus);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PlateCassetteExchangeStatusUpdate([In, MarshalAs(UnmanagedType.Error)] int cassetteExchangeResultCode, [In, MarshalAs(UnmanagedType.BStr)] string samplePlateCassetteExchangeStatus);
        /// <summary>
        /// The inhibition state arrives as a raw uint, whereas the position control sink receives
        /// InhibitionStatusEnum; casting it allows comparison with those enum values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SamplePlateManagementInhibitionChanged([In] uint newPlateManagementInhibitionState);
    }

    /// <summary>
    /// Same parameters and marshaling as PlateCassetteExchangeStatusUpdate on the sink interface;
    /// ComVisible(false) keeps the delegate out of the COM view of the assembly.
    /// </summary>
    [ComVisible(false)]
    public delegate void IPBSamplePlateManagementEvents_PlateCassetteExchangeStatusUpdateEventHandler([In, MarshalAs(UnmanagedType.Error)] int cassetteExchangeResultCode, [In, MarshalAs(UnmanagedType.BStr)] string samplePlateCassetteExchangeStatus);

    [ComVisible(false)]
    public delegate void IPBSamplePlateManagementEvents_SamplePlateManagementInhibitionChangedEventHandler([In] uint newPlateManagementInhibitionState);

    [ComVisible(false)]
    public delegate void IPBSamplePlateManagementEvents_SamplePlateTransferStatusUpdateEventHandler([In, MarshalAs(UnmanagedType.Error)] int plateTransferResultCode, [In, MarshalAs(UnmanagedType.BStr)] string samplePlateTransferStatus);

    /// <summary>
    /// The two move methods have identical signatures and differ only by name. Swapping their
    /// declaration order would compile cleanly yet call the other native function.
    /// </summary>
    [ComImport, Guid("0D57FFF7-D4EA-11D4-ACF1-00C04F991630"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPBSamplePlatePositionControl
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MoveSamplePlateAbsolute([In] double targetXPositionUM, [In] double targetYPositionUM, [In] double absoluteVectorSpeedUMPERS);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MoveSamplePlateAbsoluteWithoutAlignment([In] double targetXPositionUM, [In] double targetYPositionUM, [In] double absoluteVectorSpeedUMPERS);
        /// <summary>
        /// The returned cookie is the only value UnsubscribeFromSamplePlatePositionControlEvents
        /// takes to end this subscription.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SubscribeToSamplePlatePositionControlEvents([In, MarshalAs(UnmanagedType.Interface)] IPBSamplePlatePositionControlEvents pIPBSamplePlatePositionControlEvents, out uint subscriberCookie);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void UnsubscribeFromSamplePlatePositionControlEvents([In] uint subscriberCookie);
    }

    [ComImport, Guid("0D57FFF8-D4EA-11D4-ACF1-00C04F991630"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPBSamplePlatePositionControlEvents
    {
        /// <summary>
        /// Reports an HRESULT-marshaled result together with the current X and Y position as
        /// doubles.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SamplePlateMotionComplete([In, MarshalAs(UnmanagedType.Error)] int samplePlateResultCode, [In] double currentXPositionUM, [In] double currentYPositionUM);
        /// <summary>
        /// ComAliasName records the type library alias for the enum; the value itself travels as
        /// the enum's underlying int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SamplePlatePositionControlInhibitionChanged([In, ComAliasName("IRCLib.InhibitionStatusEnum")] InhibitionStatusEnum newPositionControlInhibitionState);
    }

    [ComVisible(false)]
    public delegate void IPBSamplePlatePositionControlEvents_SamplePlateMotionCompleteEventHandler([In, MarshalAs(UnmanagedType.Error)] int samplePlateResultCode, [In] double currentXPositionUM, [In] double currentYPositionUM);

    [ComVisible(false)]
    public delegate void IPBSamplePlatePositionControlEvents_SamplePlatePositionControlInhibitionChangedEventHandler([In, ComAliasName("IRCLib.InhibitionStatusEnum")] InhibitionStatusEnum newPositionControlInhibitionState);

    /// <summary>
    /// The mode type set here is the same type that SourceHeaterModeChanged later reports to
    /// subscribers.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("A20EC4F1-B335-4C94-9F50-6B803C5A45B6")]
    public interface IPBSourceHeaterControl
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetSourceHeaterMode([In] tagHeaterModeTypedef newHeaterMode);
        /// <summary>
        /// The cookie returned here is what UnsubscribeFromSourceHeaterEvents expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SubscribeToSourceHeaterEvents([In, MarshalAs(UnmanagedType.Interface)] IPBSourceHeaterEvents pIPBHeaterEvents, out uint subscriberCookie);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void UnsubscribeFromSourceHeaterEvents([In] uint subscriberCookie);
    }

    [ComImport, Guid("2A090F36-1175-44D7-85CB-AB55A49E6E6F"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPBSourceHeaterEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SourceHeaterModeChanged([In] tagHeaterModeTypedef newMode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SourceHeaterStateChanged([In] tagHeaterStateTypedef newState);
    }

    [ComVisible(false)]
    public delegate void IPBSourceHeaterEvents_SourceHeaterModeChangedEventHandler([In] tagHeaterModeTypedef newMode);

    [ComVisible(false)]
    public delegate void IPBSourceHeaterEvents_SourceHeaterStateChangedEventHandler([In] tagHeaterStateTypedef newState);

    /// <summary>
    /// This is a dual interface: late-bound callers reach members by DispId, while early-bound
    /// calls use vtable slots in declaration order. The DispIds do not follow declaration order
    /// (SetID is 8, GetStatistics 9, both declared right after GetInfo), so both the order and the
    /// DispId values must be kept when editing.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("85C76019-E2EA-422E-B4FF-3BD9AAAA3B30")]
    [ComImport]
    public interface IPBSpectrum
    {
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IPBParameterSet GetInfo();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        void SetID([In, MarshalAs(UnmanagedType.Struct)] ref object pID);
        /// <summary>
        /// pSML is passed as a raw IUnknown rather than a typed interface. The six statistics come
        /// back through out parameters: three doubles, then three ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        void GetStatistics([In, MarshalAs(UnmanagedType.IUnknown)] object pSML, out double pdStartMassDA, out double pdEndMassDA, out double pdBinSizeNS, out int plBinCount, out int plNumAccum, out int plNumShots);
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetInfo([In, MarshalAs(UnmanagedType.Interface)] IPBParameterSet pInfo);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        IPBRawData GetYData();
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetYData([In, MarshalAs(UnmanagedType.Interface)] IPBRawData pData);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IPBCalibration GetCalibration();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        void SetCalibration([In, MarshalAs(UnmanagedType.Interface)] IPBCalibration pCal);
        /// <summary>
        /// Returns the ID as a VARIANT, the same form that SetID takes by reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetID();
    }

    /// <summary>
    /// Has no command methods, only subscription. Vacuum status reaches the caller solely through
    /// VacuumUpdate callbacks on the sink, each carrying an IPBParameterSet.
    /// </summary>
    [Guid("11E20C56-FD25-11D4-AD14-00C04F991630"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
    public interface IPBVacuum
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SubscribeToVacuumEvents([In, MarshalAs(UnmanagedType.Interface)] IPBVacuumEvents pIPBVacuumEvents, out uint subscriberCookie);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void UnsubscribeFromVacuumEvents([In] uint subscriberCookie);
    }

    [ComImport, Guid("EA8BC81F-BA4A-11D4-ACDC-00C04F991630"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPBVacuumEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void VacuumUpdate([In, MarshalAs(UnmanagedType.Interface)] IPBParameterSet vacuumStatus);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void VacuumOverPressureDetected([In, MarshalAs(UnmanagedType.BStr)] string pbstrMessage);
    }

    [ComVisible(false)]
    public delegate void IPBVacuumEvents_VacuumOverPressureDetectedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string pbstrMessage);

    [ComVisible(false)]
    public delegate void IPBVacuumEvents_VacuumUpdateEventHandler([In, MarshalAs(UnmanagedType.Interface)] IPBParameterSet vacuumStatus);

    /// <summary>
    /// The non-zero values are distinct single bits (1, 2, 4, 8, 0x10), and PB_INHIBITION_STATE_MAX
    /// is their OR: 1+2+4+8+16 = 0x1f. The enum has no [Flags] attribute, so ToString on a combined
    /// value such as 6 prints the number rather than member names. PB_ENABLED is 0 and is therefore
    /// the default value.
    /// </summary>
    public enum InhibitionStatusEnum
    {
        PB_ENABLED = 0,
        PB_INHIBITED = 1,
        PB_INHIBITED_FAULT = 8,
        PB_INHIBITED_INTERLOCK = 2,
        PB_INHIBITED_PRESSURE = 4,
        PB_INHIBITED_SHUTDOWN = 0x10,
        PB_INHIBITION_STATE_MAX = 0x1f
    }

    /// <summary>
    /// INTERNAL_LASER is 0, so it is also default(LaserTypeEnum) and the value of any field of this
    /// type that is never assigned.
    /// </summary>
    public enum LaserTypeEnum
    {
        EXTERNAL_LASER = 1,
        INTERNAL_LASER = 0
    }

    /// <summary>
    /// ComImport class whose Guid is the CLSID. With FCanCreate, new
    /// PBAcquisitionControlManagerClass() makes the runtime create the native object, and each
    /// extern method below forwards to it. ClassInterfaceType.None means no class interface is
    /// generated, so COM clients reach the object only through the interfaces it lists.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("83C029DA-CFE0-4325-94A8-2EC8452FA21D"), ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    public class PBAcquisitionControlManagerClass : IPBAcquisitionControlManager, PBAcquisitionControlManager
    {
        /// <summary>
        /// The input set goes in and a second IPBParameterSet comes back through the out parameter;
        /// both are marshaled as COM interface pointers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void StartAcquisitionSequence([In, Optional, MarshalAs(UnmanagedType.Interface)] IPBParameterSet inputParamSet, [Out, Optional, MarshalAs(UnmanagedType.Interface)] out IPBParameterSet invalidParamSet);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void StopAcquisitionSequence();
        /// <summary>
        /// Acquisition events and controller events use separate sinks and separate cookies; each
        /// cookie must go back to its own Unsubscribe method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SubscribeToAcquisitionEvents([In, MarshalAs(UnmanagedType.Interface)] IPBAcquisitionEvents pIPBAcquisitionEvents, out uint subscriberCookie);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void UnsubscribeFromAcquisitionEvents([In] uint subscriberCookie);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SubscribeToAcquisitionControllerEvents([In, MarshalAs(UnmanagedType.Interface)] IPBAcquisitionControllerEvents pIPBAcquisitionControllerEvents, out uint subscriberCookie);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void UnsubscribeFromAcquisitionControllerEvents([In] uint subscriberCookie);
        /// <summary>
        /// Unlike StopAcquisitionSequence, this stop passes an int marshaled as an HRESULT result
        /// code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void InternalStopAcquisitionSequence([In, MarshalAs(UnmanagedType.Error)] int hResultCode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FreeResources();
        /// <summary>
        /// The recalibration answer comes back as an int rather than a bool, together with a float
        /// temperature.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DoesDigitizerNeedRecalibration(out int pbNeedsRecalibration, out float currentTemperatureC);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RecalibrateDigitizer();
    }
}
