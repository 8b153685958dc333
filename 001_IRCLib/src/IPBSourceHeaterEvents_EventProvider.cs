/*
 * Connects .NET delegates to the source heater state and mode events of a COM object. The first
 * add calls Init to find the connection point and create the sink list. Each add then advises a
 * separate sink helper carrying one delegate, and keeps it in the list shared by both events.
 * Removing the last remaining sink of either event releases the connection point and resets the
 * state, so a later add begins again with Init.
 */
using System;
using System.Runtime.InteropServices;
namespace IRCLib
{
	internal sealed partial class IPBSourceHeaterEvents_EventProvider : IPBSourceHeaterEvents_Event, IDisposable
	{
		/// <summary>
		/// This holds the wrapped object. It is set in the constructor and read only by Init.
		/// </summary>
		private UCOMIConnectionPointContainer m_ConnectionPointContainer;

		private System.Collections.ArrayList m_aEventSinkHelpers;

		private UCOMIConnectionPoint m_ConnectionPoint;
		private void Init()
		{
			UCOMIConnectionPoint cpoint = null;
			// This fixed identifier chooses the heater event interface whose connection point is
			// looked up.
			Guid tmp_guid = new Guid(new byte[]{54,15,9,42,117,17,215,68,133,203,171,85,164,158,110,111});
			m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out cpoint);
			m_ConnectionPoint = (UCOMIConnectionPoint) cpoint;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		public void add_SourceHeaterStateChanged(IPBSourceHeaterEvents_SourceHeaterStateChangedEventHandler eventHandler)
		{
			lock(this)
			{
				// This runs on the first add and again after the last remove has cleared both
				// fields.
				if(m_ConnectionPoint == null)
				{
					Init();
				}
				IPBSourceHeaterEvents_SinkHelper tmp_EventSinkHelper = new IPBSourceHeaterEvents_SinkHelper();
				int tmp_Int = 0;
				// The cookie from Advise is kept on the sink because Unadvise needs it to end this
				// one registration.
				m_ConnectionPoint.Advise((object) tmp_EventSinkHelper, out tmp_Int);
				tmp_EventSinkHelper.m_dwCookie = tmp_Int;
				tmp_EventSinkHelper.m_SourceHeaterStateChangedDelegate = eventHandler;
				m_aEventSinkHelpers.Add((object) tmp_EventSinkHelper);
			}
		}
		public void remove_SourceHeaterStateChanged(IPBSourceHeaterEvents_SourceHeaterStateChangedEventHandler eventHandler)
		{
			lock(this)
			{
				// Because the count is taken first, 1 means the sink being removed is the last
				// one. The list is null, and counts as empty, if nothing was ever added.
				int tmp_Count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				for(int i = 0;i < tmp_Count;i++)
				{
					IPBSourceHeaterEvents_SinkHelper tmp_EventSinkHelper = (IPBSourceHeaterEvents_SinkHelper) m_aEventSinkHelpers[i];
					// Mode sinks leave this field null, so only state sinks whose delegate equals
					// the handler can match.
					if(tmp_EventSinkHelper.m_SourceHeaterStateChangedDelegate != null && tmp_EventSinkHelper.m_SourceHeaterStateChangedDelegate.Equals(eventHandler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(tmp_EventSinkHelper.m_dwCookie);
						if(tmp_Count == 1)
						{
							// For example, with one state handler and one mode handler added, the
							// first remove sees 2 and keeps the connection point, and the second
							// sees 1 and releases it.
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						// Only the first equal sink is removed, so a handler added twice needs two
						// removes.
						break;
					}
				}
			}
		}
		public void add_SourceHeaterModeChanged(IPBSourceHeaterEvents_SourceHeaterModeChangedEventHandler eventHandler)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
				{
					Init();
				}
				IPBSourceHeaterEvents_SinkHelper tmp_EventSinkHelper = new IPBSourceHeaterEvents_SinkHelper();
				int tmp_Int = 0;
				m_ConnectionPoint.Advise((object) tmp_EventSinkHelper, out tmp_Int);
				tmp_EventSinkHelper.m_dwCookie = tmp_Int;
				tmp_EventSinkHelper.m_SourceHeaterModeChangedDelegate = eventHandler;
				m_aEventSinkHelpers.Add((object) tmp_EventSinkHelper);
			}
		}
		public void remove_SourceHeaterModeChanged(IPBSourceHeaterEvents_SourceHeaterModeChangedEventHandler eventHandler)
		{
			lock(this)
			{
				// When nothing is registered, the list is null, the count is 0 and nothing
				// happens.
				int tmp_Count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				for(int i = 0;i < tmp_Count;i++)
				{
					IPBSourceHeaterEvents_SinkHelper tmp_EventSinkHelper = (IPBSourceHeaterEvents_SinkHelper) m_aEventSinkHelpers[i];
					if(tmp_EventSinkHelper.m_SourceHeaterModeChangedDelegate != null && tmp_EventSinkHelper.m_SourceHeaterModeChangedDelegate.Equals(eventHandler))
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
		public IPBSourceHeaterEvents_EventProvider(object TypedObjectToWrap)
		{
			// Only the container is stored here. Advising waits until a handler is added.
			m_ConnectionPointContainer = (UCOMIConnectionPointContainer) TypedObjectToWrap;
		}
		public void Dispose()
		{
			// After Finalize runs, SuppressFinalize keeps the runtime from calling the finalizer a
			// second time.
			Finalize();
			GC.SuppressFinalize(this);
		}
	}
}
