using System.Diagnostics;
using System.IO.Abstractions;
using System.Net.Http;
using GallaTor.Apps.PrireVik;
using GallaTor.Apps.PrireVik.Forms;
using GallaTor.Domain.Update.DTOs;
using GallaTor.Update;
using Microsoft.Extensions.DependencyInjection;

namespace PrireVik.Tests;

public class UpdateFormTests
{
    private readonly string _folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
    private readonly List<string> _prompts = TestHost.RecordPrompts();

    /// <summary>
    /// FileId equals the name, so download URLs and written file names line up.
    /// </summary>
    private static UpdateFileInstructionDto Entry(string name, string folder, UpdateAction action) =>
        new() { NomFichier = name, Extension = ".txt", CheminRelatif = folder, FileId = name, Action = action };

    private void Update(params UpdateFileInstructionDto[] updates)
    {
        var server = new FakeServer(updates.ToDictionary(u => "http://server/files/" + u.FileId, u => "content of " + u.FileId));
        var host = TestHost.Build(b => b.ApplicationBuilder.Services.AddSingleton<IHttpClientFactory>(server));
        var settings = host.Services.GetRequiredService<IPrireVikRuntimeSettings>();
        // The script writes "started" beside itself, which shows that the application was
        // launched.
        File.WriteAllText(Path.Combine(_folder, "app.sh"), "#!/bin/sh\necho started > \"$(dirname \"$0\")/started\"\n");
        // The script needs the execute bit to be started directly.
        Process.Start("chmod", "+x " + Path.Combine(_folder, "app.sh")).WaitForExit();
        var updateFile = Path.Combine(_folder, "update.json");
        // Written so the tests can check it is deleted on success and kept on failure.
        File.WriteAllText(updateFile, "{}");
        settings.UpdateFile = host.Services.GetRequiredService<IFileSystem>().FileInfo.New(updateFile);
        settings.Instructions = new UpdateCheckResponse
        {
            ApplicationName = "App",
            ApplicationExe = Path.Combine(_folder, "app.sh"),
            FilesEndpoint = "http://server/files",
            Updates = updates.ToList(),
        };

        Ui.Run(host.Services.GetRequiredService<UpdateForm>());
    }

    [Fact]
    public void Updates_the_folder_then_starts_the_application()
    {
        File.WriteAllText(Path.Combine(_folder, "old.txt"), "old");

        Update(Entry("a", ".", UpdateAction.Add), Entry("b", "sub", UpdateAction.Add), Entry("old", ".", UpdateAction.Remove));

        Assert.Empty(_prompts);
        Assert.Equal("content of a", File.ReadAllText(Path.Combine(_folder, "a.txt")));
        Assert.Equal("content of b", File.ReadAllText(Path.Combine(_folder, "sub", "b.txt")));
        Assert.False(File.Exists(Path.Combine(_folder, "old.txt")));
        Assert.False(File.Exists(Path.Combine(_folder, "update.json")));
        // The launch is not awaited, so this polls up to 100 × 50 ms = 5 s.
        for (var i = 0; i < 100 && !File.Exists(Path.Combine(_folder, "started")); i++) Thread.Sleep(50);
        Assert.True(File.Exists(Path.Combine(_folder, "started")));
    }

    [Fact]
    public void A_path_leaving_the_folder_stops_the_update()
    {
        // ".." leaves the folder. The valid entry after it must not be applied either.
        Update(Entry("a", "..", UpdateAction.Add), Entry("b", ".", UpdateAction.Add));

        Assert.Equal(new[] { "Mise à jour en erreur" }, _prompts);
        Assert.False(File.Exists(Path.Combine(_folder, "..", "a.txt")));
        Assert.False(File.Exists(Path.Combine(_folder, "b.txt")));
        Assert.True(File.Exists(Path.Combine(_folder, "update.json")));
        // Gives a late launch one second to show up before asserting that none happened.
        Thread.Sleep(1000);
        Assert.False(File.Exists(Path.Combine(_folder, "started")));
    }
}
