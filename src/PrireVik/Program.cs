/*
 * Entry point that builds a host with Serilog logging and PrireVik services, fills the runtime
 * settings, sets up Windows Forms and message prompts, then lets the initializer choose between
 * the update form and the install form. An exception that escapes the build or a form's run loop
 * is logged as critical and shown to the user; for an AggregateException each inner exception is
 * shown separately.
 */
using GallaTor.Hosting;
using GallaTor.Hosting.Startup;
using GallaTor.UI.Core;
using GallaTor.Serilog;
using GallaTor.Config;
using GallaTor.Apps.PrireVik.Startup;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Serilog.Events;
using GallaTor.Apps.PrireVik.Forms;
namespace PrireVik;

internal static class Program
{
    /// <summary>
    /// Windows Forms needs a single-threaded apartment on its UI thread.
    /// </summary>
    [STAThread]
    public static void Main(string[] args = null)
    {
        SerilogSinks sinks = SerilogSinks.All;
        LogEventLevel minLevel = LogEventLevel.Information;
        // The try sits inside the using, so the catch blocks log before the factory is disposed.
        using (var logFactory = SerilogFactory.Create(sinks, minLevel))
        {
            var logger = logFactory.CreateLogger(nameof(Program));
            DotEnv.LoadEnvInCurrentDirectory(logger);
            try
            {
                BuildAndRun(logFactory, args);
            }
            catch (AggregateException ex)
            {
                logger.LogCritical(ex, "PrireVik terminated unexpectedly");
                foreach (var item in ex.InnerExceptions)
                {
                    PromptUser.MessageException(item);
                }
            }
            catch (Exception ex)
            {
                logger.LogCritical(ex, "PrireVik terminated unexpectedly");
                PromptUser.MessageException(ex);
            }
        }
    }

    public static void BuildAndRun(ILoggerFactory logFactory, string[] args)
    {
        var logger = logFactory.CreateLogger(nameof(Program));

        logger.LogInformation("Start build PrireVik");

        //Build app
        LoggedHostApplicationBuilder loggedBuilder = Host.CreateApplicationBuilder(args)
            .Setup(logFactory)
            .AddSerilog((configuration, defaultSink, minLevel) =>
            {
                // Assigning the parameter only changes the local copy; the sinks come from
                // SerilogConfigureForPrireVik.
                defaultSink = SerilogSinks.None;
                configuration.SerilogConfigureForPrireVik(minLevel);
            })
            .RegisterServices(builder =>
            {
                builder.RegisterServicesForPrireVik();
            });

        // Runtime settings get their paths here, after Build, so they are set before
        // PrireVikInitializer reads them.
        IHost host = loggedBuilder.Build()
            .ConfigurePrireVik();

        logger.LogInformation("Finished building PrireVik");

        // Configure the WinForm
        ApplicationConfiguration.Initialize();
        // Initialized before the initializer runs, because its failure paths show message boxes
        // through PromptUser.
        PromptUser.Initialize(new WinformMessageBox());

        // Initialize Application
        var prireVikInitializer = new PrireVikInitializer(host.Services);

        // args is the same array given to CreateApplicationBuilder; a null or empty array selects
        // update mode.
        var initResult = prireVikInitializer.Initialize(args);

        // An Exit result matches no case, so BuildAndRun returns without opening a form and the
        // process ends.
        switch (initResult.Action)
        {
            case AppInitAction.ContinueLoading: //Ok
                logger.LogInformation("Running PrireVik in update mode");
                var updateForm = host.Services.GetRequiredService<UpdateForm>();
                System.Windows.Forms.Application.Run(updateForm);
                break;

            case AppInitAction.LoadAsSubProcess_Install: // install
                logger.LogInformation("Running PrireVik in install mode");
                var installForm = host.Services.GetRequiredService<InstallForm>();
                System.Windows.Forms.Application.Run(installForm);
                break;
        }

    }
}
