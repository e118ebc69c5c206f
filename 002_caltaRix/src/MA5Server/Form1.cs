/*
 * Relays text between a GSM modem and per-client shared folders, and keeps a monthly message log,
 * behind a Windows Forms window that can hide to the tray. A one-second timer drives the work. On
 * each tick it lets the modem object run. Every ScanSecs seconds it also scans each enabled client
 * folder for user-list updates, email requests and outgoing text files, then handles hourly
 * reminders, a daily report at hour 9 and day rollover. Incoming texts arrive through
 * GsmServer_OnNewMsg and modem status through GsmServer_OnState, and both end in Log_Add or
 * Log_EditResult. Log entries are MsgStruct records kept as semicolon-separated lines, one file
 * per month, with the current and previous month cached in maryMsgs.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace MA5Server
{
  /// <summary>
  /// Holds the settings, modem, client and user objects that all handlers share; these are created
  /// in Form1_Load, and the timer, menu and modem handlers depend on them.
  /// </summary>
  public class Form1 : System.Windows.Forms.Form
  {
    // attributes
    private const string mstrDATE_FORMAT = "yyyy-MM";
    // controls and objects
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.StatusBar statusBar1;
    private System.Windows.Forms.StatusBarPanel pnlTime;
    /// <summary>
    /// Ticks every 1000 ms, as set in InitializeComponent; timer1_Tick is the server's main loop.
    /// </summary>
    private System.Windows.Forms.Timer timer1;
    /// <summary>
    /// Users grouped by client. Its Index is positioned by the IndexBy... calls and compared with
    /// -1 afterwards to detect that no user matched; Address, Name and ClientID are then read from
    /// the selected user.
    /// </summary>
    private ClientUsers.cUsers users;
    /// <summary>
    /// Client folder list with a movable cursor: setting Index or calling IndexByGsmMsg selects the
    /// record whose ClientID, Folder, Enabled and LastConnected values are read next.
    /// </summary>
    private ClientFolders.cClients clients;
    private System.Windows.Forms.MainMenu mainMenu1;
    private System.Windows.Forms.ToolBar toolBar1;
    private System.Windows.Forms.MenuItem menuItem1;
    private System.Windows.Forms.MenuItem menuItem2;
    private System.Windows.Forms.MenuItem menuItem3;
    private System.Windows.Forms.MenuItem menuItem5;
    private System.Windows.Forms.MenuItem menuItem7;
    private System.Windows.Forms.MenuItem menuItem8;
    private System.Windows.Forms.ImageList imageList1;
    private System.Windows.Forms.ToolBarButton toolBarButton1;
    private System.Windows.Forms.Panel pnlLog;
    private System.Windows.Forms.Label lblLog;
    private System.Windows.Forms.DateTimePicker dateTimePicker1;
    private System.Windows.Forms.Button cmToday;
    private System.Windows.Forms.Label lblView;
    private System.Windows.Forms.Label lblViewOr;
    private System.Windows.Forms.MenuItem mnuSetup;
    /// <summary>
    /// Receives every caught exception; Form1_Load creates it before anything else so later catch
    /// blocks can record into it.
    /// </summary>
    public ErrorLog.cErrorLog ErrLog;
    private System.Windows.Forms.StatusBarPanel pnlGsm;
    /// <summary>
    /// Modem wrapper: exposes Connected, CommPort, LastConnected and LastTimeConnected, queues
    /// outgoing texts and raises OnNewMsg and OnState.
    /// </summary>
    public GsmModem.cMC35 GsmServer;
    private System.Windows.Forms.MenuItem mnuS_Setup;
    private System.Windows.Forms.Label lblCompanyName;
    private System.Windows.Forms.MenuItem mnuR_Day;
    private System.Windows.Forms.MenuItem mnuRDay_View;
    private System.Windows.Forms.MenuItem mnuRDay_Email;
    private System.Windows.Forms.MenuItem mnuR_Month;
    private System.Windows.Forms.MenuItem mnuRMonth_View;
    private System.Windows.Forms.MenuItem mnuRMonth_Email;
    private System.Windows.Forms.ListView lstLog;
    private System.Windows.Forms.ColumnHeader colDate;
    private System.Windows.Forms.ColumnHeader colTime;
    private System.Windows.Forms.ColumnHeader colRef;
    private System.Windows.Forms.ColumnHeader colTo;
    private System.Windows.Forms.ColumnHeader colFrom;
    private System.Windows.Forms.ColumnHeader colMsg;
    private System.Windows.Forms.ColumnHeader colResult;
    private System.Windows.Forms.ContextMenu contextMenu1;
    private System.Windows.Forms.NotifyIcon notifyIcon1;
    private System.Windows.Forms.MenuItem mnuContext_Restore;
    private System.Windows.Forms.MenuItem mnuContext_Close;
    private System.Windows.Forms.MenuItem mnuH_Help;
    private System.Windows.Forms.MenuItem mnuS_Line1;
    private System.Windows.Forms.MenuItem mnuS_Test;
    private System.Windows.Forms.StatusBarPanel pnlScan;
    /// <summary>
    /// Persistent settings, including ScanSecs, RemoteAction, the report fields, SendErrorsTo and
    /// NewMsgRef, which is read to get the reference for every new log entry.
    /// </summary>
    public MA5SvrSet.MA5SvrSet mySet;
    // variables
    private int mintLastDay = System.DateTime.Now.Day;
    /// <summary>
    /// Hour seen on the previous tick; when the current hour differs, timer1_Tick runs the hourly
    /// reminders and, at hour 9, the daily report.
    /// </summary>
    private int mintLastHour = System.DateTime.Now.Hour;
    /// <summary>
    /// Minutes a client folder or the modem may be unreachable before the first error is sent; e.g.
    /// last seen at 10:00 means the first check after 10:05 reports it.
    /// </summary>
    private int mintErrorTimeOutMins = 5;
    /// <summary>
    /// Log cache: slot 0 holds the month of mdatMsgs and slot 1 the month before, each an ArrayList
    /// of MsgStruct in file order. Log_SaveMonth maps slot i back to mdatMsgs minus i months.
    /// </summary>
    private ArrayList maryMsgs=new ArrayList();
    /// <summary>
    /// Date whose month is in slot 0; starting at MinValue makes the first Log_LoadCurrentMsgs call
    /// see a different month and load both slots.
    /// </summary>
    private System.DateTime mdatMsgs=System.DateTime.MinValue;
    /// <summary>
    /// Re-entry guard for timer1_Tick: the Application.DoEvents calls made during a pass can
    /// process another timer tick, which must not start a second pass.
    /// </summary>
    private bool mbolUpdating=false;
    /// <summary>
    /// Set by WndProc and read by Form1_Closing to tell a Windows shutdown apart from an ordinary
    /// close.
    /// </summary>
    private bool mbolWindowsClosing=false;
    /// <summary>
    /// End time of the last full scan; timer1_Tick counts ScanSecs from here and shows the
    /// countdown.
    /// </summary>
    private System.DateTime mdatLastScan=System.DateTime.Now;

    /// <summary>
    /// One log entry. Every field is a string, and Msg_MsgToLine and Msg_LineToMsg keep this field
    /// order in the file, as the list view columns also do.
    /// </summary>
    public struct MsgStruct
    {
      public string Date;
      public string Time;
      public string GsmRef;
      public string To;
      public string From;
      public string Msg;
      public string Result;
    }

    public Form1()
    {
      InitializeComponent();
    }

    protected override void Dispose( bool disposing ) {
      if( disposing ) 
        if( components != null ) components.Dispose();
      base.Dispose( disposing );
    }

    /// <summary>
    /// Recomputed before the base handler for every message, so the flag is true from the arrival
    /// of message 0x11 until the next message arrives, which covers any Closing raised while it is
    /// processed.
    /// </summary>
    protected override void WndProc(ref Message m)
    {
      mbolWindowsClosing=(m.Msg==0x11);
      base.WndProc(ref m);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Builds the controls: status bar panels for scan, GSM state and time (the timer writes
    /// Panels[2]), the menus and their handlers, the tray icon with Restore and Close, and the log
    /// list whose seven columns follow MsgStruct order, which Log_EditResult relies on through
    /// SubItems indexes 2 and 6.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
      this.statusBar1 = new System.Windows.Forms.StatusBar();
      this.pnlScan = new System.Windows.Forms.StatusBarPanel();
      this.pnlGsm = new System.Windows.Forms.StatusBarPanel();
      this.pnlTime = new System.Windows.Forms.StatusBarPanel();
      this.timer1 = new System.Windows.Forms.Timer(this.components);
      this.mainMenu1 = new System.Windows.Forms.MainMenu();
      this.menuItem1 = new System.Windows.Forms.MenuItem();
      this.menuItem2 = new System.Windows.Forms.MenuItem();
      this.menuItem3 = new System.Windows.Forms.MenuItem();
      this.mnuR_Day = new System.Windows.Forms.MenuItem();
      this.mnuRDay_View = new System.Windows.Forms.MenuItem();
      this.mnuRDay_Email = new System.Windows.Forms.MenuItem();
      this.mnuR_Month = new System.Windows.Forms.MenuItem();
      this.mnuRMonth_View = new System.Windows.Forms.MenuItem();
      this.mnuRMonth_Email = new System.Windows.Forms.MenuItem();
      this.mnuSetup = new System.Windows.Forms.MenuItem();
      this.mnuS_Setup = new System.Windows.Forms.MenuItem();
      this.mnuS_Line1 = new System.Windows.Forms.MenuItem();
      this.mnuS_Test = new System.Windows.Forms.MenuItem();
      this.menuItem5 = new System.Windows.Forms.MenuItem();
      this.mnuH_Help = new System.Windows.Forms.MenuItem();
      this.menuItem7 = new System.Windows.Forms.MenuItem();
      this.menuItem8 = new System.Windows.Forms.MenuItem();
      this.toolBar1 = new System.Windows.Forms.ToolBar();
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
      this.cmToday = new System.Windows.Forms.Button();
      this.pnlLog = new System.Windows.Forms.Panel();
      this.lstLog = new System.Windows.Forms.ListView();
      this.colDate = new System.Windows.Forms.ColumnHeader();
      this.colTime = new System.Windows.Forms.ColumnHeader();
      this.colRef = new System.Windows.Forms.ColumnHeader();
      this.colTo = new System.Windows.Forms.ColumnHeader();
      this.colFrom = new System.Windows.Forms.ColumnHeader();
      this.colMsg = new System.Windows.Forms.ColumnHeader();
      this.colResult = new System.Windows.Forms.ColumnHeader();
      this.lblLog = new System.Windows.Forms.Label();
      this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
      this.lblView = new System.Windows.Forms.Label();
      this.lblViewOr = new System.Windows.Forms.Label();
      this.lblCompanyName = new System.Windows.Forms.Label();
      this.contextMenu1 = new System.Windows.Forms.ContextMenu();
      this.mnuContext_Restore = new System.Windows.Forms.MenuItem();
      this.mnuContext_Close = new System.Windows.Forms.MenuItem();
      this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.pnlScan)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pnlGsm)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pnlTime)).BeginInit();
      this.pnlLog.SuspendLayout();
      //
      // statusBar1
      //
      this.statusBar1.Location = new System.Drawing.Point(0, 265);
      this.statusBar1.Name = "statusBar1";
      this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
                                                                                  this.pnlScan,
                                                                                  this.pnlGsm,
                                                                                  this.pnlTime});
      this.statusBar1.ShowPanels = true;
      this.statusBar1.Size = new System.Drawing.Size(704, 24);
      this.statusBar1.TabIndex = 0;
      this.statusBar1.Text = "statusBar1";
      //
      // pnlScan
      //
      this.pnlScan.Width = 182;
      //
      // pnlGsm
      //
      this.pnlGsm.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
      this.pnlGsm.Width = 381;
      //
      // pnlTime
      //
      this.pnlTime.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
      this.pnlTime.Width = 125;
      //
      // timer1
      //
      this.timer1.Enabled = true;
      this.timer1.Interval = 1000;
      this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
      //
      // mainMenu1
      //
      this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                              this.menuItem1,
                                                                              this.menuItem3,
                                                                              this.mnuSetup,
                                                                              this.menuItem5});
      //
      // menuItem1
      //
      this.menuItem1.Index = 0;
      this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                              this.menuItem2});
      this.menuItem1.Text = "File";
      //
      // menuItem2
      //
      this.menuItem2.Index = 0;
      this.menuItem2.Text = "Exit";
      this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
      //
      // menuItem3
      //
      this.menuItem3.Index = 1;
      this.menuItem3.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                              this.mnuR_Day,
                                                                              this.mnuR_Month});
      this.menuItem3.Text = "Report";
      //
      // mnuR_Day
      //
      this.mnuR_Day.Index = 0;
      this.mnuR_Day.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                             this.mnuRDay_View,
                                                                             this.mnuRDay_Email});
      this.mnuR_Day.Text = "Selected Day";
      //
      // mnuRDay_View
      //
      this.mnuRDay_View.Index = 0;
      this.mnuRDay_View.Text = "View";
      this.mnuRDay_View.Click += new System.EventHandler(this.mnuRDay_View_Click);
      //
      // mnuRDay_Email
      //
      this.mnuRDay_Email.Index = 1;
      this.mnuRDay_Email.Text = "Email";
      this.mnuRDay_Email.Click += new System.EventHandler(this.mnuRDay_Email_Click);
      //
      // mnuR_Month
      //
      this.mnuR_Month.Index = 1;
      this.mnuR_Month.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                               this.mnuRMonth_View,
                                                                               this.mnuRMonth_Email});
      this.mnuR_Month.Text = "Selected Month";
      //
      // mnuRMonth_View
      //
      this.mnuRMonth_View.Index = 0;
      this.mnuRMonth_View.Text = "View";
      this.mnuRMonth_View.Click += new System.EventHandler(this.mnuRMonth_View_Click);
      //
      // mnuRMonth_Email
      //
      this.mnuRMonth_Email.Index = 1;
      this.mnuRMonth_Email.Text = "Email";
      this.mnuRMonth_Email.Click += new System.EventHandler(this.mnuRMonth_Email_Click);
      //
      // mnuSetup
      //
      this.mnuSetup.Index = 2;
      this.mnuSetup.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                             this.mnuS_Setup,
                                                                             this.mnuS_Line1,
                                                                             this.mnuS_Test});
      this.mnuSetup.Text = "Setup";
      //
      // mnuS_Setup
      //
      this.mnuS_Setup.Index = 0;
      this.mnuS_Setup.Text = "Setup";
      this.mnuS_Setup.Click += new System.EventHandler(this.mnuS_Setup_Click);
      //
      // mnuS_Line1
      //
      this.mnuS_Line1.Index = 1;
      this.mnuS_Line1.Text = "-";
      //
      // mnuS_Test
      //
      this.mnuS_Test.Index = 2;
      this.mnuS_Test.Text = "Send Test Txt Msg";
      this.mnuS_Test.Click += new System.EventHandler(this.mnuS_Test_Click);
      //
      // menuItem5
      //
      this.menuItem5.Index = 3;
      this.menuItem5.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                              this.mnuH_Help,
                                                                              this.menuItem7,
                                                                              this.menuItem8});
      this.menuItem5.Text = "Help";
      //
      // mnuH_Help
      //
      this.mnuH_Help.Index = 0;
      this.mnuH_Help.Shortcut = System.Windows.Forms.Shortcut.F1;
      this.mnuH_Help.Text = "Help";
      this.mnuH_Help.Click += new System.EventHandler(this.mnuH_Help_Click);
      //
      // menuItem7
      //
      this.menuItem7.Index = 1;
      this.menuItem7.Text = "-";
      //
      // menuItem8
      //
      this.menuItem8.Index = 2;
      this.menuItem8.Text = "About";
      this.menuItem8.Click += new System.EventHandler(this.menuItem8_Click);
      //
      // toolBar1
      //
      this.toolBar1.ButtonSize = new System.Drawing.Size(39, 24);
      this.toolBar1.DropDownArrows = true;
      this.toolBar1.ImageList = this.imageList1;
      this.toolBar1.Location = new System.Drawing.Point(0, 0);
      this.toolBar1.Name = "toolBar1";
      this.toolBar1.ShowToolTips = true;
      this.toolBar1.Size = new System.Drawing.Size(704, 30);
      this.toolBar1.TabIndex = 1;
      //
      // imageList1
      //
      this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
      this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
      this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
      //
      // toolBarButton1
      //
      this.toolBarButton1.Text = "This month";
      //
      // cmToday
      //
      this.cmToday.Location = new System.Drawing.Point(72, 5);
      this.cmToday.Name = "cmToday";
      this.cmToday.Size = new System.Drawing.Size(48, 20);
      this.cmToday.TabIndex = 3;
      this.cmToday.Text = "today";
      this.cmToday.Click += new System.EventHandler(this.cmToday_Click);
      //
      // pnlLog
      //
      this.pnlLog.Controls.Add(this.lstLog);
      this.pnlLog.Controls.Add(this.lblLog);
      this.pnlLog.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlLog.Location = new System.Drawing.Point(0, 30);
      this.pnlLog.Name = "pnlLog";
      this.pnlLog.Size = new System.Drawing.Size(704, 235);
      this.pnlLog.TabIndex = 11;
      //
      // lstLog
      //
      this.lstLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                             this.colDate,
                                                                             this.colTime,
                                                                             this.colRef,
                                                                             this.colTo,
                                                                             this.colFrom,
                                                                             this.colMsg,
                                                                             this.colResult});
      this.lstLog.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lstLog.Location = new System.Drawing.Point(0, 16);
      this.lstLog.Name = "lstLog";
      this.lstLog.Size = new System.Drawing.Size(704, 219);
      this.lstLog.TabIndex = 1;
      this.lstLog.View = System.Windows.Forms.View.Details;
      //
      // colDate
      //
      this.colDate.Text = "Date";
      //
      // colTime
      //
      this.colTime.Text = "Time";
      //
      // colRef
      //
      this.colRef.Text = "Ref";
      //
      // colTo
      //
      this.colTo.Text = "To";
      //
      // colFrom
      //
      this.colFrom.Text = "From";
      //
      // colMsg
      //
      this.colMsg.Text = "Message";
      //
      // colResult
      //
      this.colResult.Text = "Result";
      //
      // lblLog
      //
      this.lblLog.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lblLog.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblLog.Location = new System.Drawing.Point(0, 0);
      this.lblLog.Name = "lblLog";
      this.lblLog.Size = new System.Drawing.Size(704, 16);
      this.lblLog.TabIndex = 0;
      this.lblLog.Text = "Log";
      //
      // dateTimePicker1
      //
      this.dateTimePicker1.Location = new System.Drawing.Point(152, 5);
      this.dateTimePicker1.Name = "dateTimePicker1";
      this.dateTimePicker1.TabIndex = 12;
      this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
      //
      // lblView
      //
      this.lblView.Location = new System.Drawing.Point(4, 8);
      this.lblView.Name = "lblView";
      this.lblView.Size = new System.Drawing.Size(68, 13);
      this.lblView.TabIndex = 13;
      this.lblView.Text = "View log for";
      //
      // lblViewOr
      //
      this.lblViewOr.Location = new System.Drawing.Point(128, 8);
      this.lblViewOr.Name = "lblViewOr";
      this.lblViewOr.Size = new System.Drawing.Size(24, 18);
      this.lblViewOr.TabIndex = 14;
      this.lblViewOr.Text = "or";
      //
      // lblCompanyName
      //
      this.lblCompanyName.AutoSize = true;
      this.lblCompanyName.Location = new System.Drawing.Point(368, 8);
      this.lblCompanyName.Name = "lblCompanyName";
      this.lblCompanyName.Size = new System.Drawing.Size(0, 16);
      this.lblCompanyName.TabIndex = 15;
      //
      // contextMenu1
      //
      this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                 this.mnuContext_Restore,
                                                                                 this.mnuContext_Close});
      //
      // mnuContext_Restore
      //
      this.mnuContext_Restore.Index = 0;
      this.mnuContext_Restore.Text = "Restore";
      this.mnuContext_Restore.Click += new System.EventHandler(this.mnuContext_Restore_Click);
      //
      // mnuContext_Close
      //
      this.mnuContext_Close.Index = 1;
      this.mnuContext_Close.Text = "Close";
      this.mnuContext_Close.Click += new System.EventHandler(this.mnuContext_Close_Click);
      //
      // notifyIcon1
      //
      this.notifyIcon1.ContextMenu = this.contextMenu1;
      this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
      this.notifyIcon1.Text = "Gsm Server";
      this.notifyIcon1.Visible = true;
      this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
      this.notifyIcon1.Click += new System.EventHandler(this.notifyIcon1_Click);
      //
      // Form1
      //
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(704, 289);
      this.Controls.Add(this.lblCompanyName);
      this.Controls.Add(this.lblViewOr);
      this.Controls.Add(this.lblView);
      this.Controls.Add(this.dateTimePicker1);
      this.Controls.Add(this.pnlLog);
      this.Controls.Add(this.cmToday);
      this.Controls.Add(this.toolBar1);
      this.Controls.Add(this.statusBar1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Menu = this.mainMenu1;
      this.Name = "Form1";
      this.Text = "MA5 Server";
      this.Resize += new System.EventHandler(this.Form1_Resize);
      this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
      this.Load += new System.EventHandler(this.Form1_Load);
      ((System.ComponentModel.ISupportInitialize)(this.pnlScan)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pnlGsm)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pnlTime)).EndInit();
      this.pnlLog.ResumeLayout(false);
    }
    #endregion

    /// <summary>
    /// The form is run only when AppTools.StartUp reports no instance already running under the
    /// name "MA5 Server"; otherwise Main returns and the process exits.
    /// </summary>
    [STAThread]
    static void Main()
    {
      AppTools.StartUp objStartUp=new AppTools.StartUp();
      // check if app already running
      if(!objStartUp.IsAppRunning("MA5 Server")) 
        Application.Run(new Form1());
    }

    /// <summary>
    /// Creates objects in dependency order: the error log first so every later catch can record,
    /// then settings, then the modem, which takes both, then client folders and users. A failure
    /// here is only logged.
    /// </summary>
    private void Form1_Load(object sender, System.EventArgs e)
    {
      ErrLog=new ErrorLog.cErrorLog(this.CommonAppFolder);
      try
      {
        // get settings
        mySet=new MA5SvrSet.MA5SvrSet();
        // show company name
        lblCompanyName.Text="for "+mySet.Company_Name;
        // set up GSM Server
        GsmServer=new GsmModem.cMC35(ErrLog,mySet);
        // folder setup
        clients=new ClientFolders.cClients(this.CommonAppFolder);
        // user setup
        users=new ClientUsers.cUsers(this.UserFolder);
        // Handlers are attached only after clients and users exist, since both handlers read them.
        GsmServer.OnNewMsg+=new GsmModem.GsmNewMsgEventHandler(this.GsmServer_OnNewMsg);
        GsmServer.OnState+=new GsmModem.GsmStateEventHandler(this.GsmServer_OnState);
        // load current log
        this.Log_DisplayDay(dateTimePicker1.Value);
        // log start only
        MsgStruct msg=new MsgStruct();
        // The start-up entry goes through Log_Add like any message and takes its own NewMsgRef.
        msg.Date=System.DateTime.Now.ToShortDateString();
        msg.Time=System.DateTime.Now.ToShortTimeString();
        msg.GsmRef=this.mySet.NewMsgRef;
        msg.To="";
        msg.From="MA5 Server";
        msg.Msg="Application Starting";
        msg.Result="";
        this.Log_Add(msg);
      }
      catch(Exception error) {ErrLog.Add(error);}
    }

    /// <summary>
    /// Width -1 makes the ListView size each column to its longest item, and the result is then
    /// clamped to 50..250 pixels; e.g. a message column measured at 400 becomes 250 and a 20-pixel
    /// column becomes 50.
    /// </summary>
    private void Log_ListResizeColumns()
    {
      try
      {
        foreach(ColumnHeader col in lstLog.Columns)
        {
          col.Width=-1;
          if(!(col.Width>=50)) col.Width=50;
          if(!(col.Width<=250)) col.Width=250;
        }
      }
      catch(Exception ex) {ErrLog.Add(ex);}
    }

    /// <summary>
    /// Html subfolder of CommonAppFolder, created if absent; creation errors are logged and the
    /// path is still returned.
    /// </summary>
    private string HtmlFolder
    {
      get
      {
        string strResult = this.CommonAppFolder + "\\Html";
        try { if(!System.IO.Directory.Exists(strResult)) System.IO.Directory.CreateDirectory(strResult); }
        catch(Exception ex) { ErrLog.Add(ex); }
        return strResult;
      }
    }

    /// <summary>
    /// Users subfolder of CommonAppFolder, where the user lists are kept, one
    /// Users\&lt;ClientID&gt;.txt file per client; created if absent.
    /// </summary>
    private string UserFolder
    {
      get
      {
        string strResult = this.CommonAppFolder + "\\Users";
        try { if(!System.IO.Directory.Exists(strResult)) System.IO.Directory.CreateDirectory(strResult); }
        catch(Exception ex) { ErrLog.Add(ex); }
        return strResult;
      }
    }

    /// <summary>
    /// Folder in the all-users application data area named after the running process, e.g.
    /// ...\MA5Server for a process named MA5Server. It is recomputed on every access. If it cannot
    /// be created, the user is warned and the application data root is returned instead.
    /// </summary>
    private string CommonAppFolder
    {
      get
      {
        string strResult="";
        System.Diagnostics.Process currentProcess=System.Diagnostics.Process.GetCurrentProcess();
        strResult=Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)+"\\"+currentProcess.ProcessName;
        try{if(!System.IO.Directory.Exists(strResult)) System.IO.Directory.CreateDirectory(strResult);}
        catch
        {
          string strMsg="Error creating folder\r\n"+strResult+"\r\n\r\nPlease close this program and\r\nsee your administrator to enable\r\nread/write access to this area.";
          System.Windows.Forms.MessageBox.Show(strMsg,"MA5 Server",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
          strResult=Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        }
        return strResult;
      }
    }

    /// <summary>
    /// Inserts at position 0, so the newest item is on top. The item text is Date, and the six
    /// subitems follow in MsgStruct order, which makes Ref subitem 2 and Result subitem 6.
    /// </summary>
    private void Log_ListInsert(MsgStruct msg)
    {
      try
      {
        System.Windows.Forms.ListViewItem lvi=lstLog.Items.Insert(0,msg.Date);
        lvi.SubItems.Add(msg.Time);
        lvi.SubItems.Add(msg.GsmRef);
        lvi.SubItems.Add(msg.To);
        lvi.SubItems.Add(msg.From);
        lvi.SubItems.Add(msg.Msg);
        lvi.SubItems.Add(msg.Result);
      }
      catch(Exception e)
      {
        ErrLog.Add(e);
      }
    }

    // Gsm events
    public void GsmServer_OnNewMsg(GsmModem.GsmNewMsgEventArgs e)
    {
      // Logs an incoming text and, if it names a known client whose folder exists and comes from a
      // user authorised for that client, writes it into the folder. Otherwise it texts the error
      // back to the sender. A non-empty strError is what triggers the reply.
      bool bolError=false;
      string strError="";
      MsgStruct msg=new MsgStruct();
      try
      {
        msg.Date=System.DateTime.Now.ToShortDateString();
        msg.Time=System.DateTime.Now.ToShortTimeString();
        msg.GsmRef=this.mySet.NewMsgRef;
        msg.To="";
        msg.From=e.Number;
        msg.Msg=e.Msg;
        // Result keeps the modem's own receive date and time; error prefixes are added in front of
        // it below.
        msg.Result="Rec'd Gsm @ "+e.GsmDate+", "+e.GsmTime;
        bolError=false;
        // Both lookups run before any check: the client is chosen from text in the message, then
        // the user from that client's ID and the sender's number; users.Index is tested only once
        // the client checks pass.
        clients.IndexByGsmMsg(msg.Msg);
        users.IndexByClientandAddress(this.clients.ClientID,e.Number);
        if(clients.Index==-1) 
        {
          strError="Error - Unknown or Client Folder. Please include the Client ID inside brackets. Example (ClientID).";
          msg.Result="Error - Unknown Client Folder. "+msg.Result;
          bolError=true;
        }
        else if(!System.IO.Directory.Exists(clients.Folder))
        {
          strError="Error - Client Folder is NOT found. Please contact "+mySet.Company_Contact+" at "+mySet.Company_Name;
          msg.Result="Error - Client Folder is NOT found. "+msg.Result;
          bolError=true;
        }
        else if(users.Index==-1)
        {
          strError="Un-athorised User for this Client Folder - please apply for authorisation from "+mySet.Company_Contact+" at "+mySet.Company_Name;
          msg.Result="Error: Un-authorised User. "+msg.Result;
          bolError=true;
        }
        else
        {
          // update msg contents
          msg.From=users.ClientID+":"+users.Name;
          // Strips the first "(ClientID)" regardless of case and prefixes the user name; e.g.
          // "Hello (ab1)" from user Ann of client AB1 becomes "Hello " and then "(Ann) Hello ".
          msg.Msg=RemoveAnyCase(msg.Msg,"("+this.clients.ClientID+")");
          msg.Msg="("+users.Name+") "+msg.Msg;
        }
        if(!bolError)
        {
          // ClientFolder_SendMsg returns an empty string on success, so a reply goes out only when
          // writing the file fails.
          strError=ClientFolder_SendMsg(clients.Folder,msg.Msg);
          bolError=true;
        }
        // The received message is logged before any reply. Log_Add also forwards a Result starting
        // with "Error" to Error_SendMsg, so the unknown-client and unauthorised-user cases notify
        // the error recipients as well.
        Log_Add(msg);
        if(strError!="")
        {
          MsgStruct msgReply=new MsgStruct();
          msgReply.Date=System.DateTime.Now.ToShortDateString();
          msgReply.Time=System.DateTime.Now.ToShortTimeString();
          msgReply.GsmRef=this.mySet.NewMsgRef;
          // The logged reply is addressed to msg.From, which is either the raw number or
          // "ClientID:Name" once a user matched.
          msgReply.To=msg.From;
          msgReply.From="MA5 Server";
          msgReply.Msg=strError+" - "+msg.Msg;
          msgReply.Result="MA5 auto-reply for error notification.";
          Log_Add(msgReply);
          GsmModem.GsmMsgStruct gsmMsg=new GsmModem.GsmMsgStruct();
          gsmMsg.Date=msg.Date;
          gsmMsg.Time=msg.Time;
          gsmMsg.Ref=this.mySet.NewMsgRef;
          // The text goes to the raw sender number and carries only strError, while the logged
          // copy also appends the message.
          gsmMsg.Number=e.Number;
          gsmMsg.Msg=strError;
          gsmMsg.Ref=msgReply.GsmRef;
          this.Gsm_AddMsg(gsmMsg);
        }
      }
      catch(Exception error) {ErrLog.Add(error);}
    }

    /// <summary>
    /// Only the first match is removed; if there is no match or strRemove is empty, the source
    /// comes back unchanged.
    /// </summary>
    private string RemoveAnyCase(string strSource,string strRemove)
    {
      // remove a certain part of string regardless of case EG 'ABCdefGHI' strRemove 'cdef' = 'ABCGHI'
      string strResult=strSource;
      int intPos=strSource.ToUpper().IndexOf(strRemove.ToUpper());
      int intLenRemove=strRemove.Length;
      if(!(intPos<=-1 || intLenRemove<=0))
      {
        strResult=strSource.Remove(intPos,intLenRemove);
      }
      return strResult;
    }

    /// <summary>
    /// Writes the text to the first unused FromGsmN.txt in the folder; e.g. with FromGsm0 and
    /// FromGsm1 present it writes FromGsm2. It returns an empty string on success, otherwise a
    /// message, and exceptions become their Message instead of being logged.
    /// </summary>
    public string ClientFolder_SendMsg(string strFolder,string strMsg)
    {
      string strError="";
      try
      {
        if(System.IO.Directory.Exists(strFolder))
        {
          int i=0;
          while(System.IO.File.Exists(strFolder+"\\FromGsm"+i+".txt")) {i++;}
          string strPathOut=strFolder+"\\FromGsm"+i+".txt";
          using (System.IO.StreamWriter sw=new System.IO.StreamWriter(strPathOut,false)) { sw.Write(strMsg); }
        }
        else strError="Folder "+strFolder+" is NOT found.";
      }
      catch(Exception error) { strError=error.Message; }
      return strError;
    }

    /// <summary>
    /// Shows the modem state in the status bar. A non-empty Ref ties the state to a queued text, so
    /// it becomes the Result of the log entry with that GsmRef.
    /// </summary>
    public void GsmServer_OnState(GsmModem.GsmStateEventArgs e)
    {
      try
      {
        pnlGsm.Text=e.State;
        if(e.Ref!="")
        {
          this.Log_EditResult(e.Ref,e.State);
        }
      }
      catch(Exception error) {ErrLog.Add(error);}
    }

    /// <summary>
    /// Notifies each entry of the semicolon-separated SendErrorsTo list. Entries containing "@" get
    /// an emailed HTML page, numeric entries get a text while the modem is connected, and other
    /// entries are skipped.
    /// </summary>
    private void Error_SendMsg(string strMsg)
    {
      // email and text message to specified users
      try
      {
        string[] aryRec;
        if(mySet.SendErrorsTo!="")
        {
          // Line breaks become "|" so the text fits one log line and one text message; the HTML
          // version turns them back into line breaks.
          strMsg=strMsg.Replace("\r\n","|");
          aryRec=mySet.SendErrorsTo.Split(';');
          for(int i=0;i<aryRec.Length;i++)
          {
            aryRec[i]=aryRec[i].Trim();
            if(aryRec[i].IndexOf("@")>-1) // email
            {
              // create error report
              string strPath=this.Html_GetNewFile();
              HtmlReports.cHtml oHtml=new HtmlReports.cHtml();
              oHtml.File=strPath;
              oHtml.PageStart("MA5 Server Error");
              oHtml.Add_TableStart(true);
              oHtml.Add_TableRow("MA5 Server ERROR for "+mySet.Company_Name+"\r\n"+strMsg.Replace("|","\r\n")+"\r\n"+System.DateTime.Now.ToString("MMM dd, yyyy HH:mm:ss"),true,0,System.Drawing.Color.Black,System.Drawing.Color.Red);
              oHtml.Add_TableEnd();
              oHtml.PageEnd();
              oHtml.Save();
              // create email report
              BlatMail.cBlat oBlat=new BlatMail.cBlat();
              ArrayList aryRecs=new ArrayList();
              aryRecs.Add(aryRec[i]);
              ArrayList aryAttach=new ArrayList();
              oBlat.SendEmail(aryRecs,"ERROR from MA5 Server @ "+mySet.Company_Name+": "+strMsg,strPath,aryAttach,aryAttach);
              // log it
              MsgStruct msg=new MsgStruct();
              msg.Date=System.DateTime.Now.ToShortDateString();
              msg.Time=System.DateTime.Now.ToShortTimeString();
              msg.GsmRef=this.mySet.NewMsgRef;
              msg.To=aryRec[i];
              msg.From="MA5 Server";
              msg.Msg= "MA5 Server ERROR: "+strMsg;
              msg.Result="";
              // Result stays empty, because a Result starting with "Error" would make Log_Add call
              // this method again.
              Log_Add(msg);
            }
            else if(Microsoft.VisualBasic.Information.IsNumeric(aryRec[i]))
            {
              if(this.GsmServer.Connected)
              {
                MsgStruct msg=new MsgStruct();
                msg.Date=System.DateTime.Now.ToShortDateString();
                msg.Time=System.DateTime.Now.ToShortTimeString();
                msg.GsmRef=this.mySet.NewMsgRef;
                msg.To=aryRec[i];
                msg.From="MA5 Server";
                msg.Msg= "MA5 Server ERROR: "+strMsg;
                msg.Result="";
                Log_Add(msg);
                GsmModem.GsmMsgStruct gsmMsg=new GsmModem.GsmMsgStruct();
                gsmMsg.Date=System.DateTime.Now.ToShortDateString();
                gsmMsg.Time=System.DateTime.Now.ToShortTimeString();
                gsmMsg.Number=aryRec[i];
                // The text is framed with "|" separators and stamped with the current time.
                gsmMsg.Msg="MA5 Server ERROR|"+strMsg+"|"+System.DateTime.Now.ToString("MMM dd, yyyy HH:mm:ss");
                gsmMsg.Ref=msg.GsmRef;
                this.Gsm_AddMsg(gsmMsg);
              }
            }
          }
        }
      }
      catch(Exception error) {ErrLog.Add(error);}
    }

    /// <summary>
    /// Moves clients.Index over every client. For each enabled client whose folder exists, it marks
    /// the client connected, then handles Users*.txt, ToEmail*.txt and, while the modem is
    /// connected, ToGsm*.txt files in that order. Errors are caught per client, so one bad folder
    /// does not stop the others.
    /// </summary>
    private void ClientFolders_CheckNewMsgs()
    {
      for(int i=0;i<clients.Count;i++)
      {
        try
        {
          clients.Index=i;
          if(clients.Enabled)
          {
            string strClient=clients.ClientID;
            this.pnlScan.Text="Scanning "+strClient;
            // Lets the status text repaint and the window respond during a long scan; any timer
            // tick this processes is stopped by mbolUpdating.
            Application.DoEvents();
            if(System.IO.Directory.Exists(this.clients.Folder))
            {
              clients.LastTimeConnected=System.DateTime.Now;
              clients.LastConnected=true;
              System.IO.DirectoryInfo di=new System.IO.DirectoryInfo(clients.Folder);
              // update users
              System.IO.FileInfo[] aryFile;
              aryFile=di.GetFiles("Users*.txt");
              string strFileOut="";
              bool bolUsers=false;
              // Each match is moved over Users\<ClientID>.txt, so with several matches the last
              // file moved wins; users are reloaded once, after the loop.
              foreach(System.IO.FileInfo file in aryFile)
              {
                bolUsers=true;
                strFileOut=this.UserFolder+"\\"+strClient+".txt";
                if(System.IO.File.Exists(strFileOut)) System.IO.File.Delete(strFileOut);
                file.MoveTo(strFileOut);
                MsgStruct msg=new MsgStruct();
                msg.Date=System.DateTime.Now.ToShortDateString();
                msg.Time=System.DateTime.Now.ToShortTimeString();
                msg.GsmRef=this.mySet.NewMsgRef;
                msg.To="MA5 Server";
                msg.From=strClient;
                msg.Msg="Updating User List";
                msg.Result="";
                Log_Add(msg);
              }
              if(bolUsers) users.Load();
              // check for email
              aryFile=di.GetFiles("ToEmail*.txt");
              foreach(System.IO.FileInfo file in aryFile)
              {
                using (System.IO.StreamReader sr=file.OpenText())
                {
                  if(!(sr.Peek()<0))
                  {
                    string strTmp=sr.ReadLine();
                    string[] aryTmp=strTmp.Split(';');
                    ArrayList aryRecs=new ArrayList();
                    for(int j=0;j<aryTmp.Length;j++) { aryRecs.Add(aryTmp[j]); }
                    if(!(sr.Peek()<0))
                    {
                      string strSubject=sr.ReadLine();
                      if(!(sr.Peek()<0))
                      {
                        string strFile=sr.ReadToEnd();
                        if(strFile!="")
                        {
                          // send it
                          BlatMail.cBlat oBlat=new BlatMail.cBlat();
                          string strResult;
                          if(strFile.StartsWith("<html>"))
                          {
                            ArrayList aryAttach=new ArrayList();
                            // save file as html
                            string strPath=this.Html_GetNewFile();
                            using(System.IO.StreamWriter sw=new System.IO.StreamWriter(strPath,false)) { sw.Write(strFile); }
                            strResult=oBlat.SendEmail(aryRecs,strSubject,strPath,aryAttach,aryAttach);
                          }
                          else strResult=oBlat.SendTextEmail(aryRecs,strSubject,strFile);
                          // log it
                          MsgStruct msg=new MsgStruct();
                          msg.Date=System.DateTime.Now.ToShortDateString();
                          msg.Time=System.DateTime.Now.ToShortTimeString();
                          msg.GsmRef=this.mySet.NewMsgRef;
                          msg.To="MA5 Server";
                          msg.From=strClient;
                          msg.Msg="Email - "+strSubject;
                          msg.Result=strResult;
                          Log_Add(msg);
                        }
                      }
                    }
                  }
                }
                // Deleted after the reader's using block closes it, whether or not anything was
                // sent.
                file.Delete();
              }
              // get Gsm messages
              if(this.GsmServer.Connected)
              {
                // Each file is read and deleted before it is processed, so a failure below drops
                // it instead of retrying it on the next scan.
                aryFile=di.GetFiles("ToGsm*.txt");
                string strData="";
                foreach(System.IO.FileInfo file in aryFile)
                {
                  using (System.IO.StreamReader sr=file.OpenText()) { strData=sr.ReadToEnd(); }
                  file.Delete();
                  bool bolGsmSend=false;
                  try
                  {
                    MsgStruct msg=new MsgStruct();
                    msg.Date=System.DateTime.Now.ToShortDateString();
                    msg.Time=System.DateTime.Now.ToShortTimeString();
                    msg.GsmRef=this.mySet.NewMsgRef;
                    msg.To="MA5 Server";
                    msg.From=strClient;
                    msg.Msg=strData;
                    msg.Result="";
                    // The recipient is found from the client and the message text; then "(Name)"
                    // is removed and "(ClientID) " prepended, e.g. "(Ann) Call me" for Ann of AB1
                    // becomes "(AB1) Call me".
                    users.IndexByClientandMsg(strClient,strData);
                    if(msg.Msg=="") 
                    { 
                      msg.Result="Error - Message contains no data!";
                      bolGsmSend=false;
                    }
                    else if(users.Index==-1) 
                    { 
                      msg.Result="Error - MA5 User not found!";
                      bolGsmSend=false;
                    }
                    else 
                    { 
                      msg.To=users.ClientID+":"+users.Name;
                      // update msg contents
                      msg.Msg=msg.Msg.Replace("("+users.Name+")","").Trim();
                      msg.Msg="("+users.ClientID+") "+msg.Msg;
                      // "Gsm to send" marks the entry so Load_UnSentGsm can queue it again after
                      // the modem reconnects; GsmServer_OnState later overwrites it through
                      // Log_EditResult.
                      msg.Result="Gsm to send";
                      bolGsmSend=true;
                    }
                    this.Log_Add(msg);
                    if(bolGsmSend)
                    {
                      GsmModem.GsmMsgStruct gsmMsg=new GsmModem.GsmMsgStruct();
                      gsmMsg.Date=msg.Date;
                      gsmMsg.Time=msg.Time;
                      gsmMsg.Number=users.Address;
                      gsmMsg.Msg=msg.Msg;
                      gsmMsg.Ref=msg.GsmRef;
                      this.Gsm_AddMsg(gsmMsg);
                    }
                    // Failures are also written back into the client folder as a FromGsm file, so
                    // the client side sees the error.
                    if(msg.Result.StartsWith("Error"))
                    {
                      this.ClientFolder_SendMsg(clients.Folder,msg.Msg);
                    }
                  }
                  catch(Exception ex)
                  {
                    ErrLog.Add(ex);
                  }
                }
              }
            }
            else
            {
              // LastConnected makes this report once per outage: it is cleared when the error is
              // sent and set again only when the folder is found.
              if(clients.LastConnected)
              {
                if(clients.LastTimeConnected.AddMinutes(this.mintErrorTimeOutMins)<System.DateTime.Now)
                {
                  clients.LastConnected=false;
                  Error_SendMsg("Client Folder NOT found!|Client Folder: '"+clients.ClientID+"' ("+clients.Folder+")");
                }
              }
            }
          }
        }
        catch(Exception error) { ErrLog.Add(error); }
      }
    }

    /// <summary>
    /// Texts are queued only while the modem is connected; others are not queued here, although log
    /// entries marked "Gsm to send" can be queued again by Load_UnSentGsm.
    /// </summary>
    private void Gsm_AddMsg(GsmModem.GsmMsgStruct msg)
    {
      if(this.GsmServer.Connected)
        this.GsmServer.AddMsgToSend(msg);
    }
            
    /// <summary>
    /// Deletes .html files in HtmlFolder last written more than an hour ago, then returns the first
    /// unused name "MA5 Server&lt;N&gt;.html" without creating it; any error gives an empty string.
    /// </summary>
    private string Html_GetNewFile()
    {
      string strResult="";
      string strSubject="MA5 Server";
      try
      {
        string strFolder=this.HtmlFolder;
        System.IO.DirectoryInfo d=new System.IO.DirectoryInfo(strFolder);
        System.IO.FileInfo[] aryFiles = d.GetFiles("*.html");
        foreach (System.IO.FileInfo file in aryFiles) { if(file.LastWriteTime.AddHours(1)<System.DateTime.Now) file.Delete(); }
        int i = 0;
        while (System.IO.File.Exists(strFolder+"\\"+strSubject+""+i+".html")) { i++; }
        strResult = strFolder+"\\"+strSubject+""+i+".html";
      }
      catch{}
      return strResult;
    }

    /// <summary>
    /// One pass per second unless a pass is already running. Each tick lets the modem work. A full
    /// pass runs only once ScanSecs have passed since mdatLastScan: it acts on a remote action,
    /// checks modem health and scans the folders. Otherwise it shows the countdown. The clock,
    /// hourly and daily work follow in both cases.
    /// </summary>
    private void timer1_Tick(object sender, System.EventArgs e)
    {
      // scan client folders
      try
      {
        if(!this.mbolUpdating)
        {
          this.mbolUpdating=true;
          // allow gsm to do its bit
          this.GsmServer.Updating();
          if(this.mdatLastScan.AddSeconds(mySet.ScanSecs)<System.DateTime.Now)
          {
            // remote actions
            MA5SvrSet.MA5SvrSet.eRemoteAction action;
            // A Reload action reloads settings (which resets the action) and reopens the comm
            // port. A Close action closes the form, and Form1_Closing sees the action and skips
            // the prompts. On those ticks the client folders are not scanned.
            action=mySet.RemoteAction;
            if(action==MA5SvrSet.MA5SvrSet.eRemoteAction.Reload)
            {
              mySet.Load_Setup();
              GsmServer.ResetCommPort();
            }
            else if(action==MA5SvrSet.MA5SvrSet.eRemoteAction.Close)
            {
              this.Close();
            }
            else
            {
              // check Gsm Phone comms
              if(this.GsmServer.CommPort>0)
              {
                // A reconnection after LastConnected was cleared queues today's and yesterday's
                // unsent texts again.
                if(this.GsmServer.Connected)
                {
                  this.GsmServer.LastTimeConnected=System.DateTime.Now;
                  if(!this.GsmServer.LastConnected)
                    this.Load_UnSentGsm();
                  this.GsmServer.LastConnected=true;
                }
                else if(this.GsmServer.LastConnected)
                {
                  // Same once-per-outage rule as for client folders: the error is sent once
                  // LastTimeConnected is more than mintErrorTimeOutMins old, then LastConnected is
                  // cleared.
                  if(this.GsmServer.LastTimeConnected.AddMinutes(this.mintErrorTimeOutMins)<System.DateTime.Now)
                  {
                    this.GsmServer.LastConnected=false;
                    Error_SendMsg("GSM Modem is NOT connected!");
                  }
                }
              }
              // check folders
              ClientFolders_CheckNewMsgs();
              // update ...
              this.pnlScan.Text="Scanning complete";
              // Stamped after the scan, so the next interval counts from the end of this one.
              this.mdatLastScan=System.DateTime.Now;
            }
          }
          else
          {
            // add scan time countdown
            int i = Convert.ToInt32((System.DateTime.Now.Ticks-this.mdatLastScan.Ticks) / TimeSpan.TicksPerSecond);
            // E.g. ScanSecs 30 with 12 seconds elapsed shows "Scan in 18 secs". A remainder above
            // ScanSecs means elapsed time is negative, as when the clock moves back, so the
            // countdown restarts from now.
            i=this.mySet.ScanSecs-i;
            if(i>this.mySet.ScanSecs) 
            {
              i=this.mySet.ScanSecs;
              this.mdatLastScan=System.DateTime.Now;
            }
            this.pnlScan.Text="Scan in "+i+" secs";
          }
          // Panels[2] is pnlTime, the third panel added in InitializeComponent.
          this.statusBar1.Panels[2].Text=System.DateTime.Now.ToLongTimeString();
          // Runs on the first tick of each new hour. At hour 9 the daily report goes first; then
          // reminders repeat every hour for each client folder still marked not connected and for
          // the modem while a comm port is set and it is down.
          if(this.mintLastHour!=System.DateTime.Now.Hour)
          {
            if(System.DateTime.Now.Hour==9)
            {
              // email previous day report
              this.CheckDailyReports();
            }
            this.mintLastHour=System.DateTime.Now.Hour;
            for(int i=0;i<this.clients.Count;i++)
            {
              this.clients.Index=i;
              if(!clients.LastConnected)
              {
                Error_SendMsg("Client Folder NOT found! (Hourly reminder)|" +
                  "Client Folder: '"+clients.ClientID+"' ("+clients.Folder+")");
              }
            }
            if(this.GsmServer.CommPort>0 && !this.GsmServer.LastConnected)
            {
              Error_SendMsg("GSM Modem is NOT connected! (Hourly reminder)");
            }
          }
          // On a new day, old log files are pruned and the picker is moved to today, which
          // redisplays the log through dateTimePicker1_ValueChanged.
          if(this.mintLastDay!=System.DateTime.Now.Day)
          {
            this.mintLastDay=System.DateTime.Now.Day;
            //auto delete files
            this.Log_AutoDeleteFiles();
            // set log today
            this.dateTimePicker1.Value=System.DateTime.Now;
          }
          // Cleared only after a pass completes; the catch below clears it as well.
          this.mbolUpdating=false;
        }
      }
      // A pass that fails still ends, so the next tick scans again.
      catch (Exception error) {ErrLog.Add(error); this.mbolUpdating=false;}
    }

    /// <summary>
    /// Tries to delete the twelve monthly files just beyond the retention period; e.g.
    /// AutoDeleteMonths 3 in May tries 4 to 15 months back, January of this year to February of
    /// last year. Zero or less keeps everything.
    /// </summary>
    private void Log_AutoDeleteFiles()
    {
      try
      {
        string strFile="";
        int intAutoDeleteMonths=mySet.AutoDeleteMonths;
        if(intAutoDeleteMonths>0)
        {
          for(int i=0;i<12;i++)
          {
            strFile=this.Log_FileName(System.DateTime.Now.AddMonths(-i-intAutoDeleteMonths-1));
            if(System.IO.File.Exists(strFile)) { System.IO.File.Delete(strFile); }
          }
        }
      }
      catch (Exception error) {ErrLog.Add(error);}
    }

    /// <summary>
    /// One file per calendar month, named Gsm-&lt;year&gt;-&lt;month&gt;.dat in CommonAppFolder;
    /// any day of a month gives the same path, which is why months are compared with
    /// mstrDATE_FORMAT elsewhere.
    /// </summary>
    private string Log_FileName(System.DateTime datDate)
    {
      string strResult = "";
      try
      {
        strResult = this.CommonAppFolder+"\\Gsm-" + datDate.ToString(mstrDATE_FORMAT)+".dat";
      }
      catch(Exception ex)
      {
        ErrLog.Add(ex);
      }
      return strResult;
    }

    /// <summary>
    /// Returns each trimmed line of that month's file parsed into MsgStruct, in file order. A
    /// missing file gives an empty list, and a read error returns what was read so far.
    /// </summary>
    private ArrayList Log_LoadMonth(System.DateTime datDate)
    {
      ArrayList aryResult=new ArrayList();
      try
      {
        string str="";
        string strPath=this.Log_FileName(datDate);
        if(System.IO.File.Exists(strPath))
        {
          using (System.IO.StreamReader sr=new System.IO.StreamReader(strPath))
          {
            while (sr.Peek()>=0)
            {
              str = sr.ReadLine().Trim();
              aryResult.Add(this.Msg_LineToMsg(str));
            }
          }
        }
      }
      catch(Exception ex)
      {
        ErrLog.Add(ex);
      }
      return aryResult;
    }

    /// <summary>
    /// Rewrites the whole file for cache slot intIndex from memory, slot 0 being the month of
    /// mdatMsgs and slot 1 the month before; an index at or past the slot count does nothing.
    /// </summary>
    public void Log_SaveMonth(int intIndex)
    {
      try
      {
        ArrayList aryTmp=new ArrayList();
        MsgStruct msg;
        string str="";
        if(intIndex<this.maryMsgs.Count)
        {
          string strPath=this.Log_FileName(mdatMsgs.AddMonths(-intIndex));
          aryTmp=(ArrayList)this.maryMsgs[intIndex];
          using(System.IO.StreamWriter sw=new System.IO.StreamWriter(strPath,false))
          {
            for(int i=0;i<aryTmp.Count;i++)
            {
              msg=(MsgStruct)aryTmp[i];
              str=this.Msg_MsgToLine(msg);
              sw.WriteLine(str);
            }
          }
        }
      }
      catch(Exception ex)
      {
        ErrLog.Add(ex);
      }
    }

    /// <summary>
    /// Reloads both slots only when the calendar month differs from the cached one, so after a
    /// month boundary slot 0 is the new month and slot 1 the month just ended; within a month each
    /// call costs one string comparison.
    /// </summary>
    public void Log_LoadCurrentMsgs()
    {
      try
      {
        if(this.mdatMsgs.ToString(mstrDATE_FORMAT)!=System.DateTime.Now.ToString(mstrDATE_FORMAT))
        {
          this.mdatMsgs=System.DateTime.Now;
          this.maryMsgs.Clear();
          this.maryMsgs.Add(this.Log_LoadMonth(this.mdatMsgs));
          this.maryMsgs.Add(this.Log_LoadMonth(this.mdatMsgs.AddMonths(-1)));
        }
      }
      catch(Exception ex)
      {
        ErrLog.Add(ex);
      }
    }

    /// <summary>
    /// Each field is cleaned and the fields are joined with ";". msg is a struct passed by value,
    /// so the caller's copy keeps its original text.
    /// </summary>
    public string Msg_MsgToLine(MsgStruct msg)
    {
      string strResult="";
      try
      {
        msg.Date=this.Msg_Replace(msg.Date);
        msg.Time=this.Msg_Replace(msg.Time);
        msg.GsmRef=this.Msg_Replace(msg.GsmRef);
        msg.To=this.Msg_Replace(msg.To);
        msg.From=this.Msg_Replace(msg.From);
        msg.Msg=this.Msg_Replace(msg.Msg);
        msg.Result=this.Msg_Replace(msg.Result);
        strResult=msg.Date+";"+msg.Time+";"+msg.GsmRef+";"+msg.To+";"+msg.From+";"+msg.Msg+";"+msg.Result;
      }
      catch(Exception ex)
      {
        ErrLog.Add(ex);
      }
      return strResult;
    }

    /// <summary>
    /// Semicolons become commas and CR and LF are dropped, so a field can never add a separator or
    /// a line; e.g. "a;b\r\nc" becomes "a,bc". A null value throws inside, is logged, and comes
    /// back as null.
    /// </summary>
    public string Msg_Replace(string strValue)
    {
      try
      {
        strValue=strValue.Replace(";",",").Replace("\r","").Replace("\n","");
      }
      catch (Exception ex)
      {
        ErrLog.Add(ex);
      }
      return strValue;
    }

    /// <summary>
    /// Splits on ";" and fills the fields in order. Missing trailing fields become empty and extra
    /// ones are ignored; e.g. "d;t;7" gives Date "d", Time "t", GsmRef "7" and the rest empty.
    /// </summary>
    public MsgStruct Msg_LineToMsg(string strLine)
    {
      MsgStruct msgResult=new MsgStruct();
      try
      {
        string[] arMsg = strLine.Split(';');
        if(arMsg.Length>0) msgResult.Date=arMsg[0]; else msgResult.Date="";
        if(arMsg.Length>1) msgResult.Time=arMsg[1]; else msgResult.Time="";
        if(arMsg.Length>2) msgResult.GsmRef=arMsg[2]; else msgResult.GsmRef="";
        if(arMsg.Length>3) msgResult.To=arMsg[3]; else msgResult.To="";
        if(arMsg.Length>4) msgResult.From=arMsg[4]; else msgResult.From="";
        if(arMsg.Length>5) msgResult.Msg=arMsg[5]; else msgResult.Msg="";
        if(arMsg.Length>6) msgResult.Result=arMsg[6]; else msgResult.Result="";
      }
      catch (Exception ex)
      {
        ErrLog.Add(ex);
      }
      return msgResult;
    }

    /// <summary>
    /// Ensures slot 0 is the current month, then appends the entry there and to that month's file.
    /// The entry is added to the list view when its Date text equals the picker's short date, and
    /// any Result starting with "Error" is passed to Error_SendMsg.
    /// </summary>
    public void Log_Add(MsgStruct msg)
    {
      try
      {
        string str="";
        this.Log_LoadCurrentMsgs();
        ArrayList aryTmp=(ArrayList)maryMsgs[0];
        aryTmp.Add(msg);
        maryMsgs[0]=aryTmp;
        string strPath=this.Log_FileName(this.mdatMsgs);
        using (System.IO.StreamWriter sw=new System.IO.StreamWriter(strPath,true))
        {
          str=this.Msg_MsgToLine(msg);
          sw.WriteLine(str);
        }
        // Compares short date strings, so entries dated with ToShortDateString match the picker in
        // the same format.
        if(msg.Date.Equals(this.dateTimePicker1.Value.ToShortDateString()))
        {
          this.Log_ListInsert(msg);
          this.Log_ListResizeColumns();
        }
        // Refreshes the window at once, since many callers log several entries in a row.
        System.Windows.Forms.Application.DoEvents();
        if(msg.Result.StartsWith("Error"))
        {
          this.Error_SendMsg(msg.Result+" ("+msg.GsmRef+") to "+msg.To+": "+msg.Msg);
        }
      }
      catch(Exception error)
      {
        ErrLog.Add(error);
      }
    }

    /// <summary>
    /// Searches slot 0 then slot 1, newest entry first, for an entry dated today or yesterday with
    /// this GsmRef. The first match takes the new Result, its month file is rewritten, and both
    /// loops stop. If nothing matches, a placeholder entry records the result instead.
    /// </summary>
    public void Log_EditResult(string strMsgRef,string strResult)
    {
      try
      {
        ArrayList aryTmp=new ArrayList();
        string strToday=System.DateTime.Now.ToShortDateString();
        string strYesterday=System.DateTime.Now.AddDays(-1).ToShortDateString();
        bool bolEdited=false;
        MsgStruct msg=new MsgStruct();
        this.Log_LoadCurrentMsgs();
        for(int i=0;i<maryMsgs.Count;i++)
        {
          aryTmp=(ArrayList)maryMsgs[i];
          for(int j=aryTmp.Count-1;j>-1;j--)
          {
            msg=(MsgStruct)aryTmp[j];
            // Only today's and yesterday's entries are compared, so a result arriving for an older
            // message ends up in the placeholder entry below.
            if(msg.Date.Equals(strToday) || msg.Date.Equals(strYesterday))
            {
              if(msg.GsmRef==strMsgRef)
              {
                bolEdited=true;
                msg.Result=strResult;
                aryTmp[j]=msg;
                maryMsgs[i]=aryTmp;
                this.Log_SaveMonth(i);
                // Setting both counters past their ends stops both loops after the first match,
                // leaving msg holding the edited entry.
                j=-1;
                i=this.maryMsgs.Count;
                if(strResult.StartsWith("Error"))
                {
                  this.Error_SendMsg(strResult+" ("+strMsgRef+") to "+msg.To+": "+msg.Msg);
                }
              }
            }
          }
        }
        if(bolEdited)
        {
          if(msg.Date.Equals(dateTimePicker1.Value.ToShortDateString()))
          {
            for(int i=0;i<lstLog.Items.Count;i++)
            {
              System.Windows.Forms.ListViewItem lvi=lstLog.Items[i];
              // The Result subitem is replaced by removing index 6 and adding the new text, so the
              // item keeps seven subitems.
              if(lvi.SubItems.Count==7)
              {
                if(lvi.SubItems[2].Text==strMsgRef)
                {
                  lvi.SubItems.RemoveAt(6);
                  lvi.SubItems.Add(strResult);
                  i=this.lstLog.Items.Count;
                }
              }
            }
          }
          if(strResult.StartsWith("Error"))
          {
            bolEdited=false;
            // Finds the client from the ID in the message text and the user by that client and To,
            // which was set as "ClientID:Name" when the text was queued; the error then goes back
            // into that client's folder.
            clients.IndexByGsmMsg(msg.Msg);
            users.IndexByClientandName(clients.ClientID,msg.To);
            if(users.Index>-1)
              this.ClientFolder_SendMsg(clients.Folder,msg.Result+" ("+msg.Msg.Replace("("+msg.From+")","").Trim()+")");
          }
        }
        else
        {
          // Placeholder entry for a status whose message was not found; Log_Add stores it and
          // shows it like any other entry.
          MsgStruct tmpMsg=new MsgStruct();
          tmpMsg.Date=System.DateTime.Now.ToShortDateString();
          tmpMsg.Time=System.DateTime.Now.ToShortTimeString();
          tmpMsg.GsmRef=strMsgRef;
          tmpMsg.To="???";
          tmpMsg.From="???";
          tmpMsg.Msg="Unkown!";
          tmpMsg.Result="Original Msg NOT found! ("+strResult+")";
          Log_Add(tmpMsg);
        }
      }
      catch (Exception error) {ErrLog.Add(error);}
    }

    /// <summary>
    /// Uses the cache when the date falls in the cached month or the month before, otherwise reads
    /// the month file. Only entries whose Date parses to the same short date are shown, and since
    /// each goes in at the top, the newest appears first.
    /// </summary>
    private void Log_DisplayDay(System.DateTime datDate)
    {
      try
      {
        ArrayList aryLog=new ArrayList();
        string strToday=datDate.ToShortDateString();
        this.Log_LoadCurrentMsgs();
        this.lstLog.Items.Clear();
        System.DateTime datTmp;
        MsgStruct msg;
        if(datDate.ToString(mstrDATE_FORMAT)==mdatMsgs.ToString(mstrDATE_FORMAT))
        {
          if(maryMsgs.Count>0) aryLog=(ArrayList)maryMsgs[0];
        }
        else if(datDate.ToString(mstrDATE_FORMAT)==this.mdatMsgs.AddMonths(-1).ToString(mstrDATE_FORMAT))
        {
          if(this.maryMsgs.Count>1) aryLog=(ArrayList)maryMsgs[1];
        }
        else
        {
          aryLog=this.Log_LoadMonth(datDate);
        }
        for(int i=0;i<aryLog.Count;i++)
        {
          msg=(MsgStruct)aryLog[i];
          if(Microsoft.VisualBasic.Information.IsDate(msg.Date))
          {
            datTmp=System.DateTime.Parse(msg.Date);
            if(strToday==datTmp.ToShortDateString())
            {
              Log_ListInsert((MsgStruct)aryLog[i]);
            }
          }
        }
        Log_ListResizeColumns();
      }
      catch (Exception error) {ErrLog.Add(error);}
    }

    /// <summary>
    /// Walks slot 0 then slot 1, newest first, and queues again every today's or yesterday's entry
    /// whose Result is "Gsm to send". The first older entry ends the whole search. The number comes
    /// from looking up the user by From as client ID and To as name.
    /// </summary>
    public void Load_UnSentGsm()
    {
      try
      {
        ArrayList aryTmp=new ArrayList();
        string strToday=System.DateTime.Now.ToShortDateString();
        string strYesterday=System.DateTime.Now.AddDays(-1).ToShortDateString();
        MsgStruct msg=new MsgStruct();
        this.Log_LoadCurrentMsgs();
        for(int i=0;i<maryMsgs.Count;i++)
        {
          aryTmp=(ArrayList)maryMsgs[i];
          for(int j=aryTmp.Count-1;j>-1;j--)
          {
            msg=(MsgStruct)aryTmp[j];
            if(msg.Date.Equals(strToday) || msg.Date.Equals(strYesterday))
            {
              if(msg.Result=="Gsm to send")
              {
                GsmModem.GsmMsgStruct gsmMsg=new GsmModem.GsmMsgStruct();
                gsmMsg.Date=msg.Date;
                gsmMsg.Time=msg.Time;
                users.IndexByClientandName(msg.From,msg.To);
                gsmMsg.Number=users.Address;
                gsmMsg.Msg=msg.Msg;
                gsmMsg.Ref=msg.GsmRef;
                this.Gsm_AddMsg(gsmMsg);
              }
            }
            else
            {
              j=-1;
              i=this.maryMsgs.Count;
            }
          }
        }
      }
      catch (Exception error) {ErrLog.Add(error);}
    }

    private void cmToday_Click(object sender, System.EventArgs e)
    {
      try
      {
        // show log for today
        this.dateTimePicker1.Value=System.DateTime.Now;
      }
      catch (Exception error) {ErrLog.Add(error);}
    }

    private void dateTimePicker1_ValueChanged(object sender, System.EventArgs e)
    {
      try
      {
        // display log for this date
        Log_DisplayDay(this.dateTimePicker1.Value);
      }
      catch (Exception error) {ErrLog.Add(error);}
    }

    /// <summary>
    /// An empty Pwd opens setup at once; otherwise the entered text must match exactly. Current
    /// values are copied into frmSetup and copied back only on OK: the comm port to the modem
    /// object, users and clients to their lists, the rest to mySet.
    /// </summary>
    private void mnuS_Setup_Click(object sender, System.EventArgs e)
    {
      try
      {
        string strPwd=this.mySet.Pwd;
        bool bolOkToSetup=(strPwd=="");
        if(!bolOkToSetup)
        {
          frmInputBox.frmInputBox frm=new frmInputBox.frmInputBox();
          frm.Answer="";
          frm.Text="Enter Password";
          frm.PwdChar='*';
          frm.ShowDialog();
          if(frm.ButtonResult()==System.Windows.Forms.DialogResult.OK)
          {
            if(frm.Answer==strPwd)
            {
              bolOkToSetup=true;
            }
            else System.Windows.Forms.MessageBox.Show("Incorrect Password!");
          }
        }
        if(bolOkToSetup)
        {
          MA5Server.frmSetup frmSetup=new MA5Server.frmSetup();
          frmSetup.ErrLog=ErrLog; // error log
          frmSetup.AutoDeleteMonths=mySet.AutoDeleteMonths;
          frmSetup.CommPort=this.GsmServer.CommPort;
          frmSetup.Pwd=this.mySet.Pwd;
          frmSetup.PwdToClose = mySet.PwdToClose;
          frmSetup.Company_Name=this.mySet.Company_Name;
          frmSetup.Company_Contact=this.mySet.Company_Contact;
          frmSetup.Report_EmailDailyTo=this.mySet.Report_EmailDailyTo;
          frmSetup.UsersArray=this.users.UsersArray;
          frmSetup.ClientsArray=this.clients.ClientsArray;
          frmSetup.AutoCloseWithWindows=this.mySet.AutoCloseWithWindows;
          frmSetup.ScanSecs = this.mySet.ScanSecs;
          frmSetup.SendErrorsTo = this.mySet.SendErrorsTo;
          frmSetup.AutoRun = this.mySet.AutoStartWithWindows;
          frmSetup.ShowDialog();
          System.Windows.Forms.Application.DoEvents();
          if(frmSetup.ButtonResult==System.Windows.Forms.DialogResult.OK)
          {
            this.GsmServer.CommPort=frmSetup.CommPort;
            this.mySet.Pwd=frmSetup.Pwd;
            this.mySet.PwdToClose=frmSetup.PwdToClose;
            this.mySet.Company_Name=frmSetup.Company_Name;
            this.lblCompanyName.Text="for "+this.mySet.Company_Name;
            this.mySet.Company_Contact=frmSetup.Company_Contact;
            this.mySet.Report_EmailDailyTo=frmSetup.Report_EmailDailyTo;
            this.mySet.AutoDeleteMonths=frmSetup.AutoDeleteMonths;
            this.mySet.AutoCloseWithWindows=frmSetup.AutoCloseWithWindows;
            this.mySet.AutoStartWithWindows=frmSetup.AutoRun;
            this.mySet.ScanSecs=frmSetup.ScanSecs;
            this.mySet.SendErrorsTo=frmSetup.SendErrorsTo;
            this.users.UsersArray=frmSetup.UsersArray;
            this.clients.ClientsArray=frmSetup.ClientsArray;
          }
        }
      }
      catch (Exception error) {ErrLog.Add(error);}
    }

    /// <summary>
    /// Builds an HTML report from datDate's month file, read from disk: the whole month, or only
    /// entries whose Date text equals that day's short date. It returns a list whose first item is
    /// the HTML path, and callers read item 0.
    /// </summary>
    private ArrayList CreateReport(System.DateTime datDate, bool bolDayOnly)
    {
      this.Cursor=System.Windows.Forms.Cursors.WaitCursor;
      ArrayList aryResult=new ArrayList();
      try
      {
        string strTxt="";
        ArrayList aryMsg=Log_LoadMonth(datDate);
        string strDate=datDate.ToShortDateString();
        MsgStruct msg;
        // headings
        HtmlReports.cHtml oHtml=new HtmlReports.cHtml();
        oHtml.File=Html_GetNewFile();
        aryResult.Add(oHtml.File);
        oHtml.PageStart("MA5 Server Activity Report");
        strTxt="MA5 Server Activity Report for ";
        if(bolDayOnly) strTxt+=mySet.Company_Name+"\r\n</big></big>for "+datDate.DayOfWeek+", "+datDate.ToString("dd MMMM yyyy")+"<big><big>";
        else strTxt+=mySet.Company_Name+"\r\n</big></big>for "+datDate.ToString("MMMM yyyy")+"<big><big>";
        oHtml.Add_TableStart(true);
        oHtml.Add_TableRow(strTxt,true,2,System.Drawing.Color.Black,System.Drawing.Color.SteelBlue);
        oHtml.Add_TableEnd();
        oHtml.Table.BackColor.color=System.Drawing.Color.Transparent;
        oHtml.Add_TableStart(false);
        // Pixel widths for the seven columns, in the same order as the heading row below and the
        // MsgStruct fields.
        int[] aryCols={75,75,40,110,110,292,240};
        string[] aryRow={"Date","Time","Ref","To","From","Message","Result"};
        oHtml.Add_TableRow(aryRow,aryCols,true,0,System.Drawing.Color.Black,System.Drawing.Color.SteelBlue);
        Color colorBack=System.Drawing.Color.LightGray;
        Color colorFore=System.Drawing.Color.Black;
        for(int i=0;i<aryMsg.Count;i++)
        {
          msg=(MsgStruct)aryMsg[i];
          if(!(bolDayOnly && msg.Date!=strDate))
          {
            // Rows alternate white and light grey, starting with white; a Result containing
            // "error" in any case turns the row text red.
            if(colorBack!=System.Drawing.Color.White) 
            { 
              colorBack=System.Drawing.Color.White; 
            }
            else 
            { 
              colorBack=System.Drawing.Color.LightGray; 
            }
            if(msg.Result.ToLower().IndexOf("error")>-1)
            {
              colorFore=System.Drawing.Color.Red;
            }
            else
            {
              colorFore=System.Drawing.Color.Black;
            }
            aryRow[0]=msg.Date;
            aryRow[1]=msg.Time;
            aryRow[2]=msg.GsmRef;
            aryRow[3]=msg.To;
            aryRow[4]=msg.From;
            aryRow[5]=msg.Msg;
            aryRow[6]=msg.Result;
            oHtml.Add_TableRow(aryRow,aryCols,false,0,colorFore,colorBack);
            System.Windows.Forms.Application.DoEvents();
          }
        }
        oHtml.Add_TableEnd();
        oHtml.PageEnd();
        oHtml.Save();
      }
      catch(Exception error) {ErrLog.Add(error);}
      // Restored outside the try, so the cursor resets even when building the report failed.
      this.Cursor=System.Windows.Forms.Cursors.Default;
      return aryResult;
    }

    /// <summary>
    /// Wraps a single address in a list for the overload below.
    /// </summary>
    private string EmailReport(System.DateTime datDate, bool bolDayOnly, string strEmail)
    {
      string strResult="";
      try
      {
        ArrayList aryEmail=new ArrayList();
        aryEmail.Add(strEmail);
        strResult=EmailReport(datDate,bolDayOnly,aryEmail);
      }
      catch(Exception error) {ErrLog.Add(error);}
      return strResult;
    }

    /// <summary>
    /// Item 0 of the report list is the page sent as the body; what remains after removing it is
    /// passed as the fourth SendEmail argument, and with CreateReport's list that is empty. Returns
    /// the mail result, or the exception text on failure.
    /// </summary>
    private string EmailReport(System.DateTime datDate, bool bolDayOnly, ArrayList aryEmail)
    {
      string strResult="";
      try
      {
        ArrayList aryFile=new ArrayList();
        ArrayList aryReports=this.CreateReport(datDate,bolDayOnly);
        string strFile=aryReports[0].ToString();
        aryReports.RemoveAt(0);
        string strSub = "MA5 Server Activity Report for "+mySet.Company_Name+" for ";
        if(bolDayOnly) strSub+=datDate.DayOfWeek+", "+datDate.ToString("dd MMMM yyyy");
        else strSub+=datDate.ToString("MMMM yyyy");
        BlatMail.cBlat oBlat=new BlatMail.cBlat();
        strResult=oBlat.SendEmail(aryEmail,strSub,strFile,aryReports,aryFile);
      }
      catch(Exception error) 
      {
        ErrLog.Add(error);
        strResult=error.Message;
      }
      return strResult;
    }

    /// <summary>
    /// Sends yesterday's day report once: Report_LastDateSent is compared by short date and updated
    /// before sending, so a failed send is not repeated. Then builds a numbered list of disabled
    /// client folders, e.g. "1. Client Folder: 'AB1' (...)", and sends it to the error recipients.
    /// </summary>
    private void CheckDailyReports()
    {
      try
      {
        System.DateTime datDone=mySet.Report_LastDateSent;
        if(datDone.ToShortDateString()!=System.DateTime.Now.AddDays(-1).ToShortDateString())
        {
          datDone=System.DateTime.Now.AddDays(-1);
          mySet.Report_LastDateSent=datDone;
          EmailReport(datDone,true,mySet.Report_EmailDailyTo);
        }
        // give warning about disabled client folders
        string strMsg="";
        int intCnt=0;
        for(int i=0;i<this.clients.Count;i++)
        {
          this.clients.Index=i;
          if(!clients.Enabled)
          {
            intCnt++;
            if(strMsg!="") strMsg+="\r\n";
            strMsg+=intCnt+". Client Folder: '"+clients.ClientID+"' ("+clients.Folder+")";
          }
        }
        // Email entries get the HTML page; numeric entries are logged as "Gsm to send" and queued
        // as texts, so they can be queued again after a reconnection.
        if(strMsg!="" && mySet.SendErrorsTo!="")
        {
          strMsg="MA5 Server Daily Warning\r\nThe following Client Folders are Disabled!\r\n\r\n"+strMsg;
          string strFile=Html_GetNewFile();
          HtmlReports.cHtml oHtml=new HtmlReports.cHtml();
          oHtml.File=strFile;
          oHtml.PageStart("Disabled Client Folder Report");
          oHtml.Add_TableStart(true);
          oHtml.Add_TableRow(strMsg,true,0,Color.Black,Color.Yellow);
          oHtml.Add_TableEnd();
          oHtml.PageEnd();
          oHtml.Save();
          strMsg=strMsg.Replace("\r\n","|");
          string[] aryRec;
          aryRec=mySet.SendErrorsTo.Split(';');
          for(int i=0;i<aryRec.Length;i++)
          {
            if(aryRec[i].IndexOf("@")>-1) // email
            {
              BlatMail.cBlat oBlat=new BlatMail.cBlat();
              ArrayList aryRecs=new ArrayList();
              aryRecs.Add(aryRec[i]);
              ArrayList aryAttach=new ArrayList();
              oBlat.SendEmail(aryRecs,"MA5 Server @ "+mySet.Company_Name+" - Client Folder Disabled Warning!",strFile,aryAttach,aryAttach);
              // log it
              MsgStruct msg=new MsgStruct();
              msg.Date=System.DateTime.Now.ToShortDateString();
              msg.Time=System.DateTime.Now.ToShortTimeString();
              msg.GsmRef=this.mySet.NewMsgRef;
              msg.To=aryRec[i];
              msg.From="MA5 Server";
              msg.Msg=strMsg;
              msg.Result="";
              Log_Add(msg);
            }
            else if(Microsoft.VisualBasic.Information.IsNumeric(aryRec[i]))
            {
              // log it
              MsgStruct msg=new MsgStruct();
              msg.Date=System.DateTime.Now.ToShortDateString();
              msg.Time=System.DateTime.Now.ToShortTimeString();
              msg.GsmRef=this.mySet.NewMsgRef;
              msg.To=aryRec[i];
              msg.From="MA5 Server";
              msg.Msg=strMsg;
              msg.Result="Gsm to send";
              Log_Add(msg);
              GsmModem.GsmMsgStruct gsmMsg=new GsmModem.GsmMsgStruct();
              gsmMsg.Date=System.DateTime.Now.ToShortDateString();
              gsmMsg.Time=System.DateTime.Now.ToShortTimeString();
              gsmMsg.Number=aryRec[i];
              gsmMsg.Msg=strMsg;
              gsmMsg.Ref=msg.GsmRef;
              this.Gsm_AddMsg(gsmMsg);
            }
          }
        }
      }
      catch(Exception error) {ErrLog.Add(error);}
    }

    /// <summary>
    /// Creates the selected day's report and opens the file through AppTools.App.RunApp.
    /// </summary>
    private void mnuRDay_View_Click(object sender, System.EventArgs e)
    {
      try
      {
        ArrayList aryReports=this.CreateReport(dateTimePicker1.Value,true);
        AppTools.App oApp=new AppTools.App();
        oApp.RunApp(aryReports[0].ToString());
      }
      catch (Exception error) {ErrLog.Add(error);}
    }

    /// <summary>
    /// The address box starts with the last address used, and the new answer is stored before
    /// sending; a non-empty result from EmailReport is shown as an error.
    /// </summary>
    private void mnuRDay_Email_Click(object sender, System.EventArgs e)
    {
      try
      {
        // popup to get email address
        frmInputBox.frmInputBox frm=new frmInputBox.frmInputBox();
        frm.Answer=this.mySet.Report_LastEmail;
        frm.Text="Enter Email Address";
        frm.ShowDialog();
        if(frm.ButtonResult()==System.Windows.Forms.DialogResult.OK)
        {
          this.mySet.Report_LastEmail=frm.Answer;
          ArrayList aryTo=new ArrayList();
          aryTo.Add(frm.Answer);
          string strResult=this.EmailReport(dateTimePicker1.Value, true, aryTo);
          if(strResult!="")
          {
            System.Windows.Forms.MessageBox.Show("Error emailing report\r\n\r\n"+strResult,"MA5 Server Report");
          }
        }
      }
      catch (Exception error) {ErrLog.Add(error);}
    }

    /// <summary>
    /// Same as the day view, but for the whole month of the picker's date.
    /// </summary>
    private void mnuRMonth_View_Click(object sender, System.EventArgs e)
    {
      try
      {
        ArrayList aryReports=this.CreateReport(dateTimePicker1.Value,false);
        AppTools.App oApp=new AppTools.App();
        oApp.RunApp(aryReports[0].ToString());
      }
      catch (Exception error) {ErrLog.Add(error);}
    }

    /// <summary>
    /// Same as the day email, using the single-address overload.
    /// </summary>
    private void mnuRMonth_Email_Click(object sender, System.EventArgs e)
    {
      try
      {
        // popup to get email address
        frmInputBox.frmInputBox frm=new frmInputBox.frmInputBox();
        frm.Answer=this.mySet.Report_LastEmail;
        frm.Text="Enter Email Address";
        frm.ShowDialog();
        if(frm.ButtonResult()==System.Windows.Forms.DialogResult.OK)
        {
          this.mySet.Report_LastEmail=frm.Answer;
          string strResult=this.EmailReport(dateTimePicker1.Value,false,frm.Answer);
          if(strResult!="")
          {
            System.Windows.Forms.MessageBox.Show("Error emailing report\r\n\r\n"+strResult,"MA5 Server Report");
          }
        }
      }
      catch (Exception error) {ErrLog.Add(error);}
    }

    /// <summary>
    /// Goes through Form1_Closing, so the password or confirm rules still apply.
    /// </summary>
    private void menuItem2_Click(object sender, System.EventArgs e)
    {
      this.Close();
    }

    private void menuItem8_Click(object sender, System.EventArgs e)
    {
      AppTools.App oApp=new AppTools.App();
      oApp.ShowAbout("MA5 Server","Author = Sam Writer (sam@vendor.example)","www.vendor.example");
    }

    /// <summary>
    /// Minimising hides the window; the tray icon's double click or Restore item brings it back.
    /// </summary>
    private void Form1_Resize(object sender, System.EventArgs e)
    {
      // check if we need to hide
      if(System.Windows.Forms.FormWindowState.Minimized==this.WindowState) this.Hide();
    }

    private void mnuContext_Close_Click(object sender, System.EventArgs e)
    {
      Close();
    }

    /// <summary>
    /// Show before setting Normal, since Form1_Resize hid the window while it was minimised.
    /// </summary>
    private void mnuContext_Restore_Click(object sender, System.EventArgs e)
    {
      this.Show();
      this.WindowState=FormWindowState.Normal;
    }

    private void notifyIcon1_DoubleClick(object sender, System.EventArgs e)
    {
      this.Show();
      this.WindowState=FormWindowState.Normal;
    }

    private void notifyIcon1_Click(object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// A Windows shutdown with AutoCloseWithWindows closes without asking. A pending remote Close
    /// is cleared and closes. Otherwise the close password is asked for if one is set, or else a
    /// confirm box is shown. Cancelling the password dialog leaves e.Cancel true. A close that goes
    /// ahead is logged.
    /// </summary>
    private void Form1_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      string strPwd=mySet.PwdToClose;
      string strRemoteActionLog="";
      try
      {
        if(mbolWindowsClosing && this.mySet.AutoCloseWithWindows)
        {
          e.Cancel=false;
        }
        else
        {
          if(mySet.RemoteAction==MA5SvrSet.MA5SvrSet.eRemoteAction.Close)
          {
            // Cleared so the same remote action is not acted on again.
            mySet.RemoteAction=MA5SvrSet.MA5SvrSet.eRemoteAction.None;
            e.Cancel=false;
            strRemoteActionLog=" - Closed by Remote Action!";
          }
          else if(strPwd!="")
          {
            e.Cancel=true;
            frmInputBox.frmInputBox frm=new frmInputBox.frmInputBox();
            frm.PwdChar='*';
            frm.Answer="";
            frm.Text="Enter Pwd to Close";
            frm.ShowDialog();
            if(frm.ButtonResult()==System.Windows.Forms.DialogResult.OK)
            {
              if(frm.Answer!=strPwd) 
              {
                System.Windows.Forms.MessageBox.Show("Incorrect Password - try again.","MA5 Server",
                  System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
                e.Cancel=true;
              }
              else 
              {
                e.Cancel=false;
              }
            }
          }
          else
          {
            System.Windows.Forms.DialogResult dlg=System.Windows.Forms.MessageBox.Show("Please confirm to close MA5 Server?","MA5 Server",
              System.Windows.Forms.MessageBoxButtons.OKCancel,System.Windows.Forms.MessageBoxIcon.Warning);
            if(dlg==System.Windows.Forms.DialogResult.Cancel)
            {
              e.Cancel=true;
            }
          }
        }
        if(!e.Cancel)
        {
          // log app stopping
          MsgStruct msg=new MsgStruct();
          msg.Date=System.DateTime.Now.ToShortDateString();
          msg.Time=System.DateTime.Now.ToShortTimeString();
          msg.GsmRef=this.mySet.NewMsgRef;
          msg.To="";
          msg.From="MA5 Server";
          msg.Msg="Application Closing";
          if(mbolWindowsClosing) msg.Msg+=" - Windows Closing";
          msg.Msg+=strRemoteActionLog;
          msg.Result="";
          Log_Add(msg);
        }
        else 
        {
          // Cleared when closing is refused, so a later ordinary close is not taken for a Windows
          // shutdown.
          this.mbolWindowsClosing=false; 
        } // stay open
      }
      catch (Exception error) {ErrLog.Add(error);}
    }

    /// <summary>
    /// Opens the topic Server-Main.html from MA5.chm in the application's folder.
    /// </summary>
    private void mnuH_Help_Click(object sender, System.EventArgs e)
    {
      try
      {
        AppTools.App oStart=new AppTools.App();
        HelpViewer.cHtmlHelp oHelp=new HelpViewer.cHtmlHelp(this.Handle,oStart.AppPath()+"\\MA5.chm");
        oHelp.ShowTopic("Server-Main.html");
      }
      catch(Exception ex)
      {
        ErrLog.Add(ex);
      }
    }

    /// <summary>
    /// Sends a manual test text: the number must pass IsNumeric and start with "+", and the message
    /// must not be empty. The message is logged with an empty Result and then offered to
    /// Gsm_AddMsg, which queues it only while the modem is connected.
    /// </summary>
    private void mnuS_Test_Click(object sender, System.EventArgs e)
    {
      try
      {
        //MA5 Server send Gsm message
        frmInputBox.frmInputBox frm=new frmInputBox.frmInputBox();
        frm.Answer="";
        frm.Text="Enter GSM Phone Number";
        frm.ShowDialog();
        if(frm.ButtonResult()==System.Windows.Forms.DialogResult.OK)
        {
          if(Microsoft.VisualBasic.Information.IsNumeric(frm.Answer) && frm.Answer.StartsWith("+"))
          {
            string strPhNo=frm.Answer;
            frm.Answer="";
            frm.Text="Enter Txt Msg";
            frm.ShowDialog();
            if(frm.ButtonResult()==System.Windows.Forms.DialogResult.OK && frm.Answer!="")
            {
              MsgStruct msg=new MsgStruct();
              msg.Date=System.DateTime.Now.ToShortDateString();
              msg.Time=System.DateTime.Now.ToShortTimeString();
              msg.GsmRef=this.mySet.NewMsgRef;
              msg.To=strPhNo;
              msg.From="MA5 Server Test";
              msg.Msg=frm.Answer;
              msg.Result="";
              Log_Add(msg);
              GsmModem.GsmMsgStruct gsmMsg=new GsmModem.GsmMsgStruct();
              gsmMsg.Date=msg.Date;
              gsmMsg.Time=msg.Time;
              gsmMsg.Number=strPhNo;
              gsmMsg.Msg=msg.Msg;
              gsmMsg.Ref=msg.GsmRef;
              this.Gsm_AddMsg(gsmMsg);
            }
            else
            {
              System.Windows.Forms.MessageBox.Show("Must enter a message.","GSM Phone Number",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
            }
          }
          else
          {
            System.Windows.Forms.MessageBox.Show("Must be a GSM type phone number starting with '+'","GSM Phone Number",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
          }
        }
      }
      catch(Exception ex)
      {
        ErrLog.Add(ex);
      }
    }
  }
}
