/*
 * Declares a managed binding to a COM instrument-control object and the numeric codes its calls
 * exchange. Creating PBMALDIInstrumentClass with new asks COM for the object registered under its
 * GUID. Every method is extern and forwards to that object, marshaled as its attributes say, so no
 * logic runs in managed code. Data travels mostly as IPBParameterSet objects, VARIANT-wrapped
 * objects, BSTR strings and enum codes. Each of the ten event areas pairs a SubscribeTo…Events
 * call, which returns a uint cookie, with an UnsubscribeFrom…Events call that takes that cookie
 * back.
 */
namespace IRCLib {
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    
    
    /// <summary>
    /// ComImport with the GUID makes new call COM activation for that class ID, and type-library
    /// flag 2 (FCanCreate) marks it creatable. ClassInterfaceType.None means COM sees only the
    /// listed interfaces. The source-interface string names ten event interfaces separated by null
    /// characters and closed by a double null, so any added name must keep that layout. A failing
    /// HRESULT from any member surfaces in managed code as an exception, not as a return value.
    /// </summary>
    [ComImport]
    [GuidAttribute("EA8BC806-BA4A-11D4-ACDC-00C04F991630")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComSourceInterfacesAttribute("IRCLib.IPBInstrumentEvents\0IRCLib.IPBAcquisitionEvents\0IRCLib.IPBLaserEvents\0IRCLib.IPBSamplePlatePositionControlEvents\0IRCLib.IPBSamplePlateManagementEvents\0IRCLib.IPBVacuumEvents\0IRCLib.IPBHighVoltageEvents\0IRCLib.IPBCIDControlEvents\0IRCLib.IPBInstrumentHardwareMonitorEvents\0IRCLib.IPBSourceHeaterEvents\0\0")]
    [TypeLibTypeAttribute(((short)(2)))]
    public class PBMALDIInstrumentClass : IPBInstrument, PBMALDIInstrument, IPBInstrumentEvents_Event, IPBInstrumentConfiguration, IPBMethodManagement, IPBAcquisition, IPBLaser, IPBSamplePlatePositionControl, IPBSamplePlateManagement, IPBVacuum, IPBHighVoltage, IPBCIDControl, IPBInstrumentHardwareMonitorControl, IPBRegistryAccess, IPBSourceHeaterControl, IPBAcquisitionEvents_Event, IPBLaserEvents_Event, IPBSamplePlatePositionControlEvents_Event, IPBSamplePlateManagementEvents_Event, IPBVacuumEvents_Event, IPBHighVoltageEvents_Event, IPBCIDControlEvents_Event, IPBInstrumentHardwareMonitorEvents_Event, IPBSourceHeaterEvents_Event {
        /// <summary>
        /// The configuration comes back as a parameter set owned by the COM side; the caller
        /// receives a new runtime wrapper around it rather than a managed copy.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetInstrumentConfiguration([MarshalAs(UnmanagedType.Interface)] out IPBParameterSet instrumentConfigParamSet);
        
        /// <summary>
        /// Takes a whole parameter set and returns a second set through the out parameter, so
        /// callers must check that output as well as catching exceptions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetInstrumentConfiguration([MarshalAs(UnmanagedType.Interface), In()] IPBParameterSet instrumentConfigParamSet, [MarshalAs(UnmanagedType.Interface)] out IPBParameterSet invalidInstrumentConfigParamSet);
        
        /// <summary>
        /// Takes no arguments, so initialization uses whatever configuration the COM object already
        /// holds; set the configuration first if it must apply.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void InitializeInstrument();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DeinitializeInstrument();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ReinitializeInstrument();

        /// <summary>
        /// Status comes back as a parameter set rather than an enum, so reading a functional state
        /// means looking it up inside that set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetInstrumentStatus([MarshalAs(UnmanagedType.Interface)] out IPBParameterSet instrumentStatus);

