using System;
using System.Windows.Forms;

namespace LorroVel.App
{
    /// <summary>
    /// The WinForms entry point. STAThread is required for the UI and for COM-based dialogs.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, or it throws InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form_Main());
        }

    }
}
