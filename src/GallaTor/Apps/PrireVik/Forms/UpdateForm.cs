/*
 * Applies a list of per-file update instructions to the folder that holds the target executable,
 * then launches that executable. The constructor reads the instructions from the runtime settings,
 * fixes the destination folder and sizes the progress bar. Once the form is shown, ProcessAsync
 * walks the entries in order and hands each one to ProcessUpdateAsync. That method confines the
 * path to the destination, then either downloads the file over HTTP or deletes it. The first
 * failing entry stops the run; entries already applied stay applied.
 */
using System;
using System.IO;
using System.IO.Abstractions;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using GallaTor;
using GallaTor.Apps.PrireVik;
using GallaTor.Apps.PrireVik.Forms;
using GallaTor.Domain.Update.DTOs;
using GallaTor.UI.Core;
using System.Diagnostics;
using Microsoft.Extensions.Configuration;
using GallaTor.Update;

namespace GallaTor.Apps.PrireVik.Forms
{
    public partial class UpdateForm : Form
    {
        private readonly IPrireVikRuntimeSettings _settings;
        private readonly IHttpClientFactory _httpClientFactory;
        private readonly IFileSystem _fileSystem;
        /// <summary>
        /// Parent folder of ApplicationExe; every relative path in the instructions resolves
        /// against it.
        /// </summary>
        private readonly IDirectoryInfo _destinationDirectory;

        public UpdateForm(IPrireVikRuntimeSettings settings, IFileSystem fileSystem, IHttpClientFactory httpClientFactory)
        {
            InitializeComponent();

            _httpClientFactory = httpClientFactory;
            _fileSystem = fileSystem;
            _settings = settings;

            UpdateCheckResponse instructions = _settings.Instructions;
            var updates = instructions.Updates;
            IFileInfo updateTargetFile = _fileSystem.FileInfo.New(instructions.ApplicationExe);

            _destinationDirectory = updateTargetFile.Directory!;

            lblTitNomApplication.Text = $"Nom de l'application : {instructions.ApplicationName}";
            lblTitVersion.Text = $"Version de l'application : {instructions.Version}";
            lblTitTargetPath.Text = $"Dossier de destination : {_destinationDirectory.FullName}";
            lblCurrentAction.Text = @"Initialisation en cours ...";

            pgrBar_Main.Minimum = 0;
            pgrBar_Main.Value = 0;
            // Maximum counts every entry, null ones included, because ProcessAsync advances the
            // bar once per entry either way; the bar is full exactly when the loop ends.
            pgrBar_Main.Maximum = updates.Count();
        }

        /// <summary>
        /// Runs after the form becomes visible, so the labels and the progress bar can show
        /// progress while the awaited work runs.
        /// </summary>
        private async void MainForm_Shown(object sender, EventArgs e)
        {
            // On failure the update file is left in place and the application is not started.
            if (!await ProcessAsync())
            {
                PromptUser.MessageCritical(
                    "Mise à jour en erreur",
                    "Des erreurs se sont produites dans le processus de mise à jour. Celle-ci n'est peut-être pas finalisée totalement et peut engendrer des dysfonctionnement du logiciel.");

                Close();
                return;
            }

            // Reached only after every entry succeeded.
            if(_settings.UpdateFile.Exists)
            {
                _settings.UpdateFile.Delete();
            }
            
            //Démarrage du logiciel
            Process.Start(_settings.Instructions.ApplicationExe);

            //Fermeture du logiciel
            Close();
        }

        /// <summary>
        /// Process 
        /// </summary>
        private async Task<bool> ProcessAsync()
        {
            var instructions = _settings.Instructions;
            // One client is reused for every download in this run.
            var httpClient = _httpClientFactory.CreateClient();

            foreach (var update in instructions.Updates)
            {
                if (update is not null)
                {
                    // Returning at the first failure skips all later entries.
                    if (!await ProcessUpdateAsync(update, instructions.FilesEndpoint, httpClient))
                    {
                        return false;
                    }
                }
                pgrBar_Main.Value += 1;
            }

            return true;
        }

        /// <summary>
        /// Process update
        /// </summary>
        private async Task<bool> ProcessUpdateAsync(UpdateFileInstructionDto update, string filesEndpoint, HttpClient httpClient)
        {
            // Example: NomFichier "app", Extension ".dll", CheminRelatif "lib" gives "lib\app.dll"
            // for display and <destination>\lib\app.dll on disk; "." joins the file name straight
            // onto the destination.
            var fileName = update.NomFichier + update.Extension;
            var path = $"{update.CheminRelatif}\\{fileName}";
            var fichier = update.CheminRelatif == "." ?
                _fileSystem.FileInfo.New(_fileSystem.Path.Combine(_destinationDirectory.FullName, fileName)) :
                _fileSystem.FileInfo.New(_fileSystem.Path.Combine(_destinationDirectory.FullName, update.CheminRelatif, fileName));

            // A relative path such as "..\other" resolves outside the destination; returning false
            // aborts the whole run without a message from here.
            if (!IsInsideDestination(fichier.FullName))
            {
                return false;
            }

            var endpoint = $"{filesEndpoint}/{update.FileId}";

            switch (update.Action)
            {
                case UpdateAction.Add:

                    lblCurrentAction.Text = $"Mise à jour du fichier : {path}";

                    // The stream is requested before the disk is touched, so a failed request
                    // leaves the existing file untouched. A failure after the delete can leave the
                    // file missing or partly written.
                    try
                    {
                        using Stream stream = await httpClient.GetStreamAsync(endpoint);

                        if (fichier.Directory is not null && !fichier.Directory.Exists)
                        {
                            _fileSystem.Directory.CreateDirectory(fichier.Directory.FullName);
                        }

                        if (fichier.Exists)
                        {
                            fichier.Delete();
                        }

                        using FileSystemStream fileSystemStream = _fileSystem.FileStream.New(fichier.FullName, FileMode.Create);

                        stream.CopyTo(fileSystemStream);
                    }
                    catch (Exception ex)
                    {
                        PromptUser.MessageException(ex);
                        return false;
                    }
                    break;

                // Removing a file that is already absent counts as success. Action values other
                // than Add and Remove also return true.
                case UpdateAction.Remove:

                    lblCurrentAction.Text = $"Suppression du fichier : {path}";

                    if (fichier.Exists)
                    {
                        fichier.Delete();
                    }
                    break;
            }

            return true;
        }

        /// <summary>
        /// Indique si le chemin se trouve dans le dossier de destination
        /// </summary>
        private bool IsInsideDestination(string filePath)
        {
            // A trailing separator is added so that a root of C:\App does not match C:\AppOther\x.
            // The comparison ignores case.
            var root = _fileSystem.Path.GetFullPath(_destinationDirectory.FullName);
            if (!root.EndsWith(_fileSystem.Path.DirectorySeparatorChar) && !root.EndsWith(_fileSystem.Path.AltDirectorySeparatorChar))
            {
                root += _fileSystem.Path.DirectorySeparatorChar;
            }

            var fullPath = _fileSystem.Path.GetFullPath(filePath);
            return fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        #region WINDOWS GENERATED CODE

        /// <summary>
        /// Releases the designer-created components before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
