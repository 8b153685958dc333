/*
 * Bridges the acquisition event interface of a COM object to managed event handlers. The provider
 * looks up one connection point on the object the first time a handler is added. For each added
 * handler it then creates a sink helper, registers it with Advise and keeps it in a list with its
 * cookie. The COM source calls the helper's interface methods, and each helper forwards only the
 * one event whose delegate it holds. Removing a handler unadvises its helper, removing the last
 * one releases the connection point so the next add looks it up again, and all add and remove
 * calls lock the provider instance.
 */
namespace IRCLib
{
	using System;


	/// <summary>
	/// No class interface is generated, so the COM source sees the helper only as
	/// IPBAcquisitionEvents.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class IPBAcquisitionEvents_SinkHelper : IPBAcquisitionEvents
	{
		
		public IPBAcquisitionEvents_AcquisitionInhibitionChangedEventHandler m_AcquisitionInhibitionChangedDelegate;
		
		public IPBAcquisitionEvents_AcquisitionSequenceCompleteEventHandler m_AcquisitionSequenceCompleteDelegate;
		
		public IPBAcquisitionEvents_SpectrumAcquisitionCompleteEventHandler m_SpectrumAcquisitionCompleteDelegate;
		
		public IPBAcquisitionEvents_SpectrumAcquisitionUpdateEventHandler m_SpectrumAcquisitionUpdateDelegate;
		
		public IPBAcquisitionEvents_AcquisitionSequenceStartedEventHandler m_AcquisitionSequenceStartedDelegate;

		/// <summary>
		/// Cookie that Advise returned for this helper; remove passes it to Unadvise to end exactly
		/// this registration.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Each forwarding method checks for null first because a helper holds only one delegate,
		/// so calls for the other events arrive with no handler and are dropped.
		/// </summary>
		public void AcquisitionInhibitionChanged(IRCLib.InhibitionStatusEnum a)
		{
			if (m_AcquisitionInhibitionChangedDelegate != null) 
				m_AcquisitionInhibitionChangedDelegate(a);
		}

		public void AcquisitionSequenceComplete(int a, uint b)
		{
			if (m_AcquisitionSequenceCompleteDelegate != null) 
				m_AcquisitionSequenceCompleteDelegate(a, b);
		}

		public void SpectrumAcquisitionComplete(int a, IRCLib.IPBSpectrum b)
		{
			if (m_SpectrumAcquisitionCompleteDelegate != null) 
				m_SpectrumAcquisitionCompleteDelegate(a, b);
		}

		public void SpectrumAcquisitionUpdate(IRCLib.IPBSpectrum a)
		{
			if (m_SpectrumAcquisitionUpdateDelegate != null) 
				m_SpectrumAcquisitionUpdateDelegate(a);
		}

		public void AcquisitionSequenceStarted(int a)
		{
			if (m_AcquisitionSequenceStartedDelegate != null) 
				m_AcquisitionSequenceStartedDelegate(a);
		}

		internal IPBAcquisitionEvents_SinkHelper()
		{
			m_dwCookie				= 0;
			m_AcquisitionInhibitionChangedDelegate = null;
			m_AcquisitionSequenceCompleteDelegate = null;
			m_SpectrumAcquisitionCompleteDelegate = null;
			m_SpectrumAcquisitionUpdateDelegate = null;
			m_AcquisitionSequenceStartedDelegate = null;
		}
	}

	internal sealed partial class IPBAcquisitionEvents_EventProvider : IPBAcquisitionEvents_Event, IDisposable
	{
		
