/*
 * Chooses the startup mode from the command-line arguments and, in update mode, loads the update
 * instructions into the shared runtime settings. With no arguments it reads update.json from the
 * path ConfigurePrireVik stored and keeps the result only if it lists at least one update.
 * "install" selects install mode without reading any file, and any other first argument shows
 * usage and exits. Each checked failure shows a critical message and returns an exit result.
 */
using System.Text.Json;
using GallaTor.Domain.Update.DTOs;
using GallaTor.Hosting;
using GallaTor.UI.Core;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
namespace GallaTor.Apps.PrireVik.Startup;
public sealed class PrireVikInitializer
{
    private readonly IServiceProvider _serviceProvider;

    public PrireVikInitializer(IServiceProvider serviceProvider)
    {
        _serviceProvider = serviceProvider;
    }

    public AppInitResult Initialize(string[] args)
    {
        // A null or empty array both mean update mode, as when prirevik.exe is launched alone.
        if (args == null || args.Length == 0)
        {
            return InitializeUpdate();
        }
        // Only the first argument is compared, case-sensitively, so "install extra" still selects
        // install mode while "Install" falls through to the usage message.
        if (args[0] == "install")
        {
            return AppInitResult.ContinueLoading(AppInitAction.LoadAsSubProcess_Install);
        }

        PromptUser.MessageCritical(
            "Arguments non valides",
            "Usage :\n\n\tprirevik.exe\n\t=> Mise à jour automatique d'une application.\n\n\tprirevik.exe install\n\t=> Installation d'une application.");
        return AppInitResult.Exit();
    }

    private AppInitResult InitializeUpdate()
    {
        var loggerFactory = _serviceProvider.GetRequiredService<ILoggerFactory>();
        var fileSystem = _serviceProvider.GetRequiredService<System.IO.Abstractions.IFileSystem>();
        var settings = _serviceProvider.GetRequiredService<IPrireVikRuntimeSettings>();

        ILogger<PrireVikInitializer> logger = loggerFactory.CreateLogger<PrireVikInitializer>();

        // Every log line inside the block carries the TaskInfo property, which the Serilog output
        // templates print before the message.
        using (global::Serilog.Context.LogContext.PushProperty("TaskInfo", "[Init GestIPG] ", false))
        {
            logger.LogInformation("Vérification de la présence d'un fichier 'update.json'.");

            // UpdateFile is null only if ConfigurePrireVik did not run before this call.
            if (settings.UpdateFile == null)
            {
                PromptUser.MessageCritical(
                    logger,
                    "Fichier d'instructions de mise à jour non défini !",
                    "L'emplacement du fichier d'instructions de mise à jour n'est pas définit !");
                return AppInitResult.Exit();
            }

            if (!settings.UpdateFile.Exists)
            {
                PromptUser.MessageCritical(
                    logger,
                    "Mise à jour impossible !",
                    "Aucune mise à jour n'est possible car le fichier d'instruction n'est pas présent dans le répertoire de mise à jour.");
                return AppInitResult.Exit();
            }

            // Lire le fichier d'instructions de mise à jour
            string updateFileContent = fileSystem.File.ReadAllText(settings.UpdateFile.FullName);
            // Deserialize returns null for a JSON null literal; malformed JSON or an unreadable
            // file throws instead of reaching the check below.
            UpdateCheckResponse? updateInstructions = JsonSerializer.Deserialize<UpdateCheckResponse>(updateFileContent);

            if (updateInstructions == null || updateInstructions.Updates == null || updateInstructions.Updates.Any() == false)
            {
                PromptUser.MessageCritical(
                    logger,
                    "Mise à jour impossible !",
                    "La lecture du fichier d'instructions n'a pas permis de récupérer correctement les instructions de mises à jour à exécuter.");
                return AppInitResult.Exit();
            }

            // Instructions is assigned only after every check passes, so a ContinueLoading result
            // means it holds a non-empty Updates list.
            settings.Instructions = updateInstructions;
            return AppInitResult.ContinueLoading(AppInitAction.ContinueLoading);
        }


    }
}
