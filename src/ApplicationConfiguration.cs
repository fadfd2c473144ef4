using System.Windows.Forms;

internal static class ApplicationConfiguration
{
    /// <summary>
    /// Sets Windows Forms defaults; it runs before any form is created.
    /// </summary>
    public static void Initialize()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
#if NET
        Application.SetHighDpiMode(HighDpiMode.PerMonitorV2);
#endif
    }
}
