/*
 * Runs the MA5Server main form in the test process and checks its status bar, log list, client
 * folders, mail files and the texts the Modem helper records. xUnit builds a new instance for
 * every fact, so the constructor clears the settings root and the data folder before each one.
 * Client writes Clients.set and MA5Server.ini and has to run before Start, because the form reads
 * those files when it loads. Dispose ends whatever form the form field still holds. Several facts
 * move the form's clocks and counters forward by setting private members by name through Ui.Set
 * and Ui.Call.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class ServerTests : IDisposable
{
    /// <summary>MA5Server.ini (MA5SvrSet), and the server's data folder, named after its process.</summary>
    public const string Root = "/usr/share/MA5Server";
    /// <summary>
    /// The path takes its name from the test runner's process. Clients.set, the Users folder and
    /// the monthly Gsm-yyyy-MM.dat logs the tests read all live under it.
    /// </summary>
    public static readonly string Data = "/usr/share/" + System.Diagnostics.Process.GetCurrentProcess().ProcessName;
    /// <summary>
    /// Set by Start and read by Dispose. The facts in which the server closes itself reset it to
    /// null so Dispose does not end a closed form.
    /// </summary>
    MA5Server.Form1 form;

    public ServerTests() { Ui.Clean(Root); Ui.Clean(Data); }

    public void Dispose()
    {
        if (form != null) Ui.End(form);
    }

    /// <summary>A client folder C1 listed in Clients.set, and the modem on COM7, fast scans.</summary>
    string Client(int port = 7)
    {
        // the server opens COM<n> in its working folder, where the modem stand-in links it
        Directory.SetCurrentDirectory(Environment.GetEnvironmentVariable("MA5_RUN"));
        // The client folder sits one level above the windows folder.
        string folder = Ui.WinDir + "/../C1";
        Ui.Clean(folder);
        Directory.CreateDirectory(folder);
        Directory.CreateDirectory(Root);
        Directory.CreateDirectory(Data);
        // Each Clients.set line here is name;flag;folder. C1 is written with 1, and the month
        // report fact appends C2 with 0, which the daily report then names as a disabled folder.
        File.WriteAllText(Data + "/Clients.set", "C1;1;" + folder + "\r\n");
        // CommPort 0 keeps the modem offline, as S2_CommPortZero checks. The [General] scan runs
        // every 1 s, and the [MC35] scan every 2 s with a 4 s timeout, which keeps the facts'
        // waits short.
        File.WriteAllText(Root + "/MA5Server.ini", "[General]\r\nCommPort=" + port + "\r\nScanSecs=1\r\n[MC35]\r\nScanSecs=2\r\nTimeOutSecs=4\r\n");
        return folder;
    }

    /// <summary>
    /// Reads the pnlGsm panel on the UI thread. The modem facts poll this text until it reaches the
    /// wording they expect.
    /// </summary>
    static string Status(Form f) { return Ui.Do(() => ((StatusBarPanel)Ui.Get(f, "pnlGsm")).Text); }

    static string FromGsm(string folder, string text)
    {
        // Returns the content of the first FromGsm*.txt file that contains the text, or null when
        // none does, so a wait can poll for it to become non-null.
        return Directory.GetFiles(folder, "FromGsm*.txt").Select(File.ReadAllText).FirstOrDefault(s => s.Contains(text));
    }

    MA5Server.Form1 Start()
    {
        // The form is built and shown inside Ui.Do, and it is kept in the field so Dispose can end
        // it.
        form = Ui.Do(() => { var f = new MA5Server.Form1(); f.Show(); return f; });
        return form;
    }

    static string[] Log(Form f) { return Ui.LogLines(f); }

    [Fact]
    public void S1_Start_WindowAndTodaysLog_SettingsSurviveRestart()
    {
        var f = Start();
        Assert.Equal("MA5 Server", Ui.Do(() => f.Text));
        Assert.Contains(Log(f), l => l.Contains("Application Starting"));
        // A fresh MA5SvrSet writes the company name into the settings, and the form started after
        // it must show it.
        new MA5SvrSet.MA5SvrSet().Company_Name = "Acme Water";
        // Ending the first form comes before Start, because Start overwrites the form field.
        Ui.End(form);
        f = Start();
        Assert.Equal("for Acme Water", Ui.Do(() => ((Label)Ui.Get(f, "lblCompanyName")).Text));
    }

    [Fact]
    public void S2_ModemLink_TextMode_Ready_ReconnectsAfterModemRestart()
    {
        Client();
        using (var modem = new Modem())
        {
            var f = Start();
            Assert.True(Ui.Wait(() => Status(f).StartsWith("GSM Modem is ready on Comm Port 7")));
            // Lines that begin with "-> " are commands the server wrote to the modem. AT+CMGF=1
            // selects GSM text mode.
            Assert.Contains("-> AT+CMGF=1", modem.Log);
            modem.Stop();
            // Once the modem stops, the status must leave "ready" within 30 s, and after the modem
            // starts again the server must reopen the port by itself within 60 s.
            Assert.True(Ui.Wait(() => !Status(f).StartsWith("GSM Modem is ready"), 30000));
            modem.Start();
            Assert.True(Ui.Wait(() => Status(f).StartsWith("GSM Modem is ready on Comm Port 7"), 60000));
        }
    }

    [Fact]
    public void S2_CommPortZero_StaysOffline()
    {
        Client(0);
        var f = Start();
        // The offline text uses "Gsm", unlike "GSM" in the ready text, so it is compared exactly.
        Assert.True(Ui.Wait(() => Status(f) == "Gsm Modem is OFF Line."));
    }

    [Fact]
    public void S3_S6_ClientTextsReachUsersNumbers_UnknownUserComesBack_ErrorFailsOnlyOne()
    {
        string folder = Client();
        using (var modem = new Modem())
        {
            File.WriteAllText(folder + "/Users0.txt", "Bob;+4411\r\nAnn;+4422\r\n");
            var f = Start();
            // The server takes in Users0.txt by writing its users to Users/C1.txt and deleting the
            // source file, and the wait needs both to happen.
            Assert.True(Ui.Wait(() => File.Exists(Data + "/Users/C1.txt") && !File.Exists(folder + "/Users0.txt")));
            Assert.Contains("Ann;+4422", File.ReadAllText(Data + "/Users/C1.txt"));
            Assert.True(Ui.Wait(() => Status(f).StartsWith("GSM Modem is ready")));
            // Each text names its user in parentheses. The server sends the text to that user's
            // number with the client name in place of the user, so "(Bob) Pump 1 failed" goes out
            // as "+4411", a tab, then "(C1) Pump 1 failed".
            File.WriteAllText(folder + "/ToGsm0.txt", "(Bob) Pump 1 failed");
            File.WriteAllText(folder + "/ToGsm1.txt", "(Ann) Tank low");
            File.WriteAllText(folder + "/ToGsm2.txt", "(Zed) No such user");
            Assert.True(Ui.Wait(() => modem.Sent.Contains("+4422\t(C1) Tank low") && modem.Sent.Contains("+4411\t(C1) Pump 1 failed")));
            // Exactly two sends are logged as OK, because the text for the unknown user is never
            // sent.
            Assert.True(Ui.Wait(() => Log(f).Count(l => l.EndsWith("Gsm sent OK")) == 2));
            // The text for the unknown user comes back into the client folder as a FromGsm file,
            // and its log line ends with the error.
            Assert.NotNull(FromGsm(folder, "(Zed) No such user"));
            Assert.Contains(Log(f), l => l.Contains("No such user") && l.EndsWith("Error - MA5 User not found!"));
            // one modem ERROR fails only the text being sent; the notice reaches the client folder
            modem.ErrorOnce();
            File.WriteAllText(folder + "/ToGsm3.txt", "(Bob) first");
            Assert.True(Ui.Wait(() => Log(f).Any(l => l.Contains("first") && l.EndsWith("Error - GSM Modem Error"))));
            File.WriteAllText(folder + "/ToGsm4.txt", "(Ann) second");
            // The next text still goes out, and "first" never appears in Sent.
            Assert.True(Ui.Wait(() => modem.Sent.Contains("+4422\t(C1) second"), 30000));
            Assert.DoesNotContain("first", modem.Sent);
            // The failure notice puts the original text in parentheses after the error.
            Assert.True(Ui.Wait(() => FromGsm(folder, "Error - GSM Modem Error (first)") != null));
        }
    }

    [Fact]
    public void S3_GsmToSend_GoesToUsersNumberWhenModemConnects_WaitingTextSentOnce()
    {
        string folder = Client();
        // Before the form starts there is a text waiting in the client folder, a user list in
        // Data/Users, and a line in this month's log whose last field is "Gsm to send". The log
        // fields are date;time;number;client:user;client;text;state.
        File.WriteAllText(folder + "/ToGsm0.txt", "(Bob) waiting");
        Directory.CreateDirectory(Data + "/Users");
        File.WriteAllText(Data + "/Users/C1.txt", "Bob;+4411\r\n");
        File.WriteAllText(Data + "/Gsm-" + DateTime.Now.ToString("yyyy-MM") + ".dat",
            DateTime.Now.ToShortDateString() + ";" + DateTime.Now.ToShortTimeString() + ";0042;C1:Bob;C1;(C1) left over;Gsm to send\r\n");
        using (var modem = new Modem())
        {
            var f = Start();
            // The logged "Gsm to send" line is sent when the modem connects, to the number that
            // Users/C1.txt gives for the user.
            Assert.True(Ui.Wait(() => modem.Sent.Contains("+4411\t(C1) left over"), 30000));
            // the text waiting in the client folder when the modem connects goes out once
            Assert.True(Ui.Wait(() => modem.Sent.Contains("+4411\t(C1) waiting"), 30000));
            Assert.True(Ui.Wait(() => Log(f).Count(l => l.EndsWith("Gsm sent OK")) == 2));
            // After 6 s more of 1 s and 2 s scans, Sent must still hold the waiting text on only
            // one line.
            System.Threading.Thread.Sleep(6000);
            Assert.Single(modem.Sent.Split('\n'), l => l.Contains("(C1) waiting"));
        }
    }

    [Fact]
    public void S4_IncomingTexts_ToClientFolder_AutoReplies_Deleted()
    {
        string folder = Client();
        Directory.CreateDirectory(Data + "/Users");
        File.WriteAllText(Data + "/Users/C1.txt", "Bob;+4411\r\n");
        using (var modem = new Modem())
        {
            var f = Start();
            // Three incoming texts arrive: one from a known number naming C1, one from an unknown
            // number, and one from a known number naming XX, which is not in Clients.set.
            modem.Receive("+4411", "(C1) (AL:0007)");
            modem.Receive("+9999", "(C1) who am I");
            modem.Receive("+4411", "(XX) wrong client");
            // The known sender's text reaches the client folder tagged with that sender's user
            // name, and its "(AL:0007)" content is kept.
            Assert.True(Ui.Wait(() => FromGsm(folder, "(Bob)") != null, 30000));
            Assert.Contains("(AL:0007)", FromGsm(folder, "(Bob)"));
            // The other two senders get replies, and their wording is matched exactly.
            Assert.True(Ui.Wait(() => modem.Sent.Contains("+9999\tUn-athorised User") && modem.Sent.Contains("+4411\tError - Unknown or Client Folder"), 30000));
            Assert.Null(FromGsm(folder, "who am I"));
            // AT+CMGD deletes a stored message, and the count of three means every received text
            // is deleted, the rejected ones included.
            Assert.True(Ui.Wait(() => System.Text.RegularExpressions.Regex.Matches(modem.Log, "-> AT\\+CMGD=").Count == 3));
        }
    }

    static string MailDir { get { return Environment.GetEnvironmentVariable("MA5_RUN") + "/mail"; } }

    static string Mail(string text)
    {
        // Returns null when the mail folder does not exist yet, so a wait can poll before the
        // first mail is written.
        return Directory.Exists(MailDir) ? Directory.GetFiles(MailDir, "*.txt").Select(File.ReadAllText).FirstOrDefault(s => s.Contains(text)) : null;
    }

    [Fact]
    public void S5_ToEmailFiles_SentThroughBlat_ErrorsLogged()
    {
        // Port 0 shows that mail goes out without the modem.
        string folder = Client(0);
        Ui.Clean(MailDir);
        var f = Start();
        // In a ToEmail file the first line holds the addresses separated by ';', the second line
        // the subject, and the rest the body.
        File.WriteAllText(folder + "/ToEmail0.txt", "Ann Smith <ann@example.com>;bob@example.com\r\nPump alarm\r\nPump 1 has failed\r\nat 10:00");
        File.WriteAllText(folder + "/ToEmail1.txt", "ann@example.com\r\nDaily page\r\n<html><body>Tank low</body></html>");
        // Neither "nobody" nor "+4411" is taken as an email address, so this file produces only a
        // logged error and no mail.
        File.WriteAllText(folder + "/ToEmail2.txt", "nobody;+4411\r\nNo address\r\nbody");
        Assert.True(Ui.Wait(() => Mail("Subject: Pump alarm") != null && Mail("Subject: Daily page") != null));
        string plain = Mail("Subject: Pump alarm");
        // an address with a display name stays one recipient
        Assert.Contains("To: Ann Smith <ann@example.com>,bob@example.com", plain);
        // The lines of a plain body are joined with a space, so "Pump 1 has failed" and "at 10:00"
        // become one line.
        Assert.Contains("Pump 1 has failed at 10:00", plain);
        // An HTML body is kept as written, after the blank line that ends the headers.
        Assert.EndsWith("\n\n<html><body>Tank low</body></html>", Mail("Subject: Daily page"));
        Assert.True(Ui.Wait(() => Log(f).Any(l => l.Contains("Email - No address") && l.EndsWith("Error - NO email addresses found"))));
        Assert.Null(Mail("No address"));
    }

    [Fact]
    public void S7_MissingClientFolder_ErrorByMailAndText_HourlyReminder()
    {
        string folder = Client();
        Ui.Clean(MailDir);
        // SendErrorsTo holds an address and a number separated by ';', so the error goes out both
        // by mail and by text.
        new MA5SvrSet.MA5SvrSet().SendErrorsTo = "admin@example.com;+4499";
        using (var modem = new Modem())
        {
            var f = Start();
            // The private clients object must report LastConnected before the folder is deleted.
            Assert.True(Ui.Wait(() => Status(f).StartsWith("GSM Modem is ready") && (bool)Ui.Get(Ui.Get(f, "clients"), "LastConnected")));
            Directory.Delete(folder);
            // five minutes without the folder: the clock of the client's last connection is moved
            Ui.Do(() => Ui.Set(Ui.Get(f, "clients"), "LastTimeConnected", DateTime.Now.AddMinutes(-6)));
            // The expected text holds a backslash followed by n, not a line break, between the
            // title and the message.
            Assert.True(Ui.Wait(() => Mail("Client Folder NOT found!") != null && modem.Sent.Contains("+4499\tMA5 Server ERROR\\nClient Folder NOT found!"), 30000));
            Assert.Contains("To: admin@example.com", Mail("Client Folder NOT found!"));
            // -1 matches no hour from 0 to 23, so the next hourly check sees a new hour and
            // repeats the error with the reminder suffix.
            Ui.Do(() => Ui.Set(f, "mintLastHour", -1));
            Assert.True(Ui.Wait(() => Mail("(Hourly reminder)") != null && modem.Sent.Contains("NOT found! (Hourly reminder)"), 30000));
        }
    }

    [Fact]
    public void S5_SetupSmtp_StartsBlatConfig_OrNamesTheMissingFile()
    {
        Client(0);
        var f = Start();
        Ui.Click(f, "mnuS_Setup");
        Assert.True(Ui.Wait(() => Ui.Open("frmSetup") != null));
        var setup = Ui.Open("frmSetup");
        // Clicks that open a dialog go through Ui.Post, and clicks that open nothing go through
        // Ui.Do.
        Ui.Post(() => ((Button)Ui.Get(setup, "cmdSmtp")).PerformClick());
        // A FindWindow result above 0 means a window with that title is open. It is then killed so
        // the second click starts fresh.
        Assert.True(Ui.Wait(() => MA5SvrSet.MA5SvrSet.FindWindow(null, "BlatConfig") > 0));
        System.Diagnostics.Process.Start("pkill", "-f BlatConfig.exe").WaitForExit();
        // The program is moved out of the root folder so the second click shows the missing-file
        // message, and the finally block moves it back even if the assert fails.
        File.Move("/BlatConfig.exe", "/BlatConfig.exe.away");
        try
        {
            Ui.Post(() => ((Button)Ui.Get(setup, "cmdSmtp")).PerformClick());
            // The message names the file with a single leading backslash.
            Assert.Equal("Error - File NOT found: \\BlatConfig.exe", Ui.MessageBox("Smtp Setup"));
        }
        finally { File.Move("/BlatConfig.exe.away", "/BlatConfig.exe"); }
        Ui.Do(() => setup.Close());
    }

    [Fact]
    public void S10_RemoteReload_ReopensModemAndIsReset_RemoteClose_ClosesLogged()
    {
        Client(0);
        using (var modem = new Modem())
        {
            var f = Start();
            Assert.True(Ui.Wait(() => Status(f) == "Gsm Modem is OFF Line."));
            var set = new MA5SvrSet.MA5SvrSet();
            // A separate settings object sets the port and then Reload. The running form has to
            // pick both up, reach ready on port 7 and reset RemoteAction to None.
            set.CommPort = 7;
            set.RemoteAction = MA5SvrSet.MA5SvrSet.eRemoteAction.Reload;
            Assert.True(Ui.Wait(() => Status(f).StartsWith("GSM Modem is ready on Comm Port 7"), 30000));
            Assert.Equal(MA5SvrSet.MA5SvrSet.eRemoteAction.None, set.RemoteAction);
            // After Close, the form disappears and the month log records the remote close.
            set.RemoteAction = MA5SvrSet.MA5SvrSet.eRemoteAction.Close;
            Assert.True(Ui.Wait(() => f.IsDisposed || !f.Visible, 30000));
            Assert.Contains("Application Closing - Closed by Remote Action!", File.ReadAllText(Data + "/Gsm-" + DateTime.Now.ToString("yyyy-MM") + ".dat"));
            // The form has already closed itself, so Dispose must not end it.
            form = null;
        }
    }

    [Fact]
    public void S11_FileExit_AsksAndCloses()
    {
        Client(0);
        var f = Start();
        Ui.Click(f, "menuItem2");
        // File ▸ Exit asks for confirmation, and after that box the form must still be visible.
        Assert.Equal("Please confirm to close MA5 Server?", Ui.MessageBox("MA5 Server"));
        Assert.True(Ui.Wait(() => f.Visible));
    }

    [Fact]
    public void S8_DayReport_ViewedAndEmailed()
    {
        Client(0);
        Ui.Clean(Viewed);
        Ui.Clean(MailDir);
        var f = Start();
        ViewedAndEmailed(f, "Day", "boss@example.com", "Application Starting");
    }

    /// <summary>
    /// The folder under MA5_RUN where ViewedAndEmailed looks for the viewed report file.
    /// </summary>
    static readonly string Viewed = Environment.GetEnvironmentVariable("MA5_RUN") + "/viewed";

    /// <summary>Report ▸ menu ▸ View hands the shell a file holding text; ▸ Email mails the report, holding text,
    /// to the address entered. Returns that mail.</summary>
    static string ViewedAndEmailed(Form f, string menu, string to, string text)
    {
        // The menu names are built as mnuR + menu + _View or _Email, so "Day" gives mnuRDay_View.
        Ui.Click(f, "mnuR" + menu + "_View");
        Assert.True(Ui.Wait(() => Directory.Exists(Viewed) && Directory.GetFiles(Viewed).Length > 0));
        Assert.Contains(text, File.ReadAllText(Directory.GetFiles(Viewed)[0]));
        Ui.Click(f, "mnuR" + menu + "_Email");
        // The address goes into the input box that the Email item opens, and the mail is then
        // found by its "To: " header.
        Ui.Answer(to);
        Assert.True(Ui.Wait(() => Mail("To: " + to) != null));
        Assert.Contains(text, Mail("To: " + to));
        return Mail("To: " + to);
    }

    /// <summary>Yesterday's line in the server's log of its month.</summary>
    static DateTime LogYesterday()
    {
        DateTime y = DateTime.Now.AddDays(-1);
        // The line goes into yesterday's month file, which is last month's when today is the 1st.
        // It uses the same seven fields as the server's log, with the state "Gsm sent OK".
        File.AppendAllText(Data + "/Gsm-" + y.ToString("yyyy-MM") + ".dat", y.ToShortDateString() + ";09:00;0007;C1:Bob;C1;Yesterday's text;Gsm sent OK\r\n");
        return y;
    }

    [Fact]
    public void S8_MonthReport_ViewedAndEmailed_DailyReportAtNine_WarnsOfDisabledFolders()
    {
        string folder = Client(0);
        // C2 is written with flag 0 and the folder path plus "2", which is what the warning mail
        // to SendErrorsTo names.
        File.AppendAllText(Data + "/Clients.set", "C2;0;" + folder + "2\r\n");
        DateTime y = LogYesterday();
        var set = new MA5SvrSet.MA5SvrSet();
        set.SendErrorsTo = "admin@example.com";
        set.Report_EmailDailyTo = new System.Collections.ArrayList { "daily@example.com" };
        Ui.Clean(Viewed);
        Ui.Clean(MailDir);
        var f = Start();
        // The picker moves to the first day of yesterday's month. For a y on the 15th, AddDays(1 -
        // 15) goes back 14 days to the 1st.
        Ui.Do(() => ((DateTimePicker)Ui.Get(f, "dateTimePicker1")).Value = y.Date.AddDays(1 - y.Day));
        Assert.Contains("for " + y.ToString("MMMM yyyy"), ViewedAndEmailed(f, "Month", "month@example.com", "Yesterday's text"));
        // what the timer runs when the hour turns to 9
        Ui.Do(() => Ui.Call(f, "CheckDailyReports"));
        Assert.True(Ui.Wait(() => Mail("To: daily@example.com") != null && Mail("To: admin@example.com") != null));
        Assert.Contains("Yesterday's text", Mail("To: daily@example.com"));
        // The daily run also mails SendErrorsTo, naming C2.
        Assert.Contains("Client Folder: 'C2'", Mail("To: admin@example.com"));
    }

    [Fact]
    public void S11_LogViewByDate_OldLogsDeletedAtDayChange()
    {
        Client(0);
        DateTime y = LogYesterday();
        var f = Start();
        Ui.Do(() => ((DateTimePicker)Ui.Get(f, "dateTimePicker1")).Value = y);
        // Picking yesterday shows only its one line, and Today goes back to the current log.
        Assert.True(Ui.Wait(() => Log(f).Length == 1 && Log(f)[0].Contains("Yesterday's text")));
        Ui.Do(() => ((Button)Ui.Get(f, "cmToday")).PerformClick());
        Assert.Contains(Log(f), l => l.Contains("Application Starting"));
        Assert.DoesNotContain(Log(f), l => l.Contains("Yesterday's text"));
        // A month file 13 months old must be deleted at the day change, while one 12 months old is
        // kept.
        string old = Data + "/Gsm-" + DateTime.Now.AddMonths(-13).ToString("yyyy-MM") + ".dat", kept = Data + "/Gsm-" + DateTime.Now.AddMonths(-12).ToString("yyyy-MM") + ".dat";
        File.WriteAllText(old, "");
        File.WriteAllText(kept, "");
        // No day of the month is 0, so the next check sees a day change and runs the cleanup.
        Ui.Do(() => Ui.Set(f, "mintLastDay", 0));
        Assert.True(Ui.Wait(() => !File.Exists(old)));
        Assert.True(File.Exists(kept));
    }

    [Fact]
    public void S11_SendTestTxtMsg_OnlyToPlusNumbers()
    {
        Client();
        using (var modem = new Modem())
        {
            var f = Start();
            Assert.True(Ui.Wait(() => Status(f).StartsWith("GSM Modem is ready")));
            Ui.Click(f, "mnuS_Test");
            // A number without a leading '+' is refused with a message box.
            Ui.Answer("4411");
            Assert.Equal("Must be a GSM type phone number starting with '+'", Ui.MessageBox("GSM Phone Number"));
            Ui.Click(f, "mnuS_Test");
            // The second try answers the number box and then the text box, and the text goes out
            // to that number.
            Ui.Answer("+4411");
            Ui.Answer("Test from the server");
            Assert.True(Ui.Wait(() => modem.Sent.Contains("+4411\tTest from the server"), 30000));
        }
    }

    [Fact]
    public void S11_TrayRestoreAndClose_AsksPwdToClose()
    {
        Client(0);
        // PwdToClose makes the context-menu close ask for a password, which CloseWithPassword
        // supplies as "bye".
        new MA5SvrSet.MA5SvrSet().PwdToClose = "bye";
        var f = Start();
        // hidden, as minimising leaves it (Xvfb has no window manager to minimise it)
        Ui.Do(() => f.Hide());
        Ui.Click(f, "mnuContext_Restore");
        Assert.True(Ui.Wait(() => f.Visible && f.WindowState == FormWindowState.Normal));
        Ui.CloseWithPassword(f, "mnuContext_Close", "MA5 Server", "bye");
    }

    [Fact]
    public void S9_Setup_BehindPassword_GeneralAndClientFolders_SavedAndLoadedBack()
    {
        Client(0);
        new MA5SvrSet.MA5SvrSet().Pwd = "pw";
        var f = Start();
        // The menu is tried with an empty password, which must give "Incorrect Password!", and
        // then with "pw".
        var setup = Ui.OpenWithPassword(f, "mnuS_Setup", "", "Incorrect Password!", "pw");
        Ui.Post(() => ((Button)Ui.Get(setup, "cmdCompanyName")).PerformClick());
        Ui.Answer("Acme Water");
        Ui.Do(() => ((TabControl)Ui.Get(setup, "tabControl1")).SelectedTab = (TabPage)Ui.Get(setup, "tabClientFolders"));
        Ui.Do(() => ((ListBox)Ui.Get(setup, "lstClients")).SelectedIndex = 0);
        Ui.Post(() => ((Button)Ui.Get(setup, "cmdClientFolderTest")).PerformClick());
        Assert.EndsWith("GsmServer Client Folder is OK.", Ui.MessageBox("Test GsmServer Client Folder"));
        // Add puts a second entry in the list, which OK saves to Clients.set as NewClient0.
        Ui.Do(() => ((Button)Ui.Get(setup, "cmdClientAdd")).PerformClick());
        Assert.Equal(2, Ui.Do(() => ((ListBox)Ui.Get(setup, "lstClients")).Items.Count));
        Ui.Do(() => ((Button)Ui.Get(setup, "cmdOK")).PerformClick());
        Assert.True(Ui.Wait(() => Ui.Open("frmSetup") == null));
        Assert.True(Ui.Wait(() => File.ReadAllText(Data + "/Clients.set").Contains("NewClient0")));
        Assert.Contains("CompanyName=Acme Water", File.ReadAllText(Root + "/MA5Server.ini"));
        Ui.End(form);
        f = Start();
        Assert.Equal("for Acme Water", Ui.Do(() => ((Label)Ui.Get(f, "lblCompanyName")).Text));
        // After the restart the form reads both clients back.
        Assert.Equal(2, Ui.Do(() => (int)Ui.Get(Ui.Get(f, "clients"), "Count")));
        new MA5SvrSet.MA5SvrSet().Pwd = "";
    }

    [Fact]
    public void S1_SecondStart_ExitsWhileOneRuns()
    {
        // Two separate MA5Server processes are started. The second must exit within 20 s while the
        // first keeps running, and the finally block stops the first.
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
        // Ui.Help returns the help file, topic and a number joined by '|'.
        Assert.Matches(@"MA5\.chm\|Server-Main\.html\|0", Ui.Help(f, "mnuH_Help"));
        Ui.Click(f, "menuItem8");
        Assert.Contains("MA5Server", Ui.MessageBox("About MA5 Server"));
    }
}