        /// <summary>
        /// One call returns a cookie, message text and two coded enums for one error source. Pass
        /// the cookie and one of the returned recovery options to HandleInstrumentFault. The
        /// recovery output is a bit field, so it can offer several options at once.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetInstrumentFaultInformation([In()] uint errorSourceId, out uint faultCookie, [MarshalAs(UnmanagedType.BStr)] out string errorMessage, [ComAliasName("IRCLib.FaultSeverityCodeEnum")] out FaultSeverityCodeEnum faultSeverityCode, [ComAliasName("IRCLib.FaultRecoveryCodeEnum")] out FaultRecoveryCodeEnum faultRecoveryOptions);
        
        /// <summary>
        /// errorSourceId and faultCookie must be the pair that GetInstrumentFaultInformation
        /// returned. recoveryOption carries the flag value of a single recovery choice, such as 4
        /// for retry.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void HandleInstrumentFault([In()] uint errorSourceId, [In()] uint faultCookie, [In(), ComAliasName("IRCLib.FaultRecoveryCodeEnum")] FaultRecoveryCodeEnum recoveryOption);
        
        /// <summary>
        /// The returned cookie is the only handle for removing this subscriber; losing it leaves
        /// the callback registered with the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SubscribeToInstrumentEvents([In(), MarshalAs(UnmanagedType.Interface)] IPBInstrumentEvents pIPBInstrumentEvents, out uint subscriberCookie);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void UnsubscribeFromInstrumentEvents([In()] uint subscriberCookie);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void FreeResources();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ShutdownInstrument();

        /// <summary>
        /// Takes eClientName, not the identically valued enum __MIDL___MIDL_itf_irc_0000_0014, so a
        /// value of the other type must be cast first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ClientDisconnected([ComAliasName("IRCLib.eClientName")] eClientName nameOfClient);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetInternalInstrumentConfigInterface([MarshalAs(UnmanagedType.Interface)] out IPBInternalInstrumentConfiguration internalInstrumentConfiguration);
        
        /// <summary>
        /// Checks a method parameter set without running it and returns the result as a separate
        /// set; the input set is passed in only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ValidateMethod([In(), MarshalAs(UnmanagedType.Interface)] IPBParameterSet inputParameterSet, [MarshalAs(UnmanagedType.Interface)] out IPBParameterSet validatedParamSet);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetCurrentMethod([MarshalAs(UnmanagedType.Interface)] out IPBParameterSet currentParamSet);
        
        /// <summary>
        /// Returns a parameter set rather than single numbers, so each limit has to be looked up in
        /// it by parameter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetFullLimitsForVariableLimitParameters([MarshalAs(UnmanagedType.Interface)] out IPBParameterSet variableLimitParamSet);
        
        /// <summary>
        /// Both parameters carry Optional for callers that can omit arguments. C# still needs a
        /// variable for the out set, and that set reports the input that was rejected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StartAcquisitionSequence([In(), Optional, MarshalAs(UnmanagedType.Interface)] IPBParameterSet inputParamSet, [Optional, MarshalAs(UnmanagedType.Interface)] out IPBParameterSet invalidParamSet);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StopAcquisitionSequence();

        /// <summary>
        /// Same cookie rule as the instrument subscription: keep the returned value to unsubscribe
        /// later.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SubscribeToAcquisitionEvents([In(), MarshalAs(UnmanagedType.Interface)] IPBAcquisitionEvents pIPBAcquisitionEvents, out uint subscriberCookie);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void UnsubscribeFromAcquisitionEvents([In()] uint subscriberCookie);

        /// <summary>
        /// Passes the laser choice as LaserTypeEnum, not as the similarly named
        /// __MIDL___MIDL_itf_irc_0312_0001. The second argument is a count of transmittance steps,
        /// not a fraction.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SelectLaser([In(), ComAliasName("IRCLib.LaserTypeEnum")] LaserTypeEnum laserTypeId, [In()] uint defaultTramsmittanceSteps);
        
        /// <summary>
        /// Takes whole steps as an unsigned value, so a negative number cannot be expressed and a
        /// cast from int wraps instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetLaserTransmittance([In()] uint tramsmittanceSteps);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SubscribeToLaserEvents([In(), MarshalAs(UnmanagedType.Interface)] IPBLaserEvents pIPBLaserEvents, out uint subscriberCookie);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void UnsubscribeFromLaserEvents([In()] uint subscriberCookie);

