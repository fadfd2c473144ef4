/*
 * Adds a console sink and an hourly rolling file sink to a Serilog configuration, both at the
 * given minimum level and with the same template that prints the TaskInfo context property before
 * each message. The logs folder is created before the file sink is configured.
 */
using System.Globalization;
using System.Text;
using Serilog;
using Serilog.Events;
namespace GallaTor.Apps.PrireVik.Startup;
public static class RegisterSerilog
{
    public static void SerilogConfigureForPrireVik(this LoggerConfiguration loggerConfiguration,
        LogEventLevel minLevel)
    {
        var fileSystem = new System.IO.Abstractions.FileSystem();
        //dir
        var appFile = fileSystem.FileInfo.New(AppContext.BaseDirectory);
        // AppContext.BaseDirectory normally ends with a separator, so Directory of this FileInfo
        // is the base directory itself; for example C:\app\ gives C:\app, and the logs go to
        // C:\app\logs.
        var logsPath = fileSystem.Path.Combine(appFile.Directory!.FullName, "logs");
        var logsDirectory = fileSystem.DirectoryInfo.New(logsPath);
        if (!logsDirectory.Exists)
        {
            logsDirectory.Create();
        }

        var logsFilePath = fileSystem.Path.Combine(logsDirectory.FullName, "log.log");
        loggerConfiguration
            .Enrich.FromLogContext()
            .WriteTo.Console(minLevel, "[{Timestamp:yyyy-MM-dd HH:mm:ss} {Level:u3}] {TaskInfo}{Message:lj}{NewLine}{Exception}", CultureInfo.InvariantCulture)
            .WriteTo.File(
                path: logsFilePath,
                minLevel,
                "[{Timestamp:yyyy-MM-dd HH:mm:ss} {Level:u3}] {TaskInfo}{Message:lj}{NewLine}{Exception}",
                CultureInfo.InvariantCulture,
                fileSizeLimitBytes: 1073741824,
                shared: true,
                rollingInterval: RollingInterval.Hour,
                retainedFileCountLimit: 5,
                encoding: Encoding.UTF8);
    }
}
