using System.Globalization;
using Microsoft.Extensions.Logging;
using Serilog;
using Serilog.Events;
using Serilog.Extensions.Logging;

namespace GallaTor.Serilog;

[Flags]
public enum SerilogSinks
{
    None = 0,
    Console = 1,
    File = 2,
    All = Console | File
}

public static class SerilogFactory
{
    private const string OutputTemplate = "[{Timestamp:yyyy-MM-dd HH:mm:ss} {Level:u3}] {Message:lj}{NewLine}{Exception}";

    /// <summary>
    /// A logger factory writing to the console and to logs/log.log next to the executable, as asked by
    /// <paramref name="sinks"/>. Disposing it flushes and closes the sinks.
    /// </summary>
    public static ILoggerFactory Create(SerilogSinks sinks, LogEventLevel minLevel)
    {
        var configuration = new LoggerConfiguration().MinimumLevel.Is(minLevel);
        if (sinks.HasFlag(SerilogSinks.Console))
        {
            configuration.WriteTo.Console(minLevel, OutputTemplate, CultureInfo.InvariantCulture);
        }
        if (sinks.HasFlag(SerilogSinks.File))
        {
            configuration.WriteTo.File(Path.Combine(AppContext.BaseDirectory, "logs", "log.log"), minLevel,
                OutputTemplate, CultureInfo.InvariantCulture, shared: true, rollingInterval: RollingInterval.Hour);
        }
        return new SerilogLoggerFactory(configuration.CreateLogger(), dispose: true);
    }
}