        /// <summary>
        /// Coordinates and speed are doubles, in the units the parameter names give. Compared with
        /// the next method, this one differs only by not asking to skip alignment.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MoveSamplePlateAbsolute([In()] double targetXPositionUM, [In()] double targetYPositionUM, [In()] double absoluteVectorSpeedUMPERS);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MoveSamplePlateAbsoluteWithoutAlignment([In()] double targetXPositionUM, [In()] double targetYPositionUM, [In()] double absoluteVectorSpeedUMPERS);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SubscribeToSamplePlatePositionControlEvents([In(), MarshalAs(UnmanagedType.Interface)] IPBSamplePlatePositionControlEvents pIPBSamplePlatePositionControlEvents, out uint subscriberCookie);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void UnsubscribeFromSamplePlatePositionControlEvents([In()] uint subscriberCookie);

        /// <summary>
        /// Returns three VARIANT-wrapped objects and an index. The runtime unpacks a VARIANT array
        /// into a managed Array, so callers cast before indexing and use loadedPlateIndex against
        /// those arrays.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetSamplePlateIDs([MarshalAs(UnmanagedType.Struct)] out object samplePlatesPresent, [MarshalAs(UnmanagedType.Struct)] out object samplePlateBarCodes, [MarshalAs(UnmanagedType.Struct)] out object samplePlateIDs, out uint loadedPlateIndex);

        /// <summary>
        /// The three objects go by reference as VARIANTs, so the COM side may replace them, and the
        /// caller's variables can hold different objects when the call returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetSamplePlateIDs([In(), MarshalAs(UnmanagedType.Struct)] ref object samplePlatesPresent, [In(), MarshalAs(UnmanagedType.Struct)] ref object samplePlateBarCodes, [In(), MarshalAs(UnmanagedType.Struct)] ref object samplePlateIDs, [In()] uint loadedPlateIndex);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void EjectSamplePlate();

        /// <summary>
        /// Mixes a VARIANT coefficient object, two BSTRs passed by reference and a plain slot
        /// number. Because the strings are ref, string literals cannot be passed directly; assign
        /// them to variables first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void LoadSamplePlate([In(), MarshalAs(UnmanagedType.Struct)] ref object pAlignmentTransformCoeffs, [In(), MarshalAs(UnmanagedType.BStr)] ref string plateSpecificOptiplateModelCoeffs, [In()] uint cassetteSlotNumber, [In(), MarshalAs(UnmanagedType.BStr)] ref string samplePlateIdForVerification);

        /// <summary>
        /// Uses the same VARIANT by-reference form as the alignment argument of LoadSamplePlate, so
        /// the same coefficient object can be passed to both.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetPlateAlignmentTransform([In(), MarshalAs(UnmanagedType.Struct)] ref object pAlignmentTransformCoeffs);

        /// <summary>
        /// The state is an int, not a bool, so the caller chooses the numeric encoding the COM
        /// object expects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ActivateLaserForPlateAlignment([In()] int desiredLaserActivationState);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void EjectPlateInventory();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void LoadPlateInventory();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SubscribeToSamplePlateManagementEvents([In(), MarshalAs(UnmanagedType.Interface)] IPBSamplePlateManagementEvents pIPBSamplePlateManagementEvents, out uint subscriberCookie);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void UnsubscribeFromSamplePlateManagementEvents([In()] uint subscriberCookie);
        
        /// <summary>
        /// The BSTR is passed by reference, matching the same argument in LoadSamplePlate, so the
        /// caller's string may be replaced on return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetPlateSpecificOptiplateModelCoeffs([In(), MarshalAs(UnmanagedType.BStr)] ref string plateSpecificOptiplateModelCoeffs);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetSamplePlateIlluminationLevel([In()] double desiredIlluminationLevel);

