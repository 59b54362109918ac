/*
 * Shows an update notice, then downloads the chat resources DLL into the en-US subfolder and the
 * chat executable beside the updater, both at once. A shared counter waits for both completions
 * before acting. Then it either shows the executable's download error or starts the new chat.exe,
 * and closes the form. The borderless form uses red as its transparency key, so only the loading
 * image shows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Diagnostics;

namespace chatUpdate
{
    public partial class Form1 : Form
    {
        public static updateChat.service.Service ser = new updateChat.service.Service();
        public Form1()
        {
            InitializeComponent();
            // MessageBox.Show blocks, so the downloads start only after the user dismisses this
            // box.
            MessageBox.Show("A new version is now available. Please wait while downloading data", "Update",MessageBoxButtons.OK);
            downloadFile();
        }
        void downloadFile()
        {
           string fileDownload = "http://downloads.example/filesSoftware/chatprogram2.exe";
           if (Is64Bit())
               fileDownload = "http://downloads.example/filesSoftware/chatprogram2_64.exe";
            
            WebClient client = new WebClient();
            string file = "http://downloads.example/filesSoftware/en-US/chatProgram2.resources.dll";
            client.DownloadFileCompleted += new AsyncCompletedEventHandler(client_DownloadFileCompleted);
            client.DownloadFileAsync(new Uri(file), Path.GetDirectoryName(Application.ExecutablePath) + "\\en-US\\chatProgram2.resources.dll");
            WebClient client1 = new WebClient();
            client1.DownloadFileCompleted += new AsyncCompletedEventHandler(client_DownloadFileCompleted);
            client1.DownloadFileAsync(new Uri(fileDownload), Path.GetDirectoryName(Application.ExecutablePath) + "\\chat.exe", fileDownload);
        }
        /// <summary>
        /// Counts downloads still pending and must match the number of DownloadFileAsync calls
        /// above; otherwise the form would act before both finish, or never act.
        /// </summary>
        private int downloads = 2;
        private Exception downloadError;
        private void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // chat.exe is downloaded with its address as user state; the resources' error is passed over
            if (e.UserState != null && e.Error != null)
                downloadError = e.Error;
            // The first completion takes the count from 2 to 1 and returns; the second takes it to
            // 0 and goes on.
            if (--downloads > 0)
                return;
            if (downloadError != null)
                MessageBox.Show(downloadError.Message, "Update", MessageBoxButtons.OK);
            else
                Process.Start(System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\chat.exe");
            this.Close();
        }

        private bool Is64Bit()
        {
            // Tests the pointer size of the running process, not of the OS, so a 32-bit process on
            // 64-bit Windows gets the 32-bit executable.
            return IntPtr.Size == 8;
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.Close();
        }
    }    
}
