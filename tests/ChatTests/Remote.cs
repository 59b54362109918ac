using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A folder with copies of the programs and a stand-in server for them. The programs read their
/// folder from Application.StartupPath, the path of the process's executable: so a test's steps
/// run in a process of their own, started as ChatTests.exe from that folder.
/// </summary>
public sealed class Remote : IDisposable
{
    static readonly string Built = AppDomain.CurrentDomain.BaseDirectory;
    public readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
    public readonly string Served;
    readonly int port;
    readonly Process server;

    public Remote()
    {
        foreach (string file in Directory.GetFiles(Built))
            File.Copy(file, Path.Combine(Folder, Path.GetFileName(file)));
        Served = Directory.CreateDirectory(Path.Combine(Folder, "served")).FullName;
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        server = Process.Start(new ProcessStartInfo("python3", string.Format("\"{0}\" {1} \"{2}\"", Path.Combine(Built, "../../../../../stubs/server.py"), port, Served)) { UseShellExecute = false });
        Until(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } });
    }

    /// <summary>Runs the static method steps of type in the folder; returns the message boxes it saw.</summary>
    public string[] Run(Type type, string steps)
    {
        var start = new ProcessStartInfo("mono", string.Format("\"{0}\" {1} {2}", Path.Combine(Folder, "ChatTests.exe"), type.FullName, steps)) { UseShellExecute = false };
        start.EnvironmentVariables["MONO_IOMAP"] = "all";
        start.EnvironmentVariables["http_proxy"] = "http://127.0.0.1:" + port;
        // a program that the steps start from a path with "\" looks for its assemblies in the wrong folder
        start.EnvironmentVariables["MONO_PATH"] = Folder;
        using (Process process = Process.Start(start))
        {
            Assert.True(process.WaitForExit(60000), "the steps did not end");
            string[] said = File.ReadAllLines(Path.Combine(Folder, "steps.log"));
            Assert.True(process.ExitCode == 0, string.Join("\n", said));
            return said;
        }
    }

    /// <summary>Waits until chat.exe, started from the folder, has written its options.</summary>
    public void ChatStarted()
    {
        Until(() => File.Exists(Path.Combine(Folder, "chatOptions.xml")));
    }

    static void Until(Func<bool> condition)
    {
        for (int i = 0; !condition(); i++)
        {
            Assert.True(i < 200, "timed out");
            Thread.Sleep(100);
        }
    }

    /// <summary>Stops the server and every process started from the folder, then deletes it.</summary>
    public void Dispose()
    {
        server.Kill();
        foreach (string process in Directory.GetDirectories("/proc"))
            try
            {
                if (File.ReadAllText(process + "/cmdline").Contains(Folder))
                    Process.GetProcessById(int.Parse(Path.GetFileName(process))).Kill();
            }
            catch (Exception) { }
        Directory.Delete(Folder, true);
    }

    /// <summary>In the steps' process: runs them and writes the message boxes seen, then any failure, to steps.log.</summary>
    [STAThread]
    public static int Main(string[] args)
    {
        Ui.Watch();
        try
        {
            Type.GetType(args[0]).GetMethod(args[1], BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            return 0;
        }
        catch (TargetInvocationException e)
        {
            Ui.Messages.Add(e.InnerException.ToString());
            return 1;
        }
        finally
        {
            File.WriteAllLines(Path.Combine(Application.StartupPath, "steps.log"), Ui.Messages);
        }
    }
}

/// <summary>In the steps' process: answers each message box and dialog that the programs open.</summary>
public static class Ui
{
    public static readonly List<string> Messages = new List<string>();
    public static readonly Queue<Action<Form>> Answers = new Queue<Action<Form>>();
    static System.Windows.Forms.Timer timer;
    static bool answering;

    public static void Watch()
    {
        timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += delegate
        {
            if (Application.OpenForms.Count == 0)
                return;
            Form top = Application.OpenForms[Application.OpenForms.Count - 1];
            FieldInfo text = top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (text != null)
            {
                Messages.Add(top.Text + ": " + text.GetValue(top));
                top.Close();
            }
            else if (top.Modal && !answering && Answers.Count > 0)
            {
                answering = true;
                top.BeginInvoke(new Action(() => { Answers.Dequeue()(top); answering = false; }));
            }
        };
        timer.Start();
    }

    public static T Get<T>(object owner, string field)
    {
        return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    /// <summary>Raises an event of a control as a user does, through its On... method.</summary>
    public static void Raise(Control control, string onEvent, EventArgs e)
    {
        control.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
    }

    public static void Click(Control control)
    {
        Raise(control, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
    }
}