		/// <summary>
		/// Source object cast in the constructor; kept so Init can find the connection point again
		/// after a full release.
		/// </summary>
		private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Helpers currently advised, in add order; null before the first add and again after the
		/// last remove.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Asks the container for the connection point matching the interface ID built from the
		/// byte array, then starts a fresh empty helper list. Running this lazily means
		/// constructing the provider makes no COM call.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.UCOMIConnectionPoint pCP  = null;
			Guid tmp = new Guid(new byte [] { 0xC4, 0xF2, 0x19, 0x55, 0x13, 0xD2, 0xD4, 0x11, 0xAC, 0xEF, 0x00, 0xC0, 0x4F, 0x99, 0x16, 0x30 });
			m_ConnectionPointContainer.FindConnectionPoint(ref tmp ,out pCP );
			m_ConnectionPoint = pCP;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Called when a handler is attached to AcquisitionInhibitionChanged. Each call advises a
		/// new helper, so the same delegate added twice gets two registrations and is invoked twice
		/// per event until removed twice.
		/// </summary>
		public void add_AcquisitionInhibitionChanged (IPBAcquisitionEvents_AcquisitionInhibitionChangedEventHandler NewSink)
		{
			IPBAcquisitionEvents_SinkHelper tmp;
			// Locks the provider so Init, Advise and the list update form one step against a
			// concurrent add or remove.
			System.Threading.Monitor.Enter(this);
			try 
			{ 
				if (m_ConnectionPoint == null) 
					Init();
				tmp = new IPBAcquisitionEvents_SinkHelper();
				int tmp2 = 0;
				// Advise runs before the delegate is set and before the helper is listed; if it
				// throws, the finally block releases the lock and nothing is recorded.
				m_ConnectionPoint.Advise(tmp, out tmp2);
				tmp.m_dwCookie = tmp2;
				tmp.m_AcquisitionInhibitionChangedDelegate = NewSink;
				m_aEventSinkHelpers.Add(tmp);
			}
			finally {System.Threading.Monitor.Exit(this);}
		}

