/*
 * Fills the shared runtime settings with file paths once the host is built. It resolves the file
 * system abstraction and the settings singleton from the host's services, points BaseDirectory at
 * the application base directory and UpdateFile at update.json inside it, then returns the same
 * host so the call can follow Build.
 */
using GallaTor.UI.Core;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
namespace GallaTor.Apps.PrireVik.Startup;
public static class ConfigureServices
{
    public static IHost ConfigurePrireVik(this IHost app)
    {
        ArgumentNullException.ThrowIfNull(app);

        var loggerFactory = app.Services.GetRequiredService<ILoggerFactory>();
        var logger = loggerFactory.CreateLogger(nameof(ConfigurePrireVik));
        var services = app.Services;
        var fileSystem = services.GetRequiredService<System.IO.Abstractions.IFileSystem>();

        logger.LogInformation("Begin PrireVik services configuration.");

        //-- Configure Runtime Settings

        logger.LogInformation("Configuration : GestIPG Runtime Settings");
        var settings = services.GetRequiredService<IPrireVikRuntimeSettings>();
        var baseDirectory = AppContext.BaseDirectory;
        settings.BaseDirectory = fileSystem.DirectoryInfo.New(baseDirectory);
        // Only the path is built here; whether the file exists is checked by PrireVikInitializer.
        settings.UpdateFile = fileSystem.FileInfo.New(fileSystem.Path.Combine(baseDirectory, "update.json"));


        logger.LogInformation("Finished PrireVik services configuration.");

        return app;
    }
}
