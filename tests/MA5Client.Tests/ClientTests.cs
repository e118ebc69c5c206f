/*
 * Drives the client's window end to end, one xUnit class per area: start-up, paging and replies,
 * reports, and setup. Each class's constructor empties the data root. Setup files are written in
 * the formats the setup dialog uses and must exist before the client is started, because the tests
 * expect it to pick them up at start. The tests then drop alarm files into Alarms or reply files
 * (FromGsm*.txt) into MA5ClientData. They wait for the client's ToGsm/ToEmail files, its monthly
 * .dat logs or changes to the job's IO.txt. ClientTests holds the shared Root, Setup, NewClient
 * and Sent used by the other classes, and each Dispose ends the client before stopping any host or
 * server process it started.
 */
using System;
using System.Threading;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MA5Client;
using Xunit;

/// <summary>MA5Client in its plain mode (no SCADA host): its files are under CommonApplicationData\MA5.</summary>
public class ClientTests : IDisposable
{
    /// <summary>
    /// Root is the plain-mode data root every class empties and checks; Setup is the client's own
    /// settings folder under it, where MA5Client.ini and the .set files are written.
    /// </summary>
    public const string Root = "/usr/share/MA5";
    public static readonly string Setup = Root + "/Setup/MA5Client";
    /// <summary>
    /// Holds the started client so Dispose can end it; it stays null in a test that never starts
    /// one.
    /// </summary>
    Form1 form;

    /// <summary>
    /// xUnit builds a new instance for every test, so this preparation runs before each test in the
    /// class.
    /// </summary>
    public ClientTests()
    {
        Ui.MicroscanJob(false);
        Ui.Clean(Root);
    }

    /// <summary>
    /// Called by xUnit after each test, whether it passed or failed; only a client that was
    /// actually started is ended.
    /// </summary>
    public void Dispose()
    {
        if (form != null) Ui.End(form);
    }

    /// <summary>Starts the client as Main does, with an existing MA5Client.ini so no first Quick Set opens.</summary>
    Form1 Start()
    {
        Directory.CreateDirectory(Setup);
        // Written only when missing, so an ini a test has already filled keeps its contents.
        if (!File.Exists(Setup + "/MA5Client.ini")) File.WriteAllText(Setup + "/MA5Client.ini", "");
        // The field is set before any assertion can fail, so Dispose still ends this client.
        form = ClientTests.NewClient();
        return form;
    }

    /// <summary>Starts the client as Main does and waits for its first timer tick (the day change at start): a
    /// dialog opened while a tick writes its log closes at once under mono (Log_Add calls DoEvents).</summary>
    public static Form1 NewClient()
    {
        var f = Ui.Do(() => { var c = new Form1(); c.Show(); return c; });
        // Readiness means mintLastDay already equals today's day of month and mbolUpdatingTimer is
        // false again. Tests that set fields or open dialogs straight after start rely on this
        // condition.
        Assert.True(Ui.Wait(() => (int)Ui.Get(f, "mintLastDay") == DateTime.Now.Day && !(bool)Ui.Get(f, "mbolUpdatingTimer")));
        return f;
    }

    /// <summary>The first ToGsm / ToEmail file for the server that holds text, or null.</summary>
    public static string Sent(string kind, string text)
    {
        // Only *.txt names match, so a reply or page still held under a .tmp name is not read.
        // Directory.GetFiles gives no fixed order, so when several files hold the text, which one
        // comes back is not fixed. It throws if MA5ClientData does not exist yet.
        return Directory.GetFiles(Root + "/MA5ClientData", kind + "*.txt").Select(File.ReadAllText).FirstOrDefault(s => s.Contains(text));
    }

    static string[] Log(Form1 f) { return Ui.LogLines(f); }

    [Fact]
    public void C1_Start_WindowFoldersAndTodaysLog()
    {
        var f = Start();
        // The window title, the three folders under Root and the start entry in the log are all
        // checked right after NewClient has returned.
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
        // The client is ended before the host is stopped, in the same order the Microscan test
        // uses itself.
        if (form != null) Ui.End(form, () => Ui.Set(form, "mScada", cScadaData.ScadaBrandEnum.None));
        if (host != null) Programs.Stop(host);
    }

    [Fact]
    public void C1_FirstRun_OpensFirstQuickSet_ThenSettingsSurviveRestart()
    {
        // The root was emptied and no MA5Client.ini is written, so the test expects start to open
        // frmSetup as a first Quick Set instead of completing start-up.
        Ui.Post(() => { form = new Form1(); form.Show(); });
        Assert.True(Ui.Wait(() => Ui.Open("frmSetup") != null));
        var setup = (frmSetup)Ui.Open("frmSetup");
        Assert.Equal(frmSetup.eSetupType.QuickSet, Ui.Do(() => setup.meSetType));
        Assert.True(Ui.Do(() => (bool)Ui.Get(setup, "mbolIsFirstQuickSet")));
        // These values must pass the Quick Set checks: the later Quick Set test shows an empty
        // company name or a badly formed admin e-mail keeps the dialog open.
        Ui.Do(() =>
        {
            ((TextBox)Ui.Get(setup, "txtQS_CompanyName")).Text = "Acme Water";
            ((TextBox)Ui.Get(setup, "txtQS_AdminName")).Text = "Ann";
            ((TextBox)Ui.Get(setup, "txtQS_AdminEmail")).Text = "ann@example.com";
            ((TextBox)Ui.Get(setup, "txtQS_User1Name")).Text = "Bob";
            ((TextBox)Ui.Get(setup, "txtQS_User1Address")).Text = "+441234567";
        });
        // In Quick Set the accept button is cmdPrevious; the dialog must close and mbolStartup
        // must clear before the saved ini is looked for.
        Ui.Post(() => ((Button)Ui.Get(setup, "cmdPrevious")).PerformClick());
        Assert.True(Ui.Wait(() => Ui.Open("frmSetup") == null && !(bool)Ui.Get(form, "mbolStartup")));
        Assert.True(File.Exists(ClientTests.Setup + "/MA5Client.ini"));
        // After a restart, the company name on the label proves the Quick Set values were written
        // to disk, not just held in the form.
        Ui.End(form);
        form = ClientTests.NewClient();
        Assert.Equal("Acme Water", Ui.Do(() => ((Label)Ui.Get(form, "lblCompanyName")).Text));
    }

