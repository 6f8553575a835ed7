/*
 * A Serilog sink that renders each event's message to text and forwards it to the iiko Front API
 * plugin log, picking Error, Info or Warn by event level.
 */
using System;
using Resto.Front.Api;
using Serilog.Core;
using Serilog.Events;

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
            // With a null provider, the text is rendered in the current culture.
            var message = logEvent.RenderMessage(_formatProvider ?? System.Globalization.CultureInfo.CurrentCulture);
            // Only Error events pass their exception along, and only when one is attached.
            if (logEvent.Level == LogEventLevel.Error && logEvent.Exception != null)
            {
                PluginContext.Log.Error(message, logEvent.Exception);
                return;
            }
            if (logEvent.Level == LogEventLevel.Error)
            {
                PluginContext.Log.Error(message);
                return;
            }
            if (logEvent.Level == LogEventLevel.Information)
            {
                PluginContext.Log.Info(message);
                return;
            }
            // Every other level lands here as a warning, including Verbose, Debug, Warning and
            // Fatal.
            PluginContext.Log.Warn(message);
        }
    }
}
