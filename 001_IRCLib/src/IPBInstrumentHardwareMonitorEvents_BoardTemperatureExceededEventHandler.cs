/*
 * Parameterless delegate matching IPBInstrumentHardwareMonitorEvents.BoardTemperatureExceeded, not
 * exposed to COM.
 */
namespace IRCLib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IPBInstrumentHardwareMonitorEvents_BoardTemperatureExceededEventHandler();
}
