using System.Collections.Generic;
using System.Windows.Forms;
using MA5Common;
using MA5SvrSet;
using MA5SvrLib;
using System.Net.Mail;
using System.Security;

namespace MA5Client
{
    public partial class frmSetup : System.Windows.Forms.Form
    {
        /// <summary>
        /// Which page or section the setup screen works with. Each member has a fixed numeric
        /// value, so code that stores, compares or casts these as integers keeps working only if
        /// the numbers stay as they are. Add new members at the end rather than renumbering.
        /// </summary>
        public enum eSetupType
        {
            Wizard = 0,
            SvrSetup = 1,
            ShiftSetup = 2,
            RosterSetup = 3,
            ALGroupsSetup = 4,
            UsersSetup = 5,
            ReportsSetup = 6,
            HelpAbout = 7,
			/// <summary>
			/// Quick setup is a single page that gathers the essentials in one place, as an
			/// alternative to working through the separate sections.
			/// </summary>
			QuickSet = 8,
            Warnings = 9
        }

        private System.ComponentModel.IContainer components;
        private Button cmdPrevious;
        private Button cmdNext;
        private Panel pnlWizard;
        private GroupBox fraShifts;
        private GroupBox fraAlarmGroups;
        private GroupBox fraAlarms;
        private GroupBox fraRosters;
        private GroupBox fraUsers;
        private ListBox lstUsers;
        private Button cmdUserName;
        private Label lblUserName;
        private Label lblUserNameLabel;
        private Button cmdUserAddress;
        private Label lblUserAddress;
        private Label lblUserAddressLabel;
        private Button cmdUserAlarms;
        private Label lblUserAlarms;
        private Label lblUserAlarmsLabel;
        private Button cmdUserGetValue;
        private Label lblUserGetValue;
        private Label lblUserGetValueLabel;
        private Button cmdUserSetValue;
        private Label lblUserSetValue;
        private Label lblUserSetValueLabel;
        private Button cmdUserLogging;
        private Label lblUserLogging;
        private Label lblUserLoggingLabel;
        private Button cmdUserAdd;
        private Button cmdUserRemove;
        private GroupBox fraGeneral;
        private Button cmdDeleteMonths;
        private Label lblDeleteMonths;
        private Label lblDeleteMonthsLabel;
        private Button cmdCompanyContact;
        private Label lblCompanyContact;
        private Button cmdCompanyName;
        private Label lblCompanyName;
        private Label lblCompanyContactLabel;
        private Label lblCompanyNameLabel;
        private GroupBox fraOperation;
        private Button cmdAutoClose;
        private Label lblAutoClose;
        private Label lblAutoCloseLabel;
        private CheckBox chkPwd;
        private CheckBox chkPwdClose;
        private Button cmdPwdClose;
        private Label lblPwdClose;
        private Label lblPwdCloseLabel;
        private Button cmdAutoRun;
        private Label lblAutoRun;
        private Label lblAutoRunLabel;
        private Button cmdPwd;
        private Label lblPwd;
        private Label lblPwdLabel;
        private Button cmdShiftStart;
        private Label lblShiftStart;
        private Label lblShiftStartLabel;
        private Button cmdShiftName;
        private Label lblShiftName;
        private Label lblShiftNameLabel;
        private Button cmdShiftRemove;
        private Button cmdShiftAdd;
        private ListBox lstShifts;
        private Button cmdRosterName;
        private Label lblRosterName;
        private Label lblRosterNameLabel;
        private Button cmdRosterRemove;
        private Button cmdRosterAdd;
        private Button cmdALGrp_Roster;
        private Label lblALGrp_Roster;
        private Label lblALGrp_RosterLabel;
        private Button cmdALGrpName;
        private Label lblALGrpName;
        private Label lblALGrpNameLabel;
        private Button cmdALGrp_Remove;
        private Button cmdALGrpAdd;
        private ListBox lstALGrp;
        private FolderBrowserDialog folderBrowserDialog1;
        private GroupBox fraLogging;
        private Button cmdLog_Remove;
        private Button cmdLog_Add;
        private ListBox lstLogging;
        private TabControl tabLog;
        private TabPage tabLogGeneral;
        private TabPage tabLogSendTo;
        private Button cmdLog_Name;
        private Label lblLog_Name;
        private Label lblLog_NameLabel;
        private Button cmdLog_UsersRemove;
        private Button cmdLog_UsersAdd;
        private Label lblLog_Users;
        private ListBox lstLog_Users;
        private Button cmdLog_Send;
        private Label lblLog_SendLabel;
        private Label lblLog_Send;
        private Label lblLog_Start;
        private Button cmdLog_Start;
        private Label lblLog_StartLabel;
        private Button cmdLog_MsgsAdd;
        private ListBox lstLog_Msgs;
        private TabPage tabLog_Msgs;
        private Button cmdLog_MsgsRemove;
        private Button cmdLog_MsgFrom;
        private Label lblLog_MsgFrom;
        private Label lblLog_MsgFromLabel;
        private Button cmdLog_MA5Logging;
        private Label lblLog_MA5Logging;
        private Label lblLog_MA5LoggingLabel;
        private Button cmdLog_MsgTo;
        private Label lblLog_MsgTo;
        private Label lblLog_MsgToLabel;
        private SaveFileDialog saveFileDialog1;
        private OpenFileDialog openFileDialog1;
        private Button cmdAlGrpWaitMins;
        private Label lblAlGrpWaitMins;
        private Label lblAlGrpWaitMinsLabel;
        private TextBox txtAlGrpWaitMins;
        private Label lblAlGrpSpecialNotes;
        private Button cmdReports;
        private Label lblReports;
        private Label lblReportsLabel;
        private GroupBox fraMA5Server;
        private Button cmdScadaAlarmRef;
        private Label lblScadaAlarmRef;
        private Label lblScadaAlarmRefLabel;
        private TextBox txtMA5ClientDataFolder;
        private Label txtMA5ClientDataFolderLabel;
        private CheckBox chkShift_Sat;
        private CheckBox chkShift_Mon;
        private CheckBox chkShift_Tue;
        private CheckBox chkShift_Wed;
        private CheckBox chkShift_Sun;
        private CheckBox chkShift_Thu;
        private CheckBox chkShift_Fri;
        public cLicence licence;
        private GroupBox fraUserAssignment;
        private TabControl tabSetup;
        private TabPage tabPage0;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private TabPage tabPage7;
        private TabPage tabPage1;
        private TabPage tabPage8;
        private TabPage tabPage9;
        private ListBox lstAssignRosters;
        private PictureBox picAssign1;
        private Label lblAssignRosters;
        private Label lblAssignUsers;
        private Button cmdAssignMoveDown;
        private Button cmdAssignMoveUp;
        private Button cmdAssignRemove;
        private Button cmdAssignAdd;
        private ListBox lstAssignUsers;
        private PictureBox picAssign2;
        private Label lblAssignShifts;
        private ListBox lstAssignShifts;
        private ListBox lstRosters;
        private Label lblAssign_ViewReport;
        private Label lblAssign_Tue;
        private Label lblAssign_Sun;
        private Label lblAssign_Mon;
        private Label lblAssign_Sat;
        private Label lblAssign_Fri;
        private Label lblAssign_Thu;
        private Label lblAssign_Wed;
        public Form1 frm;
        private Label lblAssign_EmailReport;
        private Label lblAlarm_AcknToClearMsg;
        private CheckBox chkAlarm_AcknToClearMicroscan;
        private Label lblAlarm_AcknToClearMicroscan;
        private TextBox txtAlarmFolder;
        private Button cmdAlarmFolder;
        private Label txtAlarmFolderLabel;
        private Button cmdAlarmFoldersRemove;
        private Button cmdAlarmFoldersAdd;
        private TextBox txtAlarmFoldersFolder;
        private Button cmdAlarmFoldersFolder;
        private Label lblAlarmFoldersFolder;
        private CheckBox chkAlarmFoldersEnable;
        private Label lblAlarmFoldersLabel;
        private TextBox txtAlarmFoldersName;
        private Button cmdAlarmFoldersName;
        private Label lblAlarmFoldersName;
        private ListBox lstSlaveFolders;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem mnuFile;
        private ToolStripMenuItem mnuF_Close;
        private ToolStripMenuItem mnuHelp;
        private ToolStripMenuItem mnuH_Help;
        private ToolStripSeparator mnuH_Sep1;
        private ToolStripMenuItem mnuH_About;
        private Label lblNetErr_AlarmGroup;
        private TextBox txtNetErr_AlarmGroup;
        private Button cmdNetErr_AlarmGroup;
        private GroupBox groupBox3;
        private Label lblNetErr_ResetMins;
        private TextBox txtNetErr_ResetMins;
        private Button cmdNetErr_ResetMins;
        private Label lblNetErr_DelayMins;
        private TextBox txtNetErr_DelayMins;
        private Button cmdNetErr_DelayMins;
        private CheckBox chkAlarmFolders_NetCheckOnly;
        private Label lblAlarmFolders_NetCheckOnly;
        private TabControl tabAlarmFolders;
        private TabPage tabActiveFolder;
        private TabPage tabSlaveFolders;
        private Button cmdWarnings;
        private Label lblWarnings;
        private Label lblWarningsLabel;
        private TabPage tabPage10;
        private GroupBox fraBatchAlarms;
        private TextBox txtBatchExemptGrp;
        private Label lblBatchInfo;
        private Button cmdBatchExemptGrp;
        private Button cmdBatchMax;
        private TextBox txtBatchMax;
        private Label lblBatchMax;
        private Button cmdBatchAlGrp;
        private Label lblBatchAlGrp;
        private TextBox txtBatchAlGrp;
        private Label lblBatchExemptGrp;
        private Label lblSendAckn;
        private CheckBox chkSendAckn;
        private Label lblAlarmFolderRefName;
        private TextBox txtAlarmFolderRefName;
        private Button cmdAlarmFolderRefName;
        private ComboBox cboAlarmMsgFormat;
        private Label lblAlarmMsgFormat;
        private GroupBox fraQuickSet;
        private Label label1;
        private Panel panel1;
        private Panel panel3;
        private Label label4;
        private Panel panel2;
        private Label label3;
        private Label label2;
        private Label label5;
        private Label label8;
        private Label label7;
        private Label label6;
        private Label label18;
        private Label label20;
        private CheckBox chkQS_RunServer;
        private Label label21;
        private Label label22;
        private Label label24;
        private Label label26;
        private Label label25;
        private Label label43;
        private Label label44;
        private Label label39;
        private Label label40;
        private Label label35;
        private Label label36;
        private Label label31;
        private Label label32;
        private TextBox txtQS_Error;
        private TextBox txtQS_CompanyName;
        private ComboBox cboQS_MC35Port;
        private TextBox txtQS_WaitMins;
        private TextBox txtQS_AdminEmail;
        private TextBox txtQS_AdminName;
        private TextBox txtQS_User5Address;
        private TextBox txtQS_User4Address;
        private TextBox txtQS_User3Address;
        private TextBox txtQS_User2Address;
        private TextBox txtQS_User1Address;
        private TextBox txtQS_User5Name;
        private TextBox txtQS_User4Name;
        private TextBox txtQS_User3Name;
        private TextBox txtQS_User2Name;
        private TextBox txtQS_User1Name;
        private Button cmdQS_Pwd;
        private TextBox txtQS_Pwd;
        private Button cmdQS_SmtpConfig;

