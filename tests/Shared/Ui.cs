// Test helpers: one UI thread for all WinForms work of a test run (as a program has one), the
// folders the programs keep their files in, and reflection on the forms' private members.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public static class Ui
{
    static Control host;

    static Ui()
    {
        var ready = new ManualResetEvent(false);
        Control made = null;
        var t = new Thread(() =>
        {
            try { made = new Control(); made.CreateControl(); }
            finally { ready.Set(); }
            Application.Run();
        });
        t.IsBackground = true;
        t.SetApartmentState(ApartmentState.STA);
        t.Start();
        ready.WaitOne();
        host = made;
    }

    public static T Do<T>(Func<T> f) { return (T)host.Invoke(f); }
    public static void Do(Action a) { host.Invoke(a); }
    static int busy;
    /// <summary>Starts a that may open a modal dialog, without waiting for it.</summary>
    public static void Post(Action a)
    {
        Interlocked.Increment(ref busy);
        host.BeginInvoke((Action)(() => { try { a(); } finally { Interlocked.Decrement(ref busy); } }));
    }

    /// <summary>Disposes a program's main window, asking nothing as at Windows shutdown, once what Post started
    /// has returned: a handler still running on a disposed window upsets mono's nested dialog loops.</summary>
    public static void End(Form f, Action before = null)
    {
        Wait(() => busy == 0, 10000);
        Do(() => { Set(f, "mbolWindowsClosing", true); if (before != null) before(); f.Dispose(); });
    }

    public static bool Wait(Func<bool> done, int ms = 20000)
    {
        var end = DateTime.Now.AddMilliseconds(ms);
        while (DateTime.Now < end)
        {
            if (Do(done)) return true;
            Thread.Sleep(100);
        }
        return false;
    }

    /// <summary>The open form of this type (a dialog the code opened) once its Load is over and it is shown, or null.</summary>
    public static Form Open(string type)
    {
        return Do(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == type && Shown(f)));
    }

    /// <summary>True once the form's Load is over and it is shown.</summary>
    static bool Shown(Form f) { return f.Visible && (bool)Get(f, "shown_raised"); }

    /// <summary>Clicks the Help menu item; returns what the HtmlHelp stand-in was asked to show.</summary>
    public static string Help(object form, string item)
    {
        string log = WinDir + "/HtmlHelp.log";
        File.Delete(log);
        Click(form, item);
        return Wait(() => File.Exists(log)) ? File.ReadAllText(log) : null;
    }

    /// <summary>The rows of a main window's log list, their columns joined by "|".</summary>
    public static string[] LogLines(Form f)
    {
        return Do(() => ((ListView)Get(f, "lstLog")).Items.Cast<ListViewItem>()
            .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray());
    }

    /// <summary>Types text into the open input box and presses OK.</summary>
    public static void Answer(string text)
    {
        Xunit.Assert.True(Wait(() => Open("frmInputBox") != null));
        var box = Open("frmInputBox");
        var input = (TextBox)Get(box, "txtInputBox");
        Do(() => { input.Text = text; ((Button)Get(box, "cmdOK")).PerformClick(); });
        // its modal loop over (what is posted later must not run inside it), or shown again for the next answer
        Xunit.Assert.True(Wait(() => Ended(box) || (box.Visible && input.Text != text)));
    }

    /// <summary>Opens a dialog by the form's menu item behind a password: a wrong one gets refusal in a message box
    /// with caption and opens nothing, pwd opens the dialog, which is returned.</summary>
    public static Form OpenWithPassword(Form form, string item, string caption, string refusal, string pwd)
    {
        Click(form, item);
        Answer("wrong");
        Xunit.Assert.Equal(refusal, MessageBox(caption));
        Xunit.Assert.Null(Open("frmSetup"));
        Click(form, item);
        Answer(pwd);
        Xunit.Assert.True(Wait(() => Open("frmSetup") != null));
        return Open("frmSetup");
    }

    /// <summary>Closes form by its menu item, which asks the password to close: a wrong one is refused and keeps it open, pwd closes it.</summary>
    public static void CloseWithPassword(Form form, string item, string caption, string pwd)
    {
        Click(form, item);
        Answer("wrong");
        Xunit.Assert.Equal("Incorrect Password - try again.", MessageBox(caption));
        Xunit.Assert.True(Do(() => form.Visible));
        Click(form, item);
        Answer(pwd);
        Xunit.Assert.True(Wait(() => form.IsDisposed || !form.Visible));
    }

    /// <summary>True once the dialog's modal loop has ended.</summary>
    static bool Ended(Form box) { return !(bool)Get(box, "is_modal"); }

    /// <summary>Picks the entry with this text in the open list box and presses OK.</summary>
    public static void Pick(string text)
    {
        Xunit.Assert.True(Wait(() => Open("frmListBox") != null));
        var box = Open("frmListBox");
        Do(() => { var list = (ListBox)Get(box, "listBox1"); list.SelectedIndex = list.Items.IndexOf(text); ((Button)Get(box, "cmdOK")).PerformClick(); });
        Xunit.Assert.True(Wait(() => Ended(box)));
    }

    /// <summary>Opens the tree of the open folder browser down to path, selects it and presses OK.</summary>
    public static void Folder(string path)
    {
        Form box = null;
        Xunit.Assert.True(Wait(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Browse For Folder" && f.Visible)) != null));
        Do(() =>
        {
            var tree = box.Controls.OfType<TreeView>().First();
            Func<TreeNode, string> real = n => (string)Get(n, "realPath");
            var nodes = tree.Nodes;
            for (TreeNode next = null; nodes != null; nodes = next == null ? null : next.Nodes)
            {
                next = null;
                foreach (TreeNode n in nodes)
                {
                    if (real(n) == path) { tree.SelectedNode = n; nodes = null; break; }
                    if (n.Text == "Desktop" || n.Text == "My Computer" || (real(n) != null && path.StartsWith(real(n).TrimEnd('/') + "/"))) next = n;
                }
                if (nodes == null) break;
                if (next != null) next.Expand();
            }
            box.Controls.OfType<Button>().First(x => x.Text == "OK").PerformClick();
        });
        Xunit.Assert.True(Wait(() => Ended(box)));
    }

    /// <summary>Brings the button's tab pages to the front, as the user would, and clicks it.</summary>
    public static void Press(Form form, string button)
    {
        var b = (Button)Get(form, button);
        Do(() => { for (Control c = b; c != null; c = c.Parent) if (c is TabPage) ((TabControl)c.Parent).SelectedTab = (TabPage)c; });
        Post(() => b.PerformClick());
    }

    /// <summary>Waits for a message box with this caption; returns its text and closes it, with answer when one is given.</summary>
    public static string MessageBox(string caption, int ms = 10000, DialogResult answer = DialogResult.None)
    {
        Form box = null;
        Wait(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Text == caption && Shown(f))) != null, ms);
        if (box == null) return null;
        string text = Do(() => (string)Get(box, "msgbox_text"));
        Do(() => { if (answer == DialogResult.None) box.Close(); else box.DialogResult = answer; });
        Wait(() => Ended(box));
        return text;
    }

    public static object Get(object o, string name)
    {
        var t = o as Type ?? o.GetType();
        for (; t != null; t = t.BaseType)
        {
            var f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            if (f != null) return f.GetValue(o is Type ? null : o);
            var p = t.GetProperty(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            if (p != null) return p.GetValue(o is Type ? null : o);
        }
        throw new MissingMemberException(name);
    }

    public static void Set(object o, string name, object value)
    {
        for (var t = o.GetType(); t != null; t = t.BaseType)
        {
            var f = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (f != null) { f.SetValue(o, value); return; }
            var p = t.GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (p != null) { p.SetValue(o, value); return; }
        }
        throw new MissingMemberException(name);
    }

    public static object Call(object o, string name, params object[] args)
    {
        var m = o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            .First(x => x.Name == name && x.GetParameters().Length == args.Length);
        return m.Invoke(o, args);
    }

    /// <summary>Clicks a menu item by its field name, as the user would.</summary>
    public static void Click(object form, string item)
    {
        var menu = Get(form, item);
        Post(() => { if (menu is MenuItem) ((MenuItem)menu).PerformClick(); else ((ToolStripItem)menu).PerformClick(); });
    }

    /// <summary>The folder the stand-ins' Windows folder is in (WINDIR, set by the test command).</summary>
    public static string WinDir { get { return Environment.GetEnvironmentVariable("WINDIR"); } }

    /// <summary>Deletes dir, waiting a little while a program that is ending still writes in it.</summary>
    public static void Clean(string dir)
    {
        for (int i = 0; Directory.Exists(dir); i++)
            try { Directory.Delete(dir, true); }
            catch (IOException) when (i < 20) { Thread.Sleep(250); }
    }

    /// <summary>win.ini [mscanv5], which makes the client and the slave run with their SCADA host.</summary>
    public static string MicroscanJob(bool on)
    {
        string job = Path.Combine(WinDir, "mscan");
        File.WriteAllText(Path.Combine(WinDir, "win.ini"), on
            ? "[mscanv5]\r\ndirectory=" + job + "\r\njobname=Job1\r\njobsetupdir=" + job + "/Job1/Setup\r\njobdatadir=" + job + "/Job1/Data\r\n"
            : "");
        if (on) Directory.CreateDirectory(job + "/Job1/Setup");
        return job;
    }
}
