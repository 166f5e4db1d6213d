using System;
using UnityEngine;

namespace KSP.Logging
{
    /// <summary>
    /// Interface provides a generic logging schema by default to any derived types.
    /// If types wish to extend the logging facility, a new Filter field(s) can be added
    /// to the LogFilter enumeration.
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// Property accessor for getting the current log filters.
        /// </summary>
        LogFilter ActiveFilters { get; }

        /// <summary>
        /// Master switch checked before any filter. In KspLog, false drops every Log, Warn and
        /// Error call and keeps ActiveFilters as they are, so turning it back on restores the
        /// previous filtering.
        /// </summary>
        bool IsLoggingEnabled { get; set; }

        /// <summary>
        /// Disable all log filters.
        /// </summary>
        void DisableAllFilters();

        /// <summary>
        /// Disable a specific log filter.
        /// </summary>
        void DisableFilter(LogFilter logFilter);

        /// <summary>
        /// Enables all log filters.
        /// </summary>
        void EnableAllFilters();

        /// <summary>
        /// Enable a specific log filter.
        /// </summary>
        void EnableFilter(LogFilter logFilter, bool overrideExisting = false);

        /// <summary>
        /// Checks whether a specific log filter is current enabled.
        /// </summary>
        bool IsFilterEnabled(LogFilter filter);

        /// <summary>
        /// Wrapper around UnityEngine.Logger.Log. Only outputs logs to Unity if
        /// the given LogFilter has been enabled.
        /// </summary>
        void Log(LogFilter filter, object message);

        /// <summary>
        /// Wrapper around UnityEngine.Logger.Log. Only outputs logs to Unity if
        /// the given LogFilter has been enabled.
        /// </summary>
        void Log(LogFilter filter, object message, UnityEngine.Object context);

        /// <summary>
        /// Wrapper around UnityEngine.Logger.Log. Only outputs logs to Unity if
        /// the LogFilter.Debug has been enabled.
        /// </summary>
        void Log(object message);

        /// <summary>
        /// Wrapper around UnityEngine.Logger.Log. Only outputs logs to Unity if
        /// the LogFilter.Debug has been enabled.
        /// </summary>
        void Log(object message, UnityEngine.Object context);


        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogFormat. Only outputs logs to Unity if
        /// the given LogFilter has been enabled.
        /// </summary>
        void LogF(LogFilter filter, string format, params object[] args);

        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogFormat. Only outputs logs to Unity if
        /// the given LogFilter has been enabled.
        /// </summary>
        void LogF(LogFilter filter, UnityEngine.Object context, string format, params object[] args);

        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogFormat. Only outputs logs to Unity if
        /// the LogFilter.Debug has been enabled.
        /// </summary>
        void LogF(string format, params object[] args);

        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogFormat. Only outputs logs to Unity if
        /// the LogFilter.Debug has been enabled.
        /// </summary>
        void LogF(UnityEngine.Object context, string format, params object[] args);

        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogWarning. Only outputs logs to Unity if
        /// the given LogFilter has been enabled.
        /// </summary>
        void Warn(LogFilter filter, object message);

        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogWarning. Only outputs logs to Unity if
        /// the given LogFilter has been enabled.
        /// </summary>
        void Warn(LogFilter filter, object message, UnityEngine.Object context);

        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogWarning. Only outputs logs to Unity if
        /// the LogFilter.Debug has been enabled.
        /// </summary>
        void Warn(object message);

        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogWarning. Only outputs logs to Unity if
        /// the LogFilter.Debug has been enabled.
        /// </summary>
        void Warn(object message, UnityEngine.Object context);

        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogWarningFormat. Only outputs logs to Unity if
        /// the given LogFilter has been enabled.
        /// </summary>
        void WarnF(LogFilter filter, string format, params object[] args);

        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogWarningFormat. Only outputs logs to Unity if
        /// the given LogFilter has been enabled.
        /// </summary>
        void WarnF(LogFilter filter, UnityEngine.Object context, string format, params object[] args);

        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogWarningFormat. Only outputs logs to Unity if
        /// the LogFilter.Debug has been enabled.
        /// </summary>
        void WarnF(string format, params object[] args);

        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogWarningFormat. Only outputs logs to Unity if
        /// the LogFilter.Debug has been enabled.
        /// </summary>
        void WarnF(UnityEngine.Object context, string format, params object[] args);

        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogError. Only outputs logs to Unity if
        /// the given LogFilter has been enabled.
        /// </summary>
        void Error(LogFilter filter, object message);

        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogError. Only outputs logs to Unity if
        /// the given LogFilter has been enabled.
        /// </summary>
        void Error(LogFilter filter, object message, UnityEngine.Object context);

        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogError. Only outputs logs to Unity if
        /// the LogFilter.Debug has been enabled.
        /// </summary>
        void Error(object message);

        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogError. Only outputs logs to Unity if
        /// the LogFilter.Debug has been enabled.
        /// </summary>
        void Error(object message, UnityEngine.Object context);

        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogErrorFormat. Only outputs logs to Unity if
        /// the given LogFilter has been enabled.
        /// </summary>
        void ErrorF(LogFilter filter, string format, params object[] args);

        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogErrorFormat. Only outputs logs to Unity if
        /// the given LogFilter has been enabled.
        /// </summary>
        void ErrorF(LogFilter filter, UnityEngine.Object context, string format, params object[] args);

        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogErrorFormat. Only outputs logs to Unity if
        /// the LogFilter.Debug has been enabled.
        /// </summary>
        void ErrorF(string format, params object[] args);

        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogErrorFormat. Only outputs logs to Unity if
        /// the LogFilter.Debug has been enabled.
        /// </summary>
        void ErrorF(UnityEngine.Object context, string format, params object[] args);
    }
}
