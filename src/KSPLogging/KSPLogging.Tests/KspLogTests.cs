/*
 * Checks KspLog on its own through ConsoleCapture: log lines reach standard output and warnings
 * and errors reach standard error, each written as the filter name, a bar and the message. xUnit
 * builds a new test class object for each test, so every test gets its own KspLog, which starts
 * with no filter enabled. The tests cover single, combined and all-at-once filter changes and the
 * master switch.
 */
using Xunit;

namespace KSP.Logging.Tests
{
    public class KspLogTests
    {
        private readonly KspLog log = new KspLog();
        private readonly UnityEngine.Object context = new UnityEngine.Object();

        [Fact]
        public void Log_TagsEachMessageWithItsFilter_OnStandardOutput_OnlyWhileTheFilterIsEnabled()
        {
            // Debug is enabled because calls without a filter are tagged, and filtered, as Debug.
            log.EnableFilter(LogFilter.Physics | LogFilter.Debug | LogFilter.Audio);
            var (output, error) = ConsoleCapture.Run(() =>
            {
                log.Log(LogFilter.Physics, "impact");
                log.Log("plain", context);
                log.LogF(LogFilter.Audio, context, "{0} dB", 3);
                log.LogF("{0} parts", 12);

                log.Log(LogFilter.UI, "never enabled");
                log.DisableFilter(LogFilter.Physics);
                log.Log(LogFilter.Physics, "disabled");
                // Disabling a filter also silences its warnings, which would otherwise land on
                // standard error.
                log.WarnF(LogFilter.Physics, "{0}", "disabled");
                // Clearing the filters writes one notice tagged with every filter, which is the
                // last expected line; the unfiltered Log and the Audio Error after it write
                // nothing.
                log.DisableAllFilters();
                log.Log("all disabled");
                log.Error(LogFilter.Audio, "all disabled", context);
            });

            // Messages in a row: each line holds nothing of the one before (Pool recycling).
            Assert.Equal(new[]
            {
                "Physics | impact", "Debug | plain", "Audio | 3 dB", "Debug | 12 parts",
                LogFilterUtil.All + " | Disabled all logger filters."
            }, output);
            // Standard error stays empty because the only warning and error were made while their
            // filters were off.
            Assert.Empty(error);
        }

        [Fact]
        public void Warn_TagsEachMessageWithItsFilter_OnStandardError()
        {
            log.EnableFilter(LogFilter.Camera | LogFilter.Debug);
            var (output, error) = ConsoleCapture.Run(() =>
            {
                log.Warn(LogFilter.Camera, "clipping", context);
                // With no filter, a warning is tagged Debug like a plain log line.
                log.WarnF("{0} fps", 20);
            });

            Assert.Empty(output);
            Assert.Equal(new[] { "Camera | clipping", "Debug | 20 fps" }, error);
        }

        [Fact]
        public void Error_TagsEachMessageWithItsFilter_OnStandardError()
        {
            log.EnableFilter(LogFilter.Debug | LogFilter.IO);
            var (output, error) = ConsoleCapture.Run(() =>
            {
                log.Error("lost");
                log.ErrorF(LogFilter.IO, context, "cannot read {0}", "save.sfs");
            });

            Assert.Empty(output);
            Assert.Equal(new[] { "Debug | lost", "IO | cannot read save.sfs" }, error);
        }

        [Fact]
        public void Filters_AreEnabledAndDisabled_OneOrAllAtOnce()
        {
            log.EnableFilter(LogFilter.Physics);
            log.EnableFilter(LogFilter.Audio);
            log.DisableFilter(LogFilter.Physics);
            Assert.Equal(LogFilter.Audio, log.ActiveFilters);

            var (output, _) = ConsoleCapture.Run(() =>
            {
                // Enabling everything writes its own notice, tagged Debug and General, which is
                // the first expected line.
                log.EnableAllFilters();
                Assert.Equal(LogFilterUtil.All, log.ActiveFilters);
                // A combined query is true only when each of its flags is on, which holds once all
                // are enabled.
                Assert.True(log.IsFilterEnabled(LogFilter.UserMod | LogFilter.Debug));

                log.DisableAllFilters();
                Assert.Equal((LogFilter)0, log.ActiveFilters);
            });

            Assert.Equal(new[]
            {
                "Debug, General | Enabled all logging filters.",
                LogFilterUtil.All + " | Disabled all logger filters."
            }, output);
        }

        [Fact]
        public void EnableFilter_AddsToTheSet_OrReplacesItWhenOverriding_AndIsFilterEnabledNeedsEveryFlag()
        {
            log.EnableFilter(LogFilter.Physics);
            log.EnableFilter(LogFilter.Audio);
            Assert.Equal(LogFilter.Physics | LogFilter.Audio, log.ActiveFilters);
            // Physics is on but UI is not, so the pair reports false.
            Assert.False(log.IsFilterEnabled(LogFilter.Physics | LogFilter.UI));

            // overrideExisting drops Physics and Audio instead of adding UI to them.
            log.EnableFilter(LogFilter.UI, overrideExisting: true);
            Assert.Equal(LogFilter.UI, log.ActiveFilters);
        }

        [Fact]
        public void IsLoggingEnabled_WhenOff_NoCallWritesAnything()
        {
            log.EnableAllFilters();
            // Every filter is on, so only the switch can stop the six calls below.
            log.IsLoggingEnabled = false;
            var (offOutput, offError) = ConsoleCapture.Run(() =>
            {
                log.Log(LogFilter.Physics, "a");
                log.LogF("{0}", "b");
                log.Warn("c");
                log.WarnF(LogFilter.UI, "{0}", "d");
                log.Error(LogFilter.UI, "e", context);
                log.ErrorF("{0}", "f");
            });
            Assert.Empty(offOutput);
            Assert.Empty(offError);

            // Switching back on needs no re-enabling: Debug is still set from EnableAllFilters.
            log.IsLoggingEnabled = true;
            var (onOutput, _) = ConsoleCapture.Run(() => log.Log("back"));
            Assert.Equal(new[] { "Debug | back" }, onOutput);
        }
    }
}
