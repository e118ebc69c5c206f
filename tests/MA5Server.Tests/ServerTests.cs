using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class ServerTests : IDisposable
{
    public const string Root = "/usr/share/MA5Server";
    MA5Server.Form1 form;

    public ServerTests() { Ui.Clean(Root); }

    public void Dispose()
    {
        if (form != null) Ui.Do(() => { Ui.Set(form, "mbolWindowsClosing", true); form.Dispose(); });
    }

    MA5Server.Form1 Start()
    {
        form = Ui.Do(() => { var f = new MA5Server.Form1(); f.Show(); return f; });
        return form;
    }

    static string[] Log(Form f)
    {
        return Ui.Do(() => ((ListView)Ui.Get(f, "lstLog")).Items.Cast<ListViewItem>()
            .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray());
    }

    [Fact]
    public void S1_Start_WindowAndTodaysLog_SettingsSurviveRestart()
    {
        var f = Start();
        Assert.Equal("MA5 Server", Ui.Do(() => f.Text));
        Assert.Contains(Log(f), l => l.Contains("Application Starting"));
        new MA5SvrSet.MA5SvrSet().Company_Name = "Acme Water";
        Ui.Do(() => { Ui.Set(form, "mbolWindowsClosing", true); form.Dispose(); });
        f = Start();
        Assert.Equal("for Acme Water", Ui.Do(() => ((Label)Ui.Get(f, "lblCompanyName")).Text));
    }

    [Fact]
    public void S1_SecondStart_ExitsWhileOneRuns()
    {
        var first = Programs.Start("MA5Server");
        try
        {
            Assert.True(Ui.Wait(() => MA5SvrSet.MA5SvrSet.FindWindow(null, "MA5 Server") > 0, 30000));
            var second = Programs.Start("MA5Server");
            Assert.True(second.WaitForExit(20000));
            Assert.False(first.HasExited);
        }
        finally { Programs.Stop(first); }
    }

    [Fact]
    public void S11_HelpShowsTopic_AboutShowsProgram()
    {
        var f = Start();
        string log = Ui.WinDir + "/HtmlHelp.log";
        File.Delete(log);
        Ui.Click(f, "mnuH_Help");
        Assert.True(Ui.Wait(() => File.Exists(log)));
        Assert.Matches(@"MA5\.chm\|Server-Main\.html\|0", File.ReadAllText(log));
        Ui.Click(f, "menuItem8");
        Assert.Contains("MA5Server", Ui.MessageBox("About MA5 Server"));
    }
}
