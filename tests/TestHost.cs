using GallaTor.Apps.PrireVik.Startup;
using GallaTor.Hosting;
using GallaTor.Hosting.Startup;
using GallaTor.UI.Core;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging.Abstractions;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace PrireVik.Tests;

/// <summary>The program's own wiring, with the services a test replaces, and a message box that records.</summary>
internal static class TestHost
{
    public static IHost Build(Action<LoggedHostApplicationBuilder> replace)
    {
        var builder = Host.CreateApplicationBuilder()
            .Setup(NullLoggerFactory.Instance)
            .RegisterServices(b => b.RegisterServicesForPrireVik());
        // Runs after the program's registrations, so a replacement added here is the one a
        // single-service lookup returns.
        replace(builder);
        return builder.Build().ConfigurePrireVik();
    }

    public static List<string> RecordPrompts()
    {
        var prompts = new RecordingMessageBox();
        // The recorder is set globally and each test replaces it, which is why parallel test runs
        // are disabled.
        PromptUser.Initialize(prompts);
        return prompts.Titles;
    }

    private sealed class RecordingMessageBox : IMessageBox
    {
        public List<string> Titles { get; } = new();

        /// <summary>
        /// Only titles are kept; tests never compare messages.
        /// </summary>
        public void ShowError(string title, string message) => Titles.Add(title);
    }
}
