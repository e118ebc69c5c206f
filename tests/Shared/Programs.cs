// Test helpers: the stand-ins and programs started as processes, the way stubs/run.sh starts them.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

public static class Programs
{
    public static string Top
    {
        get
        {
            var d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (d != null && !File.Exists(Path.Combine(d.FullName, "MA5.slnx"))) d = d.Parent;
            return d.FullName;
        }
    }

    /// <summary>sh stubs/run.sh name, with the test run's environment.</summary>
    public static Process Start(string name)
    {
        var psi = new ProcessStartInfo("sh", Top + "/stubs/run.sh " + name) { UseShellExecute = false, RedirectStandardOutput = true };
        return Process.Start(psi);
    }

    /// <summary>The SCADA host windows stand-in, once it says its windows are up.</summary>
    public static Process StartHost()
    {
        var p = Start("scadahost");
        p.StandardOutput.ReadLine();
        return p;
    }

    public static void Stop(Process p)
    {
        try { if (!p.HasExited) { p.Kill(); p.WaitForExit(5000); } } catch { }
    }
}

/// <summary>The GSM modem stand-in on COM7 in the run folder, its files in run/modem.</summary>
public class Modem : IDisposable
{
    public static string Dir { get { return Environment.GetEnvironmentVariable("MA5_RUN") + "/modem"; } }
    Process p;

    public Modem()
    {
        if (Directory.Exists(Dir)) Directory.Delete(Dir, true);
        Start();
    }

    public void Start()
    {
        p = Programs.Start("gsmmodem");
        p.StandardOutput.ReadLine();
    }

    public void Stop() { Programs.Stop(p); }
    public void Dispose() { Stop(); }

    public string Sent { get { return File.Exists(Dir + "/sent.txt") ? File.ReadAllText(Dir + "/sent.txt") : ""; } }
    public string Log { get { return File.Exists(Dir + "/modem.log") ? File.ReadAllText(Dir + "/modem.log") : ""; } }

    /// <summary>A text from number, as the modem receives it.</summary>
    public void Receive(string number, string text)
    {
        string f = Dir + "/inbox/" + Guid.NewGuid() + ".txt";
        File.WriteAllText(f + ".tmp", number + "\n" + text + "\n");
        File.Move(f + ".tmp", f);
    }

    public void ErrorOnce() { File.WriteAllText(Dir + "/error_once", ""); }
}
