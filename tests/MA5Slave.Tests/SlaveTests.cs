using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>MA5Slave with win.ini [mscanv5] naming a job and the SCADA host windows stand-in running.</summary>
public class SlaveTests : IDisposable
{
    Form form;
    Process host;
    string job;

    public SlaveTests()
    {
        job = Ui.MicroscanJob(true);
        Ui.Clean(job);
        Ui.MicroscanJob(true);
        host = Programs.StartHost();
    }

    public void Dispose()
    {
        if (form != null) Ui.Do(() => { Ui.Set(form, "mbolDebugging", true); form.Dispose(); });
        Programs.Stop(host);
    }

    Form Start()
    {
        var type = typeof(jalriTra.App).Assembly.GetType("MA5Slave.Form1");
        form = Ui.Do(() => { var f = (Form)Activator.CreateInstance(type); f.Show(); return f; });
        return form;
    }

    string[] Log(Form f) { return Ui.Do(() => ((ListBox)Ui.Get(f, "lstInfo")).Items.Cast<object>().Select(o => o.ToString()).ToArray()); }

    [Fact]
    public void L1_Start_WindowAndLog()
    {
        var f = Start();
        Assert.Equal("MA5 Slave", Ui.Do(() => f.Text));
        Assert.Contains(Log(f), l => l.Contains("MA5 Slave starting..."));
    }
}
