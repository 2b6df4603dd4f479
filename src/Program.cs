/*
 * Starts the application on a single-threaded apartment thread and runs FormMain's message loop
 * until that form closes.
 */
using System;
using System.Windows.Forms;

namespace DE.SolroTec.WinPlexEditor
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
