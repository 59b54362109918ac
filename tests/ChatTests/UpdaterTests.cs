/*
 * Tests of the updater program. Each runs in the process and folder of a Remote, with chat.exe
 * installed or absent and files offered by the local server from remote.Served. The steps invoke
 * the updater's entry point. The Facts compare the message boxes it showed and then check the
 * folder: a replaced chat.exe, a downloaded satellite assembly, or chatOptions.xml as the sign
 * that chat was started.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using Xunit;

public class UpdaterTests
{
    static void Updater()
    {
        // Runs the updater's own Main inside the steps' process, so Ui sees and closes its message
        // boxes.
        typeof(chatUpdate.Form1).Assembly.EntryPoint.Invoke(null, null);
    }

    static void UpdaterOffline()
    {
        // Points the default proxy at a port that was opened and closed again, so every web
        // request fails to connect, overriding the proxy that Remote sets.
        var closed = new TcpListener(IPAddress.Loopback, 0);
        closed.Start();
        closed.Stop();
        WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)closed.LocalEndpoint).Port);
        Updater();
    }

    static string[] Run(Remote remote)
    {
        return remote.Run(typeof(UpdaterTests), nameof(Updater));
    }

    static void Offer(Remote remote, string chatProgram)
    {
        // Offers the file under both names the updater may fetch; a 64-bit process asks for the
        // _64 one, as FailedDownloadIsSaidAndNothingStarted shows.
        File.Copy(chatProgram, Path.Combine(remote.Served, "chatprogram2.exe"));
        File.Copy(chatProgram, Path.Combine(remote.Served, "chatprogram2_64.exe"));
    }

    /// <summary>chat.exe as installed beside the updater: the chat program and its .config.</summary>
    static string Install(Remote remote)
    {
        string chat = Path.Combine(remote.Folder, "chat.exe");
        File.Copy(Path.Combine(remote.Folder, "chatProgram2.exe"), chat);
        // The config is copied under the name chat.exe.config, which is the name that chat.exe
        // reads.
        File.Copy(Path.Combine(remote.Folder, "chatProgram2.exe.config"), chat + ".config");
        return chat;
    }

    [Fact]
    public void ChatAlreadyRunningIsOnlySaid()
    {
        using (var remote = new Remote())
        {
            string chat = Path.Combine(remote.Folder, "chat");
            // A copy of sleep named chat keeps a process of that name alive for 60 seconds, and
            // the updater only reports it in one box.
            File.Copy("/bin/sleep", chat);
            Process.Start(chat, "60");
            Assert.Equal(new[] { "Talvotor: Program already running..." }, Run(remote));
        }
    }

    [Fact]
    public void SameVersionStartsChatAtOnce()
    {
        using (var remote = new Remote())
        {
            // The offered file equals the installed one, so the versions match: no box appears,
            // and chat starts, shown by its options file appearing.
            Offer(remote, Install(remote));
            Assert.Empty(Run(remote));
            remote.ChatStarted();
        }
    }

    /// <summary>The installed chat.exe with its file version one higher in the first part.</summary>
    static string Newer(Remote remote, string chat)
    {
        string newer = Path.Combine(remote.Folder, "newer.exe");
        string version = FileVersionInfo.GetVersionInfo(chat).FileVersion;
        Encoding latin1 = Encoding.GetEncoding("iso-8859-1");
        Func<string, string> utf16 = text => latin1.GetString(Encoding.Unicode.GetBytes(text));
        File.WriteAllText(newer, latin1.GetString(File.ReadAllBytes(chat)).Replace(utf16(version), utf16((char)(version[0] + 1) + version.Substring(1))), latin1);
        return newer;
    }

    [Fact]
    public void NewerVersionIsDownloadedAndStarted()
    {
        using (var remote = new Remote())
        {
            string chat = Install(remote), newer = Newer(remote, chat);
            Offer(remote, newer);
            // A satellite of 20 << 20 = 20,971,520 bytes is served, and the local en-US folder is
            // created beforehand.
            Directory.CreateDirectory(Path.Combine(remote.Served, "en-US"));
            // large enough to download after chat.exe, which must not cut it off
            using (FileStream satellite = File.Create(Path.Combine(remote.Served, "en-US", "chatProgram2.resources.dll")))
                satellite.SetLength(20 << 20);
            Directory.CreateDirectory(Path.Combine(remote.Folder, "en-US"));

            Assert.Equal(new[] { "Update: A new version is now available. Please wait while downloading data" }, Run(remote));
            // chat.exe now holds the newer bytes, and the satellite arrived whole.
            Assert.Equal(File.ReadAllBytes(newer), File.ReadAllBytes(chat));
            Assert.Equal(20 << 20, new FileInfo(Path.Combine(remote.Folder, "en-US", "chatProgram2.resources.dll")).Length);
            remote.ChatStarted();
        }
    }

    [Fact]
    public void FailedDownloadIsSaidAndNothingStarted()
    {
        using (var remote = new Remote())
        {
            // only the 32-bit build is offered, and this process is 64-bit
            File.Copy(Newer(remote, Install(remote)), Path.Combine(remote.Served, "chatprogram2.exe"));
            Assert.Equal(new[] { "Update: A new version is now available. Please wait while downloading data", "Update: The remote server returned an error: (404) Not Found." }, Run(remote));
            // After the 404 no chat was started, so no options file exists.
            Assert.False(File.Exists(Path.Combine(remote.Folder, "chatOptions.xml")));
        }
    }

    [Fact]
    public void UnreachableServiceIsSaid()
    {
        using (var remote = new Remote())
        {
            Install(remote);
            // The connection failure appears in a box with an empty title.
            Assert.Equal(new[] { ": Error: ConnectFailure (Connection refused)" }, remote.Run(typeof(UpdaterTests), nameof(UpdaterOffline)));
        }
    }

    [Fact]
    public void MissingChatIsSaid()
    {
        using (var remote = new Remote())
        {
            Offer(remote, Path.Combine(remote.Folder, "chatProgram2.exe"));
            // The path in the message joins the folder and "\chat.exe" with a backslash, as the
            // updater builds it, under an empty title.
            Assert.Equal(new[] { ": Executable file not found!" + remote.Folder + "\\chat.exe" }, Run(remote));
        }
    }

    [Theory]
    [InlineData("2.0.0.0", "1.9.9.9", true)]
    [InlineData("1.0.1.0", "1.0.2.0", false)]
    [InlineData("1.0.0.10", "1.0.0.9", true)]
    [InlineData("1.10.0.0", "1.9.0.0", true)]
    [InlineData("1.0.0.0", "1.0.0.0", false)]
    public void VersionsCompareFromTheFirstPart(string service, string installed, bool newer)
    {
        Type program = typeof(chatUpdate.Form1).Assembly.GetType("chatUpdate.Program");
        program.GetField("versionService").SetValue(null, service);
        program.GetField("versionInstalled").SetValue(null, installed);
        Assert.Equal(newer, program.GetMethod("chackNewVersion", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null));
    }
}
