/*
 * Checks that IikoSink routes each Serilog level to the matching plugin log call, read back from
 * standard output.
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
        [Fact]
        public void SendsEachEventToThePluginLogByLevel()
        {
            var output = new StringWriter();
            // Redirecting Console output lets the test compare the lines the log writes.
            Console.SetOut(output);
            var logger = new LoggerConfiguration()
                .WriteTo.IikoSink(new CultureInfo("ru-RU"))
                .CreateLogger();

            // Under ru-RU, 1.5 renders as "1,5", so the sink formats values in the culture it was
            // given.
            logger.Information("Total {Sum}", 1.5);
            logger.Warning("Late");
            logger.Error("Failed");
            logger.Error(new InvalidOperationException("Offline"), "Not printed");

            // The final empty string comes after the newline that ends the exception text.
            Assert.Equal(new[]
            {
                "INFO Total 1,5",
                "WARN Late",
                "ERROR Failed",
                "ERROR Not printed",
                "System.InvalidOperationException: Offline",
                ""
            }, output.ToString().Split(Environment.NewLine));
        }
    }
}
