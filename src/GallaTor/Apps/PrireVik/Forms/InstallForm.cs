/*
 * Installs an application into a local folder from a file list served by the server of a chosen
 * environment. When the form is shown, the environment names from the "Environments" configuration
 * section fill the first list, and picking one loads that server's application names into the
 * second. The install button fetches the file instructions for the chosen application, stores them
 * in the runtime settings and sets the destination folder, which ProcessAsync and
 * ProcessUpdateAsync then read while they add or delete each listed file.
 */
using GallaTor.Update;
using GallaTor.Domain.Update.DTOs;
using System.IO.Abstractions;
using System.Text.Json.Serialization;
using System.Text.Json;
using GallaTor.UI.Core;
using Microsoft.Extensions.Configuration;
using System.Net.Http;

namespace GallaTor.Apps.PrireVik.Forms;

public partial class InstallForm : Form
{
    private readonly IPrireVikRuntimeSettings _settings;
    private readonly System.Net.Http.HttpClient _httpClient;
    private readonly IConfigurationSection _environments;

    private readonly FileSystem _fileSystem;
    private IDirectoryInfo _destinationDirectory = null!;

    public InstallForm(IPrireVikRuntimeSettings settings, IConfiguration configuration, IHttpClientFactory httpClientFactory)
    {
        InitializeComponent();

        _settings = settings;
        _environments = configuration.GetSection("Environments");
        _httpClient = httpClientFactory.CreateClient();
        _fileSystem = new FileSystem();

        // Clears the sample texts and progress value that the designer sets, so the status area
        // starts empty.
        lblTitInstall.Text = "";
        lblCurrentAction.Text = "";
        pgrBar_Main.Value = 0;
    }

    /// <summary>
    /// Offers the environments of the configuration section "Environments": name = server URL.
    /// </summary>
    private async void MainForm_Shown(object? sender, EventArgs e)
    {
        comboBox1.Items.AddRange(_environments.GetChildren().Select(environment => environment.Key).ToArray());
    }

    private async void ComboBox1_SelectedIndexChanged(object? sender, EventArgs e)
    {
        // Cleared before the request, so a failed fetch leaves the list empty rather than holding
        // the previous environment's applications.
        comboBox2.Items.Clear();
        try
        {
            // The configuration value for the selected key is the server base URL; the response is
            // expected to be a JSON array of application names.
            var json = await _httpClient.GetStringAsync($"{_environments[(string)comboBox1.SelectedItem]}/applications");
            comboBox2.Items.AddRange(JsonSerializer.Deserialize<string[]>(json)!);
        }
        catch (Exception ex)
        {
            PromptUser.MessageException(ex);
        }
    }

    private void BtnSelectDestinationFolder_Click(object? sender, EventArgs e)
    {
        using var dialog = new FolderBrowserDialog();
        if (dialog.ShowDialog(this) == DialogResult.OK)
        {
            txtDestinationFolder.Text = dialog.SelectedPath;
        }
    }

    private async void BtnInstall_Click(object? sender, EventArgs e)
    {
        // The folder text box is disabled, so its text can only come from the folder dialog.
        if (comboBox2.SelectedItem is not string application || string.IsNullOrEmpty(txtDestinationFolder.Text))
        {
            PromptUser.MessageCritical(
                "Installation impossible !",
                "Choisissez l'application à installer et son dossier d'installation.");
            return;
        }

        try
        {
            // The bool is interpolated as "True" or "False".
            var url = $"{_environments[(string)comboBox1.SelectedItem]}/applications/{application}?prerelease={ckPrerelease.Checked}";
            var instructions = JsonSerializer.Deserialize<UpdateCheckResponse>(await _httpClient.GetStringAsync(url))!;
            _settings.Instructions = instructions;
            _destinationDirectory = _fileSystem.DirectoryInfo.New(txtDestinationFolder.Text);

            lblTitInstall.Text = $"Installation de l'application : {instructions.ApplicationName} v. {instructions.Version}";
            pgrBar_Main.Value = 0;
            // Maximum equals the entry count, so one increment per loop pass fills the bar
            // exactly.
            pgrBar_Main.Maximum = instructions.Updates!.Count;

            if (!await ProcessAsync())
            {
                PromptUser.MessageCritical(
                    "Installation en erreur",
                    "Des erreurs se sont produites dans le processus d'installation. Celle-ci n'est peut-être pas finalisée totalement.");
                return;
            }
            lblCurrentAction.Text = "Installation terminée.";
        }
        catch (Exception ex)
        {
            PromptUser.MessageException(ex);
        }
    }

    private async Task<bool> ProcessAsync()
    {
        var instructions = _settings.Instructions;

        foreach (var update in instructions.Updates)
        {
            // Null entries are skipped but still advance the progress bar, keeping the final value
            // equal to Maximum.
            if (update is not null)
            {
                // The first failed entry stops the loop; files already written stay in place.
                if (!await ProcessUpdateAsync(update, instructions.FilesEndpoint)) return false;
            }
            pgrBar_Main.Value += 1;
        }

        return true;
    }

    private async Task<bool> ProcessUpdateAsync(UpdateFileInstructionDto update, string filesEndpoint)
    {
        var name = update.NomFichier + update.Extension;
        // Used only in the status text.
        var file = update.CheminRelatif + @"\" + name;
        // A relative path of "." places the file directly in the destination folder; any other
        // value becomes a subfolder, so "bin" with "app.dll" gives destination\bin\app.dll.
        var fichier = update.CheminRelatif == "." ?_fileSystem.FileInfo.New(_fileSystem.Path.Combine(_destinationDirectory.FullName, name)) : _fileSystem.FileInfo.New(_fileSystem.Path.Combine(_destinationDirectory.FullName,
                   update.CheminRelatif, name));
        var apiUrl = $"{filesEndpoint}/{update.FileId}";

        // A file resolving outside the destination makes the whole installation stop with an
        // error.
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

                if (fichier.Exists) fichier.Delete();

                using (content)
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

    private bool IsInsideDestination(IFileInfo fichier)
    {
        var path = _fileSystem.Path;
        // The trailing separator is appended so a sibling folder sharing the prefix does not
        // match: with base C:\App the prefix is C:\App\, so C:\AppOther\x.dll is rejected while
        // C:\App\bin\x.dll is accepted.
        var basePath = path.GetFullPath(_destinationDirectory.FullName)
            .TrimEnd(path.DirectorySeparatorChar, path.AltDirectorySeparatorChar) + path.DirectorySeparatorChar;
        // GetFullPath resolves ".." segments first, so C:\App\..\x.dll becomes C:\x.dll and fails
        // the comparison.
        return path.GetFullPath(fichier.FullName).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
    }

    private void BtnQuit_Click(object sender, EventArgs e)
    {
        Close();
    }
}
