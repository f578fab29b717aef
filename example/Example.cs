/*
 * Builds a Serilog logger that writes through IikoSink, then logs one Information, one Warning and
 * one exception-carrying Error event.
 */
#:project ../src/Plugin.Extension.csproj
using Plugin.Extension;
using Serilog;

var logger = new LoggerConfiguration().WriteTo.IikoSink().CreateLogger();

logger.Information("Plugin started");
logger.Warning("Order {Number} is late", 42);
logger.Error(new InvalidOperationException("Printer is offline"), "Check {Number} was not printed", 42);