        /// <summary>
        /// The level comes back through an out double rather than a return value, so the caller
        /// needs a variable to receive it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetSamplePlateIlluminationLevel(out double pCurrentIlluminationLevel);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SubscribeToVacuumEvents([In(), MarshalAs(UnmanagedType.Interface)] IPBVacuumEvents pIPBVacuumEvents, out uint subscriberCookie);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void UnsubscribeFromVacuumEvents([In()] uint subscriberCookie);

        /// <summary>
        /// Optional input and output sets work as in StartAcquisitionSequence. Check the returned
        /// set before assuming voltage is active.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ActivateHighVoltage([In(), Optional, MarshalAs(UnmanagedType.Interface)] IPBParameterSet inputParamSet, [Optional, MarshalAs(UnmanagedType.Interface)] out IPBParameterSet invalidParamSet);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DeactivateHighVoltage();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SubscribeToHighVoltageEvents([In(), MarshalAs(UnmanagedType.Interface)] IPBHighVoltageEvents pIPBHighVoltageEvents, out uint subscriberCookie);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void UnsubscribeFromHighVoltageEvents([In()] uint subscriberCookie);

        /// <summary>
        /// The result is an int written through an out parameter, not a bool, so callers compare it
        /// numerically.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void IsVoltageToleranceExceeded(out int bVoltageToleranceExceeded);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StopCIDGasFlow();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PurgeCIDGas();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SubscribeToCIDControlEvents([In(), MarshalAs(UnmanagedType.Interface)] IPBCIDControlEvents pIPBCIDControlEvents, out uint subscriberCookie);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void UnsubscribeFromCIDControlEvents([In()] uint subscriberCookie);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SubscribeToInstrumentHardwareMonitorEvents([In(), MarshalAs(UnmanagedType.Interface)] IPBInstrumentHardwareMonitorEvents pInstrumentHardwareMonitorEvents, out uint subscriberCookie);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void UnsubscribeFromInstrumentHardwareMonitorEvents([In()] uint subscriberCookie);

        /// <summary>
        /// Only the string is explicitly marshaled as a BSTR. The bool uses the runtime's default
        /// COM marshaling.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void LocateKey([In(), MarshalAs(UnmanagedType.BStr)] string bsKeyPath, [In()] bool bIsKeyPath);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CreateKey([In(), MarshalAs(UnmanagedType.BStr)] string bsKeyName);
        
        /// <summary>
        /// The value is marshaled as a VARIANT, so its managed type decides the VARIANT type
        /// stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void WriteSubKeyValue([In(), MarshalAs(UnmanagedType.BStr)] string bsSubKeyName, [In(), MarshalAs(UnmanagedType.Struct)] object vtValue);
        
        /// <summary>
        /// The value read comes back as a VARIANT converted to object, so the caller must cast it
        /// to the type that was written.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ReadSubKeyValue([In(), MarshalAs(UnmanagedType.BStr)] string bsKeyName);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DeleteKey([In(), MarshalAs(UnmanagedType.BStr)] string bsKeyName);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DeleteSubKey([In(), MarshalAs(UnmanagedType.BStr)] string bsSubKey);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SHDeleteKey([In(), MarshalAs(UnmanagedType.BStr)] string bsKeyName);
        
        /// <summary>
        /// Takes a heater mode, not a heater state; the two enums have different ranges, and
        /// PB_HEATER_MODE_MAX equals ON, which is 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetSourceHeaterMode([In()] tagHeaterModeTypedef newHeaterMode);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SubscribeToSourceHeaterEvents([In(), MarshalAs(UnmanagedType.Interface)] IPBSourceHeaterEvents pIPBHeaterEvents, out uint subscriberCookie);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void UnsubscribeFromSourceHeaterEvents([In()] uint subscriberCookie);
    }
    
    /// <summary>
    /// Codes for the raw data element type. The zero value marks an invalid type, so a
    /// default-initialized field reads as invalid.
    /// </summary>
    public enum PBRawDataType {
        
        PBRawDataInvalid = 0,
        
        PBRawDataUShort = 1,
        
