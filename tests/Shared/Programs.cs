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
