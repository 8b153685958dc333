/*
 * Delegate matching IPBHighVoltageEvents.HighVoltageInhibitionChanged with its
 * InhibitionStatusEnum argument, hidden from COM.
 */
namespace IRCLib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IPBHighVoltageEvents_HighVoltageInhibitionChangedEventHandler([In, ComAliasName("IRCLib.InhibitionStatusEnum")] InhibitionStatusEnum newHighVoltageInhibitionState);
}
