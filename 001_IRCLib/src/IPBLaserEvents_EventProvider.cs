/*
 * Connects .NET delegates to the four laser events of a COM object. The constructor stores the
 * object as a connection point container, and the first add of any event calls Init to fetch the
 * connection point and create the sink list. Every add advises a fresh sink helper with one
 * delegate set and appends it to the list that all four events share. Each remove finds one sink
 * whose delegate for that event equals the handler, unadvises it, and when it was the last sink of
 * any event, releases the connection point and resets both fields so the next add calls Init
 * again.
 */
using System;
using System.Runtime.InteropServices;
namespace IRCLib
{
	internal sealed partial class IPBLaserEvents_EventProvider : IPBLaserEvents_Event, IDisposable
	{
		/// <summary>
		/// This is the object passed to the constructor. Init is its only user.
		/// </summary>
		private UCOMIConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// This single list holds the sinks for all four laser events. It is created by Init and
		/// set back to null after the last remove.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;

		private UCOMIConnectionPoint m_ConnectionPoint;
		private void Init()
		{
			UCOMIConnectionPoint cpoint = null;
			// This fixed identifier selects the laser event interface whose connection point the
			// container returns.
			Guid tmp_guid = new Guid(new byte[]{197,242,25,85,19,210,212,17,172,239,0,192,79,153,22,48});
			m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out cpoint);
			m_ConnectionPoint = (UCOMIConnectionPoint) cpoint;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		public void add_LaserInhibitionChanged(IPBLaserEvents_LaserInhibitionChangedEventHandler eventHandler)
		{
			// The lock on the provider keeps Init, Advise and the list update together, so two
			// first adds cannot both run Init.
			lock(this)
			{
				// The first add, or the first add after a full release, builds the connection
				// point and a new empty list here.
				if(m_ConnectionPoint == null)
				{
					Init();
				}
				IPBLaserEvents_SinkHelper tmp_EventSinkHelper = new IPBLaserEvents_SinkHelper();
				int tmp_Int = 0;
				// Advise returns the cookie for this one registration, and remove later hands it
				// to Unadvise.
				m_ConnectionPoint.Advise((object) tmp_EventSinkHelper, out tmp_Int);
				tmp_EventSinkHelper.m_dwCookie = tmp_Int;
				// Only this event's delegate is set. The other three stay null, so this sink
				// forwards nothing else.
				tmp_EventSinkHelper.m_LaserInhibitionChangedDelegate = eventHandler;
				m_aEventSinkHelpers.Add((object) tmp_EventSinkHelper);
			}
		}
		public void remove_LaserInhibitionChanged(IPBLaserEvents_LaserInhibitionChangedEventHandler eventHandler)
		{
			lock(this)
			{
				// The count is taken before removal, so a value of 1 means the list is now empty.
				// If no handler was ever added, the list is null and counts as empty.
				int tmp_Count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				for(int i = 0;i < tmp_Count;i++)
				{
					IPBLaserEvents_SinkHelper tmp_EventSinkHelper = (IPBLaserEvents_SinkHelper) m_aEventSinkHelpers[i];
					// Sinks for the other three laser events hold null here and can never match.
					if(tmp_EventSinkHelper.m_LaserInhibitionChangedDelegate != null && tmp_EventSinkHelper.m_LaserInhibitionChangedDelegate.Equals(eventHandler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(tmp_EventSinkHelper.m_dwCookie);
						if(tmp_Count == 1)
						{
							// For example, with a selection handler and a transmittance handler
							// added the count is 2, so removing the first one keeps the connection
							// point, and removing the second one sees a count of 1 and reaches
							// this release.
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						// Breaking right after RemoveAt also keeps the loop from reading past the
						// shortened list with the old count.
						break;
					}
				}
			}
		}
		public void add_LaserActivationChanged(IPBLaserEvents_LaserActivationChangedEventHandler eventHandler)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
				{
					Init();
				}
				IPBLaserEvents_SinkHelper tmp_EventSinkHelper = new IPBLaserEvents_SinkHelper();
				int tmp_Int = 0;
				m_ConnectionPoint.Advise((object) tmp_EventSinkHelper, out tmp_Int);
				tmp_EventSinkHelper.m_dwCookie = tmp_Int;
				tmp_EventSinkHelper.m_LaserActivationChangedDelegate = eventHandler;
				m_aEventSinkHelpers.Add((object) tmp_EventSinkHelper);
			}
		}
		public void remove_LaserActivationChanged(IPBLaserEvents_LaserActivationChangedEventHandler eventHandler)
		{
			lock(this)
			{
				// If nothing is registered, the list is null, the count is 0 and the call returns
				// at once.
				int tmp_Count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				for(int i = 0;i < tmp_Count;i++)
				{
					IPBLaserEvents_SinkHelper tmp_EventSinkHelper = (IPBLaserEvents_SinkHelper) m_aEventSinkHelpers[i];
					// Delegate equality picks the sink, and only its first occurrence is removed.
					if(tmp_EventSinkHelper.m_LaserActivationChangedDelegate != null && tmp_EventSinkHelper.m_LaserActivationChangedDelegate.Equals(eventHandler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(tmp_EventSinkHelper.m_dwCookie);
						if(tmp_Count == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		public void add_LaserTransmittanceChanged(IPBLaserEvents_LaserTransmittanceChangedEventHandler eventHandler)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
				{
					Init();
				}
				IPBLaserEvents_SinkHelper tmp_EventSinkHelper = new IPBLaserEvents_SinkHelper();
				int tmp_Int = 0;
				m_ConnectionPoint.Advise((object) tmp_EventSinkHelper, out tmp_Int);
				tmp_EventSinkHelper.m_dwCookie = tmp_Int;
				tmp_EventSinkHelper.m_LaserTransmittanceChangedDelegate = eventHandler;
				m_aEventSinkHelpers.Add((object) tmp_EventSinkHelper);
			}
		}
		public void remove_LaserTransmittanceChanged(IPBLaserEvents_LaserTransmittanceChangedEventHandler eventHandler)
		{
			lock(this)
			{
				int tmp_Count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				for(int i = 0;i < tmp_Count;i++)
				{
					IPBLaserEvents_SinkHelper tmp_EventSinkHelper = (IPBLaserEvents_SinkHelper) m_aEventSinkHelpers[i];
					// A handler that was never added finds no match, so neither the list nor the
					// connection point changes.
					if(tmp_EventSinkHelper.m_LaserTransmittanceChangedDelegate != null && tmp_EventSinkHelper.m_LaserTransmittanceChangedDelegate.Equals(eventHandler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(tmp_EventSinkHelper.m_dwCookie);
						if(tmp_Count == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		public void add_LaserSelectionChanged(IPBLaserEvents_LaserSelectionChangedEventHandler eventHandler)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
				{
					Init();
				}
				IPBLaserEvents_SinkHelper tmp_EventSinkHelper = new IPBLaserEvents_SinkHelper();
				int tmp_Int = 0;
				m_ConnectionPoint.Advise((object) tmp_EventSinkHelper, out tmp_Int);
				tmp_EventSinkHelper.m_dwCookie = tmp_Int;
				tmp_EventSinkHelper.m_LaserSelectionChangedDelegate = eventHandler;
				m_aEventSinkHelpers.Add((object) tmp_EventSinkHelper);
			}
		}
		public void remove_LaserSelectionChanged(IPBLaserEvents_LaserSelectionChangedEventHandler eventHandler)
		{
			lock(this)
			{
				int tmp_Count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				for(int i = 0;i < tmp_Count;i++)
				{
					IPBLaserEvents_SinkHelper tmp_EventSinkHelper = (IPBLaserEvents_SinkHelper) m_aEventSinkHelpers[i];
					// As with the other events, one remove takes out at most one sink, even if the
					// same handler was added more than once.
					if(tmp_EventSinkHelper.m_LaserSelectionChangedDelegate != null && tmp_EventSinkHelper.m_LaserSelectionChangedDelegate.Equals(eventHandler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(tmp_EventSinkHelper.m_dwCookie);
						if(tmp_Count == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}
		public IPBLaserEvents_EventProvider(object TypedObjectToWrap)
		{
			// No COM call happens until the first add. The cast fails immediately if the object is
			// not a connection point container.
			m_ConnectionPointContainer = (UCOMIConnectionPointContainer) TypedObjectToWrap;
		}
		public void Dispose()
		{
			// Finalize is run here, and SuppressFinalize keeps the runtime from running the
			// finalizer again.
			Finalize();
			GC.SuppressFinalize(this);
		}
	}
}
