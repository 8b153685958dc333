/*
 * Connects a COM object's sample plate management events to managed handlers using the same lazy
 * connection point scheme as the acquisition provider. The first add finds the connection point,
 * each added handler gets its own advised sink helper and cookie, and the last remove unadvises
 * and releases the connection point. The three events carry either an unsigned inhibition value or
 * an int paired with a string. Add and remove lock the provider instance, so the list and the
 * connection point change together.
 */
namespace IRCLib
{
	using System;


	/// <summary>
	/// No class interface is generated; COM callers reach the helper only through the event
	/// interface.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class IPBSamplePlateManagementEvents_SinkHelper : IPBSamplePlateManagementEvents
	{
		
		public IPBSamplePlateManagementEvents_SamplePlateManagementInhibitionChangedEventHandler m_SamplePlateManagementInhibitionChangedDelegate;
		
		public IPBSamplePlateManagementEvents_PlateCassetteExchangeStatusUpdateEventHandler m_PlateCassetteExchangeStatusUpdateDelegate;
		
		public IPBSamplePlateManagementEvents_SamplePlateTransferStatusUpdateEventHandler m_SamplePlateTransferStatusUpdateDelegate;

		/// <summary>
		/// Set from Advise's output and used by remove to Unadvise this helper.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Unlike the other inhibition events this one passes a uint rather than
		/// InhibitionStatusEnum; the value reaches the delegate unchanged.
		/// </summary>
		public void SamplePlateManagementInhibitionChanged(uint a)
		{
			if (m_SamplePlateManagementInhibitionChangedDelegate != null) 
				m_SamplePlateManagementInhibitionChangedDelegate(a);
		}

		/// <summary>
		/// The string arrives from the COM caller and is passed to the handler as is; a helper
		/// built for another event drops it.
		/// </summary>
		public void PlateCassetteExchangeStatusUpdate(int a, string b)
		{
			if (m_PlateCassetteExchangeStatusUpdateDelegate != null) 
				m_PlateCassetteExchangeStatusUpdateDelegate(a, b);
		}

		public void SamplePlateTransferStatusUpdate(int a, string b)
		{
			if (m_SamplePlateTransferStatusUpdateDelegate != null) 
				m_SamplePlateTransferStatusUpdateDelegate(a, b);
		}

		internal IPBSamplePlateManagementEvents_SinkHelper()
		{
			m_dwCookie				= 0;
			m_SamplePlateManagementInhibitionChangedDelegate = null;
			m_PlateCassetteExchangeStatusUpdateDelegate = null;
			m_SamplePlateTransferStatusUpdateDelegate = null;
		}
	}

	internal sealed partial class IPBSamplePlateManagementEvents_EventProvider : IPBSamplePlateManagementEvents_Event, IDisposable
	{
		
		private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Looks up the connection point by the interface ID in the byte array and starts an empty
		/// helper list; runs on the first add and on the first add after a full release.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.UCOMIConnectionPoint pCP  = null;
			Guid tmp = new Guid(new byte [] { 0xC6, 0xF2, 0x19, 0x55, 0x13, 0xD2, 0xD4, 0x11, 0xAC, 0xEF, 0x00, 0xC0, 0x4F, 0x99, 0x16, 0x30 });
			m_ConnectionPointContainer.FindConnectionPoint(ref tmp ,out pCP );
			m_ConnectionPoint = pCP;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Advises a new helper per call, so handlers for this event and the two others each hold
		/// separate COM registrations.
		/// </summary>
		public void add_SamplePlateManagementInhibitionChanged (IPBSamplePlateManagementEvents_SamplePlateManagementInhibitionChangedEventHandler NewSink)
		{
			IPBSamplePlateManagementEvents_SinkHelper tmp;
			System.Threading.Monitor.Enter(this);
			try 
			{ 
				if (m_ConnectionPoint == null) 
					Init();
				tmp = new IPBSamplePlateManagementEvents_SinkHelper();
				int tmp2 = 0;
				// If Advise throws, the helper is never listed and the lock is released by
				// finally.
				m_ConnectionPoint.Advise(tmp, out tmp2);
				tmp.m_dwCookie = tmp2;
				tmp.m_SamplePlateManagementInhibitionChangedDelegate = NewSink;
				m_aEventSinkHelpers.Add(tmp);
			}
			finally {System.Threading.Monitor.Exit(this);}
		}

