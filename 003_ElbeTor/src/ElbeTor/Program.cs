namespace ElbeTor
{
    using System;
    using System.Windows.Forms;


    static class Program
    {
        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Applies the project's default application settings before the main form opens.
            ApplicationConfiguration.Initialize();
            Application.Run(new Form1());
        }
    }
}
