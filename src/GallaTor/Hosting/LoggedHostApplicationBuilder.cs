using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace GallaTor.Hosting;

/// <summary>
/// The host builder with the logger factory that exists before the host, so registrations can log.
/// </summary>
public sealed class LoggedHostApplicationBuilder
{
    public LoggedHostApplicationBuilder(HostApplicationBuilder applicationBuilder, ILoggerFactory loggerFactory)
    {
        ApplicationBuilder = applicationBuilder;
        LoggerFactory = loggerFactory;
    }

    public HostApplicationBuilder ApplicationBuilder { get; }

    public ILoggerFactory LoggerFactory { get; }

    public IHost Build() => ApplicationBuilder.Build();
}
