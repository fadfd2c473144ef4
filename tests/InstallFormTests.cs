using System.Net.Http;
using GallaTor.Apps.PrireVik.Forms;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace PrireVik.Tests;

public class InstallFormTests
{
    private readonly string _folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
    private readonly List<string> _prompts = TestHost.RecordPrompts();

    [Fact]
    public void Installs_the_chosen_application_into_the_chosen_folder()
    {
        // Keys must match the requested URLs exactly, including the prerelease=False query.
        var server = new FakeServer(new Dictionary<string, string>
        {
            ["http://server/applications"] = "[\"App\"]",
            ["http://server/applications/App?prerelease=False"] =
                "{\"ApplicationName\":\"App\",\"Version\":\"1.0.0\",\"FilesEndpoint\":\"http://server/files\",\"Updates\":[" +
                "{\"NomFichier\":\"a\",\"Extension\":\".txt\",\"CheminRelatif\":\".\",\"FileId\":\"1\",\"Action\":0}," +
                "{\"NomFichier\":\"b\",\"Extension\":\".txt\",\"CheminRelatif\":\"sub\",\"FileId\":\"2\",\"Action\":0}]}",
            ["http://server/files/1"] = "A",
            ["http://server/files/2"] = "B",
        });
        var host = TestHost.Build(b =>
        {
            // Every fake response key starts with this base URL.
            b.ApplicationBuilder.Configuration.AddInMemoryCollection(new Dictionary<string, string?> { ["Environments:Test"] = "http://server" });
            b.ApplicationBuilder.Services.AddSingleton<IHttpClientFactory>(server);
        });
        var form = host.Services.GetRequiredService<InstallForm>();
        T Control<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();
        // Stays -1 if the handler never reaches the count, so that failure shows in the assertion.
        var filesBeforeApplication = -1;

        form.Shown += async (_, _) =>
        {
            Control<ComboBox>("comboBox1").SelectedIndex = 0;
            await Ui.Until(() => Control<ComboBox>("comboBox2").Items.Count > 0);
            Control<TextBox>("txtDestinationFolder").Text = _folder;
            // With no application chosen, this click must prompt "Installation impossible !" and
            // write nothing; the next line checks that nothing was written.
            Control<Button>("btnInstall").PerformClick();
            filesBeforeApplication = Directory.GetFileSystemEntries(_folder).Length;

            Control<ComboBox>("comboBox2").SelectedIndex = 0;
            Control<Button>("btnInstall").PerformClick();
            // Also stops once a second prompt appears, so a failed install closes the form instead
            // of hanging the test.
            await Ui.Until(() => Control<Label>("lblCurrentAction").Text == "Installation terminée." || _prompts.Count > 1);
            form.Close();
        };
        Ui.Run(form);

        Assert.Equal(new[] { "Installation impossible !" }, _prompts);
        Assert.Equal(0, filesBeforeApplication);
        Assert.Equal("A", File.ReadAllText(Path.Combine(_folder, "a.txt")));
        Assert.Equal("B", File.ReadAllText(Path.Combine(_folder, "sub", "b.txt")));
    }
}
