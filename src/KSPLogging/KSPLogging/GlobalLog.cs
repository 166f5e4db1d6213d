using System;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace KSP.Logging
{
    /// <summary>
    /// Static facade: every member forwards to the single ILogger held in logger. Filter state
    /// lives in that instance, not here, so replacing Logger also replaces the active filters and
    /// the enabled switch seen by later calls.
    /// </summary>
    public static class GlobalLog
    {
        /// <summary>
        /// The static constructor creates an instance of this type. It must implement ILogger and
        /// have a public parameterless constructor; otherwise type initialization throws and no
        /// GlobalLog member can be used.
        /// </summary>
        private static readonly System.Type fallbackLoggerType;

        private static ILogger logger;

        /// <summary>
        /// Runs once, before the first access to any member. The forwarders therefore always find a
        /// logger unless null is later assigned through Logger.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static GlobalLog()
        {
            fallbackLoggerType = typeof(KspLog);
            logger = (ILogger)Activator.CreateInstance(fallbackLoggerType);
        }

        /// <summary>
        /// The setter stores the value as given, with no null check. After null is assigned, every
        /// forwarding call throws NullReferenceException. Filters enabled on the previous logger
        /// are not copied to the new one.
        /// </summary>
        public static ILogger Logger
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return logger;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                logger = value;
            }
        }

        /// <summary>
        /// Get the current log filters.
        /// </summary>
        public static LogFilter ActiveFilters
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Reads from whichever logger is current, so the result changes when Logger is
                // replaced.
                return logger.ActiveFilters;
            }
        }

        public static bool IsLoggingEnabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return logger.IsLoggingEnabled; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { logger.IsLoggingEnabled = value; }
        }

        /// <summary>
        /// Disabled all log filters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DisableAllFilters()
        {
            logger.DisableAllFilters();
        }

        /// <summary>
        /// Disable a specific log filter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DisableFilter(LogFilter logFilter)
        {
            logger.DisableFilter(logFilter);
        }

        /// <summary>
        /// Enables all log filters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EnableAllFilters()
        {
            logger.EnableAllFilters();
        }

        /// <summary>
        /// Enables a specific log filter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EnableFilter(LogFilter logFilter)
        {
            // Calls without overrideExisting, so the filter is always added to the active set and
            // never replaces it.
            logger.EnableFilter(logFilter);
        }

        /// <summary>
        /// Check whether a specific log filter is current enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsFilterEnabled(LogFilter filter)
        {
            return logger.IsFilterEnabled(filter);
        }

        /// <summary>
        /// Log a message object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Log(LogFilter filter, object message)
        {
            logger.Log(filter, message);
        }

        /// <summary>
        /// Log a message object, as a context component.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Log(LogFilter filter, object message, UnityEngine.Object context)
        {
            logger.Log(filter, message, context);
        }

        /// <summary>
        /// Log a message object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Log(object message)
        {
            // Passes a null context, so the logger applies its own default filter (LogFilter.Debug
            // in KspLog).
            logger.Log(message, null);
        }

        /// <summary>
        /// Log a message object, as a context component.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Log(object message, UnityEngine.Object context)
        {
            logger.Log(message, context);
        }

        /// <summary>
        /// Log a message object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LogF(LogFilter filter, string format, params object[] args)
        {
            // The null binds to the context parameter, so this reaches the overload that takes a
            // context rather than treating null as the format.
            logger.LogF(filter, null, format, args);
        }

        /// <summary>
        /// Log a message object, as a context component.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LogF(LogFilter filter, UnityEngine.Object context, string format, params object[] args)
        {
            logger.LogF(filter, context, format, args);
        }

        /// <summary>
        /// Log a message object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LogF(string format, params object[] args)
        {
            logger.LogF(format, args);
        }

        /// <summary>
        /// Log a message object, as a context component.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LogF(UnityEngine.Object context, string format, params object[] args)
        {
            logger.LogF(context, format, args);
        }

        /// <summary>
        /// Log a warning message object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Warn(LogFilter filter, object message)
        {
            logger.Warn(filter, message);
        }

        /// <summary>
        /// Log a warning message object, as a context component.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Warn(LogFilter filter, object message, UnityEngine.Object context)
        {
            logger.Warn(filter, message, context);
        }

        /// <summary>
        /// Log a warning message object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Warn(object message)
        {
            logger.Warn(message);
        }

        /// <summary>
        /// Log a warning message object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Warn(object message, UnityEngine.Object context)
        {
            logger.Warn(message, context);
        }

        /// <summary>
        /// Log a warning message object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WarnF(LogFilter filter, string format, params object[] args)
        {
            logger.WarnF(filter, null, format, args);
        }

        /// <summary>
        /// Log a warning message object as a context component.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WarnF(LogFilter filter, UnityEngine.Object context, string format, params object[] args)
        {
            logger.WarnF(filter, context, format, args);
        }

        /// <summary>
        /// Log a warning message object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WarnF(string format, params object[] args)
        {
            logger.WarnF(format, args);
        }

        /// <summary>
        /// Log a warning message object, as a context component.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WarnF(UnityEngine.Object context, string format, params object[] args)
        {
            logger.WarnF(context, format, args);
        }

        /// <summary>
        /// Log an error message object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Error(LogFilter filter, object message)
        {
            logger.Error(filter, message);
        }

        /// <summary>
        /// Log an error message object, as a context component.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Error(LogFilter filter, object message, UnityEngine.Object context)
        {
            logger.Error(filter, message, context);
        }

        /// <summary>
        /// Log an error message object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Error(object message)
        {
            logger.Error(message);
        }

        /// <summary>
        /// Log an error message object, as a context component.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Error(object message, UnityEngine.Object context)
        {
            logger.Error(message, context);
        }

        /// <summary>
        /// Log an error message object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ErrorF(LogFilter filter, string format, params object[] args)
        {
            logger.ErrorF(filter, null, format, args);
        }

        /// <summary>
        /// Log an error message object, as a context component.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ErrorF(LogFilter filter, UnityEngine.Object context, string format, params object[] args)
        {
            logger.ErrorF(filter, context, format, args);
        }

        /// <summary>
        /// Log an error message object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ErrorF(string format, params object[] args)
        {
            logger.ErrorF(format, args);
        }

        /// <summary>
        /// Log an error message object, as a context component.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ErrorF(UnityEngine.Object context, string format, params object[] args)
        {
            logger.ErrorF(context, format, args);
        }

        /// <summary>
        /// When the argument is omitted, the compiler fills in the calling member's name. The
        /// result describes the call site, not this method; an explicit argument is returned
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string CallerMemberName([System.Runtime.CompilerServices.CallerMemberName]
            string memberName = ""
            )
        {
            return memberName;
        }

        /// <summary>
        /// When the argument is omitted, the compiler fills in the full path of the caller's source
        /// file as it was at compile time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string CallerFilePath(
            [System.Runtime.CompilerServices.CallerFilePath]
            string sourceFilePath = ""
            )
        {
            return sourceFilePath;
        }

        /// <summary>
        /// When the argument is omitted, the compiler fills in the line of the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int CallerLineNumber(
            [System.Runtime.CompilerServices.CallerLineNumber]
            int sourceLineNumber = 0
            )
        {
            return sourceLineNumber;
        }
    }
}
