namespace ElbeTor;

static class ApplicationConfiguration
{
    public static void Initialize()
    {
        // Initialize runtime settings
        Application.EnableVisualStyles();
        // Must run before any window is created, or it throws.
        Application.SetCompatibleTextRenderingDefault(false);

        // System-aware high-DPI mode
#if NETCOREAPP3_0_OR_GREATER
        Application.SetHighDpiMode(HighDpiMode.SystemAware);
#endif
    }
}
