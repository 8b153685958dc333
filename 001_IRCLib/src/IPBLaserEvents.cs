/*
 * Declares the callback interface that IPBLaser.SubscribeToLaserEvents takes. Three of its four
 * methods pair an HRESULT result code with a new value for selection, transmittance or activation,
 * and the fourth reports inhibition status on its own.
 */
namespace IRCLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("5519F2C5-D213-11D4-ACEF-00C04F991630"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPBLaserEvents
    {
        /// <summary>
        /// laserResultCode is an HRESULT delivered alongside the new laser type rather than thrown,
        /// so a handler checks it itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LaserSelectionChanged([MarshalAs(UnmanagedType.Error), In] int laserResultCode, [In, ComAliasName("IRCLib.LaserTypeEnum")] LaserTypeEnum newLaserTypeId);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LaserTransmittanceChanged([MarshalAs(UnmanagedType.Error), In] int laserResultCode, [In] uint newTramsmittanceSteps);
        /// <summary>
        /// Activation state is a signed byte, as in HighVoltageActivationChanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LaserActivationChanged([MarshalAs(UnmanagedType.Error), In] int laserResultCode, [In] sbyte newLaserActivationState);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LaserInhibitionChanged([In, ComAliasName("IRCLib.InhibitionStatusEnum")] InhibitionStatusEnum newLaserInhibitionState);
    }
}
