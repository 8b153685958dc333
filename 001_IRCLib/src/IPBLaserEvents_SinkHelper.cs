/*
 * Receives laser event calls through the IPBLaserEvents interface and forwards each one to the
 * matching delegate field, so a managed handler can be attached to a COM event source. A call
 * whose delegate is null is dropped, which lets one helper serve a single event while ignoring the
 * rest.
 */
namespace IRCLib
{
	/// <summary>
	/// ClassInterfaceType.None keeps the runtime from generating a class interface, so COM callers
	/// reach this object only through IPBLaserEvents.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class IPBLaserEvents_SinkHelper : IPBLaserEvents
	{
		
		public IPBLaserEvents_LaserInhibitionChangedEventHandler m_LaserInhibitionChangedDelegate;
		
		public IPBLaserEvents_LaserActivationChangedEventHandler m_LaserActivationChangedDelegate;
		
		public IPBLaserEvents_LaserTransmittanceChangedEventHandler m_LaserTransmittanceChangedDelegate;
		
		public IPBLaserEvents_LaserSelectionChangedEventHandler m_LaserSelectionChangedDelegate;

		public int m_dwCookie;

		public void LaserInhibitionChanged(IRCLib.InhibitionStatusEnum a)
		{
			if (m_LaserInhibitionChangedDelegate != null) 
				m_LaserInhibitionChangedDelegate(a);
		}

		public void LaserActivationChanged(int a, sbyte b)
		{
			if (m_LaserActivationChangedDelegate != null) 
				m_LaserActivationChangedDelegate(a, b);
		}

		public void LaserTransmittanceChanged(int a, uint b)
		{
			if (m_LaserTransmittanceChangedDelegate != null) 
				m_LaserTransmittanceChangedDelegate(a, b);
		}

		public void LaserSelectionChanged(int a, IRCLib.LaserTypeEnum b)
		{
			if (m_LaserSelectionChangedDelegate != null) 
				m_LaserSelectionChangedDelegate(a, b);
		}

		/// <summary>
		/// Internal, so only code in this assembly creates helpers; the cookie starts at zero and
		/// every delegate starts null, so events are dropped until one is assigned.
		/// </summary>
		internal IPBLaserEvents_SinkHelper()
		{
			m_dwCookie				= 0;
			m_LaserInhibitionChangedDelegate = null;
			m_LaserActivationChangedDelegate = null;
			m_LaserTransmittanceChangedDelegate = null;
			m_LaserSelectionChangedDelegate = null;
		}
	}
}