        /// <summary>
        /// Defaults to the step-by-step wizard, so the form opens in wizard mode unless a caller
        /// sets another type before showing it.
        /// </summary>
        public eSetupType meSetType = eSetupType.Wizard;
        private string mstrDataFolder = "";
        /// <summary>
        /// Untyped list. Anything read back from it must be cast to the type that was added, and a
        /// wrong type only fails at run time.
        /// </summary>
        System.Collections.ArrayList maryFrames = new System.Collections.ArrayList();
        string mstrSetupFolder = "";
        /// <summary>
        /// Starts as Cancel, so closing the form any other way reports Cancel unless this is
        /// changed first.
        /// </summary>
        DialogResult dgrResult = DialogResult.Cancel;
        bool mbolIsMicroscan = false;
        /// <summary>
        /// These untyped lists hold the users, shifts, rosters, alarm groups and logging entries
        /// being edited. Because they are untyped, each read needs a cast, and a mismatch shows up
        /// only at run time.
        /// </summary>
        System.Collections.ArrayList maryUsers = new System.Collections.ArrayList();
        System.Collections.ArrayList maryShifts = new System.Collections.ArrayList();
        System.Collections.ArrayList maryRosters = new System.Collections.ArrayList();
        System.Collections.ArrayList maryAlarmGroups = new System.Collections.ArrayList();
        System.Collections.ArrayList maryLoggings = new System.Collections.ArrayList();
        /// <summary>
        /// Public so the caller can read it after the form closes. It is created empty here and
        /// never replaced, so an empty list means no user names were recorded as changed.
        /// </summary>
        public System.Collections.ArrayList maryUserNamesChanged = new System.Collections.ArrayList();

