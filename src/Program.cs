using System;
using System.Windows.Forms;

namespace SyviNex
{
    static class Program
    {
        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Runs the message loop until the window closes; the whole game lives in this single
            // form.
            Application.Run(new MineSweeper());
        }
    }
}