    [Fact]
    public void C12_AgentMode_ShowsTimeLeft_ThenAlarmsSayExpired_NoticeMailedAtDayChange()
    {
        Directory.CreateDirectory(ClientTests.Setup);
        File.WriteAllText(ClientTests.Setup + "/MA5Client.ini", "");
        // Users.set line: name; address (an e-mail here, a GSM number for the GSM users); then
        // four 1/0 rights flags.
        File.WriteAllText(ClientTests.Setup + "/Users.set", "Ann;ann@example.com;1;1;1;1\r\n");
        form = ClientTests.NewClient();
        var panel = (StatusBarPanel)Ui.Get(form, "pnlGsmServer");
        Assert.True(Ui.Wait(() => panel.Text.StartsWith("Agent Mode - 0")));
        // The panel is first awaited until it shows the count, then its hours must read 03 or 04
        // with minutes and seconds following.
        Assert.Matches(@"Agent Mode - 0[34]:\d\d:\d\d to go\.", Ui.Do(() => panel.Text));
        // the licence manager stand-in refuses; once the agent window has passed the alarm says so
        var licence = Ui.Get(form, "licence");
        // The licence object is reached through the form's private field; moving mdatAgent a
        // minute into the past is what puts the expired state into later alarms.
        Ui.Do(() => Ui.Set(licence, "mdatAgent", DateTime.Now.AddMinutes(-1)));
        Ui.Do(() => { form.Warning_Email = new System.Collections.Generic.List<string> { "warn@example.com" }; form.BatchMsgs_Max = 10; });
        // Alarm file layout: To line, From line, a blank line, the message text, then Value= and
        // Source=. To:Nobody names no <group>, so the page is expected in a ToEmail file.
        File.WriteAllText(ClientTests.Root + "/Alarms/A1.txt", "To:Nobody\r\nFrom:Pump 1\r\n\r\nHigh level\r\nValue=1\r\nSource=LT1\r\n");
        string mail = null;
        Assert.True(Ui.Wait(() => (mail = ClientTests.Sent("ToEmail", "High level")) != null, 30000));
        Assert.Contains("MA5 Licence has expired!", mail);
        // at the day change the notice goes to alarm users, with a subject (the server refuses a mail without one)
        Ui.Do(() => Ui.Set(form, "mintLastDay", 0));
        Assert.True(Ui.Wait(() => (mail = ClientTests.Sent("ToEmail", "ann@example.com")) != null, 30000));
        // A ToEmail file starts with its recipient line (other tests check it starts with the
        // address), so index 1 after splitting on '\n' is the subject; Trim drops the '\r' of the
        // CRLF ending.
        Assert.Equal("Agent Mode - Agent Mode Expired ! to go.", mail.Split('\n')[1].Trim());
    }

    [Fact]
    public void C13_MicroscanMode_RegistersInJobIni_ClosesWithHost_AndSendsAppClose()
    {
        // The first call gives the job folder to empty; the second runs again on the emptied
        // folder before its setup files are written.
        string job = Ui.MicroscanJob(true);
        Ui.Clean(job);
        Ui.MicroscanJob(true);
        Directory.CreateDirectory(job + "/Job1/Setup/MA5Client");
        File.WriteAllText(job + "/Job1/Setup/MA5Client/MA5Client.ini", "");
        // the host's accessories hold keys 0 and 2: the client takes 1 and keeps it on the next start
        File.WriteAllText(job + "/Job1/Setup/win.ini", "[Accessory_Setup]\r\n0=C:\\Host\\Trend.exe,Trend\r\n2=C:\\Host\\Report.exe,Report\r\n");
        host = Programs.StartHost();
        // Starting, ending and starting again checks that the second start reuses key 1 rather
        // than adding another accessory line, which Assert.Single below counts.
        form = ClientTests.NewClient();
        Ui.End(form, () => Ui.Set(form, "mScada", cScadaData.ScadaBrandEnum.None));
        form = ClientTests.NewClient();
        string ini = File.ReadAllText(job + "/Job1/Setup/win.ini");
        // [^\[]* keeps the match inside the [Accessory_Setup] section: no section header may come
        // between it and the client's 1= line.
        Assert.Matches(@"\[Accessory_Setup\][^\[]*\s1=.*MA5Client\.exe,MA5 Client", ini);
        Assert.Contains("2=C:\\Host\\Report.exe,Report", ini);
        Assert.Single(ini.Split('\n'), l => l.Contains("MA5Client.exe,MA5 Client"));
        Assert.Contains("[Accessory_Run]", ini);
        Assert.Matches(@"\[Pager\][^\[]*mma=1", ini);
        // Microscan.ini sits at the job root, beside Job1, not in the setup folder.
        Assert.Contains("accessoryclosetime=30", File.ReadAllText(job + "/Microscan.ini"));
        // closing asks the host to close (APPCLOSE); with the host gone the client closes itself
        Ui.Do(() => form.Close());
        // The host must exit within 10 seconds of the close request, and the form must then be
        // disposed or hidden within 20 seconds.
        Assert.True(host.WaitForExit(10000));
        Assert.True(Ui.Wait(() => form.IsDisposed || !form.Visible, 20000));
    }

    [Fact]
    public void C14_HelpShowsTopic_AboutShowsLicence()
    {
        Directory.CreateDirectory(ClientTests.Setup);
        File.WriteAllText(ClientTests.Setup + "/MA5Client.ini", "");
        form = ClientTests.NewClient();
        // The help request must name MA5.chm, the Client-Main.html topic and 0, separated by '|'
        // (escaped in the pattern).
        Assert.Matches(@"MA5\.chm\|Client-Main\.html\|0", Ui.Help(form, "mnuH_Help"));
        Ui.Click(form, "mnuH_About");
        string about = Ui.MessageBox("About MA5 Client");
        Assert.Contains("MA5Client.exe", about);
        // With no licence, the About box reports Agent Mode as the licence type.
        Assert.Contains("Licence Type = Agent Mode", about);
    }
}

/// <summary>Alarms paged and replies answered: the client with users Ann (e-mail) and Bob, Cy (GSM) on duty.</summary>
public class ClientPagingTests : IDisposable
{
    /// <summary>
    /// host and server are set only by tests that start those processes; Dispose stops whichever
    /// was set.
    /// </summary>
    Form1 form;
    System.Diagnostics.Process host, server;
    /// <summary>
    /// root and setup start as the plain-mode paths; Start(microscan: true) moves both into the job
    /// folder, and Data, Alarm and Reply follow them.
    /// </summary>
    string root = ClientTests.Root, setup = ClientTests.Setup;

    public ClientPagingTests()
    {
        Ui.MicroscanJob(false);
        Ui.Clean(ClientTests.Root);
    }

    public void Dispose()
    {
        if (form != null) Ui.End(form, () => Ui.Set(form, "mScada", cScadaData.ScadaBrandEnum.None));
        if (host != null) Programs.Stop(host);
        if (server != null) Programs.Stop(server);
    }

