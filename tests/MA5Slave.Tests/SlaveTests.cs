/*
 * Starts the MA5Slave main form by reflection and checks what it writes into the job's win.ini,
 * Microscan.ini and MA5Slave.ini. It also checks how it turns AlarmGroups.set into pager names,
 * how it moves alarm files into the target folder, and how it closes after Exit. The constructor
 * prepares the job folder and starts the host process, and Dispose disposes the form with
 * mbolDebugging set before stopping the host.
 */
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
        // The first call returns the job path, Clean empties it, and the second call sets the
        // emptied folder up again.
        job = Ui.MicroscanJob(true);
        Ui.Clean(job);
        Ui.MicroscanJob(true);
        host = Programs.StartHost();
    }

    public void Dispose()
    {
        // The form is disposed with mbolDebugging set true, the same way L1 disposes it before
        // restarting.
        if (form != null) Ui.Do(() => { Ui.Set(form, "mbolDebugging", true); form.Dispose(); });
        Programs.Stop(host);
    }

    Form Start()
    {
        // The form type is looked up by name in the assembly that holds AppTools.App.
        var type = typeof(AppTools.App).Assembly.GetType("MA5Slave.Form1");
        form = Ui.Do(() => { var f = (Form)Activator.CreateInstance(type); f.Show(); return f; });
        return form;
    }

    /// <summary>
    /// Reads the lstInfo list box on the UI thread as strings.
    /// </summary>
    string[] Log(Form f) { return Ui.Do(() => ((ListBox)Ui.Get(f, "lstInfo")).Items.Cast<object>().Select(o => o.ToString()).ToArray()); }

    [Fact]
    public void L1_Start_RegistersWithHost_LogSurvivesRestart()
    {
        // the host's accessories hold keys 0 and 2: the slave takes 1 and keeps it on the next start
        File.WriteAllText(job + "/Job1/Setup/win.ini", "[Accessory_Setup]\r\n0=C:\\Host\\Trend.exe,Trend\r\n2=C:\\Host\\Report.exe,Report\r\n");
        var f = Start();
        Assert.Equal("MA5 Slave", Ui.Do(() => f.Text));
        Assert.Contains(Log(f), l => l.Contains("MA5 Slave starting..."));
        string ini = File.ReadAllText(job + "/Job1/Setup/win.ini");
        // Key 1 is the only free slot between the host's 0 and 2, so the slave's entry lands
        // there.
        Assert.Matches(@"\[Accessory_Setup\][^\[]*\s1=.*MA5Slave\.exe,MA5 Slave", ini);
        Assert.Matches(@"\[Pager\][^\[]*Enable=1[^\[]*mma=1", ini);
        Assert.Contains("restartdelaytime=15", File.ReadAllText(job + "/Microscan.ini"));
        Assert.True(Directory.Exists(job + "/Alarms/Setup"));
        Assert.True(File.Exists(job + "/Job1/Setup/Restart.log"));
        Assert.Contains("SourceAlarmFolder=" + job, File.ReadAllText(job + "/Job1/Setup/MA5Slave.ini"));
        Ui.Do(() => { Ui.Set(form, "mbolDebugging", true); form.Dispose(); });
        f = Start();
        // Two start lines mean the log from the first run was kept.
        Assert.Equal(2, Log(f).Count(l => l.Contains("MA5 Slave starting...")));
        ini = File.ReadAllText(job + "/Job1/Setup/win.ini");
        Assert.Contains("2=C:\\Host\\Report.exe,Report", ini);
        // The second start adds no second entry and leaves key 2 in place.
        Assert.Single(ini.Split('\n'), l => l.Contains("MA5Slave.exe,MA5 Slave"));
    }

    [Fact]
    public void L2_AlarmGroupNames_ToJobIni_Logged_FileRemoved()
    {
        var f = Start();
        // Only the first field of each line is used, in order, as Pager0 and Pager1, and Pager2
        // stays empty.
        File.WriteAllText(job + "/Alarms/Setup/AlarmGroups.set", "North;R1;0\r\nSouth;R2;5\r\n");
        Assert.True(Ui.Wait(() => !File.Exists(job + "/Alarms/Setup/AlarmGroups.set"), 30000));
        string ini = File.ReadAllText(job + "/Job1/Setup/win.ini");
        Assert.Matches(@"\[Pager\][^\[]*Pager0=North\s+Pager1=South\s+Pager2=\s", ini);
        Assert.Matches(@"\[Pager.Name\][^\[]*Pager0=North\s+Pager1=South", ini);
        Assert.Contains(Log(f), l => l.EndsWith("North;South"));
        Assert.Contains("North;South", File.ReadAllText(job + "/Job1/Data/MA5Slave/MA5Slave.log"));
    }

    [Fact]
    public void L3_AlarmFiles_MovedToTarget_LowestFreeNumber()
    {
        string target = job + "/Shared";
        Directory.CreateDirectory(target);
        // Alarm0.txt is already taken, so the moved file must take Alarm1.txt.
        File.WriteAllText(target + "/Alarm0.txt", "taken");
        File.WriteAllText(job + "/Job1/Setup/MA5Slave.ini", "[General]\r\nTargetAlarmFolder=" + target + "\r\n");
        var f = Start();
        Directory.CreateDirectory(job + "/Alarms");
        File.WriteAllText(job + "/Alarms/x.txt", "To:<North>\r\nFrom:\r\n\r\nTank high\r\nValue=1\r\nSource=TT1\r\n");
        Assert.True(Ui.Wait(() => File.Exists(target + "/Alarm1.txt"), 30000));
        Assert.Contains("Tank high", File.ReadAllText(target + "/Alarm1.txt"));
        Assert.False(File.Exists(job + "/Alarms/x.txt"));
    }

    [Fact]
    public void L4_ExitSendsAppClose_ClosesWhenHostGone()
    {
        var f = Start();
        Ui.Click(f, "mnuF_Exit");
        // Exit must make the host exit within 10 s, and only then does the slave close and log it.
        Assert.True(host.WaitForExit(10000));
        Assert.True(Ui.Wait(() => f.IsDisposed || !f.Visible, 20000));
        Assert.Contains("MA5 Slave closing...", File.ReadAllText(job + "/Job1/Data/MA5Slave/MA5Slave.log"));
        form = null;
    }

    [Fact]
    public void L4_HelpShowsTopic_AboutShowsFolders()
    {
        var f = Start();
        Assert.Matches(@"MA5\.chm\|Slave-Overview\.html\|0", Ui.Help(f, "mnuH_Help"));
        Ui.Click(f, "mnuH_About");
        Assert.Contains("Source Alarms Folder = " + job, Ui.MessageBox("About MA5 Slave"));
    }
}
