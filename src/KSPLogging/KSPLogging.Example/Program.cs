/*
 * Shows game code driving logging only through GlobalLog's static members, with no logger
 * assigned. It enables filters, writes messages at three levels, reads back filter state and
 * caller information, then turns all output off and on again.
 */
namespace KSP.Logging.Example
{
    /// <summary>
    /// What a game's code does with KSP.Logging: everything goes through GlobalLog, with no logger
    /// set up; only the enabled filters are written.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            GlobalLog.EnableFilter(LogFilter.Physics);
            GlobalLog.EnableFilter(LogFilter.Flight);
            // Calls with no filter are tagged Debug, so Debug must be enabled for the unfiltered
            // LogF and Log calls below to be written.
            GlobalLog.EnableFilter(LogFilter.Debug | LogFilter.General);

            GlobalLog.Log(LogFilter.Flight, "Vessel launched.");
            GlobalLog.WarnF(LogFilter.Physics, "Part {0} is {1} m below the terrain.", "Mk1 Pod", 2);
            GlobalLog.Error(LogFilter.Flight, "Vessel lost.");
            GlobalLog.Log(LogFilter.Audio, "Audio is not enabled: this is not written.");

            GlobalLog.LogF("Physics enabled: {0}; Audio enabled: {1}",
                GlobalLog.IsFilterEnabled(LogFilter.Physics), GlobalLog.IsFilterEnabled(LogFilter.Audio));
            GlobalLog.LogF("Active filters: {0}", GlobalLog.ActiveFilters);
            GlobalLog.LogF(LogFilter.General, "Called from {0}, line {1}.",
                GlobalLog.CallerMemberName(), GlobalLog.CallerLineNumber());

            GlobalLog.Log("Switching logging off: the next call writes nothing.");
            // Off silences every call whatever its filter, and the filters stay as they were.
            GlobalLog.IsLoggingEnabled = false;
            GlobalLog.Error(LogFilter.Flight, "This is not written.");
            GlobalLog.IsLoggingEnabled = true;
            GlobalLog.Log("Logging is on again.");
        }
    }
}