    /// <summary>Setup files as the setup dialog writes them, then the client started.</summary>
    Form1 Start(string wait = "0", string rights = "1;1;1;1", bool microscan = false)
    {
        if (microscan)
        {
            string job = Ui.MicroscanJob(true);
            Ui.Clean(job);
            Ui.MicroscanJob(true);
            root = job;
            setup = job + "/Job1/Setup/MA5Client";
            // Fields of TT1 in the stub's order: name, units, value 21.5, alarm enabled 1,
            // setpoints 30 and 40, delays 5 and 10, and the active alarm whose source text is Tank
            // high, the same text Alarm() puts in Source=.
            File.WriteAllText(job + "/Job1/Setup/IO.txt", "TT1;Tank temp;DegC;21.5;1;30;40;5;10;Tank high\r\n");
            host = Programs.StartHost();
        }
        Directory.CreateDirectory(setup);
        File.WriteAllText(setup + "/MA5Client.ini", "[General]\r\nBatchMsgs_Max=10\r\n");
        // Ann has an e-mail address and all rights, Bob's four rights flags come from the
        // parameter, and Cy has a GSM number and all rights.
        File.WriteAllText(setup + "/Users.set", "Ann;ann@example.com;1;1;1;1\r\nBob;+4411;" + rights + "\r\nCy;+4422;1;1;1;1\r\n");
        // One shift starting at 00:00 with all seven flags set, so the users are on duty whenever
        // a test runs.
        File.WriteAllText(setup + "/Shifts.set", "All;00:00;;1111111\r\n");
        // Rosters.set: name|users separated by ';'. R1 holds all three users; R2 holds only the
        // two GSM users.
        File.WriteAllText(setup + "/Rosters.set", "R1|Ann;Bob;Cy\r\nR2|Bob;Cy\r\n");
        // AlarmGroups.set: group;roster;wait minutes. Start("1") gives G2 a one-minute wait: the
        // first user on R2 is paged at once, the second is queued for a minute.
        File.WriteAllText(setup + "/AlarmGroups.set", "G1;R1;0\r\nG2;R2;" + wait + "\r\n");
        form = ClientTests.NewClient();
        // The batch maximum and the warning address are also set on the running form after start,
        // on top of what it loaded; the warning address is where unknown-group and batch mail
        // goes.
        Ui.Do(() => { form.BatchMsgs_Max = 10; form.Warning_Email = new System.Collections.Generic.List<string> { "warn@example.com" }; });
        return form;
    }

    string Data { get { return root + "/MA5ClientData"; } }

    /// <summary>
    /// The alarm is written under .tmp and only then renamed to .txt, so the client never meets a
    /// half-written .txt; To:&lt;group&gt; names the alarm group.
    /// </summary>
    void Alarm(string name, string group, string text)
    {
        File.WriteAllText(root + "/Alarms/" + name + ".tmp", "To:<" + group + ">\r\nFrom:Pump station\r\n\r\n" + text + "\r\nValue=1\r\nSource=Tank high\r\n");
        File.Move(root + "/Alarms/" + name + ".tmp", root + "/Alarms/" + name + ".txt");
    }

    string Sent(string kind, string text)
    {
        // Same search as ClientTests.Sent, but over Data, which is inside the job folder in
        // Microscan mode.
        return Directory.GetFiles(Data, kind + "*.txt").Select(File.ReadAllText).FirstOrDefault(s => s.Contains(text));
    }

    /// <summary>
    /// Every reply uses the one name FromGsm9.txt, so tests wait for the answer to a reply before
    /// writing the next.
    /// </summary>
    void Reply(string text) { File.WriteAllText(Data + "/FromGsm9.txt", text); }

    [Fact]
    public void C3_Alarm_PagedByMailAndText_ThroughTheServer_Logged()
    {
        // the server lists the client's MA5ClientData folder, with the modem and mail stand-ins
        Directory.CreateDirectory("/usr/share/MA5Server");
        Ui.Clean("/usr/share/MA5Server");
        Directory.CreateDirectory("/usr/share/MA5Server");
        // Server settings: CommPort=7, a one-second scan, and separate scan and time-out seconds
        // in the [MC35] section.
        File.WriteAllText("/usr/share/MA5Server/MA5Server.ini", "[General]\r\nCommPort=7\r\nScanSecs=1\r\n[MC35]\r\nScanSecs=2\r\nTimeOutSecs=4\r\n");
        // Clients.set line: name;flag;folder, pointing the server at this client's MA5ClientData.
        File.WriteAllText("/usr/share/MA5Server/Clients.set", "MA5;1;" + root + "/MA5ClientData\r\n");
        string mail = Environment.GetEnvironmentVariable("MA5_RUN") + "/mail";
        Ui.Clean(mail);
        using (var modem = new Modem())
        {
            server = Programs.Start("MA5Server");
            var f = Start();
            Alarm("A1", "G1", "Tank 3 level high");
            // The GSM page must go to the second user's number, followed by a tab and the text
            // "(MA5) ", and must carry the alarm text; 60 seconds leaves room for the modem's scan
            // and time-out.
            Assert.True(Ui.Wait(() => modem.Sent.Contains("+4411\t(MA5) ") && modem.Sent.Contains("Tank 3 level high"), 60000));
            Assert.Contains("(AL:", modem.Sent);
            // Each Blat delivery starts with a "To: " header, so the first user's e-mail is found
            // by its header and the alarm text.
            Assert.True(Ui.Wait(() => Directory.Exists(mail) && Directory.GetFiles(mail).Select(File.ReadAllText).Any(m => m.Contains("To: ann@example.com") && m.Contains("Tank 3 level high")), 30000));
            // Once handled, the alarm file is gone from the Alarms folder.
            Assert.False(File.Exists(root + "/Alarms/A1.txt"));
            string month = DateTime.Now.ToString("yyyy-MM");
            // Both monthly logs, the alarm record MA5-Rec-yyyy-MM.dat and the general
            // MA5-yyyy-MM.dat, must hold the alarm text.
            Assert.Contains("Tank 3 level high", File.ReadAllText(root + "/Data/MA5Client/MA5-Rec-" + month + ".dat"));
            Assert.Contains("Tank 3 level high", File.ReadAllText(root + "/Data/MA5Client/MA5-" + month + ".dat"));
        }
    }

