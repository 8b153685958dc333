/*
 * Declares the managed side of a COM instrument library: wrappers that turn COM connection-point
 * events into .NET delegate subscriptions, plus imported COM interfaces, event delegates and
 * enums. Each event provider wraps a connection-point container and, on the first handler added,
 * looks up one connection point by a fixed interface identifier and starts a helper list. Every
 * add creates a sink helper that holds one delegate, advises the connection point with it, and
 * keeps the returned cookie on the helper. Every remove unadvises the first helper whose delegate
 * equals the handler, and releases the connection point once the list empties. The COM source
 * calls methods on the sink helpers, and each helper forwards the call to its delegate when one is
 * set.
 */
namespace IRCLib
{
    sealed internal partial class IPBInstrumentEvents_EventProvider : IPBInstrumentEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Set by the constructor and used only by Init, so the object passed to the constructor
        /// must stay usable until the first handler is added.
        /// </summary>
        System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per successful add, in subscription order; it is null before the
        /// first add and again after the last remove releases the connection point.
        /// </summary>
        System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// A null value means no subscription is live; both add methods test it to decide whether
        /// Init must run first.
        /// </summary>
        System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Looks up the connection point and starts an empty helper list; it is reached only from
        /// the add methods, under the lock, while m_ConnectionPoint is null, so the two fields are
        /// always set together.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.UCOMIConnectionPoint tmp = null;
            // FindConnectionPoint takes the interface identifier by ref, so it is held in a local
            // built from this fixed 16-byte array.
            System.Guid tmp_guid = new System.Guid(new byte[] { 0x74,(byte)0xb1,0x77,0x7b,0x75,(byte)0xba,(byte)0xd4,0x11,(byte)0xac,(byte)0xdc,0x00,(byte)0xc0,0x4f,(byte)0x99,0x16,0x30 });
            // A failure here propagates out of the add method before any helper is created or
            // listed.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out tmp);
            this.m_ConnectionPoint = tmp;
            // The list is null whenever the connection point is null, so this never discards live
            // helpers.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call advises a new helper, even for a handler already added, so adding one handler
        /// twice gives two callbacks per event and needs two removes.
        /// </summary>
        public void add_InterlockViolated(IPBInstrumentEvents_InterlockViolatedEventHandler handler)
        {
            // Every add and remove method here locks this same object, so lazy Init, Advise and
            // list changes from different threads can't interleave.
            lock(this)
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                // Only this event's delegate is set on the new helper.
                IPBInstrumentEvents_SinkHelper tmp = new IPBInstrumentEvents_SinkHelper(); 
                int cookie;
                // Advise registers the helper as the COM sink and returns the cookie Unadvise
                // needs; the helper is listed only after Advise returns, so a failing Advise
                // leaves the list unchanged.
                this.m_ConnectionPoint.Advise(tmp, out cookie);
                // The cookie is kept on the helper so the remove method can read it back when it
                // finds the matching delegate.
                tmp.m_dwCookie = cookie;
                tmp.m_InterlockViolatedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmp);
            }
        }
        public void remove_InterlockViolated(IPBInstrumentEvents_InterlockViolatedEventHandler handler)
        {
            lock(this)
            {
                // The count is read once before the loop; a null list, meaning nothing is
                // subscribed, gives 0 and the method returns without effect.
                int tmp = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                int delegateIndex = 0;
                if (0 < tmp) 
				{
					do
					{
						IPBInstrumentEvents_SinkHelper tmpSinkHelper = (IPBInstrumentEvents_SinkHelper)this.m_aEventSinkHelpers[delegateIndex];
						// Delegate equality decides the match; the null test lets helpers that
						// carry no delegate for this event be passed over.
						if (tmpSinkHelper.m_InterlockViolatedDelegate != null && (tmpSinkHelper.m_InterlockViolatedDelegate.Equals(handler) == true))
                        {
                            // Removing before Unadvise and breaking right after means the index
                            // shift caused by RemoveAt never affects later iterations.
                            this.m_aEventSinkHelpers.RemoveAt(delegateIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // tmp is the count before removal, so tmp <= 1 means the list is now
                            // empty; with two helpers and a match, tmp is 2 and the connection
                            // point stays open.
                            if (tmp <= 1)
                            {
                                // Dropping the connection point reference and nulling both fields
                                // returns the provider to its initial state, so the next add runs
                                // Init again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Only the first matching helper is removed per call.
                            break;
                        }
                        // If no helper matches, the index reaches tmp and the loop ends with
                        // nothing changed.
                        delegateIndex++;
                    } 
                    while (delegateIndex < tmp);
                }
            }
        }
        /// <summary>
        /// Same pattern as add_InterlockViolated, but only the status-change delegate is set, so
        /// this helper shares the connection point yet answers a different event.
        /// </summary>
        public void add_InstrumentStatusChanged(IPBInstrumentEvents_InstrumentStatusChangedEventHandler handler)
        {
            lock(this)
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                IPBInstrumentEvents_SinkHelper tmp = new IPBInstrumentEvents_SinkHelper(); 
                int cookie;
                this.m_ConnectionPoint.Advise(tmp, out cookie);
                tmp.m_dwCookie = cookie;
                tmp.m_InstrumentStatusChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmp);
            }
        }
        /// <summary>
        /// Scans the same helper list as the interlock remover; helpers added for the other event
        /// stay advised and keep the connection point open.
        /// </summary>
        public void remove_InstrumentStatusChanged(IPBInstrumentEvents_InstrumentStatusChangedEventHandler handler)
        {
            lock(this)
            {
                int tmp = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                int delegateIndex = 0;
                if (0 < tmp) 
				{
					do
					{
						IPBInstrumentEvents_SinkHelper tmpSinkHelper = (IPBInstrumentEvents_SinkHelper)this.m_aEventSinkHelpers[delegateIndex];
						if (tmpSinkHelper.m_InstrumentStatusChangedDelegate != null && (tmpSinkHelper.m_InstrumentStatusChangedDelegate.Equals(handler) == true))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(delegateIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Releasing here closes the connection point for both events, which is
                            // only reached when this was the last helper of either kind.
                            if (tmp <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        delegateIndex++;
                    } 
                    while (delegateIndex < tmp);
                }
            }
        }
        /// <summary>
        /// The cast throws if the object does not implement the connection-point container
        /// interface; nothing else happens until the first add.
        /// </summary>
        public IPBInstrumentEvents_EventProvider(System.Object container)
        {
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.UCOMIConnectionPointContainer)container;
        }
        /// <summary>
        /// Runs the class's Finalize method, then tells the garbage collector not to finalize this
        /// object again.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
namespace IRCLib
{
    /// <summary>
    /// No class interface is generated, so COM callers reach this helper only through the
    /// IPBVacuumEvents interface it implements.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IPBVacuumEvents_SinkHelper : IPBVacuumEvents
    {
        /// <summary>
        /// Public so the provider can assign the delegate right after Advise; at most one of the
        /// two delegates is set by the shown add methods.
        /// </summary>
        public IPBVacuumEvents_VacuumOverPressureDetectedEventHandler m_VacuumOverPressureDetectedDelegate;
        public IPBVacuumEvents_VacuumUpdateEventHandler m_VacuumUpdateDelegate;
        /// <summary>
        /// Filled by the provider with the Advise cookie and read back when the matching handler is
        /// removed.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Called by the COM source; forwards the notice string, and does nothing if this helper
        /// was created for VacuumUpdate.
        /// </summary>
        public void VacuumOverPressureDetected(System.String sNotice)
        {
            if (m_VacuumOverPressureDetectedDelegate != null)
                this.m_VacuumOverPressureDetectedDelegate(sNotice);
        }
        /// <summary>
        /// Forwards the parameter set unchanged; a helper created for the over-pressure event has
        /// this delegate null and ignores the call.
        /// </summary>
        public void VacuumUpdate(IPBParameterSet pIPBParameterSet)
        {
            if (m_VacuumUpdateDelegate != null)
                this.m_VacuumUpdateDelegate(pIPBParameterSet);
        }
        /// <summary>
        /// Internal, so only this assembly creates helpers; cookie and delegates start empty and
        /// the provider fills them after Advise.
        /// </summary>
        internal IPBVacuumEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_VacuumOverPressureDetectedDelegate = null;
            m_VacuumUpdateDelegate = null;
        }
    }
}
namespace IRCLib
{
    sealed internal partial class IPBVacuumEvents_EventProvider : IPBVacuumEvents_Event, System.IDisposable
    {
        System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        System.Collections.ArrayList m_aEventSinkHelpers;
        System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Same lazy lookup as the instrument provider; the helper advised on this connection point
        /// implements IPBVacuumEvents.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.UCOMIConnectionPoint tmp = null;
            System.Guid tmp_guid = new System.Guid(new byte[] { 0x1f,(byte)0xc8,(byte)0x8b,(byte)0xea,0x4a,(byte)0xba,(byte)0xd4,0x11,(byte)0xac,(byte)0xdc,0x00,(byte)0xc0,0x4f,(byte)0x99,0x16,0x30 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out tmp);
            this.m_ConnectionPoint = tmp;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Creates and advises a helper carrying only the over-pressure delegate; repeated adds of
        /// the same handler stack up as separate subscriptions.
        /// </summary>
        public void add_VacuumOverPressureDetected(IPBVacuumEvents_VacuumOverPressureDetectedEventHandler handler)
        {
            lock(this)
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                IPBVacuumEvents_SinkHelper tmp = new IPBVacuumEvents_SinkHelper(); 
                int cookie;
                this.m_ConnectionPoint.Advise(tmp, out cookie);
                tmp.m_dwCookie = cookie;
                tmp.m_VacuumOverPressureDetectedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmp);
            }
        }
        /// <summary>
        /// Removes the first helper whose over-pressure delegate equals the handler.
        /// </summary>
        public void remove_VacuumOverPressureDetected(IPBVacuumEvents_VacuumOverPressureDetectedEventHandler handler)
        {
            lock(this)
            {
                int tmp = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                int delegateIndex = 0;
                if (0 < tmp) 
				{
					do
					{
						IPBVacuumEvents_SinkHelper tmpSinkHelper = (IPBVacuumEvents_SinkHelper)this.m_aEventSinkHelpers[delegateIndex];
						// Helpers made by add_VacuumUpdate hold null here, since the helper
						// constructor clears both delegates and that add sets only the other one.
						if (tmpSinkHelper.m_VacuumOverPressureDetectedDelegate != null && (tmpSinkHelper.m_VacuumOverPressureDetectedDelegate.Equals(handler) == true))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(delegateIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // With one helper left (tmp is 1), removing it releases the connection
                            // point and nulls the list, so the next add of either vacuum event
                            // calls Init again.
                            if (tmp <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        delegateIndex++;
                    } 
                    while (delegateIndex < tmp);
                }
            }
        }
        /// <summary>
        /// Like add_VacuumOverPressureDetected, but it sets only m_VacuumUpdateDelegate, so the
        /// over-pressure callback on this helper is a no-op.
        /// </summary>
        public void add_VacuumUpdate(IPBVacuumEvents_VacuumUpdateEventHandler handler)
        {
            lock(this)
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                IPBVacuumEvents_SinkHelper tmp = new IPBVacuumEvents_SinkHelper(); 
                int cookie;
                this.m_ConnectionPoint.Advise(tmp, out cookie);
                tmp.m_dwCookie = cookie;
                tmp.m_VacuumUpdateDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmp);
            }
        }
        /// <summary>
        /// Mirrors remove_VacuumOverPressureDetected for VacuumUpdate handlers; helpers for either
        /// event count toward the last-helper check.
        /// </summary>
        public void remove_VacuumUpdate(IPBVacuumEvents_VacuumUpdateEventHandler handler)
        {
            lock(this)
            {
                int tmp = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                int delegateIndex = 0;
                if (0 < tmp) 
				{
					do
					{
						IPBVacuumEvents_SinkHelper tmpSinkHelper = (IPBVacuumEvents_SinkHelper)this.m_aEventSinkHelpers[delegateIndex];
						if (tmpSinkHelper.m_VacuumUpdateDelegate != null && (tmpSinkHelper.m_VacuumUpdateDelegate.Equals(handler) == true))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(delegateIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if (tmp <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        delegateIndex++;
                    } 
                    while (delegateIndex < tmp);
                }
            }
        }
        public IPBVacuumEvents_EventProvider(System.Object container)
        {
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.UCOMIConnectionPointContainer)container;
        }
        public void Dispose()
        {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
namespace IRCLib
{
    /// <summary>
    /// As with the vacuum helper, COM callers reach this helper only through the event interface it
    /// implements.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IPBInstrumentHardwareMonitorEvents_SinkHelper : IPBInstrumentHardwareMonitorEvents
    {
        /// <summary>
        /// The only delegate on this helper, since the interface it implements has one callback.
        /// </summary>
        public IPBInstrumentHardwareMonitorEvents_BoardTemperatureExceededEventHandler m_BoardTemperatureExceededDelegate;
        public int m_dwCookie;

        /// <summary>
        /// The callback carries no arguments; it invokes the delegate only when one is set.
        /// </summary>
        public void BoardTemperatureExceeded()
        {
            if (m_BoardTemperatureExceededDelegate != null)
                this.m_BoardTemperatureExceededDelegate();
        }
        /// <summary>
        /// Starts with cookie 0 and no delegate; the provider assigns both after a successful
        /// Advise.
        /// </summary>
        internal IPBInstrumentHardwareMonitorEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_BoardTemperatureExceededDelegate = null;
        }
    }
}
namespace IRCLib
{
    sealed internal partial class IPBInstrumentHardwareMonitorEvents_EventProvider : IPBInstrumentHardwareMonitorEvents_Event, System.IDisposable
    {
        System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        System.Collections.ArrayList m_aEventSinkHelpers;
        System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Looks up the hardware-monitor connection point from its own fixed identifier and starts
        /// an empty list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.UCOMIConnectionPoint tmp = null;
            System.Guid tmp_guid = new System.Guid(new byte[] { 0xef,(byte)0xc2,(byte)0xa8,(byte)0xf9,0x49,0x5b,0x49,0x49,(byte)0xad,0x2b,(byte)0xce,0x5d,0x64,(byte)0xca,(byte)0xc8,(byte)0xbb });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out tmp);
            this.m_ConnectionPoint = tmp;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Every helper in this provider's list is created here, so the list only ever holds
        /// board-temperature helpers.
        /// </summary>
        public void add_BoardTemperatureExceeded(IPBInstrumentHardwareMonitorEvents_BoardTemperatureExceededEventHandler handler)
        {
            lock(this)
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                IPBInstrumentHardwareMonitorEvents_SinkHelper tmp = new IPBInstrumentHardwareMonitorEvents_SinkHelper(); 
                int cookie;
                this.m_ConnectionPoint.Advise(tmp, out cookie);
                tmp.m_dwCookie = cookie;
                tmp.m_BoardTemperatureExceededDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmp);
            }
        }
        /// <summary>
        /// A handler that was never added, or was already removed, leaves the list and connection
        /// point untouched.
        /// </summary>
        public void remove_BoardTemperatureExceeded(IPBInstrumentHardwareMonitorEvents_BoardTemperatureExceededEventHandler handler)
        {
            lock(this)
            {
                int tmp = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                int delegateIndex = 0;
                if (0 < tmp) 
				{
					do
					{
						IPBInstrumentHardwareMonitorEvents_SinkHelper tmpSinkHelper = (IPBInstrumentHardwareMonitorEvents_SinkHelper)this.m_aEventSinkHelpers[delegateIndex];
						if (tmpSinkHelper.m_BoardTemperatureExceededDelegate != null && (tmpSinkHelper.m_BoardTemperatureExceededDelegate.Equals(handler) == true))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(delegateIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // tmp counts helpers before the removal, so removing the single
                            // remaining helper releases the connection point.
                            if (tmp <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        delegateIndex++;
                    } 
                    while (delegateIndex < tmp);
                }
            }
        }
        public IPBInstrumentHardwareMonitorEvents_EventProvider(System.Object container)
        {
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.UCOMIConnectionPointContainer)container;
        }
        public void Dispose()
        {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
namespace IRCLib
{
	/// <summary>
	/// Atmosphere is 0, the default for an unset field; PB_CID_GAS_TYPE_MAX is 5, one past the last
	/// real value 4, so it works as a count or exclusive upper bound.
	/// </summary>
	public enum CIDGasTypeEnum
	{
		PB_CID_GAS_ATMOSPHERE = 0,
		PB_CID_GAS_TYPE_1 = 1,
		PB_CID_GAS_TYPE_2 = 2,
		PB_CID_GAS_TYPE_3 = 3,
		PB_CID_NO_GAS_TYPE = 4,
		PB_CID_GAS_TYPE_MAX = 5,
	}
}
namespace IRCLib
{
	/// <summary>
	/// PB_CID_GAS_RECHARGE_THRESHOLD_MAX is 3, one past PB_CID_GAS_NO_RECHARGE_THRESHOLD at 2.
	/// </summary>
	public enum CIDPressureThresholdEnum
	{
		PB_CID_GAS_RECHARGE_THRESHOLD_MEDIUM = 0,
		PB_CID_GAS_RECHARGE_THRESHOLD_HIGH = 1,
		PB_CID_GAS_NO_RECHARGE_THRESHOLD = 2,
		PB_CID_GAS_RECHARGE_THRESHOLD_MAX = 3,
	}
}
namespace IRCLib
{
	/// <summary>
	/// Values run from 0 to 8 without gaps and PB_CID_STATE_MAX is 9, one past the last; purging is
	/// 0, so a default value reads as purging.
	/// </summary>
	public enum CIDStatusEnum
	{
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
}
namespace IRCLib
{
	/// <summary>
	/// Each value is a distinct bit, so options can be combined with bitwise OR; 255 equals
	/// 1+2+4+8+16+32+64+128, all eight bits set. Without a Flags attribute, a combined value such
	/// as 3 prints as a number.
	/// </summary>
	public enum FaultRecoveryCodeEnum
	{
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
}
namespace IRCLib
{
	/// <summary>
	/// PB_FAULT_SEVERITY_CODE_MAX shares the value 2 with PB_DIALOG_FAULT_NONRECOVERABLE, so
	/// converting 2 to a name may give either one.
	/// </summary>
	public enum FaultSeverityCodeEnum
	{
		PB_NO_FAULT_INFO = 0,
		PB_DIALOG_FAULT_RECOVERABLE = 1,
		PB_DIALOG_FAULT_NONRECOVERABLE = 2,
		PB_FAULT_SEVERITY_CODE_MAX = 2,
	}
}
namespace IRCLib
{
	/// <summary>
	/// PB_FUNCTIONAL_STATE_STATE_MAX equals PB_FUNCTIONAL_STATE_RECOVERING at 6, so the value 6 may
	/// print under either name.
	/// </summary>
	public enum FunctionalStatusEnum
	{
		PB_FUNCTIONAL_STATE_DEINITIALIZED = 0,
		PB_FUNCTIONAL_STATE_INITIALIZING = 1,
		PB_FUNCTIONAL_STATE_READY = 2,
		PB_FUNCTIONAL_STATE_BUSY = 3,
		PB_FUNCTIONAL_STATE_FAULT = 4,
		PB_FUNCTIONAL_STATE_DEINITIALIZING = 5,
		PB_FUNCTIONAL_STATE_RECOVERING = 6,
		PB_FUNCTIONAL_STATE_STATE_MAX = 6,
	}
}
namespace IRCLib
{
	/// <summary>
	/// An IUnknown-based COM import: calls go through vtable slots in declared order, so methods
	/// must not be reordered, inserted or removed.
	/// </summary>
	[System.Runtime.InteropServices.Guid("7B77B16F-BA75-11D4-ACDC-00C04F991630")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[System.Runtime.InteropServices.ComImport()]
	public interface IPBAcquisition
	{
		/// <summary>
		/// Both parameters are optional; the out parameter can return an IPBParameterSet, named for
		/// the invalid parameters.
		/// </summary>
		void StartAcquisitionSequence([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPBParameterSet inputParamSet, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out IPBParameterSet invalidParamSet);
		void StopAcquisitionSequence();
		/// <summary>
		/// The returned cookie identifies the subscription and is the only value
		/// UnsubscribeFromAcquisitionEvents takes.
		/// </summary>
		void SubscribeToAcquisitionEvents([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPBAcquisitionEvents pIPBAcquisitionEvents, out uint subscriberCookie);
		void UnsubscribeFromAcquisitionEvents([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] uint subscriberCookie);
	}
}
namespace IRCLib
{
	/// <summary>
	/// Derived COM imports must redeclare the base methods, first and in base order, so their
	/// vtable slots follow IUnknown before the new methods.
	/// </summary>
	[System.Runtime.InteropServices.Guid("E6CD1FDC-B45E-40BE-AE4B-2CFDFE6DE58A")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[System.Runtime.InteropServices.ComImport()]
	public interface IPBAcquisitionControlManager : IPBAcquisition
	{
		new void StartAcquisitionSequence([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPBParameterSet inputParamSet, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out IPBParameterSet invalidParamSet);
		new void StopAcquisitionSequence();
		new void SubscribeToAcquisitionEvents([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPBAcquisitionEvents pIPBAcquisitionEvents, out uint subscriberCookie);
		new void UnsubscribeFromAcquisitionEvents([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] uint subscriberCookie);
		/// <summary>
		/// A second subscription channel for controller events with its own cookie, released
		/// through UnsubscribeFromAcquisitionControllerEvents.
		/// </summary>
		void SubscribeToAcquisitionControllerEvents([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPBAcquisitionControllerEvents pIPBAcquisitionControllerEvents, out uint subscriberCookie);
		void UnsubscribeFromAcquisitionControllerEvents([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] uint subscriberCookie);
		/// <summary>
		/// UnmanagedType.Error passes the int as an HRESULT.
		/// </summary>
		void InternalStopAcquisitionSequence([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] int hResultCode);
		void FreeResources();
		/// <summary>
		/// Returns two out values, an int and a float, and no HRESULT-mapped result beyond the call
		/// itself.
		/// </summary>
		void DoesDigitizerNeedRecalibration(out int pbNeedsRecalibration, out float currentTemperatureC);
		void RecalibrateDigitizer();
	}
}
namespace IRCLib
{
	/// <summary>
	/// Redeclares all five base callbacks with new, in base order, and adds none, so its vtable
	/// layout matches IPBAcquisitionEvents after IUnknown.
	/// </summary>
	[System.Runtime.InteropServices.Guid("BAB86BD2-DD9B-11D4-A9CD-000000000000")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[System.Runtime.InteropServices.ComImport()]
	public interface IPBAcquisitionControllerEvents : IPBAcquisitionEvents
	{
		new void AcquisitionSequenceStarted([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] int acquisitionSequenceResultCode);
		new void SpectrumAcquisitionUpdate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPBSpectrum pSpectrum);
		new void SpectrumAcquisitionComplete([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] int spectrumAcquisitionResultCode, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPBSpectrum pSpectrum);
		new void AcquisitionSequenceComplete([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] int acquisitionSequenceResultCode, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] uint spectaAcquired);
		/// <summary>
		/// ComAliasName only records the original type name; the argument arrives as an
		/// InhibitionStatusEnum value.
		/// </summary>
		new void AcquisitionInhibitionChanged([System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("IRCLib.InhibitionStatusEnum")] InhibitionStatusEnum newAcquisitionInhibitionState);
	}
}
namespace IRCLib
{
	/// <summary>
	/// Implemented by a subscriber and handed to SubscribeToAcquisitionEvents; the source then
	/// calls these methods on it.
	/// </summary>
	[System.Runtime.InteropServices.Guid("5519F2C4-D213-11D4-ACEF-00C04F991630")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[System.Runtime.InteropServices.ComImport()]
	public interface IPBAcquisitionEvents
	{
		void AcquisitionSequenceStarted([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] int acquisitionSequenceResultCode);
		void SpectrumAcquisitionUpdate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPBSpectrum pSpectrum);
		/// <summary>
		/// The result arrives as an HRESULT-marshaled int together with the spectrum it concerns.
		/// </summary>
		void SpectrumAcquisitionComplete([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] int spectrumAcquisitionResultCode, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPBSpectrum pSpectrum);
		/// <summary>
		/// The acquired-spectrum count is marshaled as an unsigned 32-bit value.
		/// </summary>
		void AcquisitionSequenceComplete([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] int acquisitionSequenceResultCode, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] uint spectaAcquired);
		void AcquisitionInhibitionChanged([System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("IRCLib.InhibitionStatusEnum")] InhibitionStatusEnum newAcquisitionInhibitionState);
	}
	/// <summary>
	/// These delegates are not COM visible. They exist only for managed handlers on the
	/// event wrappers.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void IPBAcquisitionEvents_AcquisitionInhibitionChangedEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("IRCLib.InhibitionStatusEnum")] InhibitionStatusEnum newAcquisitionInhibitionState);
	/// <summary>
	/// Each delegate copies the parameter list and marshaling attributes of its event method, so a
	/// handler receives the same arguments the COM callback got.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void IPBAcquisitionEvents_AcquisitionSequenceCompleteEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] int acquisitionSequenceResultCode, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] uint spectaAcquired);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void IPBAcquisitionEvents_AcquisitionSequenceStartedEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] int acquisitionSequenceResultCode);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void IPBAcquisitionEvents_SpectrumAcquisitionCompleteEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] int spectrumAcquisitionResultCode, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPBSpectrum pSpectrum);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void IPBAcquisitionEvents_SpectrumAcquisitionUpdateEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPBSpectrum pSpectrum);
}
namespace IRCLib
{
	/// <summary>
	/// Two parameterless gas commands plus a cookie-based subscribe/unsubscribe pair for CID
	/// control events.
	/// </summary>
	[System.Runtime.InteropServices.Guid("EA8BC820-BA4A-11D4-ACDC-00C04F991630")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[System.Runtime.InteropServices.ComImport()]
	public interface IPBCIDControl
	{
		void StopCIDGasFlow();
		void PurgeCIDGas();
		/// <summary>
		/// Keep the returned cookie; UnsubscribeFromCIDControlEvents needs it to end this
		/// subscription.
		/// </summary>
		void SubscribeToCIDControlEvents([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPBCIDControlEvents pIPBCIDControlEvents, out uint subscriberCookie);
		void UnsubscribeFromCIDControlEvents([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] uint subscriberCookie);
	}
}
