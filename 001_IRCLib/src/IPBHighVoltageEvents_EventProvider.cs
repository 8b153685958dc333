/*
 * Connects .NET delegates to the three high voltage events of a COM object through one lazily
 * found connection point. The first add calls Init, which looks up the connection point and
 * creates the list. Each add then advises its own sink helper, sets one delegate on it and stores
 * it in the list shared by all three events. Each remove unadvises a single matching sink. When
 * the removed sink was the last one of any event, the connection point is released and both fields
 * are reset, so the next add starts again from Init.
 */
using System;
using System.Runtime.InteropServices;
namespace IRCLib
{
	internal sealed partial class IPBHighVoltageEvents_EventProvider : IPBHighVoltageEvents_Event, IDisposable
	{
		/// <summary>
		/// This is the wrapped object, cast once in the constructor. It is read only by Init.
		/// </summary>
		private UCOMIConnectionPointContainer m_ConnectionPointContainer;

		private System.Collections.ArrayList m_aEventSinkHelpers;

		private UCOMIConnectionPoint m_ConnectionPoint;
		private void Init()
		{
			UCOMIConnectionPoint cpoint = null;
			// This fixed identifier picks the event interface whose connection point the container
			// is asked for.
			Guid tmp_guid = new Guid(new byte[]{199,242,25,85,19,210,212,17,172,239,0,192,79,153,22,48});
			m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out cpoint);
			m_ConnectionPoint = (UCOMIConnectionPoint) cpoint;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		public void add_HighVoltageInhibitionChanged(IPBHighVoltageEvents_HighVoltageInhibitionChangedEventHandler eventHandler)
		{
			// All add and remove methods take the same lock on this provider, so the list and the
			// connection point are never changed by two callers at once.
			lock(this)
			{
				// The null connection point marks the state before the first add or after a full
				// release, and in both cases Init rebuilds it.
				if(m_ConnectionPoint == null)
				{
					Init();
				}
				IPBHighVoltageEvents_SinkHelper tmp_EventSinkHelper = new IPBHighVoltageEvents_SinkHelper();
				int tmp_Int = 0;
				// The sink is advised before its delegate is set. A callback that arrives in
				// between finds a null field, and the sink's null check ignores it.
				m_ConnectionPoint.Advise((object) tmp_EventSinkHelper, out tmp_Int);
				tmp_EventSinkHelper.m_dwCookie = tmp_Int;
				tmp_EventSinkHelper.m_HighVoltageInhibitionChangedDelegate = eventHandler;
				// The list is what remove searches, and the stored cookie is what lets it unadvise
				// this exact registration.
				m_aEventSinkHelpers.Add((object) tmp_EventSinkHelper);
			}
		}
		public void remove_HighVoltageInhibitionChanged(IPBHighVoltageEvents_HighVoltageInhibitionChangedEventHandler eventHandler)
		{
			lock(this)
			{
				// The count is taken before RemoveAt, so 1 means this was the last sink. If there
				// was never an add, the list is null and counts as empty.
				int tmp_Count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				for(int i = 0;i < tmp_Count;i++)
				{
					IPBHighVoltageEvents_SinkHelper tmp_EventSinkHelper = (IPBHighVoltageEvents_SinkHelper) m_aEventSinkHelpers[i];
					// Only the drift tolerance and activation sinks carry other delegates, so
					// their inhibition field is null and the first half of the test skips them.
					if(tmp_EventSinkHelper.m_HighVoltageInhibitionChangedDelegate != null && tmp_EventSinkHelper.m_HighVoltageInhibitionChangedDelegate.Equals(eventHandler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(tmp_EventSinkHelper.m_dwCookie);
						if(tmp_Count == 1)
						{
							// For example, with one handler for each of the three events the count
							// is 3, 2 and then 1 on successive removes, so only the third remove
							// releases the connection point.
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						// The loop stops at the first match, so the same handler added twice stays
						// registered once after a single remove.
						break;
					}
				}
			}
		}
		public void add_HighVoltageDriftToleranceExceeded(IPBHighVoltageEvents_HighVoltageDriftToleranceExceededEventHandler eventHandler)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
				{
					Init();
				}
				IPBHighVoltageEvents_SinkHelper tmp_EventSinkHelper = new IPBHighVoltageEvents_SinkHelper();
				int tmp_Int = 0;
				m_ConnectionPoint.Advise((object) tmp_EventSinkHelper, out tmp_Int);
				tmp_EventSinkHelper.m_dwCookie = tmp_Int;
				tmp_EventSinkHelper.m_HighVoltageDriftToleranceExceededDelegate = eventHandler;
				m_aEventSinkHelpers.Add((object) tmp_EventSinkHelper);
			}
		}
		public void remove_HighVoltageDriftToleranceExceeded(IPBHighVoltageEvents_HighVoltageDriftToleranceExceededEventHandler eventHandler)
		{
			lock(this)
			{
				// A remove before any add, or after the list was reset, sees a count of 0 and
				// returns without touching the connection point.
				int tmp_Count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				for(int i = 0;i < tmp_Count;i++)
				{
					IPBHighVoltageEvents_SinkHelper tmp_EventSinkHelper = (IPBHighVoltageEvents_SinkHelper) m_aEventSinkHelpers[i];
					if(tmp_EventSinkHelper.m_HighVoltageDriftToleranceExceededDelegate != null && tmp_EventSinkHelper.m_HighVoltageDriftToleranceExceededDelegate.Equals(eventHandler))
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
		public void add_HighVoltageActivationChanged(IPBHighVoltageEvents_HighVoltageActivationChangedEventHandler eventHandler)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
				{
					Init();
				}
				IPBHighVoltageEvents_SinkHelper tmp_EventSinkHelper = new IPBHighVoltageEvents_SinkHelper();
				int tmp_Int = 0;
				m_ConnectionPoint.Advise((object) tmp_EventSinkHelper, out tmp_Int);
				tmp_EventSinkHelper.m_dwCookie = tmp_Int;
				tmp_EventSinkHelper.m_HighVoltageActivationChangedDelegate = eventHandler;
				m_aEventSinkHelpers.Add((object) tmp_EventSinkHelper);
			}
		}
		public void remove_HighVoltageActivationChanged(IPBHighVoltageEvents_HighVoltageActivationChangedEventHandler eventHandler)
		{
			lock(this)
			{
				int tmp_Count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				for(int i = 0;i < tmp_Count;i++)
				{
					IPBHighVoltageEvents_SinkHelper tmp_EventSinkHelper = (IPBHighVoltageEvents_SinkHelper) m_aEventSinkHelpers[i];
					// The handler must equal the stored delegate, so passing a different delegate
					// instance with the same target and method still matches.
					if(tmp_EventSinkHelper.m_HighVoltageActivationChangedDelegate != null && tmp_EventSinkHelper.m_HighVoltageActivationChangedDelegate.Equals(eventHandler))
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
		public IPBHighVoltageEvents_EventProvider(object TypedObjectToWrap)
		{
			// Only the container is stored, and no COM call is made until the first handler is
			// added.
			m_ConnectionPointContainer = (UCOMIConnectionPointContainer) TypedObjectToWrap;
		}
		public void Dispose()
		{
			// SuppressFinalize after the explicit Finalize keeps the runtime from running the
			// finalizer a second time.
			Finalize();
			GC.SuppressFinalize(this);
		}
	}
}