    [Fact]
    public void C3_WaitMins_SecondUserPagedOnlyAfterTheWait_C5_AcknCancelsIt()
    {
        var f = Start("1");
        Alarm("A1", "G2", "Pump 2 tripped");
        Assert.True(Ui.Wait(() => Sent("ToGsm", "Pump 2 tripped") != null, 30000));
        string first = Sent("ToGsm", "Pump 2 tripped");
        Assert.StartsWith("(Bob) ", first);
        // The first page is numbered 0.
        Assert.True(File.Exists(Data + "/ToGsm0.txt"));
        Thread.Sleep(3000);
        // Three seconds later there is still only one page: the second R2 user stays queued behind
        // G2's one-minute wait.
        Assert.Equal(1, Directory.GetFiles(Data, "ToGsm*.txt").Length);
        // Takes nine characters starting at "(AL:": the alarm tag a reply has to quote to
        // acknowledge.
        string al = first.Substring(first.IndexOf("(AL:"), 9);
        // Bob acknowledges (plain mode, the alarm carried Source=): logged, thank-you text, Cy's queued page cancelled
        File.Delete(Data + "/ToGsm0.txt");
        Reply("(Bob) " + al);
        Assert.True(Ui.Wait(() => Sent("ToGsm", "(Bob)") != null, 30000));
        Assert.Contains("Ackn rec'd thank you.", Sent("ToGsm", "(Bob)"));
        // The acknowledgement is logged in the general monthly log as ";Ackn'd by Bob at "
        // followed by the time.
        Assert.True(Ui.Wait(() => File.ReadAllText(root + "/Data/MA5Client/MA5-" + DateTime.Now.ToString("yyyy-MM") + ".dat").Contains(";Ackn'd by Bob at ")));
        var queued = Ui.Get(form, "alarmsToSend");
        // The client's alarmsToSend queue is empty, so the page queued for the second user was
        // cancelled, not sent later.
        Assert.Equal(0, Ui.Do(() => (int)Ui.Get(queued, "Count")));
    }

    [Fact]
    public void C3_WaitMins_QueuedPageGoesOutAfterTheWait()
    {
        var f = Start("1");
        Alarm("A1", "G2", "Pump 2 tripped; reset it");
        Assert.True(Ui.Wait(() => Sent("ToGsm", "(Bob)") != null, 30000));
        // G2's one-minute wait has not run out yet, so the second user has no page.
        Assert.Null(Sent("ToGsm", "(Cy)"));
        // a restart reads the queued page, ';' in its text, back from its file: once the tick that
        // paged Bob has written it (Log_Add's DoEvents would let the restart in before that)
        string queue = root + "/Data/MA5Client/AlarmsToSend.txt";
        Assert.True(Ui.Wait(() => File.Exists(queue) && File.ReadAllText(queue).Contains(";Cy;"), 30000));
        Ui.End(form);
        form = ClientTests.NewClient();
        // Up to 100 seconds, since the one-minute wait has to pass after the restart before the
        // queued page goes out.
        Assert.True(Ui.Wait(() => Sent("ToGsm", "(Cy)") != null, 100000));
        // The ';' inside the alarm text survives being written to the queue file and read back.
        Assert.Contains("Pump 2 tripped; reset it", Sent("ToGsm", "(Cy)"));
    }

    [Fact]
    public void C3_UnknownGroup_WarningMailHoldsTheAlarm_AlsoAsText()
    {
        var f = Start();
        // Email_IsText is set, and G9 is not defined in AlarmGroups.set, so the alarm is expected
        // in a warning mail.
        Ui.Do(() => form.Email_IsText = true);
        Alarm("A1", "G9", "Valve 4 open");
        Assert.True(Ui.Wait(() => Sent("ToEmail", "Valve 4 open") != null, 30000));
        Assert.StartsWith("warn@example.com", Sent("ToEmail", "Valve 4 open"));
    }

    [Fact]
    public void C4_Batch_OneMailAndWarning_ExemptGroupStillPages_NeverPagesAsUsual()
    {
        var f = Start();
        // Batching applies to G2 with a maximum of three; G1 is exempt from it.
        Ui.Do(() => { form.BatchMsgs_Max = 3; form.BatchMsgs_AlarmGroup = "G2"; form.BatchMsgs_ExemptGrp = "G1"; });
        for (int i = 0; i < 4; i++) Alarm("B" + i, "G2", "Batch alarm " + i);
        Alarm("E1", "G1", "Exempt alarm");
        Assert.True(Ui.Wait(() => Sent("ToEmail", "Batch alarm 3") != null, 30000));
        Assert.True(Ui.Wait(() => Sent("ToGsm", "Exempt alarm") != null, 30000));
        // Four G2 alarms against a maximum of three: the first alarm must appear in exactly one
        // ToEmail file, the single batch mail.
        Assert.Equal(1, Directory.GetFiles(Data, "ToEmail*.txt").Select(File.ReadAllText).Count(s => s.Contains("Batch alarm 0")));
        Assert.StartsWith("warn@example.com", Sent("ToEmail", "Batch alarm 3"));
        // A batched alarm is not also paged by GSM, while the exempt G1 alarm above is.
        Assert.Null(Sent("ToGsm", "Batch alarm 1"));
        // batch maximum "Never" (0): no batch mail, the alarm pages as usual
        foreach (var old in Directory.GetFiles(Data, "ToEmail*.txt")) File.Delete(old);
        // A maximum of 0 means Never, so no batch mail goes out and the single alarm is paged.
        Ui.Do(() => form.BatchMsgs_Max = 0);
        Alarm("N1", "G2", "Single alarm");
        Assert.True(Ui.Wait(() => Sent("ToGsm", "Single alarm") != null, 30000));
        Assert.Null(Sent("ToEmail", "Batch"));
    }

    [Fact]
    public void C5_GetSetAndUnknownService_InMicroscanMode()
    {
        var f = Start(microscan: true);
        Reply("(Bob) (Get) TT1");
        // The answer is built from IO.txt: the reference, then the name, "Value =", the value and
        // the units.
        Assert.True(Ui.Wait(() => Sent("ToGsm", "TT1: Tank temp Value = 21.5 DegC") != null, 30000));
        Reply("(Bob) (Set) TT1.AL1.SP=35");
        // TT1.AL1.SP=35 changes the alarm 1 setpoint, the sixth field of TT1, from 30 to 35, so
        // ";35;" appears in IO.txt.
        Assert.True(Ui.Wait(() => File.ReadAllText(root + "/Job1/Setup/IO.txt").Contains(";35;"), 30000));
        Reply("(Bob) (Dance)");
        // A service name the client does not know is answered with a "NOT recognised" text to the
        // sender.
        Assert.True(Ui.Wait(() => Sent("ToGsm", "(Bob) MA5 Service NOT recognised") != null, 30000));
    }

