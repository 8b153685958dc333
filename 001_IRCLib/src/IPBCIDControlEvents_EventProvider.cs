/*
 * Connects .NET delegates to the CID control events of a COM object. The constructor only keeps
 * the object as a connection point container, and the first add calls Init to find the connection
 * point and create the sink list. Each add advises a new sink helper that holds one delegate. Both
 * events share that list, so the connection point is released only when the last sink of either
 * event is removed. After that both fields are null and the next add runs Init again.
 */
using System;
using System.Runtime.InteropServices;
namespace IRCLib
{
	internal sealed partial class IPBCIDControlEvents_EventProvider : IPBCIDControlEvents_Event, IDisposable
	{
		/// <summary>
		/// Set once by the constructor and used only by Init to look up the connection point.
		/// </summary>
		private UCOMIConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// Holds one sink helper per added handler, for both events. It is null before the first
		/// add and after the last remove.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// A non-null value means Init has run and at least one sink is registered, or is being
		/// registered.
		/// </summary>
		private UCOMIConnectionPoint m_ConnectionPoint;
		private void Init()
		{
			UCOMIConnectionPoint cpoint = null;
			// This fixed interface identifier chooses which event interface's connection point is
			// requested from the container.
			Guid tmp_guid = new Guid(new byte[]{34,200,139,234,74,186,212,17,172,220,0,192,79,153,22,48});
			m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out cpoint);
			m_ConnectionPoint = (UCOMIConnectionPoint) cpoint;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		public void add_CIDInhibitionChanged(IPBCIDControlEvents_CIDInhibitionChangedEventHandler eventHandler)
		{
			// Locking the provider serializes the adds and removes, so Init, the list and the
			// connection point always change together.
			lock(this)
			{
				// Setup is lazy: it runs on the first add, and again after the last remove has
				// released everything.
				if(m_ConnectionPoint == null)
				{
					Init();
				}
				IPBCIDControlEvents_SinkHelper tmp_EventSinkHelper = new IPBCIDControlEvents_SinkHelper();
				int tmp_Int = 0;
				// Advise returns the cookie that identifies this registration. It is kept on the
				// sink so that remove can pass it to Unadvise.
				m_ConnectionPoint.Advise((object) tmp_EventSinkHelper, out tmp_Int);
				tmp_EventSinkHelper.m_dwCookie = tmp_Int;
				tmp_EventSinkHelper.m_CIDInhibitionChangedDelegate = eventHandler;
				m_aEventSinkHelpers.Add((object) tmp_EventSinkHelper);
			}
		}
		public void remove_CIDInhibitionChanged(IPBCIDControlEvents_CIDInhibitionChangedEventHandler eventHandler)
		{
			lock(this)
			{
				// The count is read before removal, so 1 means the list is now empty. A null list,
				// before the first add or after the last remove, counts as empty.
				int tmp_Count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				for(int i = 0;i < tmp_Count;i++)
				{
					IPBCIDControlEvents_SinkHelper tmp_EventSinkHelper = (IPBCIDControlEvents_SinkHelper) m_aEventSinkHelpers[i];
					// Delegate equality, not reference identity, selects the sink. Sinks made for
					// the other event have a null field here and are skipped.
					if(tmp_EventSinkHelper.m_CIDInhibitionChangedDelegate != null && tmp_EventSinkHelper.m_CIDInhibitionChangedDelegate.Equals(eventHandler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(tmp_EventSinkHelper.m_dwCookie);
						if(tmp_Count == 1)
						{
							// For example, after one status handler and one inhibition handler are
							// added the count is 2, so only the second of the two removes reaches
							// this release.
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						// Only the first matching sink is removed, so a handler that was added
						// twice needs two removes.
						break;
					}
				}
			}
		}
		public void add_CIDStatusChanged(IPBCIDControlEvents_CIDStatusChangedEventHandler eventHandler)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
				{
					Init();
				}
				IPBCIDControlEvents_SinkHelper tmp_EventSinkHelper = new IPBCIDControlEvents_SinkHelper();
				int tmp_Int = 0;
				m_ConnectionPoint.Advise((object) tmp_EventSinkHelper, out tmp_Int);
				tmp_EventSinkHelper.m_dwCookie = tmp_Int;
				tmp_EventSinkHelper.m_CIDStatusChangedDelegate = eventHandler;
				m_aEventSinkHelpers.Add((object) tmp_EventSinkHelper);
			}
		}
		public void remove_CIDStatusChanged(IPBCIDControlEvents_CIDStatusChangedEventHandler eventHandler)
		{
			lock(this)
			{
				int tmp_Count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				for(int i = 0;i < tmp_Count;i++)
				{
					IPBCIDControlEvents_SinkHelper tmp_EventSinkHelper = (IPBCIDControlEvents_SinkHelper) m_aEventSinkHelpers[i];
					// Removing a handler that was never added finds no match and changes nothing.
					if(tmp_EventSinkHelper.m_CIDStatusChangedDelegate != null && tmp_EventSinkHelper.m_CIDStatusChangedDelegate.Equals(eventHandler))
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
		public IPBCIDControlEvents_EventProvider(object TypedObjectToWrap)
		{
			// Nothing is connected here. The cast fails at once if the object is not a connection
			// point container.
			m_ConnectionPointContainer = (UCOMIConnectionPointContainer) TypedObjectToWrap;
		}
		public void Dispose()
		{
			// Finalize runs here, and SuppressFinalize then stops the runtime from calling the
			// finalizer again later.
			Finalize();
			GC.SuppressFinalize(this);
		}
	}
}
