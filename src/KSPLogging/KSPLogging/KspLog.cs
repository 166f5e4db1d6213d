using System;
using System.Diagnostics;
using System.Text;
using UnityEngine;
using Debug = UnityEngine.Debug;
using System.Runtime.CompilerServices;

namespace KSP.Logging
{
    /// <summary>
    /// Represents a wrapper around some of the functionality of UnityEngine's
    /// Debug.unityLogger logging functionality and related.
    /// </summary>
    public class KspLog : ILogger
    {
        /// <summary>
        /// Starts at zero, so a new instance prints nothing, errors included, until a filter is
        /// enabled.
        /// </summary>
        private LogFilter activeFilters;
        /// <summary>
        /// Logging is on by default; only the filters gate output at first.
        /// </summary>
        private bool isLoggingEnabled = true;

        /// <summary>
        /// The setter is private, so only the Enable and Disable methods change the set.
        /// </summary>
        public LogFilter ActiveFilters
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return activeFilters;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                activeFilters = value;
            }
        }

        public bool IsLoggingEnabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isLoggingEnabled; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { isLoggingEnabled = value; }
        }

        /// <summary>
        /// Disable all log filters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DisableAllFilters()
        {
            // Clearing the filters before the notice does not silence it, because the notice goes
            // straight to UnityEngine.Debug.Log. It bypasses both the filters and
            // IsLoggingEnabled.
            ActiveFilters = 0;
            // A combined flags value prints as comma-separated names, so this tag lists every
            // defined filter.
            UnityEngine.Debug.Log(PrependTag(LogFilterUtil.All, "Disabled all logger filters."));
        }

        /// <summary>
        /// Disable a specific log filter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DisableFilter(LogFilter logFilter)
        {
            // Clears only when every bit of logFilter is active. Example: with only Debug active,
            // DisableFilter(Debug | AI) gives (1 & 3) = 1, not 3, so Debug stays on.
            if ((ActiveFilters & logFilter) == logFilter)
                ActiveFilters &= ~logFilter;
        }

        /// <summary>
        /// Enables all log filters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EnableAllFilters()
        {
            // Like the notice on the next line, this is written directly, regardless of
            // IsLoggingEnabled.
            ActiveFilters = LogFilterUtil.All;
            // The tag prints as "Debug, General | Enabled all logging filters.".
            UnityEngine.Debug.Log(PrependTag(LogFilter.Debug | LogFilter.General, "Enabled all logging filters."));
        }

        /// <summary>
        /// Enable a specific log filter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EnableFilter(LogFilter logFilter, bool overrideExisting = false)
        {
            // If every bit is already active, nothing changes, even when overrideExisting is true.
            // Example: with Debug | AI active, EnableFilter(Debug, true) leaves AI on. Otherwise,
            // override replaces the whole set instead of adding to it.
            if ((ActiveFilters & logFilter) != logFilter)
            {
                if (overrideExisting)
                    ActiveFilters = logFilter;
                else
                    ActiveFilters |= logFilter;
            }
        }

        /// <summary>
        /// Checks whether a specific log filter is current enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsFilterEnabled(LogFilter filter)
        {
            // A combined filter passes only if all of its bits are active. A value of zero always
            // passes.
            return (ActiveFilters & filter) == filter;
        }

        /// <summary>
        /// Wrapper around UnityEngine.Logger.Log. Only outputs logs to Unity if
        /// the given LogFilter has been enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Log(LogFilter filter, object message)
        {
            // Both checks come before PrependTag, so a dropped message costs no formatting and no
            // pooled builder.
            if (IsLoggingEnabled == false || IsFilterEnabled(filter) == false)
                return;

            // Debug is the UnityEngine.Debug alias, not System.Diagnostics.Debug.
            Debug.Log(PrependTag(filter, message));
        }

        /// <summary>
        /// Wrapper around UnityEngine.Logger.Log. Only outputs logs to Unity if
        /// the given LogFilter has been enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Log(LogFilter filter, object message, UnityEngine.Object context)
        {
            if (IsLoggingEnabled == false || IsFilterEnabled(filter) == false)
                return;

            Debug.Log(PrependTag(filter, message), context);
        }

        /// <summary>
        /// Wrapper around UnityEngine.Logger.Log. Only outputs logs to Unity if
        /// the LogFilter.Debug has been enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Log(object message)
        {
            // Overloads without a filter route to LogFilter.Debug. Their output depends on Debug
            // being enabled, whatever the message's real category.
            Log(LogFilter.Debug, message);
        }

        /// <summary>
        /// Wrapper around UnityEngine.Logger.Log. Only outputs logs to Unity if
        /// the LogFilter.Debug has been enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Log(object message, UnityEngine.Object context)
        {
            Log(LogFilter.Debug, message, context);
        }


        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogFormat. Only outputs logs to Unity if
        /// the given LogFilter has been enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogF(LogFilter filter, string format, params object[] args)
        {
            if (IsLoggingEnabled == false || IsFilterEnabled(filter) == false)
                return;

            // The tag is prepended to the format string itself. PrependTag copies the format
            // verbatim, so its placeholders survive for Unity to fill. Example: "x={0}" becomes
            // "Debug | x={0}", which with args {5} prints "Debug | x=5".
            Debug.LogFormat(PrependTag(filter, format), args);
        }

        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogFormat. Only outputs logs to Unity if
        /// the given LogFilter has been enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogF(LogFilter filter, UnityEngine.Object context, string format, params object[] args)
        {
            if (IsLoggingEnabled == false || IsFilterEnabled(filter) == false)
                return;

            // Unity's LogFormat takes the context first, before the format.
            Debug.LogFormat(context, PrependTag(filter, format), args);
        }

        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogFormat. Only outputs logs to Unity if
        /// the LogFilter.Debug has been enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogF(string format, params object[] args)
        {
            LogF(LogFilter.Debug, format, args);
        }

        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogFormat. Only outputs logs to Unity if
        /// the LogFilter.Debug has been enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogF(UnityEngine.Object context, string format, params object[] args)
        {
            LogF(LogFilter.Debug, context, format, args);
        }

        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogWarning. Only outputs logs to Unity if
        /// the given LogFilter has been enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Warn(LogFilter filter, object message)
        {
            if (IsLoggingEnabled == false || IsFilterEnabled(filter) == false)
                return;

            Debug.LogWarning(PrependTag(filter, message));
        }

        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogWarning. Only outputs logs to Unity if
        /// the given LogFilter has been enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Warn(LogFilter filter, object message, UnityEngine.Object context)
        {
            if (IsLoggingEnabled == false || IsFilterEnabled(filter) == false)
                return;

            Debug.LogWarning(PrependTag(filter, message), context);
        }

        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogWarning. Only outputs logs to Unity if
        /// the LogFilter.Debug has been enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Warn(object message)
        {
            Warn(LogFilter.Debug, message);
        }

        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogWarning. Only outputs logs to Unity if
        /// the LogFilter.Debug has been enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Warn(object message, UnityEngine.Object context)
        {
            Warn(LogFilter.Debug, message, context);
        }

        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogWarningFormat. Only outputs logs to Unity if
        /// the given LogFilter has been enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WarnF(LogFilter filter, string format, params object[] args)
        {
            if (IsLoggingEnabled == false || IsFilterEnabled(filter) == false)
                return;

            Debug.LogWarningFormat(PrependTag(filter, format), args);
        }

        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogWarningFormat. Only outputs logs to Unity if
        /// the given LogFilter has been enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WarnF(LogFilter filter, UnityEngine.Object context, string format, params object[] args)
        {
            if (IsLoggingEnabled == false || IsFilterEnabled(filter) == false)
                return;

            Debug.LogWarningFormat(context, PrependTag(filter, format), args);
        }

        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogWarningFormat. Only outputs logs to Unity if
        /// the LogFilter.Debug has been enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WarnF(string format, params object[] args)
        {
            WarnF(LogFilter.Debug, format, args);
        }

        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogWarningFormat. Only outputs logs to Unity if
        /// the LogFilter.Debug has been enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WarnF(UnityEngine.Object context, string format, params object[] args)
        {
            WarnF(LogFilter.Debug, context, format, args);
        }

        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogError. Only outputs logs to Unity if
        /// the given LogFilter has been enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Error(LogFilter filter, object message)
        {
            if (IsLoggingEnabled == false || IsFilterEnabled(filter) == false)
                return;

            // Errors are gated by the same filter rule as plain logs; a disabled filter also hides
            // errors.
            Debug.LogError(PrependTag(filter, message));
        }

        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogError. Only outputs logs to Unity if
        /// the given LogFilter has been enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Error(LogFilter filter, object message, UnityEngine.Object context)
        {
            if (IsLoggingEnabled == false || IsFilterEnabled(filter) == false)
                return;

            Debug.LogError(PrependTag(filter, message), context);
        }

        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogError. Only outputs logs to Unity if
        /// the LogFilter.Debug has been enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Error(object message)
        {
            // An error without a filter is printed only if LogFilter.Debug is enabled.
            Error(LogFilter.Debug, message);
        }

        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogError. Only outputs logs to Unity if
        /// the LogFilter.Debug has been enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Error(object message, UnityEngine.Object context)
        {
            Error(LogFilter.Debug, message, context);
        }

        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogErrorFormat. Only outputs logs to Unity if
        /// the given LogFilter has been enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ErrorF(LogFilter filter, string format, params object[] args)
        {
            if (IsLoggingEnabled == false || IsFilterEnabled(filter) == false)
                return;

            Debug.LogErrorFormat(PrependTag(filter, format), args);
        }

        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogErrorFormat. Only outputs logs to Unity if
        /// the given LogFilter has been enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ErrorF(LogFilter filter, UnityEngine.Object context, string format, params object[] args)
        {
            if (IsLoggingEnabled == false || IsFilterEnabled(filter) == false)
                return;

            Debug.LogErrorFormat(context, PrependTag(filter, format), args);
        }

        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogErrorFormat. Only outputs logs to Unity if
        /// the LogFilter.Debug has been enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ErrorF(string format, params object[] args)
        {
            ErrorF(LogFilter.Debug, format, args);
        }

        /// <summary>
        /// Wrapper around UnityEngine.Logger.LogErrorFormat. Only outputs logs to Unity if
        /// the LogFilter.Debug has been enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ErrorF(UnityEngine.Object context, string format, params object[] args)
        {
            ErrorF(LogFilter.Debug, context, format, args);
        }

        /// <summary>
        /// Prepend the string representation of the given LogFilter parameter to the formatted
        /// string parameter object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string PrependTag(LogFilter filter, object message)
        {
            // The builder is borrowed from Pool and must go back through Pool.Recycle on the
            // normal path.
            StringBuilder stringBuilder = Pool.CreateStringBuilder();

            // Multiple flags print as comma-separated names. A bit with no defined name makes the
            // enum print as a number.
            stringBuilder.Append(filter.ToString());
            stringBuilder.Append(" | ");
            // The message is passed as a format argument, so braces in it are not parsed here. A
            // null message appends nothing after the separator.
            stringBuilder.AppendFormat("{0}", message);

            // The string is taken before the builder is recycled; recycling first would hand out a
            // builder whose contents were still needed.
            string output = stringBuilder.ToString();
            Pool.Recycle(stringBuilder);

            return output;
        }
    }
}
