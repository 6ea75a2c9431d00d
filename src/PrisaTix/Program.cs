/*
 * Entry point: enables visual styles, makes controls default to GDI text rendering, and runs Form1
 * on an STA thread until the form closes.
 */
using System;
using System.Windows.Forms;

namespace PrisaTix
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
            Application.Run(new Form1());
        }
    }
}