    [Fact]
    public void C5_UserWithoutRight_GetsRefusal()
    {
        var f = Start(rights: "1;0;0;0");
        // read in one scan with Cy's allowed Get: each reply gets its own answer
        File.WriteAllText(Data + "/FromGsm8.tmp", "(Cy) (Get) TT1");
        File.WriteAllText(Data + "/FromGsm9.tmp", "(Bob) (Get) TT1");
        File.Move(Data + "/FromGsm8.tmp", Data + "/FromGsm8.txt");
        File.Move(Data + "/FromGsm9.tmp", Data + "/FromGsm9.txt");
        // The refused user gets a refusal, and the allowed user's answer starts with "|Scada Data"
        // after the name.
        Assert.True(Ui.Wait(() => Sent("ToGsm", "(Bob) You are NOT enabled for Get Access") != null && Sent("ToGsm", "(Cy) |Scada Data") != null, 30000));
        Thread.Sleep(2000);
        // Two seconds later there is still exactly one refusal, and no data answer went to the
        // refused user.
        Assert.Single(Directory.GetFiles(Data, "ToGsm*.txt").Select(File.ReadAllText), s => s.Contains("NOT enabled for Get Access"));
        Assert.Null(Sent("ToGsm", "(Bob) |"));
    }

    [Fact]
    public void C5_Ackn_ClearsTheScadaAlarm_InMicroscanMode()
    {
        var f = Start(microscan: true);
        // ClearScadaAlarms is what lets an acknowledgement clear the matching alarm in the SCADA.
        Ui.Do(() => form.ClearScadaAlarms = true);
        Alarm("A1", "G1", "Tank high");
        Assert.True(Ui.Wait(() => Sent("ToGsm", "(Bob)") != null, 30000));
        string page = Sent("ToGsm", "(Bob)");
        Reply("(Bob) " + page.Substring(page.IndexOf("(AL:"), 9));
        // The acknowledged alarm's Source, Tank high, matches TT1's alarm field, which is emptied:
        // the line ending ";5;10;Tank high" becomes ";5;10;", so it ends with ';'.
        Assert.True(Ui.Wait(() => File.ReadAllText(root + "/Job1/Setup/IO.txt").TrimEnd().EndsWith(";"), 30000));
    }

    [Fact]
    public void C11_FileUnreadByServer_SetsScadaAlarm_ThenClears()
    {
        var f = Start(microscan: true);
        // ScadaAlarmRef names TT1, so TT1's value field shows whether an unread-file alarm is
        // raised.
        Ui.Do(() => form.ScadaAlarmRef = "TT1");
        foreach (var old in Directory.GetFiles(Data)) File.Delete(old);
        File.WriteAllText(Data + "/ToGsm5.txt", "(Bob) unread");
        // The page is made six minutes old, as if the server had never collected it.
        File.SetLastWriteTime(Data + "/ToGsm5.txt", DateTime.Now.AddMinutes(-6));
        // The value field (fourth) becomes 1 while the old file is there.
        Assert.True(Ui.Wait(() => File.ReadAllText(root + "/Job1/Setup/IO.txt").StartsWith("TT1;Tank temp;DegC;1;"), 30000));
        File.Delete(Data + "/ToGsm5.txt");
        // Once the file is gone, the value field goes back to 0.
        Assert.True(Ui.Wait(() => File.ReadAllText(root + "/Job1/Setup/IO.txt").StartsWith("TT1;Tank temp;DegC;0;"), 30000));
    }

    [Fact]
    public void C10_SetupOk_CopiesAlarmGroupsToSlaveFolder_MissingFolderRaisesNetworkAlarm()
    {
        string slave = root + "/Site2";
        Directory.CreateDirectory(slave);
        Directory.CreateDirectory(setup);
        // NonActiveAlarmFolders.set line: name;enabled;folder;flag. It is written before start so
        // the client loads this slave folder.
        File.WriteAllText(setup + "/NonActiveAlarmFolders.set", "Site2;1;" + slave + ";0\r\n");
        var f = Start();
        // The network-error alarm goes to alarm group index 1 after a five-minute delay.
        Ui.Do(() => { form.NetErr_AlarmGroupIndex = 1; form.NetErr_AlarmDelayMins = 5; });
        Ui.Click(form, "mnuS_Setup");
        Assert.True(Ui.Wait(() => Ui.Open("frmSetup") != null));
        var dlg = Ui.Open("frmSetup");
        // In tab mode cmdPrevious accepts the setup; accepting is what copies AlarmGroups.set into
        // the slave's Setup folder.
        Ui.Post(() => ((Button)Ui.Get(dlg, "cmdPrevious")).PerformClick());
        Assert.True(Ui.Wait(() => File.Exists(slave + "/Setup/AlarmGroups.set")));
        Assert.Contains("G2;R2", File.ReadAllText(slave + "/Setup/AlarmGroups.set"));
        Directory.Delete(slave, true);
        // 12 seconds with the folder missing is far inside the five-minute delay, so no network
        // error may be paged yet.
        Thread.Sleep(12000);
        Assert.Null(Sent("ToGsm", "Network Error"));
        // five minutes without the folder: its clock is moved back
        var folders = Ui.Get(form, "slaveFolders");
        // The first slave folder is selected by Index and its error clock moved six minutes back,
        // past the five-minute delay.
        Ui.Do(() => { Ui.Set(folders, "Index", 0); Ui.Set(folders, "NetErr_Time", DateTime.Now.AddMinutes(-6)); });
        Assert.True(Ui.Wait(() => Sent("ToGsm", "Network Error - Folder NOT Found. Name=Site2") != null, 30000));
    }

    [Fact]
    public void C6_Logging_SendsValuesToItsUsers()
    {
        var f = Start(microscan: true);
        // Logging.set: name;0;send time;start|references|users; this entry sends TT1 to the second
        // user by GSM and the first by e-mail.
        File.WriteAllText(setup + "/Logging.set", "Daily;0;23:59;00:00|TT1|Bob;Ann\r\n");
        // the logging's send time has come: its clock is moved back
        Ui.Do(() =>
        {
            var logging = new cLogging(setup);
            var list = (System.Collections.ArrayList)Ui.Get(logging, "maryLogging");
            object item = list[0];
            // A datNextSendTime one minute in the past makes the logging due on the next tick.
            item.GetType().GetField("datNextSendTime").SetValue(item, DateTime.Now.AddMinutes(-1));
            list[0] = item;
            // The new cLogging, built after Logging.set was written, replaces the form's own
            // logging object.
            Ui.Set(form, "logging", logging);
        });
        Assert.True(Ui.Wait(() => Sent("ToGsm", "(Bob)") != null && Sent("ToEmail", "ann@example.com") != null, 30000));
        // 21.5 is TT1's value in IO.txt, so both users must have received the live value.
        Assert.Contains("21.5", Sent("ToGsm", "(Bob)"));
        Assert.Contains("21.5", Sent("ToEmail", "ann@example.com"));
    }

