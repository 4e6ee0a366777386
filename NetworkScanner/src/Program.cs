/*
 * Starts the Windows Forms application and runs MainForm until that window closes.
 */
using System;
using System.Windows.Forms;

namespace NetworkScanner
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            ApplicationConfiguration.Initialize();
            Application.Run(new MainForm());
        }
    }
}
