/*
 * Forwards a COM object's sample plate position control events to managed handlers: an inhibition
 * status change, and a motion completion carrying an int and two doubles. The provider defers
 * finding the connection point until the first handler is added, then advises one sink helper per
 * handler and tracks each by its cookie. Removing the last handler unadvises it and releases the
 * connection point. Every add and remove holds a lock on the provider.
 */
namespace IRCLib
{
	using System;


	/// <summary>
	/// No class interface is generated; COM callers reach the helper only through the event
	/// interface.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class IPBSamplePlatePositionControlEvents_SinkHelper : IPBSamplePlatePositionControlEvents
	{
		
		public IPBSamplePlatePositionControlEvents_SamplePlatePositionControlInhibitionChangedEventHandler m_SamplePlatePositionControlInhibitionChangedDelegate;
		
		public IPBSamplePlatePositionControlEvents_SamplePlateMotionCompleteEventHandler m_SamplePlateMotionCompleteDelegate;

		public int m_dwCookie;

		public void SamplePlatePositionControlInhibitionChanged(IRCLib.InhibitionStatusEnum a)
		{
			if (m_SamplePlatePositionControlInhibitionChangedDelegate != null) 
				m_SamplePlatePositionControlInhibitionChangedDelegate(a);
		}

		/// <summary>
		/// The int and both doubles go straight to the handler without checks; nothing happens when
		/// this helper was advised for the inhibition event instead.
		/// </summary>
		public void SamplePlateMotionComplete(int a, double b, double c)
		{
			if (m_SamplePlateMotionCompleteDelegate != null) 
				m_SamplePlateMotionCompleteDelegate(a, b, c);
		}

		internal IPBSamplePlatePositionControlEvents_SinkHelper()
		{
			m_dwCookie				= 0;
			m_SamplePlatePositionControlInhibitionChangedDelegate = null;
			m_SamplePlateMotionCompleteDelegate = null;
		}
	}

	internal sealed partial class IPBSamplePlatePositionControlEvents_EventProvider : IPBSamplePlatePositionControlEvents_Event, IDisposable
	{
		
		private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Builds the interface ID from the byte array, finds its connection point and resets the
		/// helper list.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.UCOMIConnectionPoint pCP  = null;
			Guid tmp = new Guid(new byte [] { 0xF8, 0xFF, 0x57, 0x0D, 0xEA, 0xD4, 0xD4, 0x11, 0xAC, 0xF1, 0x00, 0xC0, 0x4F, 0x99, 0x16, 0x30 });
			m_ConnectionPointContainer.FindConnectionPoint(ref tmp ,out pCP );
			m_ConnectionPoint = pCP;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// The first add triggers Init; each add then advises a separate helper and records its
		/// cookie before listing it.
		/// </summary>
		public void add_SamplePlatePositionControlInhibitionChanged (IPBSamplePlatePositionControlEvents_SamplePlatePositionControlInhibitionChangedEventHandler NewSink)
		{
			IPBSamplePlatePositionControlEvents_SinkHelper tmp;
			System.Threading.Monitor.Enter(this);
			try 
			{ 
				if (m_ConnectionPoint == null) 
					Init();
				tmp = new IPBSamplePlatePositionControlEvents_SinkHelper();
				int tmp2 = 0;
				m_ConnectionPoint.Advise(tmp, out tmp2);
				tmp.m_dwCookie = tmp2;
				tmp.m_SamplePlatePositionControlInhibitionChangedDelegate = NewSink;
				m_aEventSinkHelpers.Add(tmp);
			}
			finally {System.Threading.Monitor.Exit(this);}
		}

		public void remove_SamplePlatePositionControlInhibitionChanged (IPBSamplePlatePositionControlEvents_SamplePlatePositionControlInhibitionChangedEventHandler OldSink)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					IPBSamplePlatePositionControlEvents_SinkHelper tmp = (IPBSamplePlatePositionControlEvents_SinkHelper)(m_aEventSinkHelpers[i]);
					if ((tmp.m_SamplePlatePositionControlInhibitionChangedDelegate != null) && tmp.m_SamplePlatePositionControlInhibitionChangedDelegate.Equals(OldSink))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
						if (1 >= count)
						{
							// Reached when count was 1 before RemoveAt; releasing the connection
							// point and nulling the list make the next add start over through
							// Init.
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
		/// Advises a new helper for motion completion under the same lock as the removes, so a
		/// concurrent remove cannot release the connection point between Init and Advise.
		/// </summary>
		public void add_SamplePlateMotionComplete (IPBSamplePlatePositionControlEvents_SamplePlateMotionCompleteEventHandler NewSink)
		{
			IPBSamplePlatePositionControlEvents_SinkHelper tmp;
			System.Threading.Monitor.Enter(this);
			try 
			{ 
				if (m_ConnectionPoint == null) 
					Init();
				tmp = new IPBSamplePlatePositionControlEvents_SinkHelper();
				int tmp2 = 0;
				m_ConnectionPoint.Advise(tmp, out tmp2);
				tmp.m_dwCookie = tmp2;
				tmp.m_SamplePlateMotionCompleteDelegate = NewSink;
				m_aEventSinkHelpers.Add(tmp);
			}
			finally {System.Threading.Monitor.Exit(this);}
		}

		/// <summary>
		/// Removes only the first helper whose motion delegate equals OldSink; unmatched or already
		/// removed handlers leave state unchanged.
		/// </summary>
		public void remove_SamplePlateMotionComplete (IPBSamplePlatePositionControlEvents_SamplePlateMotionCompleteEventHandler OldSink)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					IPBSamplePlatePositionControlEvents_SinkHelper tmp = (IPBSamplePlatePositionControlEvents_SinkHelper)(m_aEventSinkHelpers[i]);
					if ((tmp.m_SamplePlateMotionCompleteDelegate != null) && tmp.m_SamplePlateMotionCompleteDelegate.Equals(OldSink))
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
		/// Casts and keeps the container; the connection point is not looked up here.
		/// </summary>
		public IPBSamplePlatePositionControlEvents_EventProvider(System.Object ConnectionPointContainer)
		{
			m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(ConnectionPointContainer));
		}

		/// <summary>
		/// Runs Finalize, then suppresses finalization so the collector does not call it again.
		/// </summary>
		public void Dispose()
		{
			Finalize();
			System.GC.SuppressFinalize(this);
		}
	}


}
