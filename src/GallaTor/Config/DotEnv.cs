using Microsoft.Extensions.Logging;

namespace GallaTor.Config;

public static class DotEnv
{
    /// <summary>
    /// Puts the KEY=VALUE lines of the .env file of the working directory into the process
    /// environment; no file is no error.
    /// </summary>
    public static void LoadEnvInCurrentDirectory(ILogger logger)
    {
        var path = Path.Combine(Directory.GetCurrentDirectory(), ".env");
        if (!File.Exists(path))
        {
            logger.LogInformation("No .env file in {Directory}", Directory.GetCurrentDirectory());
            return;
        }

        DotNetEnv.Env.Load(path);
        logger.LogInformation("Environment loaded from {Path}", path);
    }
}
