/*
 * Delegate with the same single-argument shape as IPBCIDControlEvents.CIDInhibitionChanged, kept
 * out of COM.
 */
namespace IRCLib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IPBCIDControlEvents_CIDInhibitionChangedEventHandler([In, ComAliasName("IRCLib.InhibitionStatusEnum")] InhibitionStatusEnum newCIDInhibitionState);
}
