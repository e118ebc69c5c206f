/*
 * Runs a Windows Forms client that passes alarm text files on to GSM and email users and answers
 * their SMS commands, exchanging everything through text files in a shared data folder. Form1_Load
 * resolves the folders and loads settings from an ini file. It does this through properties that
 * read the ini only while mbolStartup is true and return a cached value afterwards. It then builds
 * the user, roster, alarm group and other setup objects and starts a one-second timer. Each tick
 * reads incoming FromGsm files, sends queued confirmations and escalations, runs daily
 * housekeeping and reports, and every ten seconds scans the alarm folders through the Scan01 to
 * Scan04 chain. Every message sent or received goes through Log_Add, which assigns a four-digit
 * reference, appends the message to a monthly semicolon file and keeps the current and previous
 * month in memory for display and acknowledgement lookups.
 */
namespace MA5Client {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using AppTools;
    using ErrorLog;
    using IniFiles;
    using csoMicroscan;
    using frmInputBox;
    using System.Text;
    using System.IO;
    using System.Data;
    using System.Diagnostics;
    using HelpViewer;
    using HtmlReports;
    using Microsoft.VisualBasic;

    /// <summary>
    /// Main window and the whole client engine. Timer steps, file exchange and settings all live on
    /// this form, so the setup objects (users, rosters, alarmGroups and others) are shared state.
    /// Many methods move a cursor on them through Index or IndexByName before reading Name, Address
    /// or flags, so the cursor position after any call depends on what that call looked up.
    /// </summary>
    public class Form1 : Form {
        /// <summary>
        /// Year-month pattern used for the monthly log and record file names and for deciding
        /// whether two dates fall in the same month buffer.
        /// </summary>
        private const string mstrDATE_FORMAT = "yyyy-MM";
        private IContainer components;

        /// <summary>
        /// Setup collections are built from mstrSetupFolder in Form1_Load and replaced wholesale
        /// when the setup dialog is saved.
        /// </summary>
        public cUsers users;
        /// <summary>
        /// Pending SET confirmations, each a ConfirmScadaStruct due ten seconds after the write.
        /// UpdateConfirmScada removes entries once they are due.
        /// </summary>
        private ArrayList maryConfirmScada = new ArrayList();
        /// <summary>
        /// Two month buffers of MsgStruct: index 0 holds the month stored in mdatMsgs and index 1
        /// the month before it. Form1_Load creates both lists before calling Startup, because
        /// Startup's first log display clears them.
        /// </summary>
        private ArrayList[] maryMsgs = new ArrayList[2];
        public ErrorLog.cErrorLog ErrLog;
        /// <summary>
        /// Month the buffers were loaded for. MinValue never matches the current month, so the
        /// first Log_LoadCurrentMsgs call always loads both files.
        /// </summary>
        private DateTime mdatMsgs = DateTime.MinValue;
        /// <summary>
        /// True until Form1_Load finishes. While it is set, the settings getters re-read the ini
        /// and the timer tick returns at once.
        /// </summary>
        private bool mbolStartup = true;
        private bool mbolIsFirstRun = false;
        /// <summary>
        /// True only while WndProc is handling message 17. Form1_Closing reads it to let the window
        /// close without a prompt when AutoCloseWithWindows is on.
        /// </summary>
        private bool mbolWindowsClosing = false;
        private string mstrIniFile = "";
        private string mstrSetupFolder = "";
        /// <summary>
        /// Exchange folder with the gateway. FromGsm*.txt files are read from here, and ToGsm,
        /// ToEmail and Users files are written here. CheckGsmAlarm also watches file ages in it.
        /// </summary>
        private string mstrMA5ClientDataFolder = "";
        /// <summary>
        /// Folder of the monthly MA5 log files, the MA5-Rec alarm records and the escalation queue.
        /// </summary>
        private string mstrDataFolder = "";
        /// <summary>
        /// Temp folder for generated HTML reports. Report and alarm page files older than an hour
        /// or ten minutes are cleaned from it.
        /// </summary>
        public string mstrDataTempFolder = "";
        private string mstrAlarmFolder = "";
        private int mintBatchMsgs_Max = 0;
        public cRosters rosters;
        public cAlarmGroups alarmGroups;
        public cSlaveFolders slaveFolders;
        /// <summary>
        /// Whether successful acknowledgement replies are texted back. Replies containing
        /// '|Already' are sent regardless, as decided in MA5Server_CheckIncoming.
        /// </summary>
        private bool mbolSendAckn = true;
        private string mstrBatchMsgs_AlarmGroup = "";
        private List<string> mlstWarningEmails = new List<string>();
        private List<string> mlstReport_Emails = new List<string>();
        private cScadaData scadaData;
        /// <summary>
        /// Backing field of BatchMsgs_ExemptGrp. Alarms for this group still go out one by one when
        /// a batch email is sent.
        /// </summary>
        private string mstrBatchMsgs_CriticalGrp = "";
        private string mstrScadaAlarmRef = "";
        private StatusBarPanel pnlScanSecs;
        /// <summary>
        /// Last state written to the SCADA alarm tag by CheckGsmAlarm. After startup the tag is
        /// only rewritten when the computed state differs from this.
        /// </summary>
        private bool mbolLastGsmAlarm = false;
        /// <summary>
        /// Stays -1 until the AutoDeleteMonths getter runs during Startup.
        /// </summary>
        private int mintAutoDeleteMonths = -1;
        private string mstrCompanyName = "";
        private string mstrCompanyContact = "";
        private cLogging logging;
        public cShifts shifts;
        /// <summary>
        /// Queue of delayed GSM escalations, created on the data folder. Alarms_Accept removes the
        /// entries of an acknowledged alarm, and the tick sends due ones.
        /// </summary>
        private cAlarmsToSend alarmsToSend;
        /// <summary>
        /// Created after Startup from the SCADA mode. It decides whether alarm texts carry an
        /// (AL:nnnn) acknowledgement reference or an expiry warning.
        /// </summary>
        private cLicence licence;
        private MainMenu mainMenu1;
        private MenuItem mnuFile;
        private MenuItem mnuF_Exit;
        private MenuItem mnuF_Test;
        private MenuItem mnuReport;
        private MenuItem mnuSetup;
        private MenuItem mnuS_Setup;
        private MenuItem mnuH_Help;
        private MenuItem mnuH_Line1;
        private MenuItem mnuH_About;
        private MenuItem mnuR_Day;
        private MenuItem mnuR_Month;
        private MenuItem mnuRM_View;
        private MenuItem mnuRM_Email;
        private MenuItem mnuRD_View;
        private MenuItem mnuRD_Email;
        private MenuItem mnuR_AlarmFiles;
        private MenuItem mnuRA_View;
        private MenuItem mnuRA_Email;
        private MenuItem mnuS_Wizard;
        private MenuItem mnuS_Line1;
        private MenuItem mnuS_Quick;
        private StatusBar statusBar1;
        private StatusBarPanel pnlGsmServer;
        private StatusBarPanel pnlTime;
        private Timer timer1;
        private ToolBar toolBar1;
        private Label lblCompanyName;
        private Label lblViewOr;
        private Label lblView;
        private DateTimePicker dateTimePicker1;
        private Button cmToday;
        private ColumnHeader colDate;
        private ColumnHeader colTime;
        private ColumnHeader colRef;
        private ColumnHeader colTo;
        private ColumnHeader colFrom;
        private ColumnHeader colDataRef;
        private ColumnHeader colMsg;
        private ColumnHeader colResult;
        private ListView lstLog;
        private MenuItem mnuHelp;
        private string mstrMA5ClientFolderRefName = "";

        /// <summary>
        /// Used by the tick to check whether MicroScanV5 is still running.
        /// </summary>
        private AppTools.App MyApp = new AppTools.App();
        /// <summary>
        /// Day of month last handled. It starts at 0, which matches no real day, so the first tick
        /// runs the daily tasks.
        /// </summary>
        private int mintLastDay = 0;
        /// <summary>
        /// Re-entrancy guard for timer1_Tick. Log_Add and report building call DoEvents, which
        /// could otherwise start a nested tick.
        /// </summary>
        private bool mbolUpdatingTimer = false;
        private bool mbolAnnunciate = false;

        /// <summary>
        /// Stays None until SetFoldersAndFiles finds a Microscan job folder. Ini patching, alarm
        /// clearing, closing rules and the GSM alarm tag all branch on it.
        /// </summary>
        private cScadaData.ScadaBrandEnum mScada = cScadaData.ScadaBrandEnum.None;
        /// <summary>
        /// Time of the last alarm scan. The tick counts ten seconds down from it.
        /// </summary>
        private DateTime mdatLastScan = DateTime.Now;
        private bool mbolClearScadaAlarms = false;
        private bool mbolIsDevelopmentMode = false;
        private int mintNetErr_AlarmGroupIndex = 0;
        private int mintNetErr_AlarmDelayMins = 0;
        private int mintNetErr_AlarmResetMins = 0;
        private bool mbolEmail_IsText = false;
        private frmSetup.eSetupType meLastSetupType = frmSetup.eSetupType.QuickSet;

        public Form1()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                    this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The flag is set before base.WndProc runs, so a Closing event raised while message 17 is
        /// handled sees it. Any other message clears it again.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            this.mbolWindowsClosing = m.Msg == 17;
            base.WndProc(ref m);
        }