        PBRawDataLong = 2,
        
        PBRawDataFloat = 3,
        
        PBRawDataDouble = 4,
    }
    
    /// <summary>
    /// Functional states. PB_FUNCTIONAL_STATE_STATE_MAX shares value 6 with RECOVERING, so a switch
    /// cannot have case labels for both: two case labels with the same constant do not compile.
    /// </summary>
    public enum __MIDL___MIDL_itf_irc_0000_0003 {
        
        PB_FUNCTIONAL_STATE_DEINITIALIZED = 0,
        
        PB_FUNCTIONAL_STATE_INITIALIZING = 1,
        
        PB_FUNCTIONAL_STATE_READY = 2,
        
        PB_FUNCTIONAL_STATE_BUSY = 3,
        
        PB_FUNCTIONAL_STATE_FAULT = 4,
        
        PB_FUNCTIONAL_STATE_DEINITIALIZING = 5,
        
        PB_FUNCTIONAL_STATE_RECOVERING = 6,
        
        PB_FUNCTIONAL_STATE_STATE_MAX = 6,
    }
    
    /// <summary>
    /// Bit-flag inhibition codes. PB_ENABLED is 0, and each reason holds its own bit, so 2|4 = 6
    /// means both interlock and pressure. PB_INHIBITION_STATE_MAX is 31, the OR of all five reason
    /// bits (1+2+4+8+16).
    /// </summary>
    public enum __MIDL___MIDL_itf_irc_0000_0004 {
        
        PB_ENABLED = 0,
        
        PB_INHIBITED = 1,
        
        PB_INHIBITED_INTERLOCK = 2,
        
        PB_INHIBITED_PRESSURE = 4,
        
        PB_INHIBITED_FAULT = 8,
        
        PB_INHIBITED_SHUTDOWN = 16,
        
        PB_INHIBITION_STATE_MAX = 31,
    }
    
    /// <summary>
    /// Fault severity codes, where 0 means no fault information. PB_FAULT_SEVERITY_CODE_MAX repeats
    /// the last real value, 2, instead of counting past it.
    /// </summary>
    public enum __MIDL___MIDL_itf_irc_0000_0005 {
        
        PB_NO_FAULT_INFO = 0,
        
        PB_DIALOG_FAULT_RECOVERABLE = 1,
        
        PB_DIALOG_FAULT_NONRECOVERABLE = 2,
        
        PB_FAULT_SEVERITY_CODE_MAX = 2,
    }
    
    /// <summary>
    /// Recovery options are single bits from 1 to 128, so several can be combined; for example, 4|8
    /// = 12 offers both retry and wait. PB_FAULT_RECOVERY_OPTIONS_MAX is 255, all eight bits set.
    /// No member has value 0.
    /// </summary>
    public enum __MIDL___MIDL_itf_irc_0000_0006 {
        
        PB_HANDLE_BY_SHUTDOWN = 1,
        
        PB_HANDLE_BY_RESET = 2,
        
        PB_HANDLE_BY_RETRY = 4,
        
        PB_HANDLE_BY_WAIT = 8,
        
        PB_HANDLE_BY_PLATE_EJECT = 16,
        
        PB_HANDLE_BY_PLATE_RESTORE = 32,
        
        PB_HANDLE_BY_OK = 64,
        
        PB_HANDLE_BY_SKIP = 128,
        
        PB_FAULT_RECOVERY_OPTIONS_MAX = 255,
    }
    
    /// <summary>
    /// Same names and values as eClientName, but a different type; converting between them needs an
    /// explicit cast.
    /// </summary>
    public enum __MIDL___MIDL_itf_irc_0000_0014 {
        
        CONSOLE = 0,
        
        MASTER_SEQUENCER = 1,
    }
    
    /// <summary>
    /// Members and values match PBRawDataType one for one, but it is a separate type, so values
    /// must be cast when moving between the two.
    /// </summary>
    public enum __MIDL___MIDL_itf_irc_0282_0001 {
        
        PBRawDataInvalid = 0,
        
        PBRawDataUShort = 1,
        
