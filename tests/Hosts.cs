using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

/// <summary>
/// A run folder laid out as the listeners expect it: the current folder run/ beside DEI/ (their
/// information folder ..\DEI\) and release/ with the calibration script's stand-in; the host
/// stand-ins copied into run/, the cmd.exe stand-in at /Windows/System32, and hosts/ first on
/// PATH for the shutdown stand-in.
/// </summary>
public sealed class Hosts : IDisposable
{
    public static readonly string Built = AppDomain.CurrentDomain.BaseDirectory;
    public readonly string Root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    readonly string m_PreviousFolder = Environment.CurrentDirectory;

    public string Run => Path.Combine(Root, "run");
    public string Dei => Path.Combine(Root, "DEI");

    public Hosts()
    {
        Directory.CreateDirectory(Run);
        Directory.CreateDirectory(Dei);
        Directory.CreateDirectory(Path.Combine(Root, "release"));
        foreach (string name in new[] { "LaunchMoviePlayer.exe", "ScalablePlayer", "ProjectorControl.exe" })
            Copy(Path.Combine(Built, name), Path.Combine(Run, name));
        Copy(Path.Combine(Built, "hosts", "ScalableJavaCalibration.bat"), Path.Combine(Root, "release", "ScalableJavaCalibration.bat"));
        Directory.CreateDirectory("/Windows/System32");
        Copy(Path.Combine(Built, "hosts", "cmd.exe"), "/Windows/System32/cmd.exe");
        string path = Environment.GetEnvironmentVariable("PATH");
        if (!path.StartsWith(Path.Combine(Built, "hosts")))
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Built, "hosts") + ":" + path);
        Environment.CurrentDirectory = Run;
    }

    static void Copy(string from, string to)
    {
        Process.Start("cp", "-p " + from + " " + to).WaitForExit();
    }

    /// <summary>The first shutdown on PATH, which must be the stand-in before RESTART_COMPUTER is sent.</summary>
    public static string FirstShutdownOnPath()
    {
        return Environment.GetEnvironmentVariable("PATH").Split(':').Select(dir => Path.Combine(dir, "shutdown")).FirstOrDefault(File.Exists);
    }

    public string Lines(string file)
    {
        string path = Path.Combine(Run, file);
        return File.Exists(path) ? File.ReadAllText(path) : "";
    }

    /// <summary>Whether the process runs (a process ended but not yet reaped does not).</summary>
    public static bool Alive(int pid)
    {
        string stat = "/proc/" + pid + "/stat";
        return File.Exists(stat) && File.ReadAllText(stat).Split(')')[1].Trim()[0] != 'Z';
    }

    public void KillPlayers()
    {
        foreach (Process player in Process.GetProcessesByName("ScalablePlayer"))
            player.Kill();
        File.Delete(Path.Combine(Run, "ScalablePlayer.messages"));
    }

    public void Dispose()
    {
        KillPlayers();
        Environment.CurrentDirectory = m_PreviousFolder;
        Directory.Delete(Root, true);
    }
}
