/*
 * Declares the COM-facing interfaces of the instrument library and the teardown its event
 * providers share. Two interfaces carry CoClass attributes, so that new on them builds the
 * matching class. Ten empty event interfaces each tie a source interface to its provider type.
 * Each of the ten providers has a Finalize that locks the provider and hands three things to
 * EventProviderCleanup.Release: its connection point, its ArrayList of sink helpers and a lambda
 * that reads a helper's cookie. Release unadvises every listed sink, releases the connection point
 * and clears both fields through their ref parameters.
 */
namespace IRCLib
{
    using System.Collections;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Default interface of the instrument coclass, so that "new PBMALDIInstrument()" creates a
    /// PBMALDIInstrumentClass.
    /// </summary>
    [ComImport, Guid("7A59CC0E-B71A-11D4-ACDA-00C04F991630"), CoClass(typeof(PBMALDIInstrumentClass))]
    public interface PBMALDIInstrument : IPBInstrument
    {
    }

    /// <summary>
    /// This pairs the acquisition control manager the same way as the instrument interface above:
    /// new on PBAcquisitionControlManager creates PBAcquisitionControlManagerClass, whose members
    /// callers reach through IPBAcquisitionControlManager.
    /// </summary>
    [ComImport, Guid("E6CD1FDC-B45E-40BE-AE4B-2CFDFE6DE58A"), CoClass(typeof(PBAcquisitionControlManagerClass))]
    public interface PBAcquisitionControlManager : IPBAcquisitionControlManager
    {
    }

    /// <summary>
    /// The .NET event interfaces of the source interfaces. Each is joined to its source interface
    /// and to the provider that connects handlers to it; no handler is attached through them, so
    /// they declare no events.
    /// </summary>
    [ComEventInterface(typeof(IPBInstrumentEvents), typeof(IPBInstrumentEvents_EventProvider)), ComVisible(false)]
    public interface IPBInstrumentEvents_Event
    {
    }

    [ComEventInterface(typeof(IPBAcquisitionEvents), typeof(IPBAcquisitionEvents_EventProvider)), ComVisible(false)]
    public interface IPBAcquisitionEvents_Event
    {
    }

    [ComEventInterface(typeof(IPBLaserEvents), typeof(IPBLaserEvents_EventProvider)), ComVisible(false)]
    public interface IPBLaserEvents_Event
    {
    }

    /// <summary>
    /// ComVisible(false) keeps each of these event interfaces out of the type information the
    /// assembly exposes to COM clients.
    /// </summary>
    [ComEventInterface(typeof(IPBSamplePlatePositionControlEvents), typeof(IPBSamplePlatePositionControlEvents_EventProvider)), ComVisible(false)]
    public interface IPBSamplePlatePositionControlEvents_Event
    {
    }

    [ComEventInterface(typeof(IPBSamplePlateManagementEvents), typeof(IPBSamplePlateManagementEvents_EventProvider)), ComVisible(false)]
    public interface IPBSamplePlateManagementEvents_Event
    {
    }

    [ComEventInterface(typeof(IPBVacuumEvents), typeof(IPBVacuumEvents_EventProvider)), ComVisible(false)]
    public interface IPBVacuumEvents_Event
    {
    }

    [ComEventInterface(typeof(IPBHighVoltageEvents), typeof(IPBHighVoltageEvents_EventProvider)), ComVisible(false)]
    public interface IPBHighVoltageEvents_Event
    {
    }

    [ComEventInterface(typeof(IPBCIDControlEvents), typeof(IPBCIDControlEvents_EventProvider)), ComVisible(false)]
    public interface IPBCIDControlEvents_Event
    {
    }

    [ComEventInterface(typeof(IPBInstrumentHardwareMonitorEvents), typeof(IPBInstrumentHardwareMonitorEvents_EventProvider)), ComVisible(false)]
    public interface IPBInstrumentHardwareMonitorEvents_Event
    {
    }

    [ComEventInterface(typeof(IPBSourceHeaterEvents), typeof(IPBSourceHeaterEvents_EventProvider)), ComVisible(false)]
    public interface IPBSourceHeaterEvents_Event
    {
    }

    /// <summary>
    /// The cleanup each provider's Dispose runs: every sink still listed is unadvised by its cookie,
    /// the connection point is released and both fields are cleared.
    /// </summary>
    internal static class EventProviderCleanup
    {
        /// <summary>
        /// Returns the int cookie that Unadvise needs for one sink helper. The list holds plain
        /// objects, so each provider passes a lambda that casts to its own sink helper type; an
        /// element of any other type would throw InvalidCastException inside Release.
        /// </summary>
        internal delegate int CookieOf(object sinkHelper);

