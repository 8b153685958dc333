/*
 * Delegate matching IPBInstrumentEvents.InstrumentStatusChanged: a FunctionalStatusEnum plus a
 * uint error source id; not COM-visible.
 */
namespace IRCLib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IPBInstrumentEvents_InstrumentStatusChangedEventHandler([In, ComAliasName("IRCLib.FunctionalStatusEnum")] FunctionalStatusEnum instrumentFunctionalStatus, [In] uint errorSourceId);
}
