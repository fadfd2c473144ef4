/*
 * Registers PrireVik's services on the host builder before it is built: one settings instance
 * shared as a singleton, the update and install forms, and the HTTP client factory, logging each
 * step through the builder's logger factory.
 */
using GallaTor.Apps.PrireVik.Forms;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace GallaTor.Apps.PrireVik.Startup;

public static class RegisterServices
{
    public static void RegisterServicesForPrireVik(
        this GallaTor.Hosting.LoggedHostApplicationBuilder builder)
    {
        ArgumentNullException.ThrowIfNull(builder);

        var loggerFactory = builder.LoggerFactory;
        var logger = loggerFactory.CreateLogger(nameof(RegisterServicesForPrireVik));
        var services = builder.ApplicationBuilder.Services;

        logger.LogInformation("Begin registering 'PrireVik' services");

        //--RuntimeSettings
        logger.LogInformation("Services : Register PrireVik Runtime Settings");
        // The instance is created here and registered as a singleton, so ConfigurePrireVik and
        // PrireVikInitializer read and write this same object.
        var settings = new PrireVikRuntimeSettings();
        services.AddSingleton<IPrireVikRuntimeSettings>(settings);

        //--Forms
        logger.LogInformation("Services : Adding Forms");
        // Transient, so each resolution in Program gets a new form instance.
        services.AddTransient<UpdateForm>();
        services.AddTransient<InstallForm>();

        //-- HTTP Clients
        logger.LogInformation("Services : Add HTTP Client");
        services.AddHttpClient();

        logger.LogInformation("Finished registering 'PrireVik' Services");
    }

}
