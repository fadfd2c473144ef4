namespace GallaTor.Hosting;

public enum AppInitAction
{
    ContinueLoading,
    LoadAsSubProcess_Install,
    Exit
}

public sealed class AppInitResult
{
    private AppInitResult(AppInitAction action)
    {
        Action = action;
    }

    public AppInitAction Action { get; }

    /// <summary>
    /// Passes the given action through unchanged, so this factory can return any AppInitAction.
    /// </summary>
    public static AppInitResult ContinueLoading(AppInitAction action) => new(action);

    public static AppInitResult Exit() => new(AppInitAction.Exit);
}
