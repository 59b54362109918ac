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
        public static string GetVersion;
        public static updateChat.service.Service ser = new updateChat.service.Service();
        
        [STAThread]
        static void Main()
        {
            string fileName = "chat.exe";
            string fileNameToCheck;
            bool chekProcess = IsProcessOpen("chat");
            if (chekProcess)
            {
                MessageBox.Show("Program already running...", "Talvotor");
            }
            else
            {

                fileNameToCheck = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\" + fileName;
                try
                {
                    versionService = ser.getVersion(fileName);
                    GetVersion = System.Diagnostics.FileVersionInfo.GetVersionInfo(fileNameToCheck).FileVersion.ToString();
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
                catch (Exception a)
                {
                    MessageBox.Show(a.Message);
                }
            }

        }
        private static bool chackNewVersion()
        {
            string[] vs = versionService.Split('.');
            string[] getV = GetVersion.Split('.');
            int vs1 = int.Parse(vs[0]);
            int vs2 = int.Parse(vs[1]);
            int vs3 = int.Parse(vs[2]);
            int vs4 = int.Parse(vs[3]);
            int getV1 = int.Parse(getV[0]);
            int getV2 = int.Parse(getV[1]);
            int getV3 = int.Parse(getV[2]);
            int getV4 = int.Parse(getV[3]);
            if (vs1 != getV1)
                return vs1 > getV1;
            if (vs2 != getV2)
                return vs2 > getV2;
            if (vs3 != getV3)
                return vs3 > getV3;
            return vs4 > getV4;
        }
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
