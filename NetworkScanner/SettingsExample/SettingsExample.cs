/*
 * Opens the settings dialog once with fixed starting values. On OK, it prints every property the
 * dialog exposes on one console line; any other result prints "Cancelled" and returns.
 */
using System;
using System.Windows.Forms;

namespace NetworkScanner
{
    /// <summary>
    /// Opens the settings dialog with valid values and prints what it returns.
    /// </summary>
    static class SettingsExample
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread to show dialogs.
        /// </summary>
        [STAThread]
        static void Main()
        {
            using (var form = new SettingsForm(80, 1000, 3000, 2, 10, 0, false))
            {
                if (form.ShowDialog() != DialogResult.OK)
                {
                    Console.WriteLine("Cancelled");
                    return;
                }
                Console.WriteLine($"ScanPort={form.ScanPort} ConnectTimeout={form.ConnectTimeout} ReceiveTimeout={form.ReceiveTimeout} " +
                    $"MaxRetries={form.MaxRetries} MaxConcurrent={form.MaxConcurrent} InitialDelay={form.InitialDelay} EnableDebugLog={form.EnableDebugLog}");
            }
        }
    }
}
