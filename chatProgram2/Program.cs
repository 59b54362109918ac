/*
 * Starts the program by showing the options window modally; Main returns once that dialog closes.
 */
using System;
using System.Windows.Forms;

namespace chatProgram2
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            new options().ShowDialog();
        }
    }
}
