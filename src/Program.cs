/*
 * Starts the Windows Forms application and runs MainForm until it closes.
 */
using System;
using System.Windows.Forms;

namespace TTR01U21
{
    static class Program
    {
        // Точка входа программы
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any form is created.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
