/*
 * Declares a vtable-only COM interface to select a laser by LaserTypeEnum, set its transmittance
 * in unsigned steps, and register or remove an IPBLaserEvents sink by cookie.
 */
namespace IRCLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("7B77B170-BA75-11D4-ACDC-00C04F991630"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPBLaser
    {
        /// <summary>
        /// Selecting a laser also takes a default transmittance step count alongside the laser
        /// type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SelectLaser([ComAliasName("IRCLib.LaserTypeEnum"), In] LaserTypeEnum laserTypeId, [In] uint defaultTramsmittanceSteps);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetLaserTransmittance([In] uint tramsmittanceSteps);
        /// <summary>
        /// The returned cookie is the value UnsubscribeFromLaserEvents takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SubscribeToLaserEvents([In, MarshalAs(UnmanagedType.Interface)] IPBLaserEvents pIPBLaserEvents, out uint subscriberCookie);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void UnsubscribeFromLaserEvents([In] uint subscriberCookie);
    }
}