    [Fact]
    public void C7_UsersFileForTheServer_AtStart()
    {
        var f = Start();
        Assert.True(Ui.Wait(() => Directory.GetFiles(Data, "Users*.txt").Length > 0));
        string users = File.ReadAllText(Directory.GetFiles(Data, "Users*.txt")[0]);
        Assert.Contains("Bob;+4411", users);
        Assert.Contains("Cy;+4422", users);
        // The server's users file lists only the GSM users; the e-mail user is left out.
        Assert.DoesNotContain("Ann", users);
    }
}

public class ClientReportTests : IDisposable
{
    Form1 form;
    /// <summary>
    /// The viewed folder, under $MA5_RUN, is where the HTML reports shown by View are looked for.
    /// </summary>
    string viewed = Environment.GetEnvironmentVariable("MA5_RUN") + "/viewed";

    public ClientReportTests()
    {
        Ui.MicroscanJob(false);
        Ui.Clean(ClientTests.Root);
        Ui.Clean(viewed);
        Directory.CreateDirectory(ClientTests.Setup);
        File.WriteAllText(ClientTests.Setup + "/MA5Client.ini", "");
        // a message logged yesterday
        DateTime y = DateTime.Now.AddDays(-1);
        Directory.CreateDirectory(ClientTests.Root + "/Data/MA5Client");
        // Log line fields: date; time; number; group; sender; an empty field; message text;
        // action. The message is the seventh field.
        File.AppendAllText(ClientTests.Root + "/Data/MA5Client/MA5-" + y.ToString("yyyy-MM") + ".dat",
            y.ToShortDateString() + ";09:00;0007;G1;MA5;;Yesterday's alarm;Send Alarm Msg\r\n");
        form = ClientTests.NewClient();
    }

    public void Dispose()
    {
        Ui.End(form);
    }

    /// <summary>
    /// Column 6 (the seventh) of the log list is the message text, the same field "Yesterday's
    /// alarm" fills in the .dat line.
    /// </summary>
    string[] Log() { return Ui.Do(() => ((ListView)Ui.Get(form, "lstLog")).Items.Cast<ListViewItem>().Select(i => i.SubItems[6].Text).ToArray()); }

    /// <summary>Report ▸ menu ▸ View hands the shell an HTML file (file) holding text; ▸ Email sends the report,
    /// holding text, to the address entered. Returns that mail.</summary>
    string ViewedAndEmailed(string menu, string file, string to, string text)
    {
        Ui.Click(form, "mnu" + menu + "_View");
        // Waits for any file matching the pattern, so it does not matter how the report is named
        // after the pattern.
        Assert.True(Ui.Wait(() => Directory.Exists(viewed) && Directory.GetFiles(viewed, file).Length > 0));
        Assert.Contains(text, File.ReadAllText(Directory.GetFiles(viewed, file)[0]));
        Ui.Click(form, "mnu" + menu + "_Email");
        // The address typed into the input box becomes the recipient that ClientTests.Sent
        // searches for below.
        Ui.Answer(to);
        Assert.True(Ui.Wait(() => ClientTests.Sent("ToEmail", to) != null));
        Assert.Contains(text, ClientTests.Sent("ToEmail", to));
        return ClientTests.Sent("ToEmail", to);
    }

    [Fact]
    public void C8_DatePicker_ShowsThatDay_TodayComesBack()
    {
        var picker = (DateTimePicker)Ui.Get(form, "dateTimePicker1");
        Ui.Do(() => picker.Value = DateTime.Now.AddDays(-1));
        // Picking yesterday shows only yesterday's log entry.
        Assert.Equal(new[] { "Yesterday's alarm" }, Log());
        Ui.Do(() => ((Button)Ui.Get(form, "cmToday")).PerformClick());
        // Today brings back today's log with the start entry and without yesterday's message.
        Assert.Contains("Application Starting.", Log());
        Assert.DoesNotContain("Yesterday's alarm", Log());
    }

    [Fact]
    public void C9_DayReport_ViewedAndEmailed_CancelSendsNothing()
    {
        ViewedAndEmailed("RD", "MA5_Report*.html", "boss@example.com", "Application Starting.");
        foreach (var f in Directory.GetFiles(ClientTests.Root + "/MA5ClientData", "ToEmail*.txt")) File.Delete(f);
        // the last addresses are offered again; cancelling sends nothing
        Ui.Click(form, "mnuRD_Email");
        Assert.True(Ui.Wait(() => Ui.Open("frmInputBox") != null));
        var box = Ui.Open("frmInputBox");
        // The input box offers the address last used.
        Assert.Equal("boss@example.com", Ui.Do(() => ((TextBox)Ui.Get(box, "txtInputBox")).Text));
        Ui.Do(() => ((Button)Ui.Get(box, "cmdCancel")).PerformClick());
        Thread.Sleep(1000);
        Assert.Null(ClientTests.Sent("ToEmail", "boss@example.com"));
    }

    [Fact]
    public void C9_AlarmFilesReport_ViewedAndEmailed()
    {
        File.WriteAllText(ClientTests.Root + "/Alarms/A1.txt", "To:<G1>\r\nFrom:\r\n\r\nRecorded alarm\r\nValue=1\r\nSource=TT1\r\n");
        // The alarm must be processed (its file removed) before the alarm-files report can hold
        // it.
        Assert.True(Ui.Wait(() => !File.Exists(ClientTests.Root + "/Alarms/A1.txt"), 30000));
        ViewedAndEmailed("RA", "MA5-Rec*.html", "rec@example.com", "Recorded alarm");
    }

    [Fact]
    public void C9_MonthReport_ViewedAndEmailed_YesterdaysReportAtDayChange()
    {
        DateTime y = DateTime.Now.AddDays(-1);
        string old = ClientTests.Root + "/Data/MA5Client/MA5-" + DateTime.Now.AddMonths(-13).ToString("yyyy-MM") + ".dat";
        File.WriteAllText(old, "");
        // Sets the picker to the first of yesterday's month: if yesterday was the 15th, AddDays(1
        // - 15) moves back 14 days to the 1st.
        Ui.Do(() => ((DateTimePicker)Ui.Get(form, "dateTimePicker1")).Value = y.Date.AddDays(1 - y.Day));
        Assert.Contains(y.ToString("MMMM yyyy"), ViewedAndEmailed("RM", "MA5_Report*.html", "month@example.com", "Yesterday's alarm"));
        // the day changes: yesterday's report to the daily addresses, logs older than the months kept deleted
        Ui.Do(() =>
        {
            form.Report_EmailDailyTo = new System.Collections.Generic.List<string> { "daily@example.com" };
            // A last-sent date two days back makes yesterday's report due at the day change, which
            // mintLastDay 0 then forces.
            form.Report_LastDateSent = y.AddDays(-1);
            Ui.Set(form, "mintLastDay", 0);
        });
        Assert.True(Ui.Wait(() => ClientTests.Sent("ToEmail", "daily@example.com") != null));
        Assert.Contains("Yesterday's alarm", ClientTests.Sent("ToEmail", "daily@example.com"));
        // The log from 13 months ago has been deleted at the day change.
        Assert.False(File.Exists(old));
    }
}

