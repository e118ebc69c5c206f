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
    public void S1_Start_WindowAndTodaysLog()
    {
        var f = Start();
        Assert.Equal("MA5 Server", Ui.Do(() => f.Text));
        Assert.Contains(Log(f), l => l.Contains("Application Starting"));
    }
}