        /// <summary>
        /// Holds the per-day labels as a list. Any code that relates an index here to a day depends
        /// on the order in which the labels are added.
        /// </summary>
        List<Label> mlstAssignDays = new List<Label>();
        /// <summary>
        /// Holds the alarm folders shown in the slave folders list. Keeping this list and
        /// lstSlaveFolders in the same order lets a selected index in the list box point at the
        /// matching entry.
        /// </summary>
        List<AlarmFolderStruct> mlstSlaveFolders = new List<AlarmFolderStruct>();
        /// <summary>
        /// The quick setup user name boxes and user address boxes are kept in two separate lists.
        /// If code pairs a name with an address by index, both lists must be filled in the same
        /// order and to the same length.
        /// </summary>
        List<TextBox> mlstQS_UserNames = new List<TextBox>();
        List<TextBox> mlstQS_UserAddresses = new List<TextBox>();
        /// <summary>
        /// Starts false. It is a flag for the first use of quick setup and should only be set once
        /// that case is detected.
        /// </summary>
        bool mbolIsFirstQuickSet = false;

        /// <summary>
        /// Everything the setup logic needs is created by InitializeComponent. No control can be
        /// used before this call returns.
        /// </summary>
        public frmSetup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Standard Windows Forms disposal. Designer-created components are released only when
        /// disposing is true, because during finalisation they may already be gone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components can be null when the designer created no container, so it is checked
            // before use.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Always called, on both the disposing and the finalising path, so the base form
            // releases its own handle and resources.
            base.Dispose(disposing);
        }
    }
}
