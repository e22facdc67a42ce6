/*
 * Sends Serilog events to the iiko Front API plugin log. The IikoSink extension method registers
 * one new sink per logger configuration, and Emit renders each event's message and maps its level
 * onto the host log's Error, Info or Warn calls.
 */
using System;
using Serilog;
using Serilog.Core;
using Serilog.Events;
using Serilog.Configuration;

namespace Plugin.Extension
{
    public static class LoggerSinkConfigurationExtensions
    {
        public static LoggerConfiguration IikoSink(this LoggerSinkConfiguration loggerConfiguration, IFormatProvider formatProvider = null)
        {
          return loggerConfiguration.Sink(new LogEventSinks.IikoSink(formatProvider));
        }
    }
}

namespace Plugin.Extension.LogEventSinks
{
    public class IikoSink : ILogEventSink
    {
        private readonly IFormatProvider _formatProvider;
        
        public IikoSink(IFormatProvider formatProvider)
        {
            _formatProvider = formatProvider;
        }

        public void Emit(LogEvent logEvent)
        {
            // The message is rendered once, before the level check, so every branch writes the
            // same text.
            var message = logEvent.RenderMessage(_formatProvider);

            // The exception is passed on only at Error level; at other levels it is dropped.
            if (logEvent.Level == LogEventLevel.Error && logEvent.Exception != null)
            {
                Resto.Front.Api.PluginContext.Log.Error(message, logEvent.Exception);
            }
            else if (logEvent.Level == LogEventLevel.Error)
            {
                Resto.Front.Api.PluginContext.Log.Error(message);
            }
            else if (logEvent.Level == LogEventLevel.Information)
            {
                Resto.Front.Api.PluginContext.Log.Info(message);
            }
            else
            {
                // Verbose, Debug, Warning and Fatal all end up here as warnings.
                Resto.Front.Api.PluginContext.Log.Warn(message);
            }
        }
    }
}