		/// <summary>
		/// Removes the first helper whose inhibition delegate equals OldSink, compared with
		/// Delegate.Equals (same target and method). No match, or no list, leaves everything
		/// unchanged.
		/// </summary>
		public void remove_AcquisitionInhibitionChanged (IPBAcquisitionEvents_AcquisitionInhibitionChangedEventHandler OldSink)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				// A null list means nothing is connected; count is then 0 and the loop does not
				// run.
				int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					IPBAcquisitionEvents_SinkHelper tmp = (IPBAcquisitionEvents_SinkHelper)(m_aEventSinkHelpers[i]);
					if ((tmp.m_AcquisitionInhibitionChangedDelegate != null) && tmp.m_AcquisitionInhibitionChangedDelegate.Equals(OldSink))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						// Unadvise with the stored cookie stops the source calling this helper.
						m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
						// count was taken before RemoveAt, so 1 >= count means the list is now
						// empty. Example: with two handlers added, count is 2 on the first remove
						// and the connection point stays; on the second remove count is 1 and it
						// is released.
						if (1 >= count)
						{
							// Releasing and nulling both fields returns the provider to its
							// initial state, so the next add calls Init again.
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						// Stops after one match, so a delegate added twice needs two removes.
						break;
					}
				}
			}
			finally {System.Threading.Monitor.Exit(this);}
		}

		/// <summary>
		/// Same steps as the inhibition add, storing the handler in the sequence-complete slot of
		/// its own helper.
		/// </summary>
		public void add_AcquisitionSequenceComplete (IPBAcquisitionEvents_AcquisitionSequenceCompleteEventHandler NewSink)
		{
			IPBAcquisitionEvents_SinkHelper tmp;
			System.Threading.Monitor.Enter(this);
			try 
			{ 
				if (m_ConnectionPoint == null) 
					Init();
				tmp = new IPBAcquisitionEvents_SinkHelper();
				int tmp2 = 0;
				m_ConnectionPoint.Advise(tmp, out tmp2);
				tmp.m_dwCookie = tmp2;
				tmp.m_AcquisitionSequenceCompleteDelegate = NewSink;
				m_aEventSinkHelpers.Add(tmp);
			}
			finally {System.Threading.Monitor.Exit(this);}
		}

		/// <summary>
		/// Matches on the sequence-complete delegate only; a helper added for another event holds
		/// null here and is never matched, even if its own delegate equals OldSink.
		/// </summary>
		public void remove_AcquisitionSequenceComplete (IPBAcquisitionEvents_AcquisitionSequenceCompleteEventHandler OldSink)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					IPBAcquisitionEvents_SinkHelper tmp = (IPBAcquisitionEvents_SinkHelper)(m_aEventSinkHelpers[i]);
					if ((tmp.m_AcquisitionSequenceCompleteDelegate != null) && tmp.m_AcquisitionSequenceCompleteDelegate.Equals(OldSink))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
						if (1 >= count)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally {System.Threading.Monitor.Exit(this);}
		}

		/// <summary>
		/// Same as the other adds; the spectrum passed to the handler is the object the COM source
		/// supplied to the helper.
		/// </summary>
		public void add_SpectrumAcquisitionComplete (IPBAcquisitionEvents_SpectrumAcquisitionCompleteEventHandler NewSink)
		{
			IPBAcquisitionEvents_SinkHelper tmp;
			System.Threading.Monitor.Enter(this);
			try 
			{ 
				if (m_ConnectionPoint == null) 
					Init();
				tmp = new IPBAcquisitionEvents_SinkHelper();
				int tmp2 = 0;
				m_ConnectionPoint.Advise(tmp, out tmp2);
				tmp.m_dwCookie = tmp2;
				tmp.m_SpectrumAcquisitionCompleteDelegate = NewSink;
				m_aEventSinkHelpers.Add(tmp);
			}
			finally {System.Threading.Monitor.Exit(this);}
		}

		public void remove_SpectrumAcquisitionComplete (IPBAcquisitionEvents_SpectrumAcquisitionCompleteEventHandler OldSink)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					IPBAcquisitionEvents_SinkHelper tmp = (IPBAcquisitionEvents_SinkHelper)(m_aEventSinkHelpers[i]);
					if ((tmp.m_SpectrumAcquisitionCompleteDelegate != null) && tmp.m_SpectrumAcquisitionCompleteDelegate.Equals(OldSink))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
						if (1 >= count)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally {System.Threading.Monitor.Exit(this);}
		}

		public void add_SpectrumAcquisitionUpdate (IPBAcquisitionEvents_SpectrumAcquisitionUpdateEventHandler NewSink)
		{
			IPBAcquisitionEvents_SinkHelper tmp;
			System.Threading.Monitor.Enter(this);
			try 
			{ 
				if (m_ConnectionPoint == null) 
					Init();
				tmp = new IPBAcquisitionEvents_SinkHelper();
				int tmp2 = 0;
				m_ConnectionPoint.Advise(tmp, out tmp2);
				tmp.m_dwCookie = tmp2;
				tmp.m_SpectrumAcquisitionUpdateDelegate = NewSink;
				m_aEventSinkHelpers.Add(tmp);
			}
			finally {System.Threading.Monitor.Exit(this);}
		}

		/// <summary>
		/// Same search and release rule as the other removes, keyed on the spectrum update slot.
		/// </summary>
		public void remove_SpectrumAcquisitionUpdate (IPBAcquisitionEvents_SpectrumAcquisitionUpdateEventHandler OldSink)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					IPBAcquisitionEvents_SinkHelper tmp = (IPBAcquisitionEvents_SinkHelper)(m_aEventSinkHelpers[i]);
					if ((tmp.m_SpectrumAcquisitionUpdateDelegate != null) && tmp.m_SpectrumAcquisitionUpdateDelegate.Equals(OldSink))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
						if (1 >= count)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally {System.Threading.Monitor.Exit(this);}
		}

		/// <summary>
		/// Advises a separate helper for sequence start; the int argument reaches the handler
		/// unchanged.
		/// </summary>
		public void add_AcquisitionSequenceStarted (IPBAcquisitionEvents_AcquisitionSequenceStartedEventHandler NewSink)
		{
			IPBAcquisitionEvents_SinkHelper tmp;
			System.Threading.Monitor.Enter(this);
			try 
			{ 
				if (m_ConnectionPoint == null) 
					Init();
				tmp = new IPBAcquisitionEvents_SinkHelper();
				int tmp2 = 0;
				m_ConnectionPoint.Advise(tmp, out tmp2);
				tmp.m_dwCookie = tmp2;
				tmp.m_AcquisitionSequenceStartedDelegate = NewSink;
				m_aEventSinkHelpers.Add(tmp);
			}
			finally {System.Threading.Monitor.Exit(this);}
		}

		public void remove_AcquisitionSequenceStarted (IPBAcquisitionEvents_AcquisitionSequenceStartedEventHandler OldSink)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					IPBAcquisitionEvents_SinkHelper tmp = (IPBAcquisitionEvents_SinkHelper)(m_aEventSinkHelpers[i]);
					if ((tmp.m_AcquisitionSequenceStartedDelegate != null) && tmp.m_AcquisitionSequenceStartedDelegate.Equals(OldSink))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
						if (1 >= count)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally {System.Threading.Monitor.Exit(this);}
		}

		/// <summary>
		/// Only casts and stores the container; no COM call happens until the first add. An object
		/// that does not implement UCOMIConnectionPointContainer makes the cast throw
		/// InvalidCastException.
		/// </summary>
		public IPBAcquisitionEvents_EventProvider(System.Object ConnectionPointContainer)
		{
			m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(ConnectionPointContainer));
		}

		/// <summary>
		/// SuppressFinalize after the Finalize call keeps the garbage collector from finalizing
		/// this provider a second time.
		/// </summary>
		public void Dispose()
		{
			Finalize();
			System.GC.SuppressFinalize(this);
		}
	}


}
