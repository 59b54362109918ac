/*
 * Startup entry that stops with a message if a process named "chat" is running. Otherwise it
 * compares the version the service reports for chat.exe with the installed file's version. If the
 * service's version is newer, it runs the update form; if not, it launches the installed chat.exe.
 * Any exception ends up in a message box.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace chatUpdate
{
    static class Program
    {
        public static string versionService;
        public static string versionInstalled;
        public static updateChat.service.Service ser = new updateChat.service.Service();
        
        [STAThread]
        static void Main()
        {
            string fileName = "chat.exe";
            string fileNameToCheck;
            if (IsProcessOpen("chat"))
            {
                MessageBox.Show("Program already running...", "Talvotor");
            }
            else
            {

                fileNameToCheck = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\" + fileName;
                try
                {
                    versionService = ser.getVersion(fileName);
                    // A missing chat.exe throws FileNotFoundException here, which the first catch
                    // below reports.
                    versionInstalled = System.Diagnostics.FileVersionInfo.GetVersionInfo(fileNameToCheck).FileVersion;
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    if (chackNewVersion())
                        Application.Run(new Form1());
                    else Process.Start(fileNameToCheck);
                }
                catch (FileNotFoundException)
                {
                    MessageBox.Show("Executable file not found!" + fileNameToCheck);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

        }
        private static bool chackNewVersion()
        {
            string[] vs = versionService.Split('.');
            string[] vi = versionInstalled.Split('.');
            int vs1 = int.Parse(vs[0]);
            int vs2 = int.Parse(vs[1]);
            int vs3 = int.Parse(vs[2]);
            int vs4 = int.Parse(vs[3]);
            int vi1 = int.Parse(vi[0]);
            int vi2 = int.Parse(vi[1]);
            int vi3 = int.Parse(vi[2]);
            int vi4 = int.Parse(vi[3]);
            if (vs1 != vi1)
                return vs1 > vi1;
            if (vs2 != vi2)
                return vs2 > vi2;
            if (vs3 != vi3)
                return vs3 > vi3;
            return vs4 > vi4;
        }
        /// <summary>
        /// GetProcessesByName matches the name without its ".exe" extension; only the first match
        /// is checked.
        /// </summary>
        public static bool IsProcessOpen(string name)
        {
            Process[] proc = Process.GetProcessesByName(name);
            if (proc.Length > 0 && proc[0].ProcessName.Contains(name))
            {
                return true;
            }
            return false;
        }

    }
}