public class ClientSetupTests : IDisposable
{
    Form1 form;

    public ClientSetupTests()
    {
        Ui.MicroscanJob(false);
        Ui.Clean(ClientTests.Root);
        Directory.CreateDirectory(ClientTests.Setup);
        File.WriteAllText(ClientTests.Setup + "/MA5Client.ini", "");
        form = ClientTests.NewClient();
    }

    public void Dispose()
    {
        // Dialogs still open after a failed test are closed before the client is ended.
        foreach (var name in new[] { "frmSetup", "frmInputBox" }) { var o = Ui.Open(name); if (o != null) Ui.Do(() => o.Close()); }
        Ui.End(form);
    }

    frmSetup OpenSetup(string item)
    {
        Ui.Click(form, item);
        Assert.True(Ui.Wait(() => Ui.Open("frmSetup") != null));
        return (frmSetup)Ui.Open("frmSetup");
    }

    /// <summary>Shows the tab of the button's frame (the frames stand beside the tabs, one per tab) and clicks it.</summary>
    static void Press(frmSetup setup, string button)
    {
        // maryFrames lists the setup's frames in tab order, so a frame's index is also its tab's
        // index.
        var frames = (System.Collections.ArrayList)Ui.Get(setup, "maryFrames");
        // Walks from the button up its parents to the frame that holds it and selects that tab; a
        // button in no listed frame leaves the tab unchanged.
        Ui.Do(() => { for (var c = (Control)Ui.Get(setup, button); c != null; c = c.Parent) if (frames.Contains(c)) ((TabControl)Ui.Get(setup, "tabSetup")).SelectedIndex = frames.IndexOf(c); });
        Ui.Press(setup, button);
    }

    [Fact]
    public void C2_Password_WrongRefused_RightOpensTabbedSetup_WizardPages()
    {
        Ui.Do(() => form.Pwd = "secret");
        var setup = (frmSetup)Ui.OpenWithPassword(form, "mnuS_Setup", "MA5 Password", "Incorrect Password - please try again !", "secret");
        Assert.Equal(frmSetup.eSetupType.Tabbed, Ui.Do(() => setup.meSetType));
        // the password shows only with Show ticked
        Assert.Equal("*********", Ui.Do(() => ((Label)Ui.Get(setup, "lblPwd")).Text));
        Ui.Do(() => ((CheckBox)Ui.Get(setup, "chkPwd")).Checked = true);
        Assert.Equal("secret", Ui.Do(() => ((Label)Ui.Get(setup, "lblPwd")).Text));
        Ui.Do(() => ((Button)Ui.Get(setup, "cmdNext")).PerformClick());   // Cancel in tab mode
        Assert.True(Ui.Wait(() => Ui.Open("frmSetup") == null));
        Ui.Do(() => form.Pwd = "");
        var wizard = OpenSetup("mnuS_Wizard");
        var tabs = (TabControl)Ui.Get(wizard, "tabSetup");
        Ui.Do(() => ((Button)Ui.Get(wizard, "cmdNext")).PerformClick());
        // In the wizard, Next moves from page 0 to page 1 and Previous returns to page 0.
        Assert.Equal(1, Ui.Do(() => tabs.SelectedIndex));
        Ui.Do(() => ((Button)Ui.Get(wizard, "cmdPrevious")).PerformClick());
        Assert.Equal(0, Ui.Do(() => tabs.SelectedIndex));
        // On the first page Previous reads Cancel, and pressing it closes the wizard.
        Assert.Equal("Cancel", Ui.Do(() => ((Button)Ui.Get(wizard, "cmdPrevious")).Text));
        Ui.Do(() => ((Button)Ui.Get(wizard, "cmdPrevious")).PerformClick());
        Assert.True(Ui.Wait(() => Ui.Open("frmSetup") == null));
    }

    [Fact]
    public void C2_TabbedSetup_AddsAndEdits_OkSavesAndLoadsBack_CancelKeepsOld()
    {
        string alarms = ClientTests.Root + "/AlarmsB", slave = ClientTests.Root + "/PC1";
        Directory.CreateDirectory(alarms);
        Directory.CreateDirectory(slave);
        var setup = OpenSetup("mnuS_Setup");
        // Each press opens a prompt that the call after it answers: a text, a Yes in a message
        // box, a pick from a list, or a folder.
        Press(setup, "cmdUserAdd"); Ui.Answer("Carol");
        Press(setup, "cmdUserName"); Ui.Answer("Caroline");
        Press(setup, "cmdUserAddress"); Ui.Answer("+4477");
        Press(setup, "cmdUserAlarms"); Ui.MessageBox("User Setup", answer: DialogResult.Yes);
        Press(setup, "cmdShiftAdd"); Ui.Answer("Day");
        Press(setup, "cmdShiftStart"); Ui.Answer("07:30");
        Press(setup, "cmdRosterAdd"); Ui.Answer("Crew");
        Press(setup, "cmdAssignAdd"); Ui.Pick("Caroline (+4477)");
        Press(setup, "cmdALGrpAdd"); Ui.Answer("Pumps");
        Press(setup, "cmdALGrp_Roster"); Ui.Pick("Crew");
        Press(setup, "cmdAlGrpWaitMins"); Ui.Answer("5");
        Press(setup, "cmdAlarmFolder"); Ui.Folder(alarms);
        Press(setup, "cmdAlarmFoldersAdd"); Ui.Answer("PC1");
        Press(setup, "cmdAlarmFoldersFolder"); Ui.Folder(slave);
        Ui.Do(() => ((CheckBox)Ui.Get(setup, "chkAlarmFoldersEnable")).Checked = true);
        Press(setup, "cmdLog_Add"); Ui.Answer("Levels");
        Press(setup, "cmdLog_Send"); Ui.Answer("02:00");
        Press(setup, "cmdLog_MsgsAdd"); Ui.Answer("TT1");
        Press(setup, "cmdLog_UsersAdd"); Ui.Pick("Caroline");
        // cmdPrevious accepts the tabbed setup and writes every settings file.
        Press(setup, "cmdPrevious");
        // read on the client's thread, which rewrites its ini as it logs
        Func<string, string> set = name => Ui.Do(() => File.Exists(ClientTests.Setup + "/" + name) ? File.ReadAllText(ClientTests.Setup + "/" + name) : "");
        // The send time is saved with seconds (02:00 becomes 02:00:00), and the message TT1 is
        // saved as TT1=TT1. Logging.set is awaited first, then the other files are read.
        Assert.True(Ui.Wait(() => set("Logging.set").Contains("Levels;0;02:00:00;00:00:00|TT1=TT1|Caroline")));
        Assert.Contains("Caroline;+4477;1", set("Users.set"));
        Assert.Contains("Day;07:30", set("Shifts.set"));
        Assert.Contains("Crew|Caroline", set("Rosters.set"));
        Assert.Contains("Pumps;Crew;5", set("AlarmGroups.set"));
        Assert.Contains("PC1;1;" + slave, set("NonActiveAlarmFolders.set"));
        Assert.Contains(alarms, set("MA5Client.ini"));
        // Snapshot of every .set file, sorted by name and joined, to compare after the cancelled
        // edit below.
        Func<string> files = () => string.Join("\n", Directory.GetFiles(ClientTests.Setup, "*.set").OrderBy(f => f).Select(f => set(Path.GetFileName(f))));
        string before = files();

        Ui.End(form);
        form = ClientTests.NewClient();
        setup = OpenSetup("mnuS_Setup");
        // After a restart, each list's last item, cut at its first space (for example "Caroline
        // (+4477)" gives "Caroline"), plus the alarm folder text, must show what was saved.
        Assert.Equal(new object[] { "Caroline", "Day", "Crew", "Levels", "PC1", alarms },
            Ui.Do(() => new[] { "lstUsers", "lstShifts", "lstRosters", "lstLogging", "lstSlaveFolders" }
                .Select(l => (object)((ListBox)Ui.Get(setup, l)).Items.Cast<object>().Last().ToString().Split(' ')[0])
                .Concat(new[] { ((TextBox)Ui.Get(setup, "txtAlarmFolder")).Text }).ToArray()));
        Press(setup, "cmdUserAdd"); Ui.Answer("Dave");
        // In tab mode cmdNext is Cancel, so adding a user and then closing must leave every file
        // as it was.
        Press(setup, "cmdNext");
        Assert.True(Ui.Wait(() => Ui.Open("frmSetup") == null));
        Thread.Sleep(1000);
        // One second after closing, the .set files still match the snapshot taken before the
        // restart.
        Assert.Equal(before, files());
    }

