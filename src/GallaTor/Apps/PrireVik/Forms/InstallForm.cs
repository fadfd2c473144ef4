using GallaTor.Update;
using GallaTor.Domain.Update.DTOs;
using System.IO.Abstractions;
using System.Text.Json.Serialization;
using System.Text.Json;

namespace GallaTor.Apps.PrireVik.Forms;

public partial class InstallForm : Form
{
    private readonly IPrireVikRuntimeSettings _settings;
    private readonly System.Net.Http.HttpClient _httpClient;

    private readonly FileSystem _fileSystem;
    private readonly IDirectoryInfo _destinationDirectory;

    public InstallForm(IPrireVikRuntimeSettings settings)
    {
        InitializeComponent();
    }

    private async void MainForm_Shown(object? sender, EventArgs e)
    {
    }

    /// <summary>
    /// Returns false on the first failed entry; files already written stay in place.
    /// </summary>
    private async Task<bool> ProcessAsync()
    {
        var instructions = _settings.Instructions;

        foreach (var update in instructions.Updates)
        {
            if (update is not null)
            {
                var result = await ProcessUpdateAsync(update, instructions.FilesEndpoint);

                if (!result) return false;
            }
            // Advances once per entry, including null entries and deletes, so the bar's Maximum
            // must equal the number of updates.
            pgrBar_Main.Value += 1;
        }

        return true;
    }

    private async Task<bool> ProcessUpdateAsync(UpdateFileInstructionDto update, string filesEndpoint)
    {
        var name = update.NomFichier + update.Extension;
        var file = update.CheminRelatif + @"\" + name;
        // A relative path of "." places the file directly in the destination folder.
        var fichier = update.CheminRelatif == "." ?_fileSystem.FileInfo.New(_fileSystem.Path.Combine(_destinationDirectory.FullName, name)) : _fileSystem.FileInfo.New(_fileSystem.Path.Combine(_destinationDirectory.FullName,
                   update.CheminRelatif, name));
        var apiUrl = $"{filesEndpoint}/{update.FileId}";

        // A path outside the destination stops the whole run: ProcessAsync returns false and later
        // entries are not applied.
        if (!IsInsideDestination(fichier)) return false;

        switch (update.Action)
        {
            case UpdateAction.Add:

                lblCurrentAction.Text = "Mise à jour du fichier : " + file;

                var content = await _httpClient.GetStreamAsync(apiUrl);

                var directory = fichier.Directory;

                if (directory is not null && !directory.Exists)
                {
                    _fileSystem.Directory.CreateDirectory(directory.FullName);
                }

                // An existing file is removed first, and FileMode.Create then truncates or creates
                // the target.
                if (fichier.Exists) fichier.Delete();

                using (var fileStream = _fileSystem.FileStream.New(fichier.FullName, FileMode.Create))
                {
                    content.CopyTo(fileStream);
                }

                break;
            case UpdateAction.Remove:

                lblCurrentAction.Text = "Suppression du fichier : " + file;

                if (fichier.Exists) fichier.Delete();

                break;
        }

        return true;
    }

    /// <summary>
    /// Rejects any target that does not resolve under the destination folder, so a relative path
    /// with ".." or an absolute path cannot write or delete outside it; the comparison ignores
    /// case.
    /// </summary>
    private bool IsInsideDestination(IFileInfo fichier)
    {
        var path = _fileSystem.Path;
        // The base is normalized and given exactly one trailing separator, so "C:\App" does not
        // match "C:\AppOld\x.dll" as a prefix.
        var basePath = path.GetFullPath(_destinationDirectory.FullName)
            .TrimEnd(path.DirectorySeparatorChar, path.AltDirectorySeparatorChar) + path.DirectorySeparatorChar;
        return path.GetFullPath(fichier.FullName).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
    }

    private void BtnQuit_Click(object sender, EventArgs e)
    {
        Close();
    }
}
