/*
 * Declares the callback interface that IPBInstrument.SubscribeToInstrumentEvents takes; the COM
 * side calls it with a functional status and error source id, or with an interlock message.
 */
namespace IRCLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("7B77B174-BA75-11D4-ACDC-00C04F991630"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPBInstrumentEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void InstrumentStatusChanged([In, ComAliasName("IRCLib.FunctionalStatusEnum")] FunctionalStatusEnum instrumentFunctionalStatus, [In] uint errorSourceId);
        /// <summary>
        /// The message arrives as a BSTR marshaled to a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void InterlockViolated([In, MarshalAs(UnmanagedType.BStr)] string bsErrorMsg);
    }
}
