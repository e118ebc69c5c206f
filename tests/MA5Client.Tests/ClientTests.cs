using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MA5Client;
using Xunit;

/// <summary>MA5Client in its plain mode (no SCADA host): its files are under CommonApplicationData\MA5.</summary>
public class ClientTests : IDisposable
{
    public const string Root = "/usr/share/MA5";
    public static readonly string Setup = Root + "/Setup/MA5Client";
    Form1 form;

    public ClientTests()
    {
        Ui.MicroscanJob(false);
        Ui.Clean(Root);
    }

    public void Dispose()
    {
        if (form != null) Ui.Do(() => { Ui.Set(form, "mbolWindowsClosing", true); form.Dispose(); });
    }

    /// <summary>Starts the client as Main does, with an existing MA5Client.ini so no first Quick Set opens.</summary>
    Form1 Start()
    {
        Directory.CreateDirectory(Setup);
        if (!File.Exists(Setup + "/MA5Client.ini")) File.WriteAllText(Setup + "/MA5Client.ini", "");
        form = Ui.Do(() => { var f = new Form1(); f.Show(); return f; });
        return form;
    }

    /// <summary>The first ToGsm / ToEmail file for the server that holds text, or null.</summary>
    public static string Sent(string kind, string text)
    {
        return Directory.GetFiles(Root + "/MA5ClientData", kind + "*.txt").Select(File.ReadAllText).FirstOrDefault(s => s.Contains(text));
    }

    static string[] Log(Form1 f)
    {
        return Ui.Do(() => ((ListView)Ui.Get(f, "lstLog")).Items.Cast<ListViewItem>()
            .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray());
    }

    [Fact]
    public void C1_Start_WindowFoldersAndTodaysLog()
    {
        var f = Start();
        Assert.Equal("MA5 Client", Ui.Do(() => f.Text));
        Assert.True(Directory.Exists(Root + "/Alarms"));
        Assert.True(Directory.Exists(Root + "/MA5ClientData"));
        Assert.True(Directory.Exists(Root + "/Data/MA5Client"));
        Assert.Contains(Log(f), l => l.Contains("Application Starting."));
    }
}

public class ClientStartTests : IDisposable
{
    Form1 form;
    System.Diagnostics.Process host;

    public ClientStartTests()
    {
        Ui.MicroscanJob(false);
        Ui.Clean(ClientTests.Root);
    }

    public void Dispose()
    {
        if (form != null) Ui.Do(() => { Ui.Set(form, "mbolWindowsClosing", true); Ui.Set(form, "mScada", cScadaData.ScadaBrandEnum.None); form.Dispose(); });
        if (host != null) Programs.Stop(host);
    }

    [Fact]
    public void C1_FirstRun_OpensFirstQuickSet_ThenSettingsSurviveRestart()
    {
        Ui.Post(() => { form = new Form1(); form.Show(); });
        Assert.True(Ui.Wait(() => Ui.Open("frmSetup") != null));
        var setup = (frmSetup)Ui.Open("frmSetup");
        Assert.Equal(frmSetup.eSetupType.QuickSet, Ui.Do(() => setup.meSetType));
        Assert.True(Ui.Do(() => (bool)Ui.Get(setup, "mbolIsFirstQuickSet")));
        Ui.Do(() =>
        {
            ((TextBox)Ui.Get(setup, "txtQS_CompanyName")).Text = "Acme Water";
            ((TextBox)Ui.Get(setup, "txtQS_AdminName")).Text = "Ann";
            ((TextBox)Ui.Get(setup, "txtQS_AdminEmail")).Text = "ann@example.com";
            ((TextBox)Ui.Get(setup, "txtQS_User1Name")).Text = "Bob";
            ((TextBox)Ui.Get(setup, "txtQS_User1Address")).Text = "+441234567";
        });
        Ui.Post(() => ((Button)Ui.Get(setup, "cmdPrevious")).PerformClick());
        Assert.True(Ui.Wait(() => Ui.Open("frmSetup") == null && !(bool)Ui.Get(form, "mbolStartup")));
        Assert.True(File.Exists(ClientTests.Setup + "/MA5Client.ini"));
        Ui.Do(() => { Ui.Set(form, "mbolWindowsClosing", true); form.Dispose(); });
        form = Ui.Do(() => { var f = new Form1(); f.Show(); return f; });
        Assert.Equal("Acme Water", Ui.Do(() => ((Label)Ui.Get(form, "lblCompanyName")).Text));
    }

