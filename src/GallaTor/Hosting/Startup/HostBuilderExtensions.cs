using GallaTor.Serilog;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Serilog;
using Serilog.Events;
using System.IO.Abstractions;

namespace GallaTor.Hosting.Startup;

public static class HostBuilderExtensions
{
    /// <summary>
    /// Registers the file system and keeps the logger factory beside the builder.
    /// </summary>
    public static LoggedHostApplicationBuilder Setup(this HostApplicationBuilder builder, ILoggerFactory logFactory)
    {
        builder.Services.AddSingleton<IFileSystem, FileSystem>();
        return new LoggedHostApplicationBuilder(builder, logFactory);
    }

    /// <summary>
    /// Hands a configuration, the default sinks and the minimum level to <paramref name="configure"/>,
    /// then makes the host log through the logger it configured.
    /// </summary>
    public static LoggedHostApplicationBuilder AddSerilog(this LoggedHostApplicationBuilder builder,
        Action<LoggerConfiguration, SerilogSinks, LogEventLevel> configure)
    {
        const LogEventLevel minLevel = LogEventLevel.Information;
        var configuration = new LoggerConfiguration().MinimumLevel.Is(minLevel);
        configure(configuration, SerilogSinks.All, minLevel);

        builder.ApplicationBuilder.Logging.ClearProviders();
        builder.ApplicationBuilder.Logging.AddSerilog(configuration.CreateLogger(), dispose: true);
        return builder;
    }

    public static LoggedHostApplicationBuilder RegisterServices(this LoggedHostApplicationBuilder builder,
        Action<LoggedHostApplicationBuilder> register)
    {
        register(builder);
        return builder;
    }
}