        /// <summary>
        /// Both fields are passed by ref, so the nulls written at the end land in the provider's
        /// own fields, not in copies.
        /// </summary>
        internal static void Release(ref UCOMIConnectionPoint connectionPoint, ref ArrayList sinkHelpers, CookieOf cookieOf)
        {
            // A null connection point skips unadvising and releasing but still clears the fields,
            // so a second call on the same provider only writes null again.
            if (connectionPoint != null)
            {
                // When the connection point is set, the list must not be null: foreach over a null
                // ArrayList throws NullReferenceException before the release below runs.
                foreach (object sinkHelper in sinkHelpers)
                {
                    // If Unadvise throws for one cookie, the remaining sinks stay advised, and the
                    // release and clearing below are skipped, leaving both fields as they were.
                    connectionPoint.Unadvise(cookieOf(sinkHelper));
                }
                // This drops the runtime wrapper's reference to the COM connection point, which
                // must not be called afterwards; that is why the field is nulled next.
                Marshal.ReleaseComObject(connectionPoint);
            }
            connectionPoint = null;
            sinkHelpers = null;
        }
    }

    internal sealed partial class IPBInstrumentEvents_EventProvider
    {
        private void Finalize()
        {
            // lock(this) makes the cleanup wait for any other code that holds this provider's
            // monitor, so the fields are not cleared while that code uses them.
            lock (this) EventProviderCleanup.Release(ref m_ConnectionPoint, ref m_aEventSinkHelpers, sinkHelper => ((IPBInstrumentEvents_SinkHelper)sinkHelper).m_dwCookie);
        }
    }

    internal sealed partial class IPBAcquisitionEvents_EventProvider
    {
        private void Finalize()
        {
            lock (this) EventProviderCleanup.Release(ref m_ConnectionPoint, ref m_aEventSinkHelpers, sinkHelper => ((IPBAcquisitionEvents_SinkHelper)sinkHelper).m_dwCookie);
        }
    }

    internal sealed partial class IPBLaserEvents_EventProvider
    {
        private void Finalize()
        {
            lock (this) EventProviderCleanup.Release(ref m_ConnectionPoint, ref m_aEventSinkHelpers, sinkHelper => ((IPBLaserEvents_SinkHelper)sinkHelper).m_dwCookie);
        }
    }

    internal sealed partial class IPBSamplePlatePositionControlEvents_EventProvider
    {
        private void Finalize()
        {
            lock (this) EventProviderCleanup.Release(ref m_ConnectionPoint, ref m_aEventSinkHelpers, sinkHelper => ((IPBSamplePlatePositionControlEvents_SinkHelper)sinkHelper).m_dwCookie);
        }
    }

    internal sealed partial class IPBSamplePlateManagementEvents_EventProvider
    {
        private void Finalize()
        {
            lock (this) EventProviderCleanup.Release(ref m_ConnectionPoint, ref m_aEventSinkHelpers, sinkHelper => ((IPBSamplePlateManagementEvents_SinkHelper)sinkHelper).m_dwCookie);
        }
    }

    internal sealed partial class IPBVacuumEvents_EventProvider
    {
        private void Finalize()
        {
            lock (this) EventProviderCleanup.Release(ref m_ConnectionPoint, ref m_aEventSinkHelpers, sinkHelper => ((IPBVacuumEvents_SinkHelper)sinkHelper).m_dwCookie);
        }
    }

    internal sealed partial class IPBHighVoltageEvents_EventProvider
    {
        private void Finalize()
        {
            lock (this) EventProviderCleanup.Release(ref m_ConnectionPoint, ref m_aEventSinkHelpers, sinkHelper => ((IPBHighVoltageEvents_SinkHelper)sinkHelper).m_dwCookie);
        }
    }

    internal sealed partial class IPBCIDControlEvents_EventProvider
    {
        private void Finalize()
        {
            lock (this) EventProviderCleanup.Release(ref m_ConnectionPoint, ref m_aEventSinkHelpers, sinkHelper => ((IPBCIDControlEvents_SinkHelper)sinkHelper).m_dwCookie);
        }
    }

    internal sealed partial class IPBInstrumentHardwareMonitorEvents_EventProvider
    {
        private void Finalize()
        {
            lock (this) EventProviderCleanup.Release(ref m_ConnectionPoint, ref m_aEventSinkHelpers, sinkHelper => ((IPBInstrumentHardwareMonitorEvents_SinkHelper)sinkHelper).m_dwCookie);
        }
    }

    internal sealed partial class IPBSourceHeaterEvents_EventProvider
    {
        private void Finalize()
        {
            // Every provider repeats this line, and only the sink helper type in the cast differs,
            // so a provider for a new source interface needs its own copy with its own helper
            // type.
            lock (this) EventProviderCleanup.Release(ref m_ConnectionPoint, ref m_aEventSinkHelpers, sinkHelper => ((IPBSourceHeaterEvents_SinkHelper)sinkHelper).m_dwCookie);
        }
    }
}
