/*
 * Delegate matching IPBLaserEvents.LaserActivationChanged: an HRESULT code and a signed-byte
 * state.
 */
namespace IRCLib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IPBLaserEvents_LaserActivationChangedEventHandler([In, MarshalAs(UnmanagedType.Error)] int laserResultCode, [In] sbyte newLaserActivationState);
}
