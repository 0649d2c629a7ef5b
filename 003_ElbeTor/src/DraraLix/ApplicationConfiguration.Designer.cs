namespace DraraLix {
    static partial class ApplicationConfiguration {
        /// <summary>
        ///  Initializes the application configuration.
        /// </summary>
        public static void Initialize() {
            // These calls are equivalent to calling their corresponding methods
            // on Application in a Windows Forms (.NET Framework) app.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
#if NETCOREAPP3_0_OR_GREATER
            Application.SetHighDpiMode(HighDpiMode.SystemAware);
#endif
        }
    }
}
