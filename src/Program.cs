using System;
using System.Windows.Forms;

namespace SessionOne
{
    /// <summary>
    /// Windows Forms entry point; STAThread is needed for the UI thread.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Must run before any window is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks until the main form closes.
            Application.Run(new SessionOneForm());
        }
    }
}