		/// <summary>
		/// Finds the first helper holding an equal inhibition delegate, unadvises it by cookie and
		/// drops it. With count 1 before removal the list is empty, so the connection point is
		/// released and both fields are nulled.
		/// </summary>
		public void remove_SamplePlateManagementInhibitionChanged (IPBSamplePlateManagementEvents_SamplePlateManagementInhibitionChangedEventHandler OldSink)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				// A null list gives count 0, so removing with nothing added is a no-op.
				int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					IPBSamplePlateManagementEvents_SinkHelper tmp = (IPBSamplePlateManagementEvents_SinkHelper)(m_aEventSinkHelpers[i]);
					if ((tmp.m_SamplePlateManagementInhibitionChangedDelegate != null) && tmp.m_SamplePlateManagementInhibitionChangedDelegate.Equals(OldSink))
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

		public void add_PlateCassetteExchangeStatusUpdate (IPBSamplePlateManagementEvents_PlateCassetteExchangeStatusUpdateEventHandler NewSink)
		{
			IPBSamplePlateManagementEvents_SinkHelper tmp;
			System.Threading.Monitor.Enter(this);
			try 
			{ 
				if (m_ConnectionPoint == null) 
					Init();
				tmp = new IPBSamplePlateManagementEvents_SinkHelper();
				int tmp2 = 0;
				m_ConnectionPoint.Advise(tmp, out tmp2);
				tmp.m_dwCookie = tmp2;
				tmp.m_PlateCassetteExchangeStatusUpdateDelegate = NewSink;
				m_aEventSinkHelpers.Add(tmp);
			}
			finally {System.Threading.Monitor.Exit(this);}
		}

		/// <summary>
		/// Same search, comparing only the cassette exchange slot; an unmatched OldSink changes
		/// nothing.
		/// </summary>
		public void remove_PlateCassetteExchangeStatusUpdate (IPBSamplePlateManagementEvents_PlateCassetteExchangeStatusUpdateEventHandler OldSink)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					IPBSamplePlateManagementEvents_SinkHelper tmp = (IPBSamplePlateManagementEvents_SinkHelper)(m_aEventSinkHelpers[i]);
					if ((tmp.m_PlateCassetteExchangeStatusUpdateDelegate != null) && tmp.m_PlateCassetteExchangeStatusUpdateDelegate.Equals(OldSink))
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

		public void add_SamplePlateTransferStatusUpdate (IPBSamplePlateManagementEvents_SamplePlateTransferStatusUpdateEventHandler NewSink)
		{
			IPBSamplePlateManagementEvents_SinkHelper tmp;
			System.Threading.Monitor.Enter(this);
			try 
			{ 
				if (m_ConnectionPoint == null) 
					Init();
				tmp = new IPBSamplePlateManagementEvents_SinkHelper();
				int tmp2 = 0;
				m_ConnectionPoint.Advise(tmp, out tmp2);
				tmp.m_dwCookie = tmp2;
				tmp.m_SamplePlateTransferStatusUpdateDelegate = NewSink;
				m_aEventSinkHelpers.Add(tmp);
			}
			finally {System.Threading.Monitor.Exit(this);}
		}

		/// <summary>
		/// Same as the other removes; the break after the first match means duplicates need one
		/// remove each.
		/// </summary>
		public void remove_SamplePlateTransferStatusUpdate (IPBSamplePlateManagementEvents_SamplePlateTransferStatusUpdateEventHandler OldSink)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					IPBSamplePlateManagementEvents_SinkHelper tmp = (IPBSamplePlateManagementEvents_SinkHelper)(m_aEventSinkHelpers[i]);
					if ((tmp.m_SamplePlateTransferStatusUpdateDelegate != null) && tmp.m_SamplePlateTransferStatusUpdateDelegate.Equals(OldSink))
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
		/// Stores the container only; the cast throws InvalidCastException for an object lacking
		/// UCOMIConnectionPointContainer.
		/// </summary>
		public IPBSamplePlateManagementEvents_EventProvider(System.Object ConnectionPointContainer)
		{
			m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(ConnectionPointContainer));
		}

		/// <summary>
		/// Suppresses finalization after Finalize runs, so the garbage collector does not repeat
		/// it.
		/// </summary>
		public void Dispose()
		{
			Finalize();
			System.GC.SuppressFinalize(this);
		}
	}


}
