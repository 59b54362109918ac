using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using Xunit;

public class UpdaterTests
{
    static void Updater()
    {
        typeof(chatUpdate.Form1).Assembly.EntryPoint.Invoke(null, null);
    }

    static string[] Run(Remote remote)
    {
        return remote.Run(typeof(UpdaterTests), nameof(Updater));
    }

    static void Offer(Remote remote, string chatProgram)
    {
        File.Copy(chatProgram, Path.Combine(remote.Served, "chatprogram2.exe"));
        File.Copy(chatProgram, Path.Combine(remote.Served, "chatprogram2_64.exe"));
    }

    /// <summary>chat.exe as installed beside the updater: the chat program and its .config.</summary>
    static string Install(Remote remote)
    {
        string chat = Path.Combine(remote.Folder, "chat.exe");
        File.Copy(Path.Combine(remote.Folder, "chatProgram2.exe"), chat);
        File.Copy(Path.Combine(remote.Folder, "chatProgram2.exe.config"), chat + ".config");
        return chat;
    }

    [Fact]
    public void ChatAlreadyRunningIsOnlySaid()
    {
        using (var remote = new Remote())
        {
            string chat = Path.Combine(remote.Folder, "chat");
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
            Offer(remote, Install(remote));
            Assert.Empty(Run(remote));
            remote.ChatStarted();
        }
    }

    [Fact]
    public void NewerVersionIsDownloadedAndStarted()
    {
        using (var remote = new Remote())
        {
            string chat = Install(remote), newer = Path.Combine(remote.Folder, "newer.exe");
            string version = FileVersionInfo.GetVersionInfo(chat).FileVersion;
            Encoding latin1 = Encoding.GetEncoding("iso-8859-1");
            Func<string, string> utf16 = text => latin1.GetString(Encoding.Unicode.GetBytes(text));
            File.WriteAllText(newer, latin1.GetString(File.ReadAllBytes(chat)).Replace(utf16(version), utf16((char)(version[0] + 1) + version.Substring(1))), latin1);
            Offer(remote, newer);
            Directory.CreateDirectory(Path.Combine(remote.Served, "en-US"));
            File.WriteAllText(Path.Combine(remote.Served, "en-US", "chatProgram2.resources.dll"), "satellite");
            Directory.CreateDirectory(Path.Combine(remote.Folder, "en-US"));

            Assert.Equal(new[] { "Update: A new version is now available. Please wait while downloading data" }, Run(remote));
            Assert.Equal(File.ReadAllBytes(newer), File.ReadAllBytes(chat));
            Assert.Equal("satellite", File.ReadAllText(Path.Combine(remote.Folder, "en-US", "chatProgram2.resources.dll")));
            remote.ChatStarted();
        }
    }

    [Fact]
    public void MissingChatIsSaid()
    {
        using (var remote = new Remote())
        {
            Offer(remote, Path.Combine(remote.Folder, "chatProgram2.exe"));
            Assert.Equal(new[] { ": Executable file not found!" + remote.Folder + "\\chat.exe" }, Run(remote));
        }
    }

    [Theory]
    [InlineData("2.0.0.0", "1.9.9.9", true)]
    [InlineData("1.0.1.0", "1.0.2.0", false)]
    [InlineData("1.0.0.10", "1.0.0.9", true)]
    [InlineData("1.0.0.0", "1.0.0.0", false)]
    public void VersionsCompareFromTheFirstPart(string service, string installed, bool newer)
    {
        Type program = typeof(chatUpdate.Form1).Assembly.GetType("chatUpdate.Program");
        program.GetField("versionService").SetValue(null, service);
        program.GetField("GetVersion").SetValue(null, installed);
        Assert.Equal(newer, program.GetMethod("chackNewVersion", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null));
    }
}
