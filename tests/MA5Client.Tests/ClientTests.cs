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