    [Fact]
    public void C12_AgentMode_ShowsTimeLeft_ThenAlarmsSayExpired()
    {
        Directory.CreateDirectory(ClientTests.Setup);
        File.WriteAllText(ClientTests.Setup + "/MA5Client.ini", "");
        form = Ui.Do(() => { var f = new Form1(); f.Show(); return f; });
        var panel = (StatusBarPanel)Ui.Get(form, "pnlGsmServer");
        Assert.True(Ui.Wait(() => panel.Text.StartsWith("Agent Mode - 0")));
        Assert.Matches(@"Agent Mode - 0[34]:\d\d:\d\d to go\.", Ui.Do(() => panel.Text));
        // the licence manager stand-in refuses; once the agent window has passed the alarm says so
        var licence = Ui.Get(form, "licence");
        Ui.Do(() => Ui.Set(licence, "mdatAgent", DateTime.Now.AddMinutes(-1)));
        Ui.Do(() => { form.Warning_Email = new System.Collections.Generic.List<string> { "warn@example.com" }; form.BatchMsgs_Max = 10; });
        File.WriteAllText(ClientTests.Root + "/Alarms/A1.txt", "To:Nobody\r\nFrom:Pump 1\r\n\r\nHigh level\r\nValue=1\r\nSource=LT1\r\n");
        string mail = null;
        Assert.True(Ui.Wait(() => (mail = ClientTests.Sent("ToEmail", "High level")) != null, 30000));
        Assert.Contains("MA5 Licence has expired!", mail);
    }

    [Fact]
    public void C13_MicroscanMode_RegistersInJobIni_ClosesWithHost_AndSendsAppClose()
    {
        string job = Ui.MicroscanJob(true);
        Ui.Clean(job);
        Ui.MicroscanJob(true);
        Directory.CreateDirectory(job + "/Job1/Setup/MA5Client");
        File.WriteAllText(job + "/Job1/Setup/MA5Client/MA5Client.ini", "");
        host = Programs.StartHost();
        form = Ui.Do(() => { var f = new Form1(); f.Show(); return f; });
        string ini = File.ReadAllText(job + "/Job1/Setup/win.ini");
        Assert.Matches(@"\[Accessory_Setup\]\s+0=.*MA5Client\.exe,MA5 Client", ini);
        Assert.Contains("[Accessory_Run]", ini);
        Assert.Matches(@"\[Pager\][^\[]*mma=1", ini);
        Assert.Contains("accessoryclosetime=30", File.ReadAllText(job + "/Microscan.ini"));
        // closing asks the host to close (APPCLOSE); with the host gone the client closes itself
        Ui.Do(() => form.Close());
        Assert.True(host.WaitForExit(10000));
        Assert.True(Ui.Wait(() => form.IsDisposed || !form.Visible, 20000));
    }

    [Fact]
    public void C14_HelpShowsTopic_AboutShowsLicence()
    {
        Directory.CreateDirectory(ClientTests.Setup);
        File.WriteAllText(ClientTests.Setup + "/MA5Client.ini", "");
        form = Ui.Do(() => { var f = new Form1(); f.Show(); return f; });
        string log = Ui.WinDir + "/HtmlHelp.log";
        File.Delete(log);
        Ui.Click(form, "mnuH_Help");
        Assert.True(Ui.Wait(() => File.Exists(log)));
        Assert.Matches(@"MA5\.chm\|Client-Main\.html\|0", File.ReadAllText(log));
        Ui.Click(form, "mnuH_About");
        string about = Ui.MessageBox("About MA5 Client");
        Assert.Contains("MA5Client.exe", about);
        Assert.Contains("Licence Type = Agent Mode", about);
    }
}
