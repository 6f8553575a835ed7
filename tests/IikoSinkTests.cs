/*
 * Checks what IikoSink passes to the host log by capturing console output, because
 * PluginContext.Log writes each message as a padded level tag, a space and the text. HostLog
 * redirects Console.Out around one logger's use. The two tests compare exact captured text, once
 * for number rendering under different cultures and once for how Serilog levels map to host log
 * methods.
 */
using System;
using System.Globalization;
using System.IO;
using Serilog;
using Xunit;

namespace Plugin.Extension.Tests
{
    public class IikoSinkTests
    {
        /// <summary>
        /// Logs through a plugin's Serilog configuration and returns what reached the host log.
        /// </summary>
        private static string HostLog(Action<ILogger> write, IFormatProvider formatProvider = null)
        {
            // Kept so the finally block can restore the real console even if logging throws.
            var console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                // Verbose lets Debug events reach the sink, and a null provider is passed on
                // unchanged.
                write(new LoggerConfiguration().MinimumLevel.Verbose().WriteTo.IikoSink(formatProvider).CreateLogger());
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        [Fact]
        public void RendersWithTheGivenProviderOrElseTheCurrentCulture()
        {
            var culture = CultureInfo.CurrentCulture;
            // Cloned because InvariantCulture is read-only; this copy renders 1.5 as "1,5".
            var comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            comma.NumberFormat.NumberDecimalSeparator = ",";
            try
            {
                // With an invariant current culture, a comma on the next line can only come from
                // the given provider.
                CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
                Assert.Equal("INFO  1,5\n", HostLog(log => log.Information("{Value}", 1.5), comma));
                CultureInfo.CurrentCulture = comma;
                // With no provider the sink falls back to the current culture, which now renders
                // "1,5".
                Assert.Equal("INFO  1,5\n", HostLog(log => log.Information("{Value}", 1.5)));
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void KeepsErrorAndInformationAndLogsOtherLevelsAsWarnings()
        {
            var failure = new InvalidOperationException("failure");
            Assert.Equal("ERROR failed\n" + failure + "\n", HostLog(log => log.Error(failure, "failed")));
            Assert.Equal("ERROR failed\n", HostLog(log => log.Error("failed")));
            Assert.Equal("INFO  done\n", HostLog(log => log.Information("done")));
            // Fatal becomes a warning without its exception text, and Debug also becomes a
            // warning.
            Assert.Equal("WARN  fatal\nWARN  debug\n", HostLog(log =>
            {
                log.Fatal(failure, "fatal");
                log.Debug("debug");
            }));
        }
    }
}
