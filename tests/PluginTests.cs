/*
 * Tests that the sink maps Serilog levels to host log lines and that the plugin logs its start,
 * checked by capturing console output.
 */
using System;
using System.Globalization;
using System.IO;
using Plugin.Extension;
using Serilog;
using Xunit;

namespace Plugin
{
    public class PluginTests
    {
        private static string[] Capture(Action action)
        {
            var output = new StringWriter();
            Console.SetOut(output);
            action();
            // Dropping empty entries stops the trailing newline from adding a blank final element.
            return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void SinkSendsEachLevelToPluginLog()
        {
            var lines = Capture(() =>
            {
                var logger = new LoggerConfiguration().MinimumLevel.Debug().WriteTo.IikoSink(new CultureInfo("de-DE")).CreateLogger();
                logger.Error(new InvalidOperationException("boom"), "Sum {Sum}", 1.5m);
                logger.Error("failed");
                logger.Information("ready");
                logger.Warning("slow");
                logger.Debug("detail");
            });
            // Debug is expected as WARN, de-DE renders 1.5 as "1,5", and the exception message
            // follows the rendered text.
            Assert.Equal(new[] { "ERROR Sum 1,5 boom", "ERROR failed", "INFO ready", "WARN slow", "WARN detail" }, lines);
        }

        [Fact]
        public void PluginReportsItsStart()
        {
            Assert.Equal(new[] { "INFO IxtanoPlugin 0.5.82 started" }, Capture(() => new IxtanoPlugin().Dispose()));
        }
    }
}
