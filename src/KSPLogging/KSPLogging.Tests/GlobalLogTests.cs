/*
 * Checks GlobalLog's static facade: with no logger assigned it filters and writes tagged lines
 * itself, an assigned logger takes over the filters and the on/off switch, and the caller helpers
 * name the calling member, file and line.
 */
using System.Diagnostics;
using Xunit;

namespace KSP.Logging.Tests
{
    public class GlobalLogTests
    {
        [Fact]
        public void GlobalLog_WorksWithNoLoggerSet_AndForwardsToTheLoggerGameCodeSets()
        {
            GlobalLog.EnableFilter(LogFilter.Debug | LogFilter.Physics | LogFilter.IO);
            var (output, error) = ConsoleCapture.Run(() =>
            {
                GlobalLog.Log("hello");
                GlobalLog.LogF(LogFilter.Physics, "{0} m", 5);
                GlobalLog.ErrorF(LogFilter.IO, "{0} failed", "save");
            });
            Assert.Equal(new[] { "Debug | hello", "Physics | 5 m" }, output);
            Assert.Equal(new[] { "IO | save failed" }, error);
            Assert.True(GlobalLog.IsFilterEnabled(LogFilter.Physics));

            ILogger fallback = GlobalLog.Logger;
            KspLog gameLogger = new KspLog();
            GlobalLog.Logger = gameLogger;
            try
            {
                GlobalLog.EnableFilter(LogFilter.Audio);
                Assert.Equal(LogFilter.Audio, gameLogger.ActiveFilters);
                // Physics was enabled on the fallback only, so filter state belongs to whichever
                // logger GlobalLog holds.
                Assert.False(GlobalLog.IsFilterEnabled(LogFilter.Physics));

                GlobalLog.IsLoggingEnabled = false;
                Assert.False(gameLogger.IsLoggingEnabled);
                Assert.True(fallback.IsLoggingEnabled);
            }
            finally
            {
                // The logger is static and shared by all tests, so it is restored even if an
                // assertion fails.
                GlobalLog.Logger = fallback;
            }
        }

        [Fact]
        public void CallerInfo_GivesTheCallingMemberFileAndLine()
        {
            Assert.Equal(nameof(CallerInfo_GivesTheCallingMemberFileAndLine), GlobalLog.CallerMemberName());
            Assert.EndsWith("GlobalLogTests.cs", GlobalLog.CallerFilePath());
            // Both calls must stay on one line for the frame's line number to match the caller
            // line.
            Assert.Equal(new StackFrame(true).GetFileLineNumber(), GlobalLog.CallerLineNumber());
        }
    }
}