    [Fact]
    public void C14_FileExit_AsksPwdToClose_WrongKeepsOpen_RightCloses()
    {
        Ui.Do(() => form.PwdToClose = "bye");
        // The close password is set on the form first; with the right one entered, the client logs
        // its closing entry in the general monthly log.
        Ui.CloseWithPassword(form, "mnuF_Exit", "MA5 Client", "bye");
        Assert.Contains("Application Closing.", File.ReadAllText(ClientTests.Root + "/Data/MA5Client/MA5-" + DateTime.Now.ToString("yyyy-MM") + ".dat"));
    }

    [Fact]
    public void C14_FileTest_OnlyInDevelopmentMode_WritesBatchTestFiles()
    {
        // The Test menu item starts hidden, but clicking it still writes the batch test files.
        Assert.False(Ui.Do(() => ((MenuItem)Ui.Get(form, "mnuF_Test")).Visible));
        Ui.Do(() => form.BatchMsgs_Max = 2);
        // With a batch maximum of 2, the test alarms are expected to produce the entry "Test Batch
        // Msg Alarms 3" in the alarm record log.
        Ui.Click(form, "mnuF_Test");
        string rec = ClientTests.Root + "/Data/MA5Client/MA5-Rec-" + DateTime.Now.ToString("yyyy-MM") + ".dat";
        Assert.True(Ui.Wait(() => File.Exists(rec) && File.ReadAllText(rec).Contains("Test Batch Msg Alarms 3"), 30000));
    }

    [Fact]
    public void C2_QuickSet_InvalidStaysOpen_ValidWritesClientAndServerSettings()
    {
        var setup = OpenSetup("mnuS_Quick");
        Ui.Do(() =>
        {
            ((TextBox)Ui.Get(setup, "txtQS_CompanyName")).Text = "";
            ((TextBox)Ui.Get(setup, "txtQS_AdminEmail")).Text = "not-an-address";
        });
        // An empty company name and a malformed admin e-mail must bring up a message box titled
        // "MA5 Quick Set" and list both errors.
        Ui.Post(() => ((Button)Ui.Get(setup, "cmdPrevious")).PerformClick());
        Assert.NotNull(Ui.MessageBox("MA5 Quick Set"));
        string errors = Ui.Do(() => ((TextBox)Ui.Get(setup, "txtQS_Error")).Text);
        Assert.Contains("Company Name is required.", errors);
        Assert.Contains("Admin Email - Incorrect Format", errors);
        // The invalid Quick Set stays open, so the same dialog is filled in again below.
        Assert.NotNull(Ui.Open("frmSetup"));
        Ui.Do(() =>
        {
            ((TextBox)Ui.Get(setup, "txtQS_CompanyName")).Text = "Acme Water";
            ((TextBox)Ui.Get(setup, "txtQS_AdminName")).Text = "Ann";
            ((TextBox)Ui.Get(setup, "txtQS_AdminEmail")).Text = "ann@example.com";
            ((TextBox)Ui.Get(setup, "txtQS_User1Name")).Text = "Bob";
            ((TextBox)Ui.Get(setup, "txtQS_User1Address")).Text = "+4411";
            ((CheckBox)Ui.Get(setup, "chkQS_RunServer")).Checked = false;
        });
        // With chkQS_RunServer cleared, accepting writes Users.set, sets the form's company name
        // and tells the server to close.
        Ui.Post(() => ((Button)Ui.Get(setup, "cmdPrevious")).PerformClick());
        Assert.True(Ui.Wait(() => File.Exists(ClientTests.Setup + "/Users.set") && File.ReadAllText(ClientTests.Setup + "/Users.set").Contains("Bob;+4411")));
        Assert.Equal("Acme Water", Ui.Do(() => form.Company_Name));
        // read from the file: a new MA5SvrSet would reset the action as it loads
        Assert.Contains("RemoteAction=Close", File.ReadAllText("/usr/share/MA5Server/MA5Server.ini"));
        // with "run server" ticked the running server is asked to reload
        setup = OpenSetup("mnuS_Quick");
        Ui.Do(() => ((CheckBox)Ui.Get(setup, "chkQS_RunServer")).Checked = true);
        Ui.Post(() => ((Button)Ui.Get(setup, "cmdPrevious")).PerformClick());
        // Accepting again with chkQS_RunServer ticked changes the server's RemoteAction to Reload.
        Assert.True(Ui.Wait(() => File.ReadAllText("/usr/share/MA5Server/MA5Server.ini").Contains("RemoteAction=Reload")));
    }
}
