using System.IO.Abstractions;
using System.IO.Abstractions.TestingHelpers;
using GallaTor.Apps.PrireVik;
using GallaTor.Apps.PrireVik.Startup;
using GallaTor.Config;
using GallaTor.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging.Abstractions;

namespace PrireVik.Tests;

public class PrireVikInitializerTests
{
    private readonly MockFileSystem _fileSystem = new();
    private readonly List<string> _prompts = TestHost.RecordPrompts();
    private IHost? _host;

    /// <summary>Builds the host once the mock files are laid, as the program starts after update.json is written.</summary>
    private AppInitResult Initialize(string[]? args)
    {
        _host = TestHost.Build(b => b.ApplicationBuilder.Services.AddSingleton<IFileSystem>(_fileSystem));
        // Null is passed on purpose to cover a start with no arguments at all.
        return new PrireVikInitializer(_host.Services).Initialize(args!);
    }

    private IPrireVikRuntimeSettings Settings => _host!.Services.GetRequiredService<IPrireVikRuntimeSettings>();

    /// <summary>
    /// update.json is looked for beside the test binaries, not in the current directory.
    /// </summary>
    private string UpdateFile => Path.Combine(AppContext.BaseDirectory, "update.json");

    [Theory]
    [InlineData("install", AppInitAction.LoadAsSubProcess_Install, 0)]
    [InlineData("foo", AppInitAction.Exit, 1)]
    public void The_first_argument_chooses_install_or_usage(string argument, AppInitAction expected, int prompts)
    {
        var result = Initialize(new[] { argument });

        Assert.Equal(expected, result.Action);
        // An unknown argument prompts once and exits; "install" prompts nothing.
        Assert.Equal(prompts, _prompts.Count);
    }

    [Theory]
    [InlineData(null)]
    [InlineData("{\"ApplicationName\":\"App\",\"Updates\":[]}")]
    public void A_missing_or_empty_update_file_prompts_and_exits(string? content)
    {
        // Null means no file at all; the other case has a file whose Updates list is empty. Both
        // must fail the same way.
        if (content != null) _fileSystem.AddFile(UpdateFile, new MockFileData(content));

        var result = Initialize(Array.Empty<string>());

        Assert.Equal(AppInitAction.Exit, result.Action);
        Assert.Equal(new[] { "Mise à jour impossible !" }, _prompts);
        // A failed read must leave Instructions unset.
        Assert.Null(Settings.Instructions);
    }

    [Fact]
    public void A_valid_update_file_continues_with_its_instructions()
    {
        _fileSystem.AddFile(UpdateFile, new MockFileData(
            "{\"ApplicationName\":\"App\",\"Updates\":[{\"NomFichier\":\"a\",\"Extension\":\".txt\",\"CheminRelatif\":\".\",\"FileId\":\"1\",\"Action\":1}]}"));

        var result = Initialize(null);

        Assert.Equal(AppInitAction.ContinueLoading, result.Action);
        // "Action":1 in the JSON must come back as Remove.
        var update = Assert.Single(Settings.Instructions!.Updates!);
        Assert.Equal(GallaTor.Update.UpdateAction.Remove, update.Action);
        Assert.Empty(_prompts);
    }

    [Fact]
    public void A_dotenv_value_reaches_the_host_configuration()
    {
        var directory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        File.WriteAllText(Path.Combine(directory, ".env"), "PRIREVIK_TEST__KEY=from-dotenv\n");
        var previous = Directory.GetCurrentDirectory();
        // The current directory is process-wide, so it is restored even if loading throws.
        try
        {
            Directory.SetCurrentDirectory(directory);
            DotEnv.LoadEnvInCurrentDirectory(NullLogger.Instance);
        }
        finally
        {
            Directory.SetCurrentDirectory(previous);
        }

        // The value arrives only through the process environment, so it must be loaded before the
        // builder is created. The double underscore becomes the ":" section separator.
        Assert.Equal("from-dotenv", Host.CreateApplicationBuilder().Configuration["PRIREVIK_TEST:KEY"]);
    }
}