        /// <summary>
        /// Designer layout: builds the four-menu tree, the three status bar panels, the toolbar,
        /// the date picker row and the eight-column log list. It wires every menu, timer, picker
        /// and form event to its handler. The timer gets a 1000 ms interval but stays disabled
        /// until Form1_Load enables it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
            this.mainMenu1 = new MainMenu(this.components);
            this.mnuFile = new MenuItem();
            this.mnuF_Exit = new MenuItem();
            this.mnuF_Test = new MenuItem();
            this.mnuReport = new MenuItem();
            this.mnuR_Day = new MenuItem();
            this.mnuRD_View = new MenuItem();
            this.mnuRD_Email = new MenuItem();
            this.mnuR_Month = new MenuItem();
            this.mnuRM_View = new MenuItem();
            this.mnuRM_Email = new MenuItem();
            this.mnuR_AlarmFiles = new MenuItem();
            this.mnuRA_View = new MenuItem();
            this.mnuRA_Email = new MenuItem();
            this.mnuSetup = new MenuItem();
            this.mnuS_Setup = new MenuItem();
            this.mnuS_Wizard = new MenuItem();
            this.mnuS_Line1 = new MenuItem();
            this.mnuS_Quick = new MenuItem();
            this.mnuHelp = new MenuItem();
            this.mnuH_Help = new MenuItem();
            this.mnuH_Line1 = new MenuItem();
            this.mnuH_About = new MenuItem();
            this.statusBar1 = new StatusBar();
            this.pnlScanSecs = new StatusBarPanel();
            this.pnlGsmServer = new StatusBarPanel();
            this.pnlTime = new StatusBarPanel();
            this.timer1 = new Timer(this.components);
            this.toolBar1 = new ToolBar();
            this.lblCompanyName = new Label();
            this.lblViewOr = new Label();
            this.lblView = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.cmToday = new Button();
            this.lstLog = new ListView();
            this.colDate = new ColumnHeader();
            this.colTime = new ColumnHeader();
            this.colRef = new ColumnHeader();
            this.colTo = new ColumnHeader();
            this.colFrom = new ColumnHeader();
            this.colDataRef = new ColumnHeader();
            this.colMsg = new ColumnHeader();
            this.colResult = new ColumnHeader();
            ((ISupportInitialize)this.pnlScanSecs).BeginInit();
            ((ISupportInitialize)this.pnlGsmServer).BeginInit();
            ((ISupportInitialize)this.pnlTime).BeginInit();
            this.SuspendLayout();
            this.mainMenu1.MenuItems.AddRange(new MenuItem[4] { this.mnuFile, this.mnuReport, this.mnuSetup, this.mnuHelp });
            this.mnuFile.Index = 0;
            this.mnuFile.MenuItems.AddRange(new MenuItem[2] { this.mnuF_Exit, this.mnuF_Test });
            this.mnuFile.Text = "File";
            this.mnuF_Exit.Index = 0;
            this.mnuF_Exit.Text = "Exit";
            this.mnuF_Exit.Click += new EventHandler(this.mnuF_Exit_Click);
            this.mnuF_Test.Index = 1;
            this.mnuF_Test.Text = "Test";
            this.mnuF_Test.Click += new EventHandler(this.mnuF_Test_Click);
            this.mnuReport.Index = 1;
            this.mnuReport.MenuItems.AddRange(new MenuItem[3] { this.mnuR_Day, this.mnuR_Month, this.mnuR_AlarmFiles });
            this.mnuReport.Text = "Report";
            this.mnuR_Day.Index = 0;
            this.mnuR_Day.MenuItems.AddRange(new MenuItem[2] { this.mnuRD_View, this.mnuRD_Email });
            this.mnuR_Day.Text = "Selected Day";
            this.mnuRD_View.Index = 0;
            this.mnuRD_View.Text = "View";
            this.mnuRD_View.Click += new EventHandler(this.mnuRD_View_Click);
            this.mnuRD_Email.Index = 1;
            this.mnuRD_Email.Text = "Email";
            this.mnuRD_Email.Click += new EventHandler(this.mnuRD_Email_Click);
            this.mnuR_Month.Index = 1;
            this.mnuR_Month.MenuItems.AddRange(new MenuItem[2] { this.mnuRM_View, this.mnuRM_Email });
            this.mnuR_Month.Text = "Selected Month";
            this.mnuRM_View.Index = 0;
            this.mnuRM_View.Text = "View";
            this.mnuRM_View.Click += new EventHandler(this.mnuRM_View_Click);
            this.mnuRM_Email.Index = 1;
            this.mnuRM_Email.Text = "Email";
            this.mnuRM_Email.Click += new EventHandler(this.mnuRM_Email_Click);
            this.mnuR_AlarmFiles.Index = 2;
            this.mnuR_AlarmFiles.MenuItems.AddRange(new MenuItem[2] { this.mnuRA_View, this.mnuRA_Email });
            this.mnuR_AlarmFiles.Text = "Alarm Files";
            this.mnuRA_View.Index = 0;
            this.mnuRA_View.Text = "View";
            this.mnuRA_View.Click += new EventHandler(this.mnuRA_View_Click);
            this.mnuRA_Email.Index = 1;
            this.mnuRA_Email.Text = "Email";
            this.mnuRA_Email.Click += new EventHandler(this.mnuRA_Email_Click);
            this.mnuSetup.Index = 2;
            this.mnuSetup.MenuItems.AddRange(new MenuItem[4] { this.mnuS_Setup, this.mnuS_Wizard, this.mnuS_Line1, this.mnuS_Quick });
            this.mnuSetup.Text = "Setup";
            this.mnuS_Setup.Index = 0;
            this.mnuS_Setup.Text = "Setup";
            this.mnuS_Setup.Click += new EventHandler(this.mnuS_Setup_Click);
            this.mnuS_Wizard.Index = 1;
            this.mnuS_Wizard.Text = "Wizard";
            this.mnuS_Wizard.Click += new EventHandler(this.mnuS_Wizard_Click);
            this.mnuS_Line1.Index = 2;
            this.mnuS_Line1.Text = "-";
            this.mnuS_Quick.Index = 3;
            this.mnuS_Quick.Text = "Quick Set";
            this.mnuS_Quick.Click += new EventHandler(this.mnuS_Quick_Click);
            this.mnuHelp.Index = 3;
            this.mnuHelp.MenuItems.AddRange(new MenuItem[3] { this.mnuH_Help, this.mnuH_Line1, this.mnuH_About });
            this.mnuHelp.Text = "Help";
            this.mnuH_Help.Index = 0;
            this.mnuH_Help.Shortcut = Shortcut.F1;
            this.mnuH_Help.Text = "Help";
            this.mnuH_Help.Click += new EventHandler(this.mnuH_Help_Click);
            this.mnuH_Line1.Index = 1;
            this.mnuH_Line1.Text = "-";
            this.mnuH_About.Index = 2;
            this.mnuH_About.Text = "About";
            this.mnuH_About.Click += new EventHandler(this.mnuH_About_Click);
            this.statusBar1.Location = new Point(0, 267);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Panels.AddRange(new StatusBarPanel[3] { this.pnlScanSecs, this.pnlGsmServer, this.pnlTime });
            this.statusBar1.ShowPanels = true;
            this.statusBar1.Size = new Size(520, 22);
            this.statusBar1.TabIndex = 1;
            this.statusBar1.Text = "statusBar1";
            this.pnlScanSecs.Name = "pnlScanSecs";
            this.pnlGsmServer.AutoSize = StatusBarPanelAutoSize.Spring;
            this.pnlGsmServer.Name = "pnlGsmServer";
            this.pnlGsmServer.Width = 304;
            this.pnlTime.Alignment = HorizontalAlignment.Center;
            this.pnlTime.Name = "pnlTime";
            this.pnlTime.Text = "Time";
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.toolBar1.ButtonSize = new Size(39, 24);
            this.toolBar1.DropDownArrows = true;
            this.toolBar1.Location = new Point(0, 0);
            this.toolBar1.Name = "toolBar1";
            this.toolBar1.ShowToolTips = true;
            this.toolBar1.Size = new Size(520, 30);
            this.toolBar1.TabIndex = 2;
            this.lblCompanyName.AutoSize = true;
            this.lblCompanyName.Location = new Point(368, 8);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new Size(0, 13);
            this.lblCompanyName.TabIndex = 20;
            this.lblViewOr.Location = new Point(128, 8);
            this.lblViewOr.Name = "lblViewOr";
            this.lblViewOr.Size = new Size(24, 18);
            this.lblViewOr.TabIndex = 19;
            this.lblViewOr.Text = "or";
            this.lblView.Location = new Point(0, 8);
            this.lblView.Name = "lblView";
            this.lblView.Size = new Size(68, 13);
            this.lblView.TabIndex = 18;
            this.lblView.Text = "View log for";
            this.dateTimePicker1.Location = new Point(152, 5);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(200, 20);
            this.dateTimePicker1.TabIndex = 17;
            this.dateTimePicker1.ValueChanged += new EventHandler(this.dateTimePicker1_ValueChanged);
            this.cmToday.Location = new Point(72, 5);
            this.cmToday.Name = "cmToday";
            this.cmToday.Size = new Size(48, 20);
            this.cmToday.TabIndex = 16;
            this.cmToday.Text = "today";
            this.cmToday.Click += new EventHandler(this.cmToday_Click);
            this.lstLog.Columns.AddRange(new ColumnHeader[8] { this.colDate, this.colTime, this.colRef, this.colTo, this.colFrom, this.colDataRef, this.colMsg, this.colResult });
            this.lstLog.Dock = DockStyle.Fill;
            this.lstLog.Location = new Point(0, 30);
            this.lstLog.MultiSelect = false;
            this.lstLog.Name = "lstLog";
            this.lstLog.Size = new Size(520, 237);
            this.lstLog.TabIndex = 21;
            this.lstLog.UseCompatibleStateImageBehavior = false;
            this.lstLog.View = View.Details;
            this.colDate.Text = "Date";
            this.colTime.Text = "Time";
            this.colRef.Text = "Ref";
            this.colTo.Text = "To";
            this.colFrom.Text = "From";
            this.colDataRef.Text = "Data Ref";
            this.colMsg.Text = "Message";
            this.colResult.Text = "Result";
            this.AutoScaleBaseSize = new Size(5, 13);
            this.ClientSize = new Size(520, 289);
            this.Controls.Add(this.lstLog);
            this.Controls.Add(this.lblCompanyName);
            this.Controls.Add(this.lblViewOr);
            this.Controls.Add(this.lblView);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.cmToday);
            this.Controls.Add(this.toolBar1);
            this.Controls.Add(this.statusBar1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "MA5 Client";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
            this.Load += new EventHandler(this.Form1_Load);
            ((ISupportInitialize)this.pnlScanSecs).EndInit();
            ((ISupportInitialize)this.pnlGsmServer).EndInit();
            ((ISupportInitialize)this.pnlTime).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Entry point. It constructs StartUp before the form runs, and Application.Run then blocks
        /// until the main form closes.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            new StartUp();
            Application.Run((Form)new Form1());
        }

        /// <summary>
        /// Startup order matters. The error log must exist first, since every catch writes to it.
        /// Startup resolves folders and the ini path before the setup objects are built from
        /// mstrSetupFolder. CheckGsmAlarm needs scadaData and users. mbolStartup is cleared only
        /// after every cached setting is loaded, and the timer is enabled last so that no tick runs
        /// half initialised.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            bool bolErrLogOK = true;
            try
            {
                this.ErrLog = new cErrorLog(new App().AppPath());
            }
            catch
            {
                MessageBox.Show("Error creating ErrLog object", "MA5 Error");
                bolErrLogOK = false;
                // When the constructor throws, ErrLog stays null, and bolErrLogOK keeps the block
                // below from using it.
                this.Close();
            }

            try
            {
                if (bolErrLogOK == true)
                {
                    this.mbolStartup = true;
                    for (int index = 0; index < this.maryMsgs.Length; ++index)
                        this.maryMsgs[index] = new ArrayList();
                    // Startup returns true when it found the Microscan Pager 'mma' key not yet set
                    // to '1'; it then sets it. In that case scadaData.ReStart is called; otherwise
                    // the GSM user list is written for the gateway.
                    bool bolIsNew = this.Startup();
                    Application.DoEvents();
                    this.ErrLog.Add("MA5Client XP/Vista/Win7");
                    StringBuilder lpBuffer = new StringBuilder();
                    // The length is set to 256 so GetJobINIFile has room to fill the buffer, whose
                    // text is then logged.
                    lpBuffer.Length = 256;
                    Microscan.GetJobINIFile(lpBuffer, 256);
                    this.ErrLog.Add(lpBuffer.ToString());
                    this.users = new cUsers(this.mstrSetupFolder);
                    this.shifts = new cShifts(this.mstrSetupFolder);
                    this.rosters = new cRosters(this.mstrSetupFolder);
                    this.alarmGroups = new cAlarmGroups(this.mstrSetupFolder);
                    this.slaveFolders = new cSlaveFolders(this.mstrSetupFolder);
                    this.scadaData = new cScadaData(this.mstrIniFile);
                    this.logging = new cLogging(this.mstrSetupFolder);
                    this.alarmsToSend = new cAlarmsToSend(this.mstrDataFolder);
                    // Self-assignment while mbolStartup is true: the getter loads the ini value
                    // into the cache, and the setter then finds it unchanged and writes nothing.
                    this.ClearScadaAlarms = this.ClearScadaAlarms;

                    this.CheckGsmAlarm();
                    if (bolIsNew)
                        this.scadaData.ReStart(this.mScada);
                    else
                        this.MA5Server_SendUsers();
                    this.licence = new cLicence(this.mScada);
                    this.CreateNewSetupFiles();
                    // The Test menu, which writes sample batch alarm files, is shown only in
                    // development mode.
                    mnuF_Test.Visible = this.IsDevelopmentMode;
                    this.mbolStartup = false;
                    this.timer1.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                this.ErrLog.Add(ex); 
            }
        }

        /// <summary>
        /// On a first run, meaning no ini file existed when SetFoldersAndFiles ran, this opens
        /// Quick Set in first-run mode. It is called after all setup objects exist, because the
        /// dialog is filled from them.
        /// </summary>
        private void CreateNewSetupFiles()
        {
            try
            {
                if (this.mbolIsFirstRun)
                    this.ShowSetup(frmSetup.eSetupType.QuickSet, true);
            }
            catch (Exception ex)
            {
                this.ErrLog.Add(ex);
            }
        }

        /// <summary>
        /// Processes every FromGsm*.txt in the exchange folder. Each file is read and deleted, then
        /// matched to the first user whose name appears in parentheses, e.g. '(Operator1)
        /// (AL:0042)'. The tag after the name picks the service: AL acknowledges an alarm, and GET,
        /// SET and LOG go to ScadaData_ProcessMsg when the user has that right. Anything else gets
        /// a not-recognised reply. Files naming no known user are deleted with no log entry or
        /// reply. Any exception ends the whole pass silently.
        /// </summary>
        private void MA5Server_CheckIncoming()
        {
            try
            {
                string strUser = "";
                string strFrom = "";
                string strRef = "";
                string strInboxMsg = "";
                string strResult = "";
                string strOutboxMsg = "";
                bool bolDataProcessed = false;
                if (Directory.Exists(this.mstrMA5ClientDataFolder))
                {
                    foreach (FileInfo file in new DirectoryInfo(this.mstrMA5ClientDataFolder).GetFiles("FromGsm*.txt"))
                    {
                        using (StreamReader streamReader = new StreamReader(file.FullName))
                            strInboxMsg = streamReader.ReadToEnd();
                        // The file is deleted before it is processed, so a message that fails
                        // later is not read again.
                        file.Delete();
                        bool bolUserFound = false;
                        strFrom = "MA5 Client";
                        strUser = "";
                        // each file gets its own reply, result and data request
                        strResult = "";
                        strOutboxMsg = "";
                        bolDataProcessed = false;
                        // The loop moves the shared users cursor, so Name and the Enabled_for
                        // flags below refer to the user being tested.
                        for (int Index = 0; Index < this.users.Count; ++Index)
                        {
                            this.users.Index = Index;
                            if (strInboxMsg.IndexOf("(" + this.users.Name + ")") > -1)
                            {
                                // The name tag is removed before the service is parsed and before
                                // the text is logged.
                                strInboxMsg = strInboxMsg.Replace("(" + this.users.Name + ")", "").Trim();
                                strUser = this.users.Name;
                                bolUserFound = true;
                                if (strInboxMsg.IndexOf("(AL:") > -1)
                                {
                                    if (this.users.Enabled_for_Alarms)
                                    {
                                        bool bolAcknowledged = false;
                                        int startIndex = strInboxMsg.IndexOf("(AL:");
                                        int intEnd = strInboxMsg.IndexOf(")", startIndex);
                                        // Only a four-character reference is accepted: ')' must
                                        // sit eight characters after '(AL:'. For '(AL:0042)'
                                        // starting at position p, ')' is at p+8 and the reference
                                        // is '0042'. '(AL:42)' fails and is answered as not found.
                                        if (intEnd == startIndex + 8 && startIndex > -1)
                                        {
                                            string str = strInboxMsg.Substring(startIndex + 4, 4);
                                            if (Information.IsNumeric(str))
                                            {
                                                strOutboxMsg = this.Alarms_Accept(str, this.users.Name);
                                                strResult = "Ackn'd Alarm";
                                                // Alarms_Accept returns an empty reply when no
                                                // matching alarm exists among today's or yesterday's
                                                // log entries.
                                                bolAcknowledged = strOutboxMsg != "";
                                            }
                                        }
                                        if (!bolAcknowledged)
                                        {
                                            strResult = "Error Ackn'ing alarm - not found in todays or yesterdays alarms. " + strInboxMsg;
                                            strOutboxMsg = "(" + this.users.Name + ") " + strResult;
                                        }
                                    }
                                    else
                                    {
                                        strOutboxMsg = "(" + this.users.Name + ") You are NOT enabled for Alarm Access. Please contact " + this.Company_Contact + " from " + this.Company_Name + " to change your access status.";
                                        strResult = "Unauthorised Access";
                                    }
                                }
                                else if (strInboxMsg.ToUpper().IndexOf("(GET)") > -1)
                                {
                                    if (this.users.Enabled_for_GetValue)
                                        bolDataProcessed = true;
                                    else
                                    {
                                        strOutboxMsg = "(" + this.users.Name + ") You are NOT enabled for Get Access. Please contact " + this.Company_Contact + " from " + this.Company_Name + " to change your access status.";
                                        strResult = "Unauthorised Access";
                                    }
                                }
                                else if (strInboxMsg.ToUpper().IndexOf("(SET)") > -1)
                                {
                                    if (this.users.Enabled_for_SetValue)
                                        bolDataProcessed = true;
                                    else
                                    {
                                        strOutboxMsg = "(" + this.users.Name + ") You are NOT enabled for Set Access. Please contact " + this.Company_Contact + " from " + this.Company_Name + " to change your access status.";
                                        strResult = "Unauthorised Access";
                                    }
                                }
                                else if (strInboxMsg.ToUpper().IndexOf("(LOG)") > -1)
                                {
                                    if (this.users.Enabled_for_Logging)
                                        bolDataProcessed = true;
                                    else
                                    {
                                        strOutboxMsg = "(" + this.users.Name + ") You are NOT enabled for Logging Access. Please contact " + this.Company_Contact + " from " + this.Company_Name + " to change your access status.";
                                        strResult = "Unauthorised Access";
                                    }
                                }
                                else
                                {
                                    strOutboxMsg = "(" + this.users.Name + ") MA5 Service NOT recognised. Please contact " + this.Company_Contact + " from " + this.Company_Name + " for instructions.";
                                    strResult = "MA5 Service NOT recognised";
                                }
                                // Ends the user loop after the first matching name, so the code
                                // below runs once per file.
                                Index = this.users.Count;
                                if (!bolUserFound)
                                    strUser = "Unknown";
                                this.Log_Add(strFrom, strUser, strRef, strInboxMsg, strResult);
                                bool bolSendReply = false;
                                // Replies from Alarms_Accept that contain '|Already' are always
                                // sent. A successful acknowledgement reply is sent only when
                                // SendAckn is on. Every other non-empty reply is sent.
                                if (strOutboxMsg.IndexOf("|Already") > -1)
                                    bolSendReply = true;
                                else if (strOutboxMsg != "")
                                {
                                    if (strResult == "Ackn'd Alarm")
                                        bolSendReply = this.SendAckn;
                                    else
                                        bolSendReply = true;
                                }
                                if (bolSendReply)
                                {
                                    this.MA5Server_SendGsm(strOutboxMsg);
                                    this.Log_Add(strUser, "MA5 Client", "", strOutboxMsg, "");
                                }
                                // Data requests are handled after logging. The users cursor still
                                // points at the sender, whose name the SET and LOG branches pass
                                // on as the writer.
                                if (bolDataProcessed)
                                    this.ScadaData_ProcessMsg(strUser, strInboxMsg);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes one outgoing text as ToGsmN.txt using the lowest unused N; e.g. if ToGsm0 and
        /// ToGsm1 exist, it writes ToGsm2. Callers prefix the message with '(UserName) '. Nothing
        /// is written if the exchange folder is missing, and errors are swallowed.
        /// </summary>
        private void MA5Server_SendGsm(string strMsg)
        {
            try
            {
                if (Directory.Exists(this.mstrMA5ClientDataFolder))
                {
                    int intFile;
                    for (intFile = 0; File.Exists(this.mstrMA5ClientDataFolder + "\\ToGsm" + intFile.ToString() + ".txt"); ++intFile)
                        ;
                    string path = this.mstrMA5ClientDataFolder + "\\ToGsm" + intFile.ToString() + ".txt";
                    using (StreamWriter streamWriter = new StreamWriter(path, false))
                        streamWriter.Write(strMsg);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes ToEmailN.txt, using the lowest unused N. The recipient string is the first line,
        /// the subject the second, and the body follows without a final newline. HTML and plain
        /// text bodies are written the same way.
        /// </summary>
        public void MA5Server_SendEmail(string strTo, string strSubject, string strBody)
        {
            try
            {
                if (Directory.Exists(this.mstrMA5ClientDataFolder))
                {
                    int intFile;
                    for (intFile = 0; File.Exists(this.mstrMA5ClientDataFolder + "\\ToEmail" + intFile.ToString() + ".txt"); ++intFile)
                        ;
                    string path = this.mstrMA5ClientDataFolder + "\\ToEmail" + intFile.ToString() + ".txt";
                    using (StreamWriter streamWriter = new StreamWriter(path, false))
                    {
                        streamWriter.WriteLine(strTo);
                        streamWriter.WriteLine(strSubject);
                        streamWriter.Write(strBody);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Joins the addresses with ';' and delegates; e.g. [a, b] becomes 'a;b'. An empty list
        /// gives an empty recipient line.
        /// </summary>
        public void MA5Server_SendEmail(List<string> lstTo, string strSubject, string strBody)
        {
            try
            {
                string strTo = "";
                for (int index = 0; index < lstTo.Count; ++index)
                {
                    if (index > 0)
                        strTo += ";";
                    strTo += lstTo[index];
                }
                this.MA5Server_SendEmail(strTo, strSubject, strBody);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Publishes the GSM users as UsersN.txt, one 'Name;Address' line each, leaving out non-GSM
        /// users. It is called at startup (unless Startup returned true) and after setup is saved.
        /// </summary>
        private void MA5Server_SendUsers()
        {
            try
            {
                if (Directory.Exists(this.mstrMA5ClientDataFolder))
                {
                    int intFile;
                    for (intFile = 0; File.Exists(this.mstrMA5ClientDataFolder + "\\Users" + intFile.ToString() + ".txt"); ++intFile)
                        ;
                    string path = this.mstrMA5ClientDataFolder + "\\Users" + intFile.ToString() + ".txt";
                    using (StreamWriter streamWriter = new StreamWriter(path, false))
                    {
                        for (int index = 0; index < this.users.Count; ++index)
                        {
                            this.users.Index = index;
                            if (this.users.IsGsm)
                                streamWriter.WriteLine(this.users.Name + ";" + this.users.Address);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Wraps a single user name in a list for the four-argument overload, with no renaming
        /// targets and no reply prefix.
        /// </summary>
        private void ScadaData_ProcessMsg(string strUserName, string strMsg)
        {
            try
            {
                ArrayList strUsers = new ArrayList();
                strUsers.Add(strUserName);
                this.ScadaData_ProcessMsg(strUsers, strMsg, "", "");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes the first occurrence of strRemove regardless of case; e.g. '(get) T1' with
        /// '(Get)' gives ' T1'. With no match, or with an empty strRemove, the source comes back
        /// unchanged.
        /// </summary>
        private string RemoveAnyCase(string strSource, string strRemove)
        {
            string str = strSource;
            int intPos = strSource.ToUpper().IndexOf(strRemove.ToUpper());
            int length = strRemove.Length;
            if (intPos > -1 && length > 0)
                str = strSource.Remove(intPos, length);
            return str;
        }

        /// <summary>
        /// Handles one data command for one or more users. GET reads values and replies. SET writes
        /// through scadaData and queues a Confirm text per known user ten seconds later. LOG writes
        /// with no reply. SENDLOG, built by Logging_CheckNext, reads values and may rename them.
        /// Replies go as packed SMS texts to the GSM users in the list and as one HTML table email
        /// to all its email users.
        /// </summary>
        private void ScadaData_ProcessMsg(
          ArrayList aryUsers,
          string strMsgFrom,
          string strMsgTo,
          string strLoggingID)
        {
            try
            {
                bool bolSendReply = false;
                string strReplyPrefix = "";
                ArrayList strReturn = new ArrayList();
                if (strMsgFrom.ToUpper().IndexOf("(GET)") > -1)
                {
                    bolSendReply = true;
                    strReplyPrefix = "";
                    // The tag is removed so the remainder is the reference list handed to
                    // scadaData.
                    strMsgFrom = this.RemoveAnyCase(strMsgFrom, "(Get)").Trim();
                    strReturn = this.scadaData.GetData(strMsgFrom, this.mScada, true);
                }
                else if (strMsgFrom.ToUpper().IndexOf("(SET)") > -1)
                {
                    bolSendReply = false;
                    strMsgFrom = this.RemoveAnyCase(strMsgFrom, "(Set)").Trim();
                    // users.Name is wherever the caller left the users cursor; from
                    // MA5Server_CheckIncoming that is the sender.
                    this.scadaData.SetData(strMsgFrom, this.users.Name, this.mScada);
                    Form1.ConfirmScadaStruct confirmScadaStruct = new Form1.ConfirmScadaStruct();
                    confirmScadaStruct.datSendNow = DateTime.Now.AddSeconds(10.0);
                    confirmScadaStruct.strMsg = strMsgFrom;
                    for (int index = 0; index < aryUsers.Count; ++index)
                    {
                        this.users.IndexByName = aryUsers[index].ToString();
                        if (this.users.Index > -1)
                        {
                            confirmScadaStruct.strUserName = this.users.Name;
                            this.maryConfirmScada.Add(confirmScadaStruct);
                        }
                    }
                }
                else if (strMsgFrom.ToUpper().IndexOf("(LOG)") > -1)
                {
                    bolSendReply = false;
                    strReplyPrefix = "";
                    strMsgFrom = this.RemoveAnyCase(strMsgFrom, "(Log)").Trim();
                    this.scadaData.SetData(strMsgFrom, this.users.Name, this.mScada);
                }
                else if (strMsgFrom.ToUpper().IndexOf("(SENDLOG)") > -1)
                {
                    bolSendReply = true;
                    strReplyPrefix = strLoggingID;
                    strMsgFrom = this.RemoveAnyCase(strMsgFrom, "(SendLog)").Trim();
                    // An empty MsgTo asks GetData for unrequested values too. Otherwise each
                    // returned 'Name=Value' is renamed by position to the matching MsgTo entry,
                    // e.g. MsgTo 'X;Y' turns ['A=1','B=2'] into ['X=1','Y=2']. A count mismatch
                    // replaces the whole result with one error line.
                    bool bolGetUnRequestedValues = strMsgTo == "";
                    strReturn = this.scadaData.GetData(strMsgFrom, this.mScada, bolGetUnRequestedValues);
                    if (!bolGetUnRequestedValues)
                    {
                        string[] aryToRefs = strMsgTo.Split(';');
                        if (aryToRefs.Length == strReturn.Count)
                        {
                            for (int index = 0; index < strReturn.Count; ++index)
                            {
                                string strEntry = strReturn[index].ToString();
                                int intPos = strEntry.IndexOf("=");
                                if (intPos > -1)
                                {
                                    string strRenamed = aryToRefs[index] + strEntry.Substring(intPos, strEntry.Length - intPos);
                                    strReturn[index] = strRenamed;
                                }
                            }
                        }
                        else
                        {
                            strReturn.Clear();
                            strReturn.Add("From and To references mismatched!");
                        }
                    }
                }
                if (bolSendReply)
                {
                    bool bolAnyGsm = false;
                    bool bolAnyEmail = false;
                    ArrayList aryGsmTexts = new ArrayList();
                    string strGsmText = "";
                    // This first pass only finds which channels are needed. Each IndexByName call
                    // moves the users cursor.
                    for (int intUser = 0; intUser < aryUsers.Count; ++intUser)
                    {
                        this.users.IndexByName = aryUsers[intUser].ToString();
                        if (this.users.IsGsm)
                            bolAnyGsm = true;
                        if (this.users.IsEmail)
                            bolAnyEmail = true;
                    }
                    if (bolAnyGsm)
                    {
                        // Packs the results into texts of at most 138 characters: 140 minus 2,
                        // since strGsmText is still empty here. Each text starts with the prefix
                        // and '|', and further items are joined with '|'. With prefix '' and items
                        // 'A=1' and 'B=2', the text is '|A=1|B=2'.
                        int intMaxLength = 140 - strGsmText.Length - 2;
                        int length = 0;
                        for (int intItem = 0; intItem < strReturn.Count; ++intItem)
                        {
                            if (strGsmText != "")
                            {
                                length = strReturn[intItem].ToString().Length;
                                // An item that does not fit closes the current text. The block
                                // below then starts a new text with that same item.
                                if (strGsmText.Length + 2 + length <= intMaxLength)
                                    strGsmText = strGsmText + "|" + strReturn[intItem].ToString();
                                else
                                {
                                    aryGsmTexts.Add(strGsmText);
                                    strGsmText = "";
                                }
                            }
                            if (strGsmText == "")
                            {
                                strGsmText = strReplyPrefix + "|" + strReturn[intItem].ToString();
                                // A single item longer than the limit is cut to 138 characters and
                                // sent as its own text; the rest of that item is not sent.
                                if (strGsmText.Length >= intMaxLength)
                                {
                                    strGsmText = strGsmText.Substring(0, intMaxLength);
                                    aryGsmTexts.Add(strGsmText);
                                    strGsmText = "";
                                }
                            }
                        }
                        if (strGsmText != "")
                        {
                            aryGsmTexts.Add(strGsmText);
                            strGsmText = "";
                        }
                        // Every GSM user in the list receives every packed text, and each text is
                        // logged separately against that user.
                        for (int intUser = 0; intUser < aryUsers.Count; ++intUser)
                        {
                            this.users.IndexByName = aryUsers[intUser].ToString();
                            if (this.users.IsGsm)
                            {
                                for (int intItem = 0; intItem < aryGsmTexts.Count; ++intItem)
                                {
                                    this.MA5Server_SendGsm("(" + this.users.Name + ") " + aryGsmTexts[intItem].ToString());
                                    this.Log_Add(this.users.Name, "MA5 Client", "", aryGsmTexts[intItem].ToString(), "");
                                }
                            }
                        }
                    }
                    if (bolAnyEmail)
                    {
                        // Email reply: a red title row, then one Description/Value row per result
                        // split at '='. An entry without '=' gets an empty value.
                        string strSubject = "MA5 Log Report for " + DateTime.Now.ToString("MMM dd, yyyy. HH:mm:ss");
                        cHtml cHtml = new cHtml();
                        cHtml.PageStart("MA5 Log Report");
                        cHtml.Add_TableStart(true);
                        cHtml.Add_TableRow(strSubject, true, 2, Color.White, Color.Red);
                        cHtml.Add_TableEnd();
                        cHtml.Table.BackColor.color = Color.Transparent;
                        cHtml.Add_TableStart(false);
                        int[] ColWidths = new int[2] { 300, 100 };
                        string[] aryCells = new string[2] { "Description", "Value" };
                        cHtml.Add_TableRow(aryCells, ColWidths, true, 0, Color.Black, Color.SteelBlue);
                        Color clrBk = Color.LightGray;
                        Color Fore = Color.Black;
                        for (int index = 0; index < strReturn.Count; ++index)
                        {
                            // Row colours alternate, starting with white.
                            if (clrBk != Color.White)
                                clrBk = Color.White;
                            else
                                clrBk = Color.LightGray;
                            string[] aryNameValue = strReturn[index].ToString().Split('=');
                            aryCells[0] = aryNameValue[0];
                            if (aryNameValue.Length > 1)
                                aryCells[1] = aryNameValue[1];
                            else
                                aryCells[1] = "";
                            cHtml.Add_TableRow(aryCells, ColWidths, false, 0, Fore, clrBk);
                            Application.DoEvents();
                        }
                        cHtml.Add_TableEnd();
                        cHtml.PageEnd();
                        // One email goes to all email users together, and each user gets a
                        // separate log entry.
                        List<string> lstTo = new List<string>();
                        for (int index = 0; index < aryUsers.Count; ++index)
                        {
                            this.users.IndexByName = aryUsers[index].ToString();
                            if (this.users.IsEmail)
                            {
                                lstTo.Add(this.users.Address);
                                this.Log_Add(this.users.Name, "MA5 Client", "", "Emailed Log Report", "");
                            }
                        }
                        this.MA5Server_SendEmail(lstTo, strSubject, cHtml.Source);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs every tick. It walks the queue backwards so RemoveAt does not skip entries. Each
        /// due entry re-reads its reference list from SCADA and texts 'Confirm ' plus the first
        /// returned value to its user. Due entries are removed whether or not a value came back.
        /// </summary>
        private void UpdateConfirmScada()
        {
            try
            {
                for (int Index = this.maryConfirmScada.Count - 1; Index > -1; --Index)
                {
                    Form1.ConfirmScadaStruct confirmScadaStruct = (Form1.ConfirmScadaStruct)this.maryConfirmScada[Index];
                    if (confirmScadaStruct.datSendNow < DateTime.Now)
                    {
                        ArrayList data = this.scadaData.GetData(confirmScadaStruct.strMsg, this.mScada, true);
                        if (data.Count > 0)
                        {
                            string str = "Confirm " + data[0].ToString();
                            this.MA5Server_SendGsm("(" + confirmScadaStruct.strUserName + ") " + str);
                            this.Log_Add(confirmScadaStruct.strUserName, "MA5 Client", "", str, "");
                        }
                        this.maryConfirmScada.RemoveAt(Index);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Deletes Report*.html temp files last written over an hour ago, then returns the first
        /// unused ReportN.html path. If the temp folder cannot be read, it returns an empty string.
        /// </summary>
        private string GetNewReportFile()
        {
            string strFile = "";
            try
            {
                foreach (FileInfo file in new DirectoryInfo(this.mstrDataTempFolder).GetFiles("Report*.html"))
                {
                    DateTime lastWriteTime = file.LastWriteTime;
                    if (lastWriteTime.AddHours(1.0) < DateTime.Now)
                        file.Delete();
                }
                int intFile;
                for (intFile = 0; File.Exists(this.mstrDataTempFolder + "\\Report" + intFile.ToString() + ".html"); ++intFile)
                    ;
                strFile = this.mstrDataTempFolder + "\\Report" + intFile.ToString() + ".html";
            }
            catch
            {
            }
            return strFile;
        }

        /// <summary>
        /// Resolves folders first; SetFoldersAndFiles also sets mScada. In Microscan mode it then
        /// patches Microscan's ini files: accessoryclosetime is raised to at least 30,
        /// restartdelaytime to at least 15, this executable is registered under Accessory_Setup and
        /// Accessory_Run, and the Pager settings point at the alarm folder. It then loads every
        /// cached setting by self-assignment and shows today's log. It returns true only when the
        /// Pager 'mma' key was not '1' before it was set.
        /// </summary>
        private bool Startup()
        {
            bool bolExit = false;
            try
            {
                string Value = "";
                this.SetFoldersAndFiles();
                INI MicroscanIni = new INI();
                App app = new App();
                if (this.mScada == cScadaData.ScadaBrandEnum.Microscan)
                {
                    MicroscanIni.FileName = "win.ini";
                    MicroscanIni.AppName = "mscanv5";
                    MicroscanIni.KeyName = "directory";
                    string path = MicroscanIni.Value + "\\Microscan.ini";
                    MicroscanIni.FileName = path;
                    MicroscanIni.AppName = "setup";
                    MicroscanIni.KeyName = "accessoryclosetime";
                    Value = MicroscanIni.Value;
                    // Non-numeric text counts as 0, so a missing key is also raised to the
                    // minimum; e.g. '' becomes 30.
                    if (!Information.IsNumeric(Value))
                        Value = "0";
                    int intCloseTime = (int)Conversion.Val(Value);
                    if (intCloseTime < 30)
                    {
                        int intMinimum = 30;
                        MicroscanIni.Value = intMinimum.ToString();
                    }
                    MicroscanIni.FileName = path;
                    MicroscanIni.AppName = "setup";
                    MicroscanIni.KeyName = "restartdelaytime";
                    Value = MicroscanIni.Value;
                    if (!Information.IsNumeric(Value))
                        Value = "0";
                    int intRestartDelay = (int)Conversion.Val(Value);
                    if (intRestartDelay < 15)
                    {
                        int intMinimum = 15;
                        MicroscanIni.Value = intMinimum.ToString();
                    }
                    MicroscanIni.FileName = "win.ini";
                    MicroscanIni.AppName = "mscanv5";
                    MicroscanIni.KeyName = "jobsetupdir";
                    string str = MicroscanIni.Value + "\\win.ini";
                    string jobIniFile = MicroscanIni.GetJobINIFile();
                    MicroscanIni.FileName = jobIniFile;
                    MicroscanIni.AppName = "Accessory_Setup";
                    ArrayList section = MicroscanIni.Section;
                    string strFile = app.AppExe() + ".exe";
                    // Looks for an Accessory_Setup entry whose value contains this exe name and
                    // reuses its numeric key. Setting index to the count ends the loop.
                    int intItem = -1;
                    for (int index = 0; index < section.Count; ++index)
                    {
                        if (((INI.IniStruct)section[index]).strValue.ToLower().IndexOf(strFile.ToLower()) > -1)
                        {
                            intItem = (int)Conversion.Val(((INI.IniStruct)section[index]).strKey);
                            index = section.Count;
                        }
                    }
                    bool bolFound = true;
                    // With no such entry, it picks the lowest number from 0 upward that is not a
                    // key; e.g. keys 0, 1 and 3 give 2.
                    if (intItem == -1)
                    {
                        do
                        {
                            bolFound = false;
                            ++intItem;
                            for (int index = 0; index < section.Count; ++index)
                            {
                                if (((INI.IniStruct)section[index]).strKey == intItem.ToString())
                                    bolFound = true;
                            }
                        }
                        while (bolFound);
                    }
                    // Development runs leave Microscan's accessory list alone. KeyName stays on
                    // the chosen number, so the second write sets that same key to '1' in
                    // Accessory_Run.
                    if (!this.IsDevelopmentMode)
                    {
                        MicroscanIni.KeyName = intItem.ToString();
                        MicroscanIni.Value = app.AppPath() + "\\" + strFile + ",MA5 Client";
                        MicroscanIni.AppName = "Accessory_Run";
                        MicroscanIni.Value = "1";
                    }
                    MicroscanIni.AppName = "Pager";
                    MicroscanIni.KeyName = "Protocol";
                    MicroscanIni.Value = "2";
                    MicroscanIni.AppName = "Pager";
                    MicroscanIni.KeyName = "Dir";
                    MicroscanIni.Value = this.mstrAlarmFolder;
                    MicroscanIni.AppName = "Pager";
                    MicroscanIni.KeyName = "Enable";
                    MicroscanIni.Value = "1";
                    MicroscanIni.AppName = "Pager";
                    MicroscanIni.KeyName = "mma";
                    // The value is read before it is written. bolExit is true when mma held
                    // anything but '1', and the write then makes the next start return false.
                    bolExit = MicroscanIni.Value != "1";
                    MicroscanIni.Value = "1";
                }
                // Each self-assignment loads its ini value into the cache while mbolStartup is
                // true. Getters that find no value write their defaults, such as the company
                // contact. LastSetupType also refreshes the Setup menu ticks.
                this.Company_Contact = this.Company_Contact;
                // The label is set straight from the name, without the 'for ' prefix that the
                // Company_Name setter adds.
                this.lblCompanyName.Text = this.Company_Name;
                this.AutoDeleteMonths = this.AutoDeleteMonths;
                this.ScadaAlarmRef = this.ScadaAlarmRef;
                this.NetErr_AlarmGroupIndex = this.NetErr_AlarmGroupIndex;
                this.NetErr_AlarmDelayMins = this.NetErr_AlarmDelayMins;
                this.NetErr_AlarmResetMins = this.NetErr_AlarmResetMins;
                this.BatchMsgs_AlarmGroup = this.BatchMsgs_AlarmGroup;
                this.Warning_Email = this.Warning_Email;
                this.Report_EmailDailyTo = this.Report_EmailDailyTo;
                this.BatchMsgs_Max = this.BatchMsgs_Max;
                this.BatchMsgs_ExemptGrp = this.BatchMsgs_ExemptGrp;
                this.SendAckn = this.SendAckn;
                this.MA5ClientFolderRefName = this.MA5ClientFolderRefName;
                this.Email_IsText = this.Email_IsText;
                this.LastSetupType = this.LastSetupType;
                this.Annunciate = this.Annunciate;
                this.dateTimePicker1.Value = DateTime.Now;
                // The explicit call fills the list even when setting the picker raised no
                // ValueChanged.
                this.Log_DisplayDay(this.dateTimePicker1.Value);
                this.Log_Add("", "MA5 Client", "", "Application Starting.", "");
            }
            catch (Exception ex)
            {
                this.ErrLog.Add(ex);
            }
            return bolExit;
        }

        /// <summary>
        /// Increments the MsgRef counter in the ini General section and returns it as four digits;
        /// e.g. stored '0041' gives '0042', and '9999' wraps to '0001'. A missing or non-numeric
        /// value restarts at '0001'. Every Log_Add call consumes one reference, and users quote it
        /// in (AL:nnnn) acknowledgements. If reading the ini throws, an empty string comes back.
        /// </summary>
        public string NewMsgRef()
        {
            string strRef = "";
            int intRef = 0;
            try
            {
                INI ini = new INI();
                ini.FileName = this.mstrIniFile;
                ini.AppName = "General";
                ini.KeyName = "MsgRef";
                strRef = ini.Value;
                if (Information.IsNumeric(strRef))
                    intRef = (int)Conversion.Val(strRef);
                else
                    intRef = 0;
                ++intRef;
                if (intRef > 9999)
                    intRef = 1;
                strRef = intRef.ToString("0000");
                ini.Value = strRef;
            }
            catch (Exception ex)
            {
                this.ErrLog.Add(ex);
            }
            return strRef;
        }

        private void mnuS_Setup_Click(object sender, EventArgs e)
        {
            this.ShowSetup(frmSetup.eSetupType.Tabbed);
        }

        private void mnuS_Wizard_Click(object sender, EventArgs e)
        {
            this.ShowSetup(frmSetup.eSetupType.Wizard);
        }

        private void ShowSetup(frmSetup.eSetupType eSetType)
        {
            this.ShowSetup(eSetType, false);
        }

        /// <summary>
        /// Shows the setup dialog in the requested style. If a password is set, it must be entered
        /// first. Switching to Quick Set from another style asks before and after the dialog,
        /// because saving replaces the advanced settings. Every setting and setup collection is
        /// copied into the dialog beforehand and, on OK, copied back afterwards; the objects that
        /// depend on them are then refreshed.
        /// </summary>
        private void ShowSetup(frmSetup.eSetupType eSetType, bool bolIsFirstQuickSet)
        {
            try
            {
                bool bolGo = true;
                // An empty Pwd skips the prompt. A cancelled prompt leaves bolGo false with no
                // message. The answer passes if it equals Pwd or the second literal in the test.
                if (this.Pwd != "")
                {
                    bolGo = false;
                    frmInputBox frmInputBox = new frmInputBox();
                    frmInputBox.Answer = "";
                    frmInputBox.PwdChar = '*';
                    frmInputBox.Text = "Enter Password";
                    frmInputBox.ShowDialog();
                    if (frmInputBox.ButtonResult() == DialogResult.OK)
                    {
                        if (frmInputBox.Answer == this.Pwd || frmInputBox.Answer == "<MASTER_PASSWORD>")
                            bolGo = true;
                        else
                        {
                            bolGo = false;
                            MessageBox.Show("Incorrect Password - please try again !", "MA5 Password", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
                if (bolGo && eSetType == frmSetup.eSetupType.QuickSet && this.LastSetupType != frmSetup.eSetupType.QuickSet)
                    bolGo = MessageBox.Show("Warning!\r\n\r\n Changing to 'Quick Set' will replace ALL of the Advanced settings!\r\n\r\nDo you wish to continue?", "MA5 Setup", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes;
                if (!bolGo)
                    return;
                frmSetup setup = new frmSetup();
                setup.frm = this;
                setup.licence = this.licence;
                setup.SetupType = eSetType;
                setup.IsAcknToClearMicroscan = this.ClearScadaAlarms;
                setup.IsMicroscan = this.mScada == cScadaData.ScadaBrandEnum.Microscan;
                setup.SetupFolder = this.mstrSetupFolder;
                setup.DataFolder = this.mstrDataFolder;
                setup.Company_Name = this.Company_Name;
                setup.Company_Contact = this.Company_Contact;
                setup.AutoDeleteMonths = this.AutoDeleteMonths;
                setup.Report_EmailDailyTo = this.Report_EmailDailyTo;
                setup.Pwd = this.Pwd;
                setup.PwdToClose = this.PwdToClose;
                setup.AutoCloseWithWindows = this.AutoCloseWithWindows;
                setup.Users = this.users.users;
                setup.Shifts = this.shifts.Shifts;
                setup.Rosters = this.rosters.Rosters;
                setup.AlarmGroups = this.alarmGroups.AlarmGroups;
                setup.AlarmFolder = this.AlarmFolder;
                setup.slaveFolders = this.slaveFolders.folders;
                setup.Loggings = this.logging.Loggings;
                // Cleared so only renames made in this dialog session reach
                // alarmsToSend.UpdateChangedUserNames.
                setup.maryUserNamesChanged.Clear();
                setup.MA5ClientDataFolder = this.mstrMA5ClientDataFolder;
                setup.ScadaAlarmRef = this.ScadaAlarmRef;
                setup.NetErr_AlarmGroupIndex = this.NetErr_AlarmGroupIndex;
                setup.NetErr_AlarmDelayMins = this.NetErr_AlarmDelayMins;
                setup.NetErr_AlarmResetMins = this.NetErr_AlarmResetMins;
                setup.BatchMsgs_AlarmGroup = this.BatchMsgs_AlarmGroup;
                setup.Warning_Email = this.Warning_Email;
                setup.BatchMsgs_Max = this.BatchMsgs_Max;
                setup.BatchMsgs_ExemptGrp = this.BatchMsgs_ExemptGrp;
                setup.SendAckn = this.SendAckn;
                setup.MA5ClientFolderRefName = this.MA5ClientFolderRefName;
                setup.Email_IsText = this.Email_IsText;
                setup.IsFirstQuickSet = bolIsFirstQuickSet;
                setup.ShowDialog();
                // Only an OK result saves; closing the dialog any other way discards all edits.
                bool bolSave = setup.Result == DialogResult.OK;
                // Second confirmation, given after the dialog, for the same switch to Quick Set.
                if (bolSave && eSetType == frmSetup.eSetupType.QuickSet && this.LastSetupType != frmSetup.eSetupType.QuickSet)
                    bolSave = MessageBox.Show("Warning!\r\n\r\n Please confirm to replace all of the existing\r\nAdvanced settings with these new 'Quick Set' settings.\r\n\r\nDo you wish to continue and replace?", "MA5 Setup", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes;
                if (bolSave)
                {
                    this.Company_Name = setup.Company_Name;
                    this.Company_Contact = setup.Company_Contact;
                    this.AutoDeleteMonths = setup.AutoDeleteMonths;
                    this.Report_EmailDailyTo = setup.Report_EmailDailyTo;
                    this.Pwd = setup.Pwd;
                    this.PwdToClose = setup.PwdToClose;
                    this.AutoCloseWithWindows = setup.AutoCloseWithWindows;
                    this.users.users = setup.Users;
                    this.shifts.Shifts = setup.Shifts;
                    this.rosters.Rosters = setup.Rosters;
                    this.alarmGroups.AlarmGroups = setup.AlarmGroups;
                    this.slaveFolders.folders = setup.slaveFolders;
                    this.NetErr_AlarmGroupIndex = setup.NetErr_AlarmGroupIndex;
                    this.NetErr_AlarmDelayMins = setup.NetErr_AlarmDelayMins;
                    this.NetErr_AlarmResetMins = setup.NetErr_AlarmResetMins;
                    this.BatchMsgs_AlarmGroup = setup.BatchMsgs_AlarmGroup;
                    this.Warning_Email = setup.Warning_Email;
                    this.BatchMsgs_Max = setup.BatchMsgs_Max;
                    this.BatchMsgs_ExemptGrp = setup.BatchMsgs_ExemptGrp;
                    this.SendAckn = setup.SendAckn;
                    this.MA5ClientFolderRefName = setup.MA5ClientFolderRefName;
                    this.Email_IsText = setup.Email_IsText;
                    this.LastSetupType = setup.SetupType;
                    // Copies the alarm group setup file into a Setup subfolder of every enabled,
                    // reachable slave folder. A failure on one folder is ignored and the loop
                    // continues.
                    for (int index = 0; index < this.slaveFolders.Count; ++index)
                    {
                        this.slaveFolders.Index = index;
                        if (this.slaveFolders.Enabled && Directory.Exists(this.slaveFolders.AlarmFolder))
                        {
                            try
                            {
                                if (!Directory.Exists(this.slaveFolders.AlarmFolder + "\\Setup"))
                                    Directory.CreateDirectory(this.slaveFolders.AlarmFolder + "\\Setup");
                                File.Copy(this.alarmGroups.SetupFile, this.slaveFolders.AlarmFolder + "\\Setup\\" + new FileInfo(this.alarmGroups.SetupFile).Name, true);
                            }
                            catch
                            {
                            }
                        }
                    }
                    this.ScadaAlarmRef = setup.ScadaAlarmRef;
                    // In Microscan mode the saved alarm groups are then pushed to Microscan.
                    if (this.mScada == cScadaData.ScadaBrandEnum.Microscan)
                        this.alarmGroups.UpdateMicroscan();
                    this.AlarmFolder = setup.AlarmFolder;
                    // Users were replaced above, so the Users file now reflects the edited list.
                    this.MA5Server_SendUsers();
                    this.logging.Loggings = setup.Loggings;
                    this.alarmsToSend.UpdateChangedUserNames(setup.maryUserNamesChanged);
                    this.ClearScadaAlarms = setup.IsAcknToClearMicroscan;
                }
                setup = null;
            }
            catch (Exception ex)
            {
                this.ErrLog.Add(ex);
            }
        }

        /// <summary>
        /// True when the process name contains '.vshost', as set in SetFoldersAndFiles. It shows
        /// the Test menu, skips the Microscan accessory registration and stops the tick from
        /// closing the client when MicroScanV5 is not running.
        /// </summary>
        public bool IsDevelopmentMode
        {
            get
            {
                return this.mbolIsDevelopmentMode;
            }
            set
            {
                this.mbolIsDevelopmentMode = value;
            }
        }

        /// <summary>
        /// One-second heartbeat. It does nothing during startup or while a previous tick is still
        /// running. It then handles incoming messages, confirmations, daily tasks on a day change,
        /// scheduled logs and queued escalations. Every ten seconds it also runs the alarm scan,
        /// temp cleanup and the GSM alarm check.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                if (this.mbolUpdatingTimer || this.mbolStartup)
                    return;
                this.mbolUpdatingTimer = true;
                bool bolClose = false;
                this.pnlTime.Text = DateTime.Now.ToString("HH:mm:ss");
                // Outside development mode, a stopped MicroScanV5 closes the client. Form1_Closing
                // then lets the close through, since Microscan is no longer running.
                if (this.mScada == cScadaData.ScadaBrandEnum.Microscan && this.MyApp.AppRunning("MicroScanV5", "") == false && (this.IsDevelopmentMode == false))
                {
                    bolClose = true;
                    this.Close();
                }
                if (!bolClose)
                {
                    this.MA5Server_CheckIncoming();
                    this.UpdateConfirmScada();
                    // mintLastDay starts at 0, so the first tick after startup also runs the daily
                    // tasks.
                    if (this.mintLastDay != DateTime.Now.Day)
                    {
                        mintLastDay = DateTime.Now.Day;
                        this.Log_AutoDeleteFiles();
                        this.CheckDailyReports();
                        // Moving the picker to today switches the displayed log to the new day.
                        this.dateTimePicker1.Value = DateTime.Now;
                        this.CheckLicenceExpired();
                    }
                    this.Logging_CheckNext();
                    this.Alarms_CheckNextToSend();
                    // Seconds left until the next scan: 10 minus whole seconds since mdatLastScan,
                    // so 3 s elapsed shows 7. At 10 s or more the result drops below 1 and a scan
                    // runs. A clock set backwards gives more than 10 and also triggers one.
                    int intSecs = 10 - (int)((DateTime.Now.Ticks - this.mdatLastScan.Ticks) / TimeSpan.TicksPerSecond);
                    if (intSecs < 1 || intSecs > 10)
                    {
                        this.mdatLastScan = DateTime.Now;
                        intSecs = 10;
                        this.Alarms_Scan00();
                        this.Alarms_DeleteOldHtmFiles();
                        this.CheckGsmAlarm();
                    }
                    this.pnlScanSecs.Text = "Scan in " + intSecs.ToString() + " secs";
                    // For an unregistered licence, a status starting with 'Trial' or 'Agent'
                    // alternates with a blank panel each tick; any other status text stays shown.
                    if (this.licence.IsRegistered == false)
                    {
                        if (this.pnlGsmServer.Text.StartsWith("Trial") || this.pnlGsmServer.Text.StartsWith("Agent"))
                            this.pnlGsmServer.Text = "";
                        else
                            this.pnlGsmServer.Text = this.licence.Status();
                    }
                }
                this.mbolUpdatingTimer = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs once a day. When the licence is not OK, it sends licence.Status() to each user
        /// enabled for alarms: by email if the user has email, otherwise by GSM. Users with neither
        /// get nothing.
        /// </summary>
        private void CheckLicenceExpired()
        {
            try
            {
                string strSubject = "";
                if (!this.licence.IsOK)
                {
                    string strBody = this.licence.Status();
                    strSubject = strBody;
                    for (int index = 0; index < this.users.Count; ++index)
                    {
                        this.users.Index = index;
                        if (this.users.Enabled_for_Alarms)
                        {
                            if (this.users.IsEmail)
                            {
                                this.MA5Server_SendEmail(this.users.Address, strSubject, strBody);
                                this.Log_Add(this.users.Name, "MA5 Client", "", strBody, "");
                            }
                            else if (this.users.IsGsm)
                            {
                                this.MA5Server_SendGsm("(" + this.users.Name + ") " + strBody);
                                this.Log_Add(this.users.Name, "MA5 Client", "", strBody, "");
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Date of the last daily report, stored as a short date string in the Report section. A
        /// missing or unparsable value reads as DateTime.MinValue.
        /// </summary>
        public DateTime Report_LastDateSent
        {
            get
            {
                DateTime dateTime = DateTime.MinValue;
                try
                {
                    INI ini = new INI();
                    ini.FileName = this.mstrIniFile;
                    ini.AppName = "Report";
                    ini.KeyName = "LastDateSent";
                    string Value = ini.Value;
                    if (Information.IsDate(Value))
                        dateTime = DateTime.Parse(Value);
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
                return dateTime;
            }
            set
            {
                try
                {
                    INI ini = new INI();
                    ini.FileName = this.mstrIniFile;
                    ini.AppName = "Report";
                    ini.KeyName = "LastDateSent";
                    ini.Value = value.ToShortDateString();
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
            }
        }

        /// <summary>
        /// Sends yesterday's report when the stored last-sent date is not yesterday. The date is
        /// written before sending, so a failed send is not repeated. After several days offline,
        /// only the most recent day is sent.
        /// </summary>
        private void CheckDailyReports()
        {
            try
            {
                string strLastDateSent = this.Report_LastDateSent.ToShortDateString();
                DateTime now = DateTime.Now;
                if (strLastDateSent != now.AddDays(-1.0).ToShortDateString())
                {
                    now = DateTime.Now;
                    DateTime datYesterday = now.AddDays(-1.0);
                    this.Report_LastDateSent = datYesterday;
                    this.EmailReport(datYesterday, true, this.Report_EmailDailyTo);
                }
            }
            catch (Exception ex)
            {
                this.ErrLog.Add(ex);
            }
        }

        /// <summary>
        /// Single-address overload that wraps strEmail in a list.
        /// </summary>
        private string EmailReport(DateTime datDate, bool bolDayOnly, string strEmail)
        {
            string str = "";
            try
            {
                List<string> strEmails = new List<string>();
                strEmails.Add(strEmail);
                str = this.EmailReport(datDate, bolDayOnly, strEmails);
            }
            catch (Exception ex)
            {
                this.ErrLog.Add(ex);
            }
            return str;
        }

        /// <summary>
        /// Builds the report and emails it. The subject ends with the weekday and date for a day
        /// report, or the month and year otherwise. It returns an empty string on success, or the
        /// exception message if a step threw.
        /// </summary>
        private string EmailReport(DateTime datDate, bool bolDayOnly, List<string> lstEmail)
        {
            string str = "";
            try
            {
                string strBody = this.CreateReport(datDate, bolDayOnly);
                string strSubject = "MA5 Client Activity Report for " + this.Company_Name + " for ";
                strSubject = !bolDayOnly ? strSubject + datDate.ToString("MMMM yyyy") : strSubject + datDate.DayOfWeek + ", " + datDate.ToString("dd MMMM yyyy");
                this.MA5Server_SendEmail(lstEmail, strSubject, strBody);
            }
            catch (Exception ex)
            {
                this.ErrLog.Add(ex);
                str = ex.Message;
            }
            return str;
        }

        /// <summary>
        /// Builds an HTML report from the whole month file that holds datDate. A day report keeps
        /// only entries whose stored Date equals datDate's short date string. Rows alternate white
        /// and light grey, and the text turns red when Result contains 'error' in any case. The
        /// wait cursor covers the build, and DoEvents after each row keeps the window painting.
        /// </summary>
        private string CreateReport(DateTime datDate, bool bolDayOnly)
        {
            string str = "";
            this.Cursor = Cursors.WaitCursor;
            try
            {
                ArrayList msgArray = this.Log_LoadMonth(datDate);
                string strDate = datDate.ToShortDateString();
                Form1.MsgStruct msg;
                cHtml cHtml = new cHtml();
                cHtml.PageStart("Gsm Server Report");
                string strValue = "MA5 Client Activity Report for " + this.Company_Name + "\r\n";
                if (bolDayOnly)
                    strValue = strValue + "</big></big>for " + datDate.DayOfWeek + ", " + datDate.ToString("dd MMMM yyyy") + "<big><big>";
                else
                    strValue = strValue + "</big></big>for " + datDate.ToString("MMMM yyyy") + "<big><big>";
                cHtml.Table.BackColor.color = Color.SteelBlue;
                cHtml.Add_TableStart(true);
                cHtml.Add_TableRow(strValue, true, 2, Color.Black, Color.SteelBlue);
                cHtml.Add_TableEnd();
                cHtml.Table.BackColor.color = Color.Transparent;
                cHtml.Add_TableStart(false);
                // Eight columns, in the same order as the log file fields and the list view.
                int[] ColWidths = new int[8] { 75, 75, 40, 110, 110, 40, 292, 240 };
                string[] aryCells = new string[8] { "Date", "Time", "Ref", "To", "From", "DataRef", "Message", "Result" };
                cHtml.Add_TableRow(aryCells, ColWidths, true, 0, Color.Black, Color.SteelBlue);
                Color Background = Color.LightGray;
                Color Fore = Color.Black;
                for (int index = 0; index < msgArray.Count; ++index)
                {
                    msg = (Form1.MsgStruct)msgArray[index];
                    if (bolDayOnly && msg.Date != strDate)
                        continue;
                    if (Background != Color.White)
                        Background = Color.White;
                    else
                        Background = Color.LightGray;
                    if (msg.Result.ToLower().IndexOf("error") > -1)
                        Fore = Color.Red;
                    else
                        Fore = Color.Black;
                    aryCells[0] = msg.Date;
                    aryCells[1] = msg.Time;
                    aryCells[2] = msg.Ref;
                    aryCells[3] = msg.To;
                    aryCells[4] = msg.From;
                    aryCells[5] = msg.DataRef;
                    aryCells[6] = msg.Msg;
                    aryCells[7] = msg.Result;
                    cHtml.Add_TableRow(aryCells, ColWidths, false, 0, Fore, Background);
                    Application.DoEvents();
                }
                cHtml.Add_TableEnd();
                cHtml.PageEnd();
                str = cHtml.Source;
            }
            catch (Exception ex)
            {
                this.ErrLog.Add(ex);
            }
            this.Cursor = Cursors.Default;
            return str;
        }

        /// <summary>
        /// Months of log history to keep. At startup a non-numeric ini value becomes 12 and a
        /// negative one becomes 0, both written back. The setter ignores an unchanged value and
        /// raises anything under 3 to 3, so setting 1 stores 3. Log_AutoDeleteFiles treats 0 or
        /// less as delete nothing.
        /// </summary>
        public int AutoDeleteMonths
        {
            get
            {
                try
                {
                    if (this.mbolStartup)
                    {
                        INI ini = new INI();
                        ini.FileName = this.mstrIniFile;
                        ini.AppName = "General";
                        ini.KeyName = "AutoDeleteMonths";
                        string Value = ini.Value;
                        if (!Information.IsNumeric(Value))
                        {
                            this.mintAutoDeleteMonths = 12;
                            ini.Value = this.mintAutoDeleteMonths.ToString();
                        }
                        else
                            this.mintAutoDeleteMonths = (int)Conversion.Val(Value);
                        if (this.mintAutoDeleteMonths < 0)
                        {
                            this.mintAutoDeleteMonths = 0;
                            ini.Value = this.mintAutoDeleteMonths.ToString();
                        }
                    }
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
                return this.mintAutoDeleteMonths;
            }
            set
            {
                try
                {
                    if (value == this.mintAutoDeleteMonths)
                        return;
                    INI ini = new INI();
                    ini.FileName = this.mstrIniFile;
                    ini.AppName = "General";
                    ini.KeyName = "AutoDeleteMonths";
                    this.mintAutoDeleteMonths = value;
                    if (this.mintAutoDeleteMonths < 3)
                        this.mintAutoDeleteMonths = 3;
                    ini.Value = this.mintAutoDeleteMonths.ToString();
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
            }
        }

        /// <summary>
        /// Setup password, read from and written to the ini on every access with no cache. Empty
        /// means Setup opens without a prompt.
        /// </summary>
        public string Pwd
        {
            get
            {
                string str = "";
                try
                {
                    INI ini = new INI();
                    ini.FileName = this.mstrIniFile;
                    ini.AppName = "General";
                    ini.KeyName = "Pwd";
                    str = ini.Value;
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
                return str;
            }
            set
            {
                try
                {
                    INI ini = new INI();
                    ini.FileName = this.mstrIniFile;
                    ini.AppName = "General";
                    ini.KeyName = "Pwd";
                    ini.Value = value;
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
            }
        }

        /// <summary>
        /// Cached flag where '1' in the ini means true. The setter writes '0' or '1' only when the
        /// value changes.
        /// </summary>
        public bool Annunciate
        {
            get
            {
                if (this.mbolStartup)
                {
                    try
                    {
                        INI ini = new INI();
                        ini.FileName = this.mstrIniFile;
                        ini.AppName = "General";
                        ini.KeyName = "Annunciate";
                        this.mbolAnnunciate = ini.Value == "1";
                    }
                    catch (Exception ex)
                    {
                        this.ErrLog.Add(ex);
                    }
                }
                return this.mbolAnnunciate;
            }
            set
            {
                try
                {
                    if (value == this.mbolAnnunciate)
                        return;
                    this.mbolAnnunciate = value;
                    INI ini = new INI();
                    ini.FileName = this.mstrIniFile;
                    ini.AppName = "General";
                    ini.KeyName = "Annunciate";
                    ini.Value = Convert.ToInt32(this.mbolAnnunciate).ToString();
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
            }
        }

        /// <summary>
        /// Main alarm input folder. At startup a non-empty ini value overrides the folder chosen by
        /// SetFoldersAndFiles, and an empty one keeps it. The setter writes only a changed value.
        /// </summary>
        public string AlarmFolder
        {
            get
            {
                try
                {
                    if (this.mbolStartup)
                    {
                        INI ini = new INI();
                        ini.FileName = this.mstrIniFile;
                        ini.AppName = "General";
                        ini.KeyName = "AlarmFolder";
                        string Value = ini.Value;
                        if (Value != "")
                            this.mstrAlarmFolder = Value;
                    }
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
                return this.mstrAlarmFolder;
            }
            set
            {
                try
                {
                    if (this.mstrAlarmFolder == value)
                        return;
                    this.mstrAlarmFolder = value;
                    INI ini = new INI();
                    ini.FileName = this.mstrIniFile;
                    ini.AppName = "General";
                    ini.KeyName = "AlarmFolder";
                    ini.Value = value;
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
            }
        }

        /// <summary>
        /// Defaults to on: an empty ini value is written back as '1', and any value except '0'
        /// reads as true.
        /// </summary>
        public bool SendAckn
        {
            get
            {
                try
                {
                    if (this.mbolStartup)
                    {
                        INI ini = new INI();
                        ini.FileName = this.mstrIniFile;
                        ini.AppName = "General";
                        ini.KeyName = "SendAckn";
                        string Value = ini.Value;
                        if (Value == "")
                        {
                            Value = "1";
                            ini.Value = Value;
                        }
                        this.mbolSendAckn = Value != "0";
                    }
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
                return this.mbolSendAckn;
            }
            set
            {
                try
                {
                    if (this.mbolSendAckn == value)
                        return;
                    this.mbolSendAckn = value;
                    INI ini = new INI();
                    ini.FileName = this.mstrIniFile;
                    ini.AppName = "General";
                    ini.KeyName = "SendAckn";
                    ini.Value = Convert.ToInt32(value).ToString();
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
            }
        }

        /// <summary>
        /// Alarm group that receives the batch warning message after a batch email. Empty means no
        /// warning message is added.
        /// </summary>
        public string BatchMsgs_AlarmGroup
        {
            get
            {
                try
                {
                    if (this.mbolStartup)
                    {
                        INI ini = new INI();
                        ini.FileName = this.mstrIniFile;
                        ini.AppName = "General";
                        ini.KeyName = "BatchMsgs_AlarmGroup";
                        this.mstrBatchMsgs_AlarmGroup = ini.Value;
                    }
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
                return this.mstrBatchMsgs_AlarmGroup;
            }
            set
            {
                try
                {
                    if (this.mstrBatchMsgs_AlarmGroup == value)
                        return;
                    this.mstrBatchMsgs_AlarmGroup = value;
                    INI ini = new INI();
                    ini.FileName = this.mstrIniFile;
                    ini.AppName = "General";
                    ini.KeyName = "BatchMsgs_AlarmGroup";
                    ini.Value = value;
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
            }
        }

        /// <summary>
        /// Backed by mstrBatchMsgs_CriticalGrp. Alarms addressed to this group survive batching and
        /// are still sent individually.
        /// </summary>
        public string BatchMsgs_ExemptGrp
        {
            get
            {
                try
                {
                    if (this.mbolStartup)
                    {
                        INI ini = new INI();
                        ini.FileName = this.mstrIniFile;
                        ini.AppName = "General";
                        ini.KeyName = "BatchMsgs_ExemptGrp";
                        this.mstrBatchMsgs_CriticalGrp = ini.Value;
                    }
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
                return this.mstrBatchMsgs_CriticalGrp;
            }
            set
            {
                try
                {
                    if (this.mstrBatchMsgs_CriticalGrp == value)
                        return;
                    this.mstrBatchMsgs_CriticalGrp = value;
                    INI ini = new INI();
                    ini.FileName = this.mstrIniFile;
                    ini.AppName = "General";
                    ini.KeyName = "BatchMsgs_ExemptGrp";
                    ini.Value = value;
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
            }
        }

        /// <summary>
        /// Addresses that receive batch emails and alarms that found no users. The startup read
        /// goes through ini.ToStrList. The setter always rewrites the ini with each address
        /// followed by ';', so [a, b] is stored as 'a;b;'.
        /// </summary>
        public List<string> Warning_Email
        {
            get
            {
                try
                {
                    if (this.mbolStartup)
                    {
                        this.mlstWarningEmails.Clear();
                        INI ini = new INI();
                        ini.FileName = this.mstrIniFile;
                        ini.AppName = "General";
                        ini.KeyName = "Warning_Email";
                        this.mlstWarningEmails = ini.ToStrList(ini.Value);
                    }
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
                return this.mlstWarningEmails;
            }
            set
            {
                try
                {
                    this.mlstWarningEmails = value;
                    string str = "";
                    for (int index = 0; index < this.mlstWarningEmails.Count; ++index)
                        str = str + this.mlstWarningEmails[index] + ";";
                    INI ini = new INI();
                    ini.FileName = this.mstrIniFile;
                    ini.AppName = "General";
                    ini.KeyName = "Warning_Email";
                    ini.Value = str;
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
            }
        }

        /// <summary>
        /// Number of alarms in one scan at which they are batched; 0 turns batching off.
        /// Conversion.Val reads leading digits, so '12x' gives 12 and empty text gives 0, and
        /// negatives clamp to 0.
        /// </summary>
        public int BatchMsgs_Max
        {
            get
            {
                try
                {
                    if (this.mbolStartup)
                    {
                        INI ini = new INI();
                        ini.FileName = this.mstrIniFile;
                        ini.AppName = "General";
                        ini.KeyName = "BatchMsgs_Max";
                        this.mintBatchMsgs_Max = (int)Conversion.Val(ini.Value);
                        if (this.mintBatchMsgs_Max < 0)
                            this.mintBatchMsgs_Max = 0;
                    }
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
                return this.mintBatchMsgs_Max;
            }
            set
            {
                try
                {
                    if (this.mintBatchMsgs_Max == value)
                        return;
                    this.mintBatchMsgs_Max = value;
                    if (this.mintBatchMsgs_Max < 0)
                        this.mintBatchMsgs_Max = 0;
                    INI ini = new INI();
                    ini.FileName = this.mstrIniFile;
                    ini.AppName = "General";
                    ini.KeyName = "BatchMsgs_Max";
                    ini.Value = this.mintBatchMsgs_Max.ToString();
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
            }
        }

        /// <summary>
        /// Chooses the folder layout. If win.ini has an mscanv5 directory whose jobname subfolder
        /// exists, the client runs in Microscan mode; the job folder is the base, and the exchange
        /// and alarm folders sit in the Microscan directory. Otherwise everything lives under MA5
        /// in the common application data folder. The setup, ini, data and temp paths are then
        /// derived from the base and created if missing.
        /// </summary>
        public void SetFoldersAndFiles()
        {
            try
            {
                string appName = "MA5Client";
                Process currentProcess = Process.GetCurrentProcess();
                this.IsDevelopmentMode = currentProcess.ProcessName.IndexOf(".vshost") > -1;
                INI ini = new INI();
                ini.FileName = "win.ini";
                ini.AppName = "mscanv5";
                ini.KeyName = "directory";
                string Value = ini.Value;
                ini.KeyName = "jobname";
                string strBaseFolder = Value + "\\" + ini.Value;
                // For example, directory 'D' and jobname 'J' give base 'D\J', exchange folder
                // 'D\MA5ClientData' and alarms 'D\Alarms'.
                if (Value != "" && Directory.Exists(strBaseFolder))
                {
                    this.mScada = cScadaData.ScadaBrandEnum.Microscan;
                    this.mstrMA5ClientDataFolder = Value + "\\" + appName + "Data";
                    this.mstrAlarmFolder = Value + "\\Alarms";
                }
                else
                {
                    strBaseFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                    if (!Directory.Exists(strBaseFolder))
                        Directory.CreateDirectory(strBaseFolder);
                    strBaseFolder = strBaseFolder + "\\MA5";
                    if (!Directory.Exists(strBaseFolder))
                        Directory.CreateDirectory(strBaseFolder);
                    this.mstrMA5ClientDataFolder = strBaseFolder + "\\" + appName + "Data";
                    this.mstrAlarmFolder = strBaseFolder + "\\Alarms";
                }
                this.mstrSetupFolder = strBaseFolder + "\\Setup";
                if (!Directory.Exists(this.mstrSetupFolder))
                    Directory.CreateDirectory(this.mstrSetupFolder);
                this.mstrSetupFolder = this.mstrSetupFolder + "\\" + appName;
                if (!Directory.Exists(this.mstrSetupFolder))
                    Directory.CreateDirectory(this.mstrSetupFolder);
                // The ini path must be set before AlarmFolder is read, since its startup getter
                // may replace the alarm folder with the stored one.
                this.mstrIniFile = this.mstrSetupFolder + "\\" + appName + ".ini";
                this.mstrAlarmFolder = this.AlarmFolder;
                this.mstrDataFolder = strBaseFolder + "\\Data";
                if (!Directory.Exists(this.mstrDataFolder))
                    Directory.CreateDirectory(this.mstrDataFolder);
                this.mstrDataFolder = this.mstrDataFolder + "\\" + appName;
                if (!Directory.Exists(this.mstrDataFolder))
                    Directory.CreateDirectory(this.mstrDataFolder);
                if (!Directory.Exists(this.mstrMA5ClientDataFolder))
                    Directory.CreateDirectory(this.mstrMA5ClientDataFolder);
                if (!Directory.Exists(this.mstrAlarmFolder))
                    Directory.CreateDirectory(this.mstrAlarmFolder);
                this.mstrDataTempFolder = this.mstrDataFolder + "\\Temp";
                if (!Directory.Exists(this.mstrDataTempFolder))
                    Directory.CreateDirectory(this.mstrDataTempFolder);
                // Quick Set opens once the setup objects exist (CreateNewSetupFiles); Startup writes
                // the ini's defaults before then.
                this.mbolIsFirstRun = File.Exists(this.mstrIniFile) == false;
            }
            catch (Exception ex)
            {
                // The message is copied but not used further; the exception goes to the error log.
                string str = ex.Message;
                this.ErrLog.Add(ex);
            }
        }

        /// <summary>
        /// Builds CommonApplicationData\&lt;process name&gt;\Alarms, creating the folders as
        /// needed. If creating them fails, it returns the common application data folder itself.
        /// </summary>
        private string AlarmFolder_GetDefault()
        {
            Process currentProcess = Process.GetCurrentProcess();
            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\" + currentProcess.ProcessName;
            try
            {
                if (!Directory.Exists(folderPath))
                    Directory.CreateDirectory(folderPath);
                folderPath = folderPath + "\\Alarms";
                if (!Directory.Exists(folderPath))
                    Directory.CreateDirectory(folderPath);
            }
            catch
            {
                folderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            }
            return folderPath;
        }

        /// <summary>
        /// Password that Form1_Closing asks for outside Microscan mode; read from the ini on each
        /// access.
        /// </summary>
        public string PwdToClose
        {
            get
            {
                string str = "";
                try
                {
                    INI ini = new INI();
                    ini.FileName = this.mstrIniFile;
                    ini.AppName = "General";
                    ini.KeyName = "PwdToClose";
                    str = ini.Value;
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
                return str;
            }
            set
            {
                try
                {
                    INI ini = new INI();
                    ini.FileName = this.mstrIniFile;
                    ini.AppName = "General";
                    ini.KeyName = "PwdToClose";
                    ini.Value = value;
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
            }
        }

        /// <summary>
        /// Name used in reports, alarm subjects and access-denied replies. An empty ini value
        /// becomes 'My Company Name' at startup. The setter writes only a changed name but always
        /// refreshes the label as 'for ' plus the name.
        /// </summary>
        public string Company_Name
        {
            get
            {
                try
                {
                    if (this.mbolStartup)
                    {
                        INI ini = new INI();
                        ini.FileName = this.mstrIniFile;
                        ini.AppName = "General";
                        ini.KeyName = "CompanyName";
                        this.mstrCompanyName = ini.Value;
                        if (this.mstrCompanyName == "")
                        {
                            this.mstrCompanyName = "My Company Name";
                            ini.Value = this.mstrCompanyName;
                        }
                    }
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
                return this.mstrCompanyName;
            }
            set
            {
                try
                {
                    if (value != this.mstrCompanyName)
                    {
                        INI ini = new INI();
                        ini.FileName = this.mstrIniFile;
                        ini.AppName = "General";
                        ini.KeyName = "CompanyName";
                        ini.Value = value;
                        this.mstrCompanyName = value;
                    }
                    this.lblCompanyName.Text = "for " + value;
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
            }
        }

        /// <summary>
        /// Name put in the From field of alarms read from the main alarm folder; stored under the
        /// ini key MA5RefName.
        /// </summary>
        public string MA5ClientFolderRefName
        {
            get
            {
                try
                {
                    if (this.mbolStartup)
                    {
                        INI ini = new INI();
                        ini.FileName = this.mstrIniFile;
                        ini.AppName = "General";
                        ini.KeyName = "MA5RefName";
                        this.mstrMA5ClientFolderRefName = ini.Value;
                    }
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
                return this.mstrMA5ClientFolderRefName;
            }
            set
            {
                try
                {
                    if (!(value != this.mstrMA5ClientFolderRefName))
                        return;
                    INI ini = new INI();
                    ini.FileName = this.mstrIniFile;
                    ini.AppName = "General";
                    ini.KeyName = "MA5RefName";
                    ini.Value = value;
                    this.mstrMA5ClientFolderRefName = value;
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
            }
        }

        /// <summary>
        /// SCADA reference that CheckGsmAlarm sets to 1 or 0. Empty disables that check.
        /// </summary>
        public string ScadaAlarmRef
        {
            get
            {
                try
                {
                    if (this.mbolStartup)
                    {
                        INI ini = new INI();
                        ini.FileName = this.mstrIniFile;
                        ini.AppName = "General";
                        ini.KeyName = "ScadaAlarmRef";
                        this.mstrScadaAlarmRef = ini.Value;
                    }
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
                return this.mstrScadaAlarmRef;
            }
            set
            {
                try
                {
                    if (value != this.mstrScadaAlarmRef)
                    {
                        INI ini = new INI();
                        ini.FileName = this.mstrIniFile;
                        ini.AppName = "General";
                        ini.KeyName = "ScadaAlarmRef";
                        ini.Value = value;
                        this.mstrScadaAlarmRef = value;
                    }
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
            }
        }

        /// <summary>
        /// Contact named in access-denied and licence replies. An empty ini value becomes 'My
        /// Company Contact' at startup.
        /// </summary>
        public string Company_Contact
        {
            get
            {
                try
                {
                    if (this.mbolStartup)
                    {
                        INI ini = new INI();
                        ini.FileName = this.mstrIniFile;
                        ini.AppName = "General";
                        ini.KeyName = "CompanyContact";
                        this.mstrCompanyContact = ini.Value;
                        if (this.mstrCompanyContact == "")
                        {
                            this.mstrCompanyContact = "My Company Contact";
                            ini.Value = this.mstrCompanyContact;
                        }
                    }
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
                return this.mstrCompanyContact;
            }
            set
            {
                try
                {
                    if (value != this.mstrCompanyContact)
                    {
                        INI ini = new INI();
                        ini.FileName = this.mstrIniFile;
                        ini.AppName = "General";
                        ini.KeyName = "CompanyContact";
                        ini.Value = value;
                        this.mstrCompanyContact = value;
                    }
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
            }
        }

        /// <summary>
        /// Alarm group index for network error alarms. Alarms_Scan01 reads the backing field
        /// directly.
        /// </summary>
        public int NetErr_AlarmGroupIndex
        {
            get
            {
                try
                {
                    if (this.mbolStartup)
                    {
                        INI ini = new INI();
                        ini.FileName = this.mstrIniFile;
                        ini.AppName = "General";
                        ini.KeyName = "NetErr_AlarmGroupIndex";
                        this.mintNetErr_AlarmGroupIndex = (int)Conversion.Val(ini.Value);
                    }
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
                return this.mintNetErr_AlarmGroupIndex;
            }
            set
            {
                try
                {
                    if (value == this.mintNetErr_AlarmGroupIndex)
                        return;
                    INI ini = new INI();
                    ini.FileName = this.mstrIniFile;
                    ini.AppName = "General";
                    ini.KeyName = "NetErr_AlarmGroupIndex";
                    ini.Value = value.ToString();
                    this.mintNetErr_AlarmGroupIndex = value;
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
            }
        }

        /// <summary>
        /// Minutes a slave folder may be missing before its first network error alarm.
        /// </summary>
        public int NetErr_AlarmDelayMins
        {
            get
            {
                try
                {
                    if (this.mbolStartup)
                    {
                        INI ini = new INI();
                        ini.FileName = this.mstrIniFile;
                        ini.AppName = "General";
                        ini.KeyName = "NetErr_AlarmDelayMins";
                        this.mintNetErr_AlarmDelayMins = (int)Conversion.Val(ini.Value);
                    }
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
                return this.mintNetErr_AlarmDelayMins;
            }
            set
            {
                try
                {
                    if (value == this.mintNetErr_AlarmDelayMins)
                        return;
                    INI ini = new INI();
                    ini.FileName = this.mstrIniFile;
                    ini.AppName = "General";
                    ini.KeyName = "NetErr_AlarmDelayMins";
                    ini.Value = value.ToString();
                    this.mintNetErr_AlarmDelayMins = value;
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
            }
        }

        /// <summary>
        /// Minutes between repeated network error alarms while a folder stays missing; 0 or less
        /// raises the alarm only once.
        /// </summary>
        public int NetErr_AlarmResetMins
        {
            get
            {
                try
                {
                    if (this.mbolStartup)
                    {
                        INI ini = new INI();
                        ini.FileName = this.mstrIniFile;
                        ini.AppName = "General";
                        ini.KeyName = "NetErr_AlarmResetMins";
                        this.mintNetErr_AlarmResetMins = (int)Conversion.Val(ini.Value);
                    }
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
                return this.mintNetErr_AlarmResetMins;
            }
            set
            {
                try
                {
                    if (value == this.mintNetErr_AlarmResetMins)
                        return;
                    INI ini = new INI();
                    ini.FileName = this.mstrIniFile;
                    ini.AppName = "General";
                    ini.KeyName = "NetErr_AlarmResetMins";
                    ini.Value = value.ToString();
                    this.mintNetErr_AlarmResetMins = value;
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
            }
        }

        /// <summary>
        /// Whether an acknowledgement also clears the alarm in Microscan. An empty ini value means
        /// on, and the setter writes '1' or '0' only on a change.
        /// </summary>
        public bool ClearScadaAlarms
        {
            get
            {
                try
                {
                    if (this.mbolStartup)
                    {
                        INI ini = new INI();
                        ini.FileName = this.mstrIniFile;
                        ini.AppName = "General";
                        ini.KeyName = "ClearScadaAlarms";
                        string Value = ini.Value;
                        if (Value == "")
                            Value = "1";
                        this.mbolClearScadaAlarms = Value == "1";
                    }
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
                return this.mbolClearScadaAlarms;
            }
            set
            {
                try
                {
                    if (value == this.mbolClearScadaAlarms)
                        return;
                    INI ini = new INI();
                    ini.FileName = this.mstrIniFile;
                    ini.AppName = "General";
                    ini.KeyName = "ClearScadaAlarms";
                    ini.Value = Math.Abs(Convert.ToInt32(value)).ToString();
                    this.mbolClearScadaAlarms = value;
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
            }
        }

        /// <summary>
        /// Reloads both month buffers when the current month differs from mdatMsgs. The first call
        /// in a new month fills buffer 0 from that month's file and buffer 1 from the month before.
        /// Within the same month it returns at once.
        /// </summary>
        public void Log_LoadCurrentMsgs()
        {
            try
            {
                string str = this.mdatMsgs.ToString(mstrDATE_FORMAT);
                if (!(str != DateTime.Now.ToString(mstrDATE_FORMAT)))
                    return;
                this.mdatMsgs = DateTime.Now;
                for (int index = 0; index < this.maryMsgs.Length; ++index)
                {
                    this.maryMsgs[index].Clear();
                    this.maryMsgs[index] = this.Log_LoadMonth(this.mdatMsgs.AddMonths(-index));
                }
            }
            catch (Exception ex)
            {
                this.ErrLog.Add(ex);
            }
        }

        /// <summary>
        /// Deletes the twelve monthly log files just past the retention window. With 12 months
        /// kept, it checks the files 13 to 24 months before the current one. 0 or less deletes
        /// nothing.
        /// </summary>
        private void Log_AutoDeleteFiles()
        {
            try
            {
                string strFileName = "";
                int autoDeleteMonths = this.AutoDeleteMonths;
                if (autoDeleteMonths <= 0)
                    return;
                for (int index = 0; index < 12; ++index)
                {
                    strFileName = this.Log_FileName(DateTime.Now.AddMonths(-index - autoDeleteMonths - 1));
                    if (File.Exists(strFileName))
                        File.Delete(strFileName);
                }
            }
            catch (Exception ex)
            {
                this.ErrLog.Add(ex);
            }
        }

        /// <summary>
        /// Records one message. It takes a new reference, adds the entry to the current month
        /// buffer and appends it as one line to the month file. If the entry belongs to the day
        /// shown, it also inserts it at the top of the list. It returns the reference, which alarm
        /// processing quotes as (AL:nnnn). The reference is taken before the try, so it is consumed
        /// even if logging fails.
        /// </summary>
        public string Log_Add(
          string strTo,
          string strFrom,
          string strDataRef,
          string strMsg,
          string strResult)
        {
            string strRef = this.NewMsgRef();
            try
            {
                Form1.MsgStruct msgStruct = new Form1.MsgStruct();
                msgStruct.Date = DateTime.Now.ToShortDateString();
                msgStruct.Time = DateTime.Now.ToShortTimeString();
                msgStruct.Ref = strRef;
                msgStruct.To = strTo;
                msgStruct.From = strFrom;
                msgStruct.DataRef = strDataRef;
                msgStruct.Msg = strMsg;
                msgStruct.Result = strResult;
                string path = "";
                // Makes sure buffer 0 holds this month before the append, so a message logged in a
                // new month goes to the new file.
                this.Log_LoadCurrentMsgs();
                this.maryMsgs[0].Add(msgStruct);
                string fileName = this.Log_FileName(this.mdatMsgs);
                using (StreamWriter streamWriter = new StreamWriter(fileName, true))
                {
                    path = this.Msg_MsgToLine(msgStruct);
                    streamWriter.WriteLine(path);
                }
                if (msgStruct.Date.Equals(this.dateTimePicker1.Value.ToShortDateString()))
                {
                    this.Log_ListInsert(msgStruct);
                    this.Log_ListResizeColumns();
                }
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                this.ErrLog.Add(ex);
            }
            return strRef;
        }

        /// <summary>
        /// Inserts at the top, so the newest entry shows first. Subitems follow the column order,
        /// with Ref at subitem 2 and Result at subitem 7, as Alarms_Accept expects.
        /// </summary>
        private void Log_ListInsert(Form1.MsgStruct msg)
        {
            try
            {
                ListViewItem listViewItem = this.lstLog.Items.Insert(0, msg.Date);
                listViewItem.SubItems.Add(msg.Time);
                listViewItem.SubItems.Add(msg.Ref);
                listViewItem.SubItems.Add(msg.To);
                listViewItem.SubItems.Add(msg.From);
                listViewItem.SubItems.Add(msg.DataRef);
                listViewItem.SubItems.Add(msg.Msg);
                listViewItem.SubItems.Add(msg.Result);
            }
            catch (Exception ex)
            {
                this.ErrLog.Add(ex);
            }
        }

        /// <summary>
        /// Width -1 sizes each column to its longest item; the width is then clamped to 50..250
        /// pixels.
        /// </summary>
        private void Log_ListResizeColumns()
        {
            try
            {
                foreach (ColumnHeader column in this.lstLog.Columns)
                {
                    column.Width = -1;
                    if (column.Width < 50)
                        column.Width = 50;
                    if (column.Width > 250)
                        column.Width = 250;
                }
            }
            catch (Exception ex)
            {
                this.ErrLog.Add(ex);
            }
        }

        /// <summary>
        /// Monthly log path: MA5-yyyy-MM.dat in the data folder.
        /// </summary>
        private string Log_FileName(DateTime datDate)
        {
            string str = "";
            try
            {
                str = this.mstrDataFolder + "\\MA5-" + datDate.ToString(mstrDATE_FORMAT) + ".dat";
            }
            catch (Exception ex)
            {
                this.ErrLog.Add(ex);
            }
            return str;
        }

        /// <summary>
        /// Serialises the eight stored fields separated by semicolons; Created is not stored. msg
        /// is a struct copy, so cleaning its fields leaves the caller's value unchanged.
        /// </summary>
        public string Msg_MsgToLine(Form1.MsgStruct msg)
        {
            string str = "";
            try
            {
                msg.Date = this.Msg_Replace(msg.Date);
                msg.Time = this.Msg_Replace(msg.Time);
                msg.Ref = this.Msg_Replace(msg.Ref);
                msg.To = this.Msg_Replace(msg.To);
                msg.From = this.Msg_Replace(msg.From);
                msg.DataRef = this.Msg_Replace(msg.DataRef);
                msg.Msg = this.Msg_Replace(msg.Msg);
                msg.Result = this.Msg_Replace(msg.Result);
                str = msg.Date + ";" + msg.Time + ";" + msg.Ref + ";" + msg.To + ";" + msg.From + ";" + msg.DataRef + ";" + msg.Msg + ";" + msg.Result;
            }
            catch (Exception ex)
            {
                this.ErrLog.Add(ex);
            }
            return str;
        }

        /// <summary>
        /// Keeps one record per line with eight fields: semicolons become commas and CR and LF are
        /// dropped, so 'a;b' plus a line break becomes 'a,b'.
        /// </summary>
        public string Msg_Replace(string strValue)
        {
            try
            {
                strValue = strValue.Replace(";", ",").Replace("\r", "").Replace("\n", "");
            }
            catch (Exception ex)
            {
                this.ErrLog.Add(ex);
            }
            return strValue;
        }

        /// <summary>
        /// Parses a log line. Missing trailing fields become empty strings, so short or blank lines
        /// still give a record.
        /// </summary>
        public Form1.MsgStruct Msg_LineToMsg(string strLine)
        {
            Form1.MsgStruct msgStruct;
            msgStruct = new Form1.MsgStruct();
            try
            {
                string[] aryFields = strLine.Split(';');
                if (aryFields.Length > 0)
                    msgStruct.Date = aryFields[0];
                else
                    msgStruct.Date = "";
                if (aryFields.Length > 1)
                    msgStruct.Time = aryFields[1];
                else
                    msgStruct.Time = "";
                if (aryFields.Length > 2)
                    msgStruct.Ref = aryFields[2];
                else
                    msgStruct.Ref = "";
                if (aryFields.Length > 3)
                    msgStruct.To = aryFields[3];
                else
                    msgStruct.To = "";
                if (aryFields.Length > 4)
                    msgStruct.From = aryFields[4];
                else
                    msgStruct.From = "";
                if (aryFields.Length > 5)
                    msgStruct.DataRef = aryFields[5];
                else
                    msgStruct.DataRef = "";
                if (aryFields.Length > 6)
                    msgStruct.Msg = aryFields[6];
                else
                    msgStruct.Msg = "";
                if (aryFields.Length > 7)
                    msgStruct.Result = aryFields[7];
                else
                    msgStruct.Result = "";
            }
            catch (Exception ex)
            {
                this.ErrLog.Add(ex);
            }
            return msgStruct;
        }

        /// <summary>
        /// Rewrites a whole month file from its buffer; used after an acknowledgement changes a
        /// Result. Indexes outside the two buffers are ignored.
        /// </summary>
        private void Log_SaveMonth(int intMonthIndex)
        {
            try
            {
                if (intMonthIndex <= -1 || intMonthIndex >= this.maryMsgs.Length)
                    return;
                string fileName = this.Log_FileName(this.mdatMsgs.AddMonths(-intMonthIndex));
                string str = "";
                using (StreamWriter streamWriter = new StreamWriter(fileName, false))
                {
                    for (int index = 0; index < this.maryMsgs[intMonthIndex].Count; ++index)
                    {
                        Form1.MsgStruct msg = (Form1.MsgStruct)this.maryMsgs[intMonthIndex][index];
                        str = this.Msg_MsgToLine(msg);
                        streamWriter.WriteLine(str);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads a month file into MsgStructs, one per trimmed line. A missing file gives an empty
        /// list.
        /// </summary>
        private ArrayList Log_LoadMonth(DateTime datDate)
        {
            ArrayList aryMsgs = new ArrayList();
            try
            {
                string line = "";
                string fileName = this.Log_FileName(datDate);
                if (File.Exists(fileName))
                {
                    using (StreamReader streamReader = new StreamReader(fileName))
                    {
                        while (streamReader.Peek() >= 0)
                        {
                            line = streamReader.ReadLine().Trim();
                            aryMsgs.Add(this.Msg_LineToMsg(line));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.ErrLog.Add(ex);
            }
            return aryMsgs;
        }

        /// <summary>
        /// Fills the list with one day's entries. It uses a month buffer when datDate's month is
        /// one of the two held, and otherwise reads that month's file. Entries whose Date does not
        /// parse are skipped; the rest are compared by short date string.
        /// </summary>
        private void Log_DisplayDay(DateTime datDate)
        {
            try
            {
                ArrayList aryMsgs = new ArrayList();
                string strDate = datDate.ToShortDateString();
                bool bolFound = false;
                this.Log_LoadCurrentMsgs();
                this.lstLog.Items.Clear();
                int intMonth = 0;
                while (intMonth < this.maryMsgs.Length)
                {
                    if (datDate.ToString(mstrDATE_FORMAT) == this.mdatMsgs.AddMonths(-intMonth).ToString(mstrDATE_FORMAT))
                    {
                        bolFound = true;
                        aryMsgs = this.maryMsgs[intMonth];
                        // Setting intMonth to Length ends the search after the first match.
                        intMonth = this.maryMsgs.Length;
                    }
                    ++intMonth;
                }
                if (!bolFound)
                    aryMsgs = this.Log_LoadMonth(datDate);
                for (int intMsg = 0; intMsg < aryMsgs.Count; ++intMsg)
                {
                    Form1.MsgStruct msg = (Form1.MsgStruct)aryMsgs[intMsg];
                    if (Information.IsDate(msg.Date))
                    {
                        DateTime datMsg = DateTime.Parse(msg.Date);
                        if (strDate == datMsg.ToShortDateString())
                            this.Log_ListInsert(msg);
                    }
                }
                this.Log_ListResizeColumns();
            }
            catch (Exception ex)
            {
                this.ErrLog.Add(ex);
            }
        }

        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Any picker change, including from cmToday or the daily tick, redraws the list
                // for the new date.
                this.Log_DisplayDay(this.dateTimePicker1.Value);
            }
            catch (Exception ex)
            {
                this.ErrLog.Add(ex);
            }
        }

        private void cmToday_Click(object sender, EventArgs e)
        {
            try
            {
                this.dateTimePicker1.Value = DateTime.Now;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the about box with the current licence status.
        /// </summary>
        private void mnuH_About_Click(object sender, EventArgs e)
        {
            try
            {
                App app = new App();
                string strHelpText = "Licence Type = " + this.licence.Status() + "\r\nAuthor = Sample Author (author@vendor.example)";
                app.ShowAbout("MA5 Client", strHelpText, "www.vendor.example");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Decides whether the window may close. In Microscan mode closing is refused while
        /// MicroScanV5 runs, and APPCLOSE is sent to its tray window class instead; the tick closes
        /// the client once MicroScanV5 has gone. Otherwise a Windows shutdown with
        /// AutoCloseWithWindows closes at once, a set PwdToClose must be entered, or the user
        /// confirms. A permitted close is logged, and a refused one clears the shutdown flag.
        /// </summary>
        private void Form1_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                if (this.mScada == cScadaData.ScadaBrandEnum.Microscan)
                {
                    App app = new App();
                    if (app.AppRunning("MicroScanV5", ""))
                    {
                        e.Cancel = true;
                        app.App_SendMsg("Tray32WndClass", "", "APPCLOSE");
                    }
                    else
                        e.Cancel = false;
                }
                else
                {
                    string pwdToClose = this.PwdToClose;
                    if (this.mbolWindowsClosing && this.AutoCloseWithWindows)
                        e.Cancel = false;
                    else if (pwdToClose != "")
                    {
                        e.Cancel = true;
                        frmInputBox frmInputBox = new frmInputBox();
                        frmInputBox.PwdChar = '*';
                        frmInputBox.Answer = "";
                        frmInputBox.Text = "Enter Pwd to Close";
                        frmInputBox.ShowDialog();
                        // Cancelling the password box leaves e.Cancel true, so the form stays
                        // open.
                        if (frmInputBox.ButtonResult() == DialogResult.OK)
                        {
                            if (frmInputBox.Answer != pwdToClose)
                            {
                                MessageBox.Show("Incorrect Password - try again.", "MA5 Client", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                e.Cancel = true;
                            }
                            else
                                e.Cancel = false;
                        }
                    }
                    else if (MessageBox.Show("Please confirm to close MA5 Client?", "Gsm Server", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                }
                if (!e.Cancel)
                    this.Log_Add("", "MA5 Client", "", "Application Closing.", "");
                else
                    this.mbolWindowsClosing = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the Client-Main.html topic of MA5.chm in the application folder.
        /// </summary>
        private void mnuH_Help_Click(object sender, EventArgs e)
        {
            try
            {
                App app = new App();
                new cHtmlHelp(this.Handle, app.AppPath() + "\\MA5.chm").ShowTopic("Client-Main.html");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Deletes temp reports created over an hour ago. It then writes the day or month report
        /// for the picker's date to the first unused MA5_ReportN.html in the temp folder and opens
        /// it through App.RunApp.
        /// </summary>
        private void ViewReport(bool bolDay)
        {
            try
            {
                if (!Directory.Exists(this.mstrDataTempFolder))
                    return;
                foreach (FileInfo file in new DirectoryInfo(this.mstrDataTempFolder).GetFiles("MA5_Report*.html"))
                {
                    if (file.CreationTime.AddHours(1.0) < DateTime.Now)
                        file.Delete();
                }
                int intFile;
                for (intFile = 0; File.Exists(this.mstrDataTempFolder + "\\MA5_Report" + intFile.ToString() + ".html"); ++intFile)
                    ;
                string path = this.mstrDataTempFolder + "\\MA5_Report" + intFile.ToString() + ".html";
                string strValue = this.CreateReport(this.dateTimePicker1.Value, bolDay);
                using (StreamWriter streamWriter = new StreamWriter(path, false))
                    streamWriter.Write(strValue);
                new App().RunApp(path);
            }
            catch (Exception ex)
            {
                this.ErrLog.Add(ex);
            }
        }

        /// <summary>
        /// Reports the raw alarm file records for the picker's month, taken from the MA5-Rec file
        /// that Alarms_Scan02 writes. With addresses it emails the page; with an empty list it
        /// saves the page and opens it.
        /// </summary>
        private void Report_AlarmFiles(List<string> lstEmails)
        {
            try
            {
                if (!Directory.Exists(this.mstrDataTempFolder))
                    return;
                foreach (FileInfo file in new DirectoryInfo(this.mstrDataTempFolder).GetFiles("MA5-Rec*.html"))
                {
                    if (file.CreationTime.AddHours(1.0) < DateTime.Now)
                        file.Delete();
                }
                string strRecords = "";
                string fileName = this.GetMA5RecFile(this.dateTimePicker1.Value);
                if (File.Exists(fileName))
                {
                    using (StreamReader streamReader = new StreamReader(fileName))
                        strRecords = streamReader.ReadToEnd();
                }
                int[] ColWidths = new int[1] { 500 };
                string[] aryCells = new string[1];
                cHtml cHtml = new cHtml();
                cHtml.File = this.mstrDataTempFolder + "\\MA5-Rec-" + this.dateTimePicker1.Value.ToString(mstrDATE_FORMAT) + ".html";
                string strTitle = "MA5 Alarm Files Report for " + this.dateTimePicker1.Value.ToString("MMM yyyy");
                cHtml.PageStart(strTitle);
                aryCells[0] = strTitle;
                cHtml.Add_TableStart(true);
                cHtml.Add_TableRow(aryCells, ColWidths, true, 2, Color.White, Color.Blue);
                cHtml.Add_TableEnd();
                // Angle brackets become quotes so record lines show as text, e.g. To:<Group1>
                // becomes To: 'Group1' with a space before the quote. Line breaks become <br>.
                string strEscaped = strRecords.Replace("<", " '");
                string source = strEscaped.Replace(">", "'").Replace("\r\n", "\r\n<br>");
                cHtml.Source = cHtml.Source + "\r\n" + source;
                cHtml.PageEnd();
                if (lstEmails.Count > 0)
                {
                    this.MA5Server_SendEmail(lstEmails, strTitle, cHtml.Source);
                }
                else
                {
                    cHtml.Save();
                    new AppTools.App().RunApp(cHtml.File);
                }
            }
            catch (Exception ex)
            {
                this.ErrLog.Add(ex);
            }
        }

        private void mnuRD_View_Click(object sender, EventArgs e)
        {
            try
            {
                this.ViewReport(true);
            }
            catch
            {
            }
        }

        private List<string> Report_LastEmailsDlg()
        {
            List<string> lstEmails = new List<string>();
            try
            {
                frmInputBox frmInputBox = new frmInputBox();
                frmInputBox.Answer = this.Report_LastEmail;
                frmInputBox.Text = "Enter Email Address";
                frmInputBox.ShowDialog();
                if (frmInputBox.ButtonResult() == DialogResult.OK)
                {
                    this.Report_LastEmail = frmInputBox.Answer;
                    string[] aryAddresses = frmInputBox.Answer.Split(';');
                    for (int index = 0; index < aryAddresses.Length; ++index)
                    {
                        if (aryAddresses[index].Trim() != "" && aryAddresses[index].IndexOf('@') > 0)
                            lstEmails.Add(aryAddresses[index]);
                    }
                }
            }
            catch (Exception ex)
            {
                this.ErrLog.Add(ex);
            }
            return lstEmails;
        }

        private void mnuRD_Email_Click(object sender, EventArgs e)
        {
            try
            {
                // EmailReport returns an empty string on success, so any other text is shown as
                // the error.
                string strMsg = this.EmailReport(this.dateTimePicker1.Value, true, this.Report_LastEmailsDlg());
                if (strMsg == "")
                    return;
                MessageBox.Show("Error emailing report\r\n\r\n" + strMsg, "Gsm Server Report");
            }
            catch (Exception ex)
            {
                this.ErrLog.Add(ex);
            }
        }

        private void mnuRM_View_Click(object sender, EventArgs e)
        {
            try
            {
                this.ViewReport(false);
            }
            catch
            {
            }
        }

        private void mnuRM_Email_Click(object sender, EventArgs e)
        {
            try
            {
                string strMsg = this.EmailReport(this.dateTimePicker1.Value, false, this.Report_LastEmailsDlg());
                if (strMsg == "")
                    return;
                MessageBox.Show("Error emailing report\r\n\r\n" + strMsg, "Gsm Server Report");
            }
            catch (Exception ex)
            {
                this.ErrLog.Add(ex);
            }
        }

        /// <summary>
        /// Last answer typed in the report address dialog; read from the ini on each access.
        /// </summary>
        public string Report_LastEmail
        {
            get
            {
                string str = "";
                try
                {
                    INI ini = new INI();
                    ini.FileName = this.mstrIniFile;
                    ini.AppName = "Report";
                    ini.KeyName = "LastEmail";
                    str = ini.Value;
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
                return str;
            }
            set
            {
                try
                {
                    INI ini = new INI();
                    ini.FileName = this.mstrIniFile;
                    ini.AppName = "Report";
                    ini.KeyName = "LastEmail";
                    ini.Value = value;
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
            }
        }

        /// <summary>
        /// Recipients of the automatic daily report. The setter stores them through ini.ToStrCSV,
        /// and the startup getter reads them back through ini.ToStrList.
        /// </summary>
        public List<string> Report_EmailDailyTo
        {
            get
            {
                try
                {
                    if (this.mbolStartup)
                    {
                        INI ini = new INI();
                        ini.FileName = this.mstrIniFile;
                        ini.AppName = "Report";
                        ini.KeyName = "EmailDailyReportTo";
                        this.mlstReport_Emails = ini.ToStrList(ini.Value);
                    }
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
                return this.mlstReport_Emails;
            }
            set
            {
                try
                {
                    this.mlstReport_Emails = value;
                    INI ini = new INI();
                    ini.FileName = this.mstrIniFile;
                    ini.AppName = "Report";
                    ini.KeyName = "EmailDailyReportTo";
                    ini.Value = ini.ToStrCSV(this.mlstReport_Emails);
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
            }
        }

        /// <summary>
        /// '1' lets a Windows shutdown close the form without password or prompt; read on every
        /// access.
        /// </summary>
        public bool AutoCloseWithWindows
        {
            get
            {
                bool bolValue = false;
                try
                {
                    INI ini = new INI();
                    ini.FileName = this.mstrIniFile;
                    ini.AppName = "General";
                    ini.KeyName = "AutoCloseWithWindows";
                    bolValue = ini.Value == "1";
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
                return bolValue;
            }
            set
            {
                try
                {
                    INI ini = new INI();
                    ini.FileName = this.mstrIniFile;
                    ini.AppName = "General";
                    ini.KeyName = "AutoCloseWithWindows";
                    ini.Value = Convert.ToInt32(value).ToString();
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
            }
        }

        /// <summary>
        /// When true, alarm emails are sent as plain text instead of an HTML table. Alarms_Scan04
        /// reads the backing field.
        /// </summary>
        public bool Email_IsText
        {
            get
            {
                if (this.mbolStartup)
                {
                    try
                    {
                        INI ini = new INI();
                        ini.FileName = this.mstrIniFile;
                        ini.AppName = "General";
                        ini.KeyName = "Email_IsText";
                        this.mbolEmail_IsText = ini.Value == "1";
                    }
                    catch (Exception ex)
                    {
                        this.ErrLog.Add(ex);
                    }
                }
                return this.mbolEmail_IsText;
            }
            set
            {
                try
                {
                    INI ini = new INI();
                    ini.FileName = this.mstrIniFile;
                    ini.AppName = "General";
                    ini.KeyName = "Email_IsText";
                    ini.Value = Convert.ToInt32(value).ToString();
                    this.mbolEmail_IsText = value;
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
            }
        }

        /// <summary>
        /// Setup style last saved. 'Tabbed' and 'Wizard' are recognised, and anything else reads as
        /// QuickSet. The setter always writes the enum name and ticks the matching Setup menu item,
        /// which is why Startup self-assigns it.
        /// </summary>
        public frmSetup.eSetupType LastSetupType
        {
            get
            {
                if (this.mbolStartup)
                {
                    try
                    {
                        INI ini = new INI();
                        ini.FileName = this.mstrIniFile;
                        ini.AppName = "General";
                        ini.KeyName = "LastSetupType";
                        string Value = ini.Value;
                        if (Value == "Tabbed")
                            this.meLastSetupType = frmSetup.eSetupType.Tabbed;
                        else if (Value == "Wizard")
                            this.meLastSetupType = frmSetup.eSetupType.Wizard;
                        else
                            this.meLastSetupType = frmSetup.eSetupType.QuickSet;
                    }
                    catch (Exception ex)
                    {
                        this.ErrLog.Add(ex);
                    }
                }
                return this.meLastSetupType;
            }
            set
            {
                try
                {
                    INI ini = new INI();
                    ini.FileName = this.mstrIniFile;
                    ini.AppName = "General";
                    ini.KeyName = "LastSetupType";
                    ini.Value = value.ToString();
                    this.meLastSetupType = value;
                    this.mnuS_Setup.Checked = this.meLastSetupType == frmSetup.eSetupType.Tabbed;
                    this.mnuS_Wizard.Checked = this.meLastSetupType == frmSetup.eSetupType.Wizard;
                    this.mnuS_Quick.Checked = this.meLastSetupType == frmSetup.eSetupType.QuickSet;
                }
                catch (Exception ex)
                {
                    this.ErrLog.Add(ex);
                }
            }
        }

        /// <summary>
        /// Each tick, runs every logging entry whose SendNow is true and whose MsgFrom is set, as a
        /// SENDLOG command to that entry's users. The reply prefix is the entry's name, or '(Log)'
        /// for MA5 logs.
        /// </summary>
        private void Logging_CheckNext()
        {
            try
            {
                for (int index = 0; index < this.logging.Count; ++index)
                {
                    this.logging.Index = index;
                    if (this.logging.SendNow && this.logging.MsgFrom != "")
                    {
                        string strLoggingID = this.logging.Name;
                        if (this.logging.IsMA5Log)
                            strLoggingID = "(Log)";
                        this.ScadaData_ProcessMsg(this.logging.Users, "(SendLog)" + this.logging.MsgFrom, this.logging.MsgTo, strLoggingID);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Finds the alarm with reference strAlarmRef among today's and yesterday's entries,
        /// searching the current month newest first, then the previous month. An unacknowledged
        /// alarm gets a Result and is saved, updated on screen, and its pending escalations are
        /// cancelled. An acknowledged one yields an 'Already ...' reply. It returns an empty string
        /// when nothing matches, which the caller reports as not found.
        /// </summary>
        private string Alarms_Accept(string strAlarmRef, string strUser)
        {
            string strReply = "";
            try
            {
                string strToday = DateTime.Now.ToShortDateString();
                string strYesterday = DateTime.Now.AddDays(-1.0).ToShortDateString();
                this.Log_LoadCurrentMsgs();
                for (int intMonth = 0; intMonth < this.maryMsgs.Length; ++intMonth)
                {
                    for (int intMsg = this.maryMsgs[intMonth].Count - 1; intMsg > -1; --intMsg)
                    {
                        Form1.MsgStruct msg = (Form1.MsgStruct)this.maryMsgs[intMonth][intMsg];
                        if (msg.Date == strToday || msg.Date == strYesterday)
                        {
                            if (msg.Ref == strAlarmRef)
                            {
                                if (msg.Result == "")
                                {
                                    // In Microscan mode with clearing on and a data reference, the
                                    // alarm is first cleared in Microscan. If that call returns
                                    // false, the alarm is recorded as already acknowledged there.
                                    if (msg.DataRef != "" && this.ClearScadaAlarms && this.mScada == cScadaData.ScadaBrandEnum.Microscan)
                                    {
                                        if (this.scadaData.Clear_Alarm(msg.DataRef, "MA5." + strUser, this.mScada))
                                        {
                                            msg.Result = "Ackn'd to Microscan by " + strUser + " at " + DateTime.Now.ToShortTimeString();
                                            strReply = "(" + strUser + ") (AL:" + strAlarmRef + ")|Ackn rec'd thank you, Microscan Alarm cleared for " + msg.Msg;
                                        }
                                        else if (this.mScada == cScadaData.ScadaBrandEnum.Microscan)
                                        {
                                            msg.Result = "Ackn'd via Microscan";
                                            strReply = "(" + strUser + ") (AL:" + strAlarmRef + ")|Already " + msg.Result;
                                        }
                                    }
                                    else
                                    {
                                        msg.Result = "Ackn'd by " + strUser + " at " + DateTime.Now.ToShortTimeString();
                                        strReply = "(" + strUser + ") (AL:" + strAlarmRef + ")|Ackn rec'd thank you.";
                                    }
                                    // MsgStruct is a value type, so the changed copy must be
                                    // stored back before the month file is rewritten.
                                    this.maryMsgs[intMonth][intMsg] = msg;
                                    this.Log_SaveMonth(intMonth);
                                    if (this.dateTimePicker1.Value.ToShortDateString() == msg.Date)
                                    {
                                        for (int intItem = 0; intItem < this.lstLog.Items.Count; ++intItem)
                                        {
                                            ListViewItem listViewItem = this.lstLog.Items[intItem];
                                            // Subitem 2 is Ref and subitem 7 is Result. The Result
                                            // is replaced by removing the last subitem and adding
                                            // the new text.
                                            if (listViewItem.SubItems.Count == 8 && listViewItem.SubItems[2].Text == strAlarmRef)
                                            {
                                                listViewItem.SubItems.RemoveAt(7);
                                                listViewItem.SubItems.Add(msg.Result);
                                                intItem = this.lstLog.Items.Count;
                                            }
                                        }
                                    }
                                    // Cancels queued escalation texts for this alarm so later
                                    // users on the roster are not texted.
                                    this.alarmsToSend.RemoveAllAlarmRef(strAlarmRef);
                                }
                                else
                                    strReply = "(" + strUser + ") (AL:" + strAlarmRef + ")|Already " + msg.Result;
                                // Ends both loops after the first entry with this reference.
                                intMsg = -1;
                                intMonth = this.maryMsgs.Length;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return strReply;
        }

        /// <summary>
        /// Last scan stage. For each alarm it resolves the alarm group from To, then its roster and
        /// the users on duty for the current shift, keeping only those with email or GSM; any
        /// failure turns the message into an error. The alarm is logged to get its reference. It is
        /// then emailed at once to email users and texted to GSM users, either all together or one
        /// by one WaitMins apart through alarmsToSend. Alarms without users go to the warning
        /// addresses.
        /// </summary>
        private void Alarms_Scan04_ProcessNewMsgs(List<Form1.MsgStruct> msgs)
        {
            List<string> lstUserNames = new List<string>();
            cHtml cHtml = new cHtml();
            try
            {
                for (int intMsg = 0; intMsg < msgs.Count; ++intMsg)
                {
                    Form1.MsgStruct msg = msgs[intMsg];
                    // strMsg keeps the original text for the email subject, before any prefixes
                    // are added.
                    string strMsg = msgs[intMsg].Msg;
                    lstUserNames.Clear();
                    bool bolUsersFound = true;
                    // IndexByName moves the alarm group cursor, so Roster and WaitMins below refer
                    // to this group.
                    this.alarmGroups.IndexByName = msg.To;
                    if (this.alarmGroups.Index == -1)
                    {
                        bolUsersFound = false;
                        msg.Msg = "Err-Al.Grp NOT FOUND '" + msg.To + "'. " + msg.Msg;
                        msg.Result = "Err-Al.Grp NOT FOUND";
                    }
                    else
                    {
                        this.rosters.IndexByName = this.alarmGroups.Roster;
                        if (this.rosters.Index == -1)
                        {
                            bolUsersFound = false;
                            msg.Msg = "Err-Roster NOT FOUND in Al.Grp '" + msg.To + "'. " + msg.Msg;
                            msg.Result = "Err-Roster NOT FOUND in Al.Grp";
                        }
                        else
                        {
                            // Only users on duty for the shift active now are kept.
                            int indexForNow = this.shifts.GetIndexForNow();
                            lstUserNames = this.rosters.UsersOnDuty(indexForNow);
                            if (lstUserNames.Count > 0)
                            {
                                // Walks backwards so RemoveAt does not shift entries still to be
                                // checked.
                                for (int intUser = lstUserNames.Count - 1; intUser > -1; --intUser)
                                {
                                    this.users.IndexByName = lstUserNames[intUser];
                                    if (!this.users.IsEmail && !this.users.IsGsm)
                                        lstUserNames.RemoveAt(intUser);
                                }
                            }
                            if (lstUserNames.Count == 0)
                            {
                                bolUsersFound = false;
                                msg.Msg = "Err-Valid Users NOT FOUND in Al.Grp '" + msg.To + "'. " + msg.Msg;
                                msg.Result = "Err-Valid Users NOT FOUND in Al.Grp";
                            }
                        }
                    }
                    // The logged reference becomes the (AL:nnnn) tag that users reply with. An
                    // expired licence puts a warning in place of the tag, so the text carries no
                    // reference.
                    msg.Ref = this.Log_Add(msg.To, msg.From, msg.DataRef, msg.Msg, msg.Result);
                    if (this.licence.IsOK)
                        msg.Msg = "(AL:" + msg.Ref + ")|" + msg.Msg;
                    else
                        msg.Msg = "MA5 Licence has expired! Please contact " + this.Company_Contact + " of " + this.Company_Name + ". " + msg.Msg;
                    // '|' separators become line breaks in email bodies, while GSM texts keep
                    // them.
                    string strBody = msg.Msg.Replace("|", "\r\n");
                    if (!this.mbolEmail_IsText)
                    {
                        cHtml.Clear();
                        cHtml.PageStart("Alarm " + msg.Ref);
                        cHtml.Add_TableStart(true);
                        cHtml.Add_TableRow(strBody, true, 0, Color.Black, Color.Red);
                        cHtml.Add_TableEnd();
                        cHtml.PageEnd();
                        strBody = cHtml.Source;
                    }
                    if (bolUsersFound)
                    {
                        // Email users are served and removed here, so only GSM users remain for
                        // the loops below.
                        for (int intUser = lstUserNames.Count - 1; intUser > -1; --intUser)
                        {
                            this.users.IndexByName = lstUserNames[intUser];
                            if (this.users.IsEmail)
                            {
                                string strSubject = "Alarm Msg from " + this.Company_Name + " - " + strMsg;
                                this.MA5Server_SendEmail(this.users.Address, strSubject, strBody);
                                this.Log_Add(lstUserNames[intUser], msg.From, msg.DataRef, msg.Msg, msg.Result);
                                lstUserNames.RemoveAt(intUser);
                            }
                        }
                        if (msg.From != "")
                            msg.Msg = "-" + msg.From + "- " + msg.Msg;
                        // WaitMins of 0 or less texts every on-duty GSM user at once, each logged
                        // as 'Send Alarm Msg'.
                        if (this.alarmGroups.WaitMins <= 0)
                        {
                            for (int intUser = 0; intUser < lstUserNames.Count; ++intUser)
                            {
                                this.MA5Server_SendGsm("(" + lstUserNames[intUser] + ") " + msg.Msg);
                                this.Log_Add(lstUserNames[intUser], msg.From, msg.DataRef, msg.Msg, "Send Alarm Msg");
                            }
                        }
                        else if (lstUserNames.Count > 0)
                        {
                            // Escalation: with 3 GSM users and WaitMins 5, the first user is
                            // texted now and logged as 1 of 3. The second is queued for now plus 5
                            // minutes as (2 of 3) and the third for now plus 10 minutes as (3 of
                            // 3). An acknowledgement through Alarms_Accept removes the queued
                            // ones.
                            int intUsers = lstUserNames.Count;
                            this.MA5Server_SendGsm("(" + lstUserNames[0] + ") " + msg.Msg);
                            this.Log_Add(lstUserNames[0], msg.From, msg.DataRef, msg.Msg, "Send Alarm Msg (1 of " + intUsers.ToString() + ")");
                            DateTime date = DateTime.Now;
                            for (int intUser = 1; intUser < lstUserNames.Count; ++intUser)
                            {
                                date = date.AddMinutes(this.alarmGroups.WaitMins);
                                this.alarmsToSend.Add(date, msg.Ref, lstUserNames[intUser], msg.Msg, "(" + (intUser + 1).ToString() + " of " + intUsers.ToString() + ")");
                            }
                        }
                    }
                    else
                    {
                        // With no reachable users, the formatted alarm goes to the warning
                        // addresses and is logged again with its error result.
                        this.MA5Server_SendEmail(this.mlstWarningEmails, "MA5 - " + msg.Result, strBody);
                        this.Log_Add(msg.To, msg.From, msg.DataRef, msg.Msg, msg.Result);
                    }
                }
            }
            catch (Exception ex)
            {
                this.ErrLog.Add(ex);
            }
        }

        /// <summary>
        /// Handles a flood of alarms. When BatchMsgs_Max is above 0, this scan brought at least
        /// that many alarms and warning addresses exist, all of them go out in one HTML email to
        /// those addresses. Only alarms for the exempt group are then kept, plus one new warning
        /// alarm for BatchMsgs_AlarmGroup when that is set. For example, max 10 with 12 alarms, 2
        /// of them for the exempt group, leaves 3 alarms for Scan04. Below the threshold the list
        /// passes through unchanged.
        /// </summary>
        private List<Form1.MsgStruct> Alarms_Scan03_CheckForBatch(
          List<Form1.MsgStruct> msgs)
        {
            bool bolBatch = false;
            int intMsgs = msgs.Count;
            try
            {
                if (this.BatchMsgs_Max > 0 && msgs.Count >= this.BatchMsgs_Max && this.mlstWarningEmails.Count > 0)
                    bolBatch = true;
                if (bolBatch)
                {
                    int[] Cols = new int[6] { 160, 150, 100, 100, 75, 500 };
                    string[] aryCells = new string[6];
                    cHtml cHtml = new cHtml();
                    cHtml.PageStart("MA5 Alarm Batch Page");
                    cHtml.Add_Text("The following alarms have been batched into one email:", true, 1, Color.Red);
                    cHtml.Add_TableStart(false);
                    aryCells[0] = "Created";
                    aryCells[1] = "Processed";
                    aryCells[2] = "To";
                    aryCells[3] = "From";
                    aryCells[4] = "Data Ref";
                    aryCells[5] = "Alarm Message";
                    cHtml.Add_TableRow(aryCells, Cols, true, 0, Color.Black, Color.Red);
                    Color color = Color.Pink;
                    for (int index = 0; index < msgs.Count; ++index)
                    {
                        aryCells[0] = msgs[index].Created;
                        aryCells[1] = msgs[index].Date + " " + msgs[index].Time;
                        aryCells[2] = msgs[index].To;
                        aryCells[3] = msgs[index].From;
                        aryCells[4] = msgs[index].DataRef;
                        aryCells[5] = msgs[index].Msg;
                        if (color == Color.Pink)
                            color = Color.White;
                        else
                            color = Color.Pink;
                        cHtml.Add_TableRow(aryCells, Cols, false, 0, Color.Black, color);
                    }
                    cHtml.Add_TableEnd();
                    cHtml.PageEnd();
                    this.MA5Server_SendEmail(this.mlstWarningEmails, "MA5 - Batch of Alarm Messages", cHtml.Source);
                    for (int index = msgs.Count - 1; index > -1; --index)
                    {
                        // An empty To is never kept, even when the exempt group is also empty.
                        if (msgs[index].To == "" || msgs[index].To != this.BatchMsgs_ExemptGrp)
                            msgs.RemoveAt(index);
                    }
                    if (this.BatchMsgs_AlarmGroup != "")
                    {
                        Form1.MsgStruct msg = new Form1.MsgStruct();
                        msg.Date = DateTime.Now.ToShortDateString();
                        msg.Time = DateTime.Now.ToShortTimeString();
                        msg.Ref = "";
                        msg.To = this.BatchMsgs_AlarmGroup;
                        msg.From = "";
                        msg.DataRef = "";
                        // intMsgs holds the count before filtering, so the warning reports every
                        // alarm that was batched.
                        msg.Msg = "MA5 Batch Alarm Warning - " + intMsgs.ToString() + " Alarm Msgs have been batched and emailed to: ";
                        for (int index = 0; index < this.Warning_Email.Count; ++index)
                        {
                            if (index > 0)
                                msg.Msg += ", ";
                            msg.Msg += this.Warning_Email[index].Replace('@', '*');
                        }
                        msg.Result = "";
                        msgs.Add(msg);
                    }
                }
            }
            catch (Exception ex)
            {
                this.ErrLog.Add(ex);
            }
            return msgs;
        }

        /// <summary>
        /// Monthly record file MA5-Rec-yyyy-MM.dat, which keeps the raw text of every alarm file
        /// read.
        /// </summary>
        private string GetMA5RecFile(DateTime datFile)
        {
            return this.mstrDataFolder + "\\MA5-Rec-" + datFile.ToString(mstrDATE_FORMAT) + ".dat";
        }

        /// <summary>
        /// Reads and deletes every *.txt in the given folders, turning each into a MsgStruct. The
        /// expected layout is six lines: 'To:&lt;group&gt;', a From line, a blank line, the
        /// message, 'Value=...' and 'Source=...', as Alarms_CreateNew writes them; missing lines
        /// count as empty. The raw text is first appended to the MA5-Rec file, so it is kept after
        /// the delete.
        /// </summary>
        private List<Form1.MsgStruct> Alarms_Scan02_GetAlarmMsgs(
          List<DirectoryInfo> di)
        {
            List<Form1.MsgStruct> msgStructList = new List<Form1.MsgStruct>();
            try
            {
                for (int intFolder = 0; intFolder < di.Count; ++intFolder)
                {
                    // Any folder other than the main alarm folder is a slave. Its alarms take the
                    // slave's name as From and get no DataRef. Main folder alarms take
                    // MA5ClientFolderRefName and the Source value.
                    bool bolSlaveFolder = di[intFolder].FullName.ToLower() != new DirectoryInfo(this.AlarmFolder).FullName.ToLower();
                    string strFrom = this.MA5ClientFolderRefName;
                    if (bolSlaveFolder)
                        strFrom = this.slaveFolders.GetName(di[intFolder].FullName);
                    foreach (FileInfo file in di[intFolder].GetFiles("*.txt"))
                    {
                        string strCreated = file.LastWriteTime.ToString("dd-MMM-yyyy HH:mm:ss");
                        List<string> lstLines = new List<string>();
                        using (StreamReader streamReader = new StreamReader(file.FullName))
                        {
                            while (streamReader.Peek() >= 0)
                                lstLines.Add(streamReader.ReadLine());
                        }
                        using (StreamWriter streamWriter = new StreamWriter(this.GetMA5RecFile(DateTime.Now), true))
                        {
                            streamWriter.WriteLine(file.FullName);
                            streamWriter.WriteLine("Created " + strCreated);
                            streamWriter.WriteLine("Processed " + DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss"));
                            streamWriter.WriteLine("Message Reads:");
                            for (int intLine = 0; intLine < lstLines.Count; ++intLine)
                                streamWriter.WriteLine(lstLines[intLine]);
                            streamWriter.WriteLine("------------");
                        }
                        file.Delete();
                        while (lstLines.Count < 6)
                            lstLines.Add("");
                        Form1.MsgStruct msgStruct;
                        msgStruct.Date = DateTime.Now.ToShortDateString();
                        msgStruct.Time = DateTime.Now.ToShortTimeString();
                        msgStruct.Ref = "";
                        msgStruct.To = lstLines[0].Replace("To:<", "").Replace(">", "").Trim();
                        msgStruct.From = strFrom;
                        if (bolSlaveFolder)
                            msgStruct.DataRef = "";
                        else
                            msgStruct.DataRef = lstLines[5].Replace("Source=", "").Trim();
                        msgStruct.Msg = (lstLines[3] + " " + lstLines[4]).Trim();
                        msgStruct.Result = "";
                        msgStruct.Created = strCreated;
                        msgStructList.Add(msgStruct);
                    }
                }
            }
            catch (Exception ex)
            {
                this.ErrLog.Add(ex);
            }
            return msgStructList;
        }

        /// <summary>
        /// Development aid behind the Test menu. It writes twice BatchMsgs_Max alarm files for the
        /// first alarm group into the main folder and each existing slave alarm folder, so the next
        /// scan crosses the batch threshold. With BatchMsgs_Max at 0 nothing is written.
        /// </summary>
        private void Test_BatchAlarms()
        {
            int intFiles = this.BatchMsgs_Max * 2;
            List<string> lstFolders = new List<string>();
            lstFolders.Add(this.AlarmFolder);
            for (int intFolder = 0; intFolder < this.slaveFolders.Count; ++intFolder)
            {
                this.slaveFolders.Index = intFolder;
                lstFolders.Add(this.slaveFolders.AlarmFolder);
            }
            this.alarmGroups.Index = 0;
            for (int intFolder = 0; intFolder < lstFolders.Count; ++intFolder)
            {
                if (Directory.Exists(lstFolders[intFolder]))
                {
                    for (int intFile = 0; intFile < intFiles; ++intFile)
                    {
                        using (StreamWriter streamWriter = new StreamWriter(lstFolders[intFolder] + "\\BatchTest" + intFile.ToString() + ".txt", false))
                        {
                            streamWriter.WriteLine("To:<" + this.alarmGroups.Name + ">");
                            streamWriter.WriteLine("From:MobileAlarming5 Micro Scan");
                            streamWriter.WriteLine("");
                            streamWriter.WriteLine("Test Batch Msg Alarms " + intFile.ToString());
                            streamWriter.WriteLine("Value=99.9 Kg/hr");
                            streamWriter.WriteLine("Source=T" + intFile.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the folders to scan: the main alarm folder always comes first, then each enabled
        /// slave folder that exists and is not marked net-check-only. A reachable scanned folder
        /// has its network error state reset. A missing one raises a network error alarm after
        /// NetErr_AlarmDelayMins, then again every NetErr_AlarmResetMins while it stays missing.
        /// </summary>
        private List<DirectoryInfo> Alarms_Scan01_GetAlarmFolders()
        {
            List<DirectoryInfo> directoryInfoList = new List<DirectoryInfo>();
            try
            {
                directoryInfoList.Add(new DirectoryInfo(this.AlarmFolder));
                for (int index = 0; index < this.slaveFolders.Count; ++index)
                {
                    this.slaveFolders.Index = index;
                    if (this.slaveFolders.Enabled)
                    {
                        if (Directory.Exists(this.slaveFolders.AlarmFolder))
                        {
                            if (!this.slaveFolders.IsNetCheckOnly)
                            {
                                this.slaveFolders.IsNetErr = false;
                                this.slaveFolders.NetErr_Time = DateTime.Now;
                                directoryInfoList.Add(new DirectoryInfo(this.slaveFolders.AlarmFolder));
                            }
                        }
                        else
                        {
                            bool bolRaiseAlarm = false;
                            // Minutes since NetErr_Time, which holds the last time the folder was
                            // seen or alarmed. With a delay of 5, a folder missing for 6 minutes
                            // raises the alarm. With a reset of 30 the next alarm follows 30
                            // minutes later, and a reset of 0 raises it once.
                            double dblMinutesMissing = new TimeSpan(DateTime.Now.Ticks).TotalMinutes - new TimeSpan(this.slaveFolders.NetErr_Time.Ticks).TotalMinutes;
                            if (this.slaveFolders.IsNetErr)
                            {
                                bool bolResetDue = dblMinutesMissing >= this.NetErr_AlarmResetMins && this.NetErr_AlarmResetMins > 0;
                                if (bolResetDue)
                                    bolRaiseAlarm = true;
                            }
                            else if (dblMinutesMissing >= this.NetErr_AlarmDelayMins)
                                bolRaiseAlarm = true;
                            if (bolRaiseAlarm)
                            {
                                this.slaveFolders.NetErr_Time = DateTime.Now;
                                this.slaveFolders.IsNetErr = true;
                                string strMessage = "Network Error - Folder NOT Found. Name=" + this.slaveFolders.Name + ", Path=" + this.slaveFolders.AlarmFolder;
                                // The alarm is written as a file into the main alarm folder, which
                                // is first in the list, so Scan02 reads it in this same scan.
                                this.Alarms_CreateNew(this.mintNetErr_AlarmGroupIndex, strMessage, "", "");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.ErrLog.Add(ex);
            }
            return directoryInfoList;
        }

        /// <summary>
        /// Raises an alarm from inside the client by writing MA5ClientErrorN.txt, using the lowest
        /// unused N, into the main alarm folder in the six-line alarm file layout. If the group
        /// cursor ends up below 0, group 0 is used.
        /// </summary>
        private void Alarms_CreateNew(
          int intAlarmGroupIndex,
          string strMessage,
          string strValue,
          string strSource)
        {
            int number = 0;
            try
            {
                this.alarmGroups.Index = intAlarmGroupIndex;
                if (this.alarmGroups.Index < 0)
                    this.alarmGroups.Index = 0;
                for (number = 0; File.Exists(this.AlarmFolder + "\\MA5ClientError" + number.ToString() + ".txt"); ++number)
                    ;
                string path = this.AlarmFolder + "\\MA5ClientError" + number.ToString() + ".txt";
                using (StreamWriter streamWriter = new StreamWriter(path, false))
                {
                    streamWriter.WriteLine("To:<" + this.alarmGroups.Name + ">");
                    streamWriter.WriteLine("From:MA5 Client");
                    streamWriter.WriteLine("");
                    streamWriter.WriteLine(strMessage);
                    streamWriter.WriteLine("Value=" + strValue);
                    streamWriter.WriteLine("Source=" + strSource);
                }
            }
            catch (Exception ex)
            {
                this.ErrLog.Add(ex);
            }
        }

        /// <summary>
        /// Scan pipeline: collect folders, read the alarm files, batch them if needed, then log and
        /// send.
        /// </summary>
        private void Alarms_Scan00()
        {
            this.Alarms_Scan04_ProcessNewMsgs(this.Alarms_Scan03_CheckForBatch(this.Alarms_Scan02_GetAlarmMsgs(this.Alarms_Scan01_GetAlarmFolders())));
        }

        /// <summary>
        /// Walks the escalation queue backwards so Delete is safe. Entries for users no longer
        /// known are logged as errors and dropped. Due entries are texted, logged with their '(n of
        /// m)' label and dropped. The rest wait for a later tick.
        /// </summary>
        private void Alarms_CheckNextToSend()
        {
            try
            {
                for (int Index = this.alarmsToSend.Count - 1; Index > -1; --Index)
                {
                    this.alarmsToSend.Index = Index;
                    this.users.IndexByName = this.alarmsToSend.To;
                    if (this.users.Index == -1)
                    {
                        this.Log_Add("", "MA5 Client", "", this.alarmsToSend.Msg, "Error - User NOT found: " + this.alarmsToSend.To);
                        this.alarmsToSend.Delete();
                    }
                    else if (this.alarmsToSend.Date <= DateTime.Now)
                    {
                        this.MA5Server_SendGsm("(" + this.alarmsToSend.To + ") " + this.alarmsToSend.Msg);
                        this.Log_Add(this.alarmsToSend.To, "MA5 Client", "", this.alarmsToSend.Msg, "Send Alarm Msg " + this.alarmsToSend.Result);
                        this.alarmsToSend.Delete();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Deletes Alarm*.htm temp files last written more than ten minutes ago.
        /// </summary>
        private void Alarms_DeleteOldHtmFiles()
        {
            try
            {
                foreach (FileInfo file in new DirectoryInfo(this.mstrDataTempFolder).GetFiles("Alarm*.htm"))
                {
                    DateTime lastWriteTime = file.LastWriteTime;
                    if (lastWriteTime < DateTime.Now.AddMinutes(-10.0))
                        file.Delete();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Drives a SCADA alarm tag from the exchange folder. If any file there was last written
        /// more than five minutes ago, ScadaAlarmRef is set to 1, otherwise to 0. At startup the
        /// state is always written; later only changes are written and logged. The check is skipped
        /// when no reference is set or no SCADA was found.
        /// </summary>
        private void CheckGsmAlarm()
        {
            try
            {
                if (this.mstrScadaAlarmRef == "" || this.mScada == cScadaData.ScadaBrandEnum.None)
                    return;
                DateTime datTimeOut = DateTime.Now.AddMinutes(-5.0);
                bool bolGsmAlarm = false;
                foreach (FileInfo file in new DirectoryInfo(this.mstrMA5ClientDataFolder).GetFiles("*.*"))
                {
                    if (file.LastWriteTime < datTimeOut)
                        bolGsmAlarm = true;
                }
                if (!this.mbolStartup && bolGsmAlarm == this.mbolLastGsmAlarm)
                    return;
                string strMsg = "";
                this.mbolLastGsmAlarm = bolGsmAlarm;
                if (bolGsmAlarm)
                {
                    // users.Name is whatever user the cursor last pointed at; it is passed as the
                    // writer name.
                    this.scadaData.SetData(this.mstrScadaAlarmRef + "=1", (this.users.Name), this.mScada);
                    strMsg = "Gsm Time Out Alarm = ON";
                }
                else
                {
                    this.scadaData.SetData(this.mstrScadaAlarmRef + "=0", (this.users.Name), this.mScada);
                    strMsg = "Gsm Time Out Alarm = OFF";
                }
                this.Log_Add("MA5 Client", "", "", strMsg, "");
            }
            catch
            {
            }
        }

        private void mnuF_Test_Click(object sender, EventArgs e)
        {
            this.Test_BatchAlarms();
        }

        private void mnuF_Exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// An empty list makes Report_AlarmFiles open the page instead of emailing it.
        /// </summary>
        private void mnuRA_View_Click(object sender, EventArgs e)
        {
            List<string> lstEmails = new List<string>();
            this.Report_AlarmFiles(lstEmails);
        }

        private void mnuRA_Email_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> lstEmails = this.Report_LastEmailsDlg();
                this.Report_AlarmFiles(lstEmails);
            }
            catch (Exception ex)
            {
                this.ErrLog.Add(ex);
            }
        }

        private void mnuS_Quick_Click(object sender, EventArgs e)
        {
            this.ShowSetup(frmSetup.eSetupType.QuickSet);
        }

        /// <summary>
        /// Pending SET confirmation: when to send it, whom to text and the reference list to read
        /// back.
        /// </summary>
        public struct ConfirmScadaStruct
        {
            public DateTime datSendNow;
            public string strUserName;
            public string strMsg;
        }

        /// <summary>
        /// One log entry, with every field as text exactly as written to the monthly file. Created
        /// is set only for alarms read by Alarms_Scan02 and is not saved with the line.
        /// </summary>
        public struct MsgStruct
        {
            public string Date;
            public string Time;
            public string Ref;
            public string To;
            public string From;
            public string DataRef;
            public string Msg;
            public string Result;
            public string Created;
        }
    }
}
