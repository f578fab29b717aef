/*
 * Forwards Serilog events to the iiko front plugin log, rendering each message text and mapping
 * its level onto Error, Info or Warn.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Resto.Front.Api;
using Serilog.Events;

namespace Plugin.Extension.LogEventSinks
{
    public class IikoSink : Serilog.Core.ILogEventSink
    {
        private readonly IFormatProvider _formatProvider;
        
        public IikoSink(IFormatProvider formatProvider)
        {
            _formatProvider = formatProvider;
        }

        public void Emit(LogEvent logEvent)
        {
            var logEventMessage = logEvent.RenderMessage(_formatProvider);
            
            // An error that carries an exception passes the exception along with the text.
            if (logEvent.Level == LogEventLevel.Error && logEvent.Exception != null)
            {
                PluginContext.Log.Error(logEventMessage, logEvent.Exception);
                return;
            }

            if (logEvent.Level == LogEventLevel.Error)
            {
                PluginContext.Log.Error(logEventMessage);
                return;
            }

            if (logEvent.Level == LogEventLevel.Information)
            {
                PluginContext.Log.Info(logEventMessage);
                return;
            }

            // Every other level falls through to Warn, including Verbose, Debug and Fatal; for
            // example, a Fatal event is logged as a warning.
            PluginContext.Log.Warn(logEventMessage);
        }
    }
}
