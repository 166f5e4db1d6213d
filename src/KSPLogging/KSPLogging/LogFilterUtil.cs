using System;
using System.Runtime.CompilerServices;

namespace KSP.Logging
{
    /// <summary>
    /// Flags bit field enumeration of log categories so comparison operators work as expected.
    /// </summary>
    [Serializable]
    [Flags]
    public enum LogFilter
    {
        /// <summary>
        /// The log level for all logs relating to debugging.
        /// </summary>
        Debug   = 1 << 0,

        /// <summary>
        /// The log level for all KSP-AI related logs.
        /// </summary>
        AI = 1 << 1,

        /// <summary>
        /// The log level for all KSP animation related logs.
        /// </summary>
        Animation = 1 << 2,

        /// <summary>
        /// The log level for all KSP audio related logs.
        /// </summary>
        Audio = 1 << 3,

        /// <summary>
        /// The log level for all KSP camera related logs.
        /// </summary>
        Camera = 1 << 4,

        /// <summary>
        /// The log level for all KSP editor related logs.
        /// </summary>
        Editor = 1 << 5,

        /// <summary>
        /// The log level for all KSP events related logs.
        /// </summary>
        Events = 1 << 6,

        /// <summary>
        /// The log level for all KSP gameplay related logs.
        /// </summary>
        Gameplay = 1 << 7,

        /// <summary>
        /// The log level for all KSP general catch-all type logs.
        /// </summary>
        General = 1 << 8,

        /// <summary>
        /// The log level for all KSP graphics related logs. 
        /// </summary>
        Graphics = 1 << 9,

        /// <summary>
        /// The log level for all KSP input related logs.
        /// </summary>
        Input = 1 << 10,

        /// <summary>
        /// The log level for all Input-Output related logs.
        /// </summary>
        IO = 1 << 11,

        /// <summary>
        /// The log level for all KSP lighting related logs.
        /// </summary>
        Lighting = 1 << 12,

        /// <summary>
        /// The log level for all KSP Localization related logs.
        /// </summary>
        Localization = 1 << 13,

        /// <summary>
        /// The log level for all KSP networking related logs.
        /// </summary>
        Networking = 1 << 14,

        /// <summary>
        /// The log level for all KSP navigation related logs.
        /// </summary>
        Navigation = 1 << 15,

        /// <summary>
        /// The log level for all KSP physics related logs.
        /// </summary>
        Physics = 1 << 16,

        /// <summary>
        /// The log level for all KSP serialization related logs.
        /// </summary>
        Serialization = 1 << 17,

        /// <summary>
        /// The log level for all KSP settings related logs.
        /// </summary>
        Settings = 1 << 18,

        /// <summary>
        /// The log level for all KSP system related logs.
        /// </summary>
        System = 1 << 19,

        /// <summary>
        /// The log level for all KSP terrain related logs.
        /// </summary>
        Terrain = 1 << 20,

        /// <summary>
        /// The log level for all KSP UI related logs.
        /// </summary>
        UI = 1 << 21,

        /// <summary>
        /// The log level for all KSP flight related logs.
        /// </summary>
        Flight = 1 << 22,

        /// <summary>
        /// The log level for all KSP simulation related logs.
        /// </summary>
        Simulation = 1 << 23,

        /// <summary>
        /// The log level for all KSP VAB related logs.
        /// </summary>
        VAB = 1 << 24,

        /// <summary>
        /// The log level for all KSP VFX related logs.
        /// </summary>
        VFX = 1 << 25,

        /// <summary>
        /// The log level for all KSP Lua related logs.
        /// </summary>
        Lua = 1 << 26,

        /// <summary>
        /// The log level for all KSP FloatingOrigin related logs.
        /// </summary>
        FloatingOrigin = 1 << 27,

        /// <summary>
        /// The log level for all KSP UserMod related logs.
        /// </summary>
        UserMod = 1 << 28
    }

    /// <summary>
    /// Holds derived values over LogFilter.
    /// </summary>
    public static class LogFilterUtil
    {
        /// <summary>
        /// Union of every defined flag. With bits 0 through 28 defined, this is 2^29 - 1 =
        /// 536870911.
        /// </summary>
        public static LogFilter All;

        /// <summary>
        /// Runs once, before the first read of All, so KspLog.EnableAllFilters and
        /// DisableAllFilters always see the computed value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static LogFilterUtil()
        {
            // Starts from no bits so that the loop's OR yields exactly the defined flags.
            All = 0;

            // Enumerates the enum at runtime, so a newly added LogFilter member is included in All
            // without editing this loop.
            foreach (LogFilter logFilter in Enum.GetValues(typeof(LogFilter)))
            {
                All |= logFilter;
            }
        }
    }
}