        PBRawDataLong = 2,
        
        PBRawDataFloat = 3,
        
        PBRawDataDouble = 4,
    }
    
    /// <summary>
    /// Gas type codes. Unlike the functional-state MAX, PB_CID_GAS_TYPE_MAX is 5, one past the last
    /// real code (NO_GAS_TYPE, 4), so it works as a count for range checks.
    /// </summary>
    public enum __MIDL___MIDL_itf_irc_0290_0028 {
        
        PB_CID_GAS_ATMOSPHERE = 0,
        
        PB_CID_GAS_TYPE_1 = 1,
        
        PB_CID_GAS_TYPE_2 = 2,
        
        PB_CID_GAS_TYPE_3 = 3,
        
        PB_CID_NO_GAS_TYPE = 4,
        
        PB_CID_GAS_TYPE_MAX = 5,
    }
    
    /// <summary>
    /// Recharge thresholds, where MAX, at 3, again sits one past the last real value (2); valid
    /// codes satisfy value &lt; MAX.
    /// </summary>
    public enum __MIDL___MIDL_itf_irc_0290_0029 {
        
        PB_CID_GAS_RECHARGE_THRESHOLD_MEDIUM = 0,
        
        PB_CID_GAS_RECHARGE_THRESHOLD_HIGH = 1,
        
        PB_CID_GAS_NO_RECHARGE_THRESHOLD = 2,
        
        PB_CID_GAS_RECHARGE_THRESHOLD_MAX = 3,
    }
    
    /// <summary>
    /// Two laser choices, with the internal laser at 0, so a default value selects it.
    /// </summary>
    public enum __MIDL___MIDL_itf_irc_0312_0001 {
        
        INTERNAL_LASER = 0,
        
        EXTERNAL_LASER = 1,
    }
    
    /// <summary>
    /// CID states run from 0 to 8, with PB_CID_STATE_MAX at 9, one past EXTERNAL_PURGING. Purging
    /// is 0, so a default value reads as purging, not idle.
    /// </summary>
    public enum __MIDL___MIDL_itf_irc_0326_0001 {
        
        PB_CID_STATE_PURGING = 0,
        
        PB_CID_STATE_IDLE = 1,
        
        PB_CID_STATE_CHARGING = 2,
        
        PB_CID_STATE_RUNNING = 3,
        
        PB_CID_STATE_FAULTED = 4,
        
        PB_CID_STATE_PURGED = 5,
        
        PB_CID_STATE_TURNING_ON = 6,
        
        PB_CID_STATE_TURNING_OFF = 7,
        
        PB_CID_STATE_EXTERNAL_PURGING = 8,
        
        PB_CID_STATE_MAX = 9,
    }
    
    /// <summary>
    /// Client identities passed to ClientDisconnected; the console is 0, so an unset value names
    /// the console.
    /// </summary>
    public enum eClientName {
        
        CONSOLE = 0,
        
        MASTER_SEQUENCER = 1,
    }
    
    /// <summary>
    /// Heater on/off requests, where MAX aliases ON at 1, so a range check must use value &lt;= MAX
    /// here rather than value &lt; MAX.
    /// </summary>
    public enum tagHeaterModeTypedef {
        
        PB_HEATER_MODE_OFF = 0,
        
        PB_HEATER_MODE_ON = 1,
        
        PB_HEATER_MODE_MAX = 1,
    }
    
    /// <summary>
    /// Reported heater states include the two ramping states and a fault state. PB_HEATER_STATE_MAX
    /// equals FAULT at 4, so FAULT and MAX cannot both be case labels in one switch.
    /// </summary>
    public enum tagHeaterStateTypedef {
        
        PB_HEATER_STATE_OFF = 0,
        
        PB_HEATER_STATE_ON = 1,
        
        PB_HEATER_STATE_RAMPOFF = 2,
        
        PB_HEATER_STATE_RAMPON = 3,
        
        PB_HEATER_STATE_FAULT = 4,
        
        PB_HEATER_STATE_MAX = 4,
    }
}
