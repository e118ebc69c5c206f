using System.Windows.Forms;
using System.Drawing;

namespace MA5Client
{
	public partial class frmSetup : Form
	{
#region "Code"

		private void InitializeComponent()
			{
				this.components = new System.ComponentModel.Container();
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetup));
				this.pnlWizard = new System.Windows.Forms.Panel();
				this.cmdNext = new System.Windows.Forms.Button();
				this.cmdPrevious = new System.Windows.Forms.Button();
				this.fraShifts = new System.Windows.Forms.GroupBox();
				this.chkShift_Fri = new System.Windows.Forms.CheckBox();
				this.chkShift_Thu = new System.Windows.Forms.CheckBox();
				this.chkShift_Sun = new System.Windows.Forms.CheckBox();
				this.chkShift_Wed = new System.Windows.Forms.CheckBox();
				this.chkShift_Tue = new System.Windows.Forms.CheckBox();
				this.chkShift_Mon = new System.Windows.Forms.CheckBox();
				this.chkShift_Sat = new System.Windows.Forms.CheckBox();
				this.cmdShiftStart = new System.Windows.Forms.Button();
				this.lblShiftStart = new System.Windows.Forms.Label();
				this.lblShiftStartLabel = new System.Windows.Forms.Label();
				this.cmdShiftName = new System.Windows.Forms.Button();
				this.lblShiftName = new System.Windows.Forms.Label();
				this.lblShiftNameLabel = new System.Windows.Forms.Label();
				this.cmdShiftRemove = new System.Windows.Forms.Button();
				this.cmdShiftAdd = new System.Windows.Forms.Button();
				this.lstShifts = new System.Windows.Forms.ListBox();
				this.fraAlarmGroups = new System.Windows.Forms.GroupBox();
				this.lblAlGrpSpecialNotes = new System.Windows.Forms.Label();
				this.txtAlGrpWaitMins = new System.Windows.Forms.TextBox();
				this.cmdAlGrpWaitMins = new System.Windows.Forms.Button();
				this.lblAlGrpWaitMins = new System.Windows.Forms.Label();
				this.lblAlGrpWaitMinsLabel = new System.Windows.Forms.Label();
				this.cmdALGrp_Roster = new System.Windows.Forms.Button();
				this.lblALGrp_Roster = new System.Windows.Forms.Label();
				this.lblALGrp_RosterLabel = new System.Windows.Forms.Label();
				this.cmdALGrpName = new System.Windows.Forms.Button();
				this.lblALGrpName = new System.Windows.Forms.Label();
				this.lblALGrpNameLabel = new System.Windows.Forms.Label();
				this.cmdALGrp_Remove = new System.Windows.Forms.Button();
				this.cmdALGrpAdd = new System.Windows.Forms.Button();
				this.lstALGrp = new System.Windows.Forms.ListBox();
				this.fraAlarms = new System.Windows.Forms.GroupBox();
				this.tabAlarmFolders = new System.Windows.Forms.TabControl();
				this.tabActiveFolder = new System.Windows.Forms.TabPage();
				this.lblAlarmFolderRefName = new System.Windows.Forms.Label();
				this.txtAlarmFolderRefName = new System.Windows.Forms.TextBox();
				this.cmdAlarmFolderRefName = new System.Windows.Forms.Button();
				this.lblAlarm_AcknToClearMsg = new System.Windows.Forms.Label();
				this.chkAlarm_AcknToClearMicroscan = new System.Windows.Forms.CheckBox();
				this.lblAlarm_AcknToClearMicroscan = new System.Windows.Forms.Label();
				this.txtAlarmFolderLabel = new System.Windows.Forms.Label();
				this.txtAlarmFolder = new System.Windows.Forms.TextBox();
				this.cmdAlarmFolder = new System.Windows.Forms.Button();
				this.tabSlaveFolders = new System.Windows.Forms.TabPage();
				this.chkAlarmFolders_NetCheckOnly = new System.Windows.Forms.CheckBox();
				this.lblAlarmFolders_NetCheckOnly = new System.Windows.Forms.Label();
				this.lstSlaveFolders = new System.Windows.Forms.ListBox();
				this.lblNetErr_ResetMins = new System.Windows.Forms.Label();
				this.txtNetErr_ResetMins = new System.Windows.Forms.TextBox();
				this.cmdAlarmFoldersAdd = new System.Windows.Forms.Button();
				this.cmdNetErr_ResetMins = new System.Windows.Forms.Button();
				this.cmdAlarmFoldersRemove = new System.Windows.Forms.Button();
				this.lblNetErr_DelayMins = new System.Windows.Forms.Label();
				this.lblAlarmFoldersName = new System.Windows.Forms.Label();
				this.txtNetErr_DelayMins = new System.Windows.Forms.TextBox();
				this.cmdAlarmFoldersName = new System.Windows.Forms.Button();
				this.cmdNetErr_DelayMins = new System.Windows.Forms.Button();
				this.txtAlarmFoldersName = new System.Windows.Forms.TextBox();
				this.lblNetErr_AlarmGroup = new System.Windows.Forms.Label();
				this.lblAlarmFoldersLabel = new System.Windows.Forms.Label();
				this.txtNetErr_AlarmGroup = new System.Windows.Forms.TextBox();
				this.chkAlarmFoldersEnable = new System.Windows.Forms.CheckBox();
				this.cmdNetErr_AlarmGroup = new System.Windows.Forms.Button();
				this.lblAlarmFoldersFolder = new System.Windows.Forms.Label();
				this.txtAlarmFoldersFolder = new System.Windows.Forms.TextBox();
				this.cmdAlarmFoldersFolder = new System.Windows.Forms.Button();
				this.groupBox3 = new System.Windows.Forms.GroupBox();
				this.fraRosters = new System.Windows.Forms.GroupBox();
				this.lstRosters = new System.Windows.Forms.ListBox();
				this.cmdRosterName = new System.Windows.Forms.Button();
				this.lblRosterName = new System.Windows.Forms.Label();
				this.lblRosterNameLabel = new System.Windows.Forms.Label();
				this.cmdRosterRemove = new System.Windows.Forms.Button();
				this.cmdRosterAdd = new System.Windows.Forms.Button();
				this.fraUsers = new System.Windows.Forms.GroupBox();
				this.cmdUserLogging = new System.Windows.Forms.Button();
				this.lblUserLogging = new System.Windows.Forms.Label();
				this.lblUserLoggingLabel = new System.Windows.Forms.Label();
				this.cmdUserSetValue = new System.Windows.Forms.Button();
				this.lblUserSetValue = new System.Windows.Forms.Label();
				this.lblUserSetValueLabel = new System.Windows.Forms.Label();
				this.cmdUserGetValue = new System.Windows.Forms.Button();
				this.lblUserGetValue = new System.Windows.Forms.Label();
				this.lblUserGetValueLabel = new System.Windows.Forms.Label();
				this.cmdUserAlarms = new System.Windows.Forms.Button();
				this.lblUserAlarms = new System.Windows.Forms.Label();
				this.lblUserAlarmsLabel = new System.Windows.Forms.Label();
				this.cmdUserAddress = new System.Windows.Forms.Button();
				this.lblUserAddress = new System.Windows.Forms.Label();
				this.lblUserAddressLabel = new System.Windows.Forms.Label();
				this.cmdUserName = new System.Windows.Forms.Button();
				this.lblUserName = new System.Windows.Forms.Label();
				this.lblUserNameLabel = new System.Windows.Forms.Label();
				this.cmdUserRemove = new System.Windows.Forms.Button();
				this.cmdUserAdd = new System.Windows.Forms.Button();
				this.lstUsers = new System.Windows.Forms.ListBox();
				this.fraGeneral = new System.Windows.Forms.GroupBox();
				this.cboAlarmMsgFormat = new System.Windows.Forms.ComboBox();
				this.lblAlarmMsgFormat = new System.Windows.Forms.Label();
				this.lblSendAckn = new System.Windows.Forms.Label();
				this.chkSendAckn = new System.Windows.Forms.CheckBox();
				this.cmdWarnings = new System.Windows.Forms.Button();
				this.lblWarnings = new System.Windows.Forms.Label();
				this.lblWarningsLabel = new System.Windows.Forms.Label();
				this.cmdReports = new System.Windows.Forms.Button();
				this.lblReports = new System.Windows.Forms.Label();
				this.lblReportsLabel = new System.Windows.Forms.Label();
				this.cmdDeleteMonths = new System.Windows.Forms.Button();
				this.lblDeleteMonths = new System.Windows.Forms.Label();
				this.lblDeleteMonthsLabel = new System.Windows.Forms.Label();
				this.cmdCompanyContact = new System.Windows.Forms.Button();
				this.lblCompanyContact = new System.Windows.Forms.Label();
				this.cmdCompanyName = new System.Windows.Forms.Button();
				this.lblCompanyName = new System.Windows.Forms.Label();
				this.lblCompanyContactLabel = new System.Windows.Forms.Label();
				this.lblCompanyNameLabel = new System.Windows.Forms.Label();
				this.fraOperation = new System.Windows.Forms.GroupBox();
				this.cmdAutoClose = new System.Windows.Forms.Button();
				this.lblAutoClose = new System.Windows.Forms.Label();
				this.lblAutoCloseLabel = new System.Windows.Forms.Label();
				this.chkPwd = new System.Windows.Forms.CheckBox();
				this.chkPwdClose = new System.Windows.Forms.CheckBox();
				this.cmdPwdClose = new System.Windows.Forms.Button();
				this.lblPwdClose = new System.Windows.Forms.Label();
				this.lblPwdCloseLabel = new System.Windows.Forms.Label();
				this.cmdAutoRun = new System.Windows.Forms.Button();
				this.lblAutoRun = new System.Windows.Forms.Label();
				this.lblAutoRunLabel = new System.Windows.Forms.Label();
				this.cmdPwd = new System.Windows.Forms.Button();
				this.lblPwd = new System.Windows.Forms.Label();
				this.lblPwdLabel = new System.Windows.Forms.Label();
				this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
				this.fraLogging = new System.Windows.Forms.GroupBox();
				this.tabLog = new System.Windows.Forms.TabControl();
				this.tabLogGeneral = new System.Windows.Forms.TabPage();
				this.lblLog_Start = new System.Windows.Forms.Label();
				this.cmdLog_Start = new System.Windows.Forms.Button();
				this.lblLog_StartLabel = new System.Windows.Forms.Label();
				this.lblLog_Send = new System.Windows.Forms.Label();
				this.cmdLog_Send = new System.Windows.Forms.Button();
				this.lblLog_SendLabel = new System.Windows.Forms.Label();
				this.cmdLog_Name = new System.Windows.Forms.Button();
				this.lblLog_Name = new System.Windows.Forms.Label();
				this.lblLog_NameLabel = new System.Windows.Forms.Label();
				this.tabLog_Msgs = new System.Windows.Forms.TabPage();
				this.cmdLog_MsgTo = new System.Windows.Forms.Button();
				this.lblLog_MsgTo = new System.Windows.Forms.Label();
				this.lblLog_MsgToLabel = new System.Windows.Forms.Label();
				this.cmdLog_MA5Logging = new System.Windows.Forms.Button();
				this.lblLog_MA5Logging = new System.Windows.Forms.Label();
				this.lblLog_MA5LoggingLabel = new System.Windows.Forms.Label();
				this.cmdLog_MsgFrom = new System.Windows.Forms.Button();
				this.lblLog_MsgFrom = new System.Windows.Forms.Label();
				this.lblLog_MsgFromLabel = new System.Windows.Forms.Label();
				this.cmdLog_MsgsRemove = new System.Windows.Forms.Button();
				this.cmdLog_MsgsAdd = new System.Windows.Forms.Button();
				this.lstLog_Msgs = new System.Windows.Forms.ListBox();
				this.tabLogSendTo = new System.Windows.Forms.TabPage();
				this.cmdLog_UsersRemove = new System.Windows.Forms.Button();
				this.cmdLog_UsersAdd = new System.Windows.Forms.Button();
				this.lblLog_Users = new System.Windows.Forms.Label();
				this.lstLog_Users = new System.Windows.Forms.ListBox();
				this.cmdLog_Remove = new System.Windows.Forms.Button();
				this.cmdLog_Add = new System.Windows.Forms.Button();
				this.lstLogging = new System.Windows.Forms.ListBox();
				this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
				this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
				this.fraMA5Server = new System.Windows.Forms.GroupBox();
				this.cmdScadaAlarmRef = new System.Windows.Forms.Button();
				this.lblScadaAlarmRef = new System.Windows.Forms.Label();
				this.lblScadaAlarmRefLabel = new System.Windows.Forms.Label();
				this.txtMA5ClientDataFolder = new System.Windows.Forms.TextBox();
				this.txtMA5ClientDataFolderLabel = new System.Windows.Forms.Label();
				this.fraUserAssignment = new System.Windows.Forms.GroupBox();
				this.lblAssign_EmailReport = new System.Windows.Forms.Label();
				this.lblAssign_Sat = new System.Windows.Forms.Label();
				this.lblAssign_Fri = new System.Windows.Forms.Label();
				this.lblAssign_Thu = new System.Windows.Forms.Label();
				this.lblAssign_Wed = new System.Windows.Forms.Label();
				this.lblAssign_Tue = new System.Windows.Forms.Label();
				this.lblAssign_Sun = new System.Windows.Forms.Label();
				this.lblAssign_Mon = new System.Windows.Forms.Label();
				this.lblAssign_ViewReport = new System.Windows.Forms.Label();
				this.lblAssignUsers = new System.Windows.Forms.Label();
				this.cmdAssignMoveDown = new System.Windows.Forms.Button();
				this.cmdAssignMoveUp = new System.Windows.Forms.Button();
				this.cmdAssignRemove = new System.Windows.Forms.Button();
				this.cmdAssignAdd = new System.Windows.Forms.Button();
				this.lstAssignUsers = new System.Windows.Forms.ListBox();
				this.picAssign2 = new System.Windows.Forms.PictureBox();
				this.lblAssignShifts = new System.Windows.Forms.Label();
				this.lstAssignShifts = new System.Windows.Forms.ListBox();
				this.picAssign1 = new System.Windows.Forms.PictureBox();
				this.lblAssignRosters = new System.Windows.Forms.Label();
				this.lstAssignRosters = new System.Windows.Forms.ListBox();
				this.tabSetup = new System.Windows.Forms.TabControl();
				this.tabPage0 = new System.Windows.Forms.TabPage();
				this.tabPage8 = new System.Windows.Forms.TabPage();
				this.tabPage9 = new System.Windows.Forms.TabPage();
				this.tabPage10 = new System.Windows.Forms.TabPage();
				this.tabPage1 = new System.Windows.Forms.TabPage();
				this.tabPage2 = new System.Windows.Forms.TabPage();
				this.tabPage3 = new System.Windows.Forms.TabPage();
				this.tabPage4 = new System.Windows.Forms.TabPage();
				this.tabPage5 = new System.Windows.Forms.TabPage();
				this.tabPage6 = new System.Windows.Forms.TabPage();
				this.tabPage7 = new System.Windows.Forms.TabPage();
				this.menuStrip1 = new System.Windows.Forms.MenuStrip();
				this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
				this.mnuF_Close = new System.Windows.Forms.ToolStripMenuItem();
				this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
				this.mnuH_Help = new System.Windows.Forms.ToolStripMenuItem();
				this.mnuH_Sep1 = new System.Windows.Forms.ToolStripSeparator();
				this.mnuH_About = new System.Windows.Forms.ToolStripMenuItem();
				this.fraBatchAlarms = new System.Windows.Forms.GroupBox();
				this.txtBatchExemptGrp = new System.Windows.Forms.TextBox();
				this.lblBatchInfo = new System.Windows.Forms.Label();
				this.cmdBatchExemptGrp = new System.Windows.Forms.Button();
				this.cmdBatchMax = new System.Windows.Forms.Button();
				this.txtBatchMax = new System.Windows.Forms.TextBox();
				this.lblBatchMax = new System.Windows.Forms.Label();
				this.cmdBatchAlGrp = new System.Windows.Forms.Button();
				this.lblBatchAlGrp = new System.Windows.Forms.Label();
				this.txtBatchAlGrp = new System.Windows.Forms.TextBox();
				this.lblBatchExemptGrp = new System.Windows.Forms.Label();
				this.fraQuickSet = new System.Windows.Forms.GroupBox();
				this.txtQS_Error = new System.Windows.Forms.TextBox();
				this.panel3 = new System.Windows.Forms.Panel();
				this.txtQS_User5Address = new System.Windows.Forms.TextBox();
				this.txtQS_User4Address = new System.Windows.Forms.TextBox();
				this.txtQS_User3Address = new System.Windows.Forms.TextBox();
				this.txtQS_User2Address = new System.Windows.Forms.TextBox();
				this.txtQS_User1Address = new System.Windows.Forms.TextBox();
				this.txtQS_User5Name = new System.Windows.Forms.TextBox();
				this.txtQS_User4Name = new System.Windows.Forms.TextBox();
				this.txtQS_User3Name = new System.Windows.Forms.TextBox();
				this.txtQS_User2Name = new System.Windows.Forms.TextBox();
				this.txtQS_User1Name = new System.Windows.Forms.TextBox();
				this.label43 = new System.Windows.Forms.Label();
				this.label44 = new System.Windows.Forms.Label();
				this.label39 = new System.Windows.Forms.Label();
				this.label40 = new System.Windows.Forms.Label();
				this.label35 = new System.Windows.Forms.Label();
				this.label36 = new System.Windows.Forms.Label();
				this.label31 = new System.Windows.Forms.Label();
				this.label32 = new System.Windows.Forms.Label();
				this.label25 = new System.Windows.Forms.Label();
				this.label26 = new System.Windows.Forms.Label();
				this.label4 = new System.Windows.Forms.Label();
				this.panel2 = new System.Windows.Forms.Panel();
				this.cmdQS_SmtpConfig = new System.Windows.Forms.Button();
				this.cboQS_MC35Port = new System.Windows.Forms.ComboBox();
				this.label22 = new System.Windows.Forms.Label();
				this.chkQS_RunServer = new System.Windows.Forms.CheckBox();
				this.label21 = new System.Windows.Forms.Label();
				this.label18 = new System.Windows.Forms.Label();
				this.label20 = new System.Windows.Forms.Label();
				this.label3 = new System.Windows.Forms.Label();
				this.panel1 = new System.Windows.Forms.Panel();
				this.txtQS_Pwd = new System.Windows.Forms.TextBox();
				this.cmdQS_Pwd = new System.Windows.Forms.Button();
				this.txtQS_WaitMins = new System.Windows.Forms.TextBox();
				this.txtQS_AdminEmail = new System.Windows.Forms.TextBox();
				this.txtQS_AdminName = new System.Windows.Forms.TextBox();
				this.txtQS_CompanyName = new System.Windows.Forms.TextBox();
				this.label24 = new System.Windows.Forms.Label();
				this.label8 = new System.Windows.Forms.Label();
				this.label7 = new System.Windows.Forms.Label();
				this.label6 = new System.Windows.Forms.Label();
				this.label5 = new System.Windows.Forms.Label();
				this.label2 = new System.Windows.Forms.Label();
				this.label1 = new System.Windows.Forms.Label();
				this.pnlWizard.SuspendLayout();
				this.fraShifts.SuspendLayout();
				this.fraAlarmGroups.SuspendLayout();
				this.fraAlarms.SuspendLayout();
				this.tabAlarmFolders.SuspendLayout();
				this.tabActiveFolder.SuspendLayout();
				this.tabSlaveFolders.SuspendLayout();
				this.fraRosters.SuspendLayout();
				this.fraUsers.SuspendLayout();
				this.fraGeneral.SuspendLayout();
				this.fraOperation.SuspendLayout();
				this.fraLogging.SuspendLayout();
				this.tabLog.SuspendLayout();
				this.tabLogGeneral.SuspendLayout();
				this.tabLog_Msgs.SuspendLayout();
				this.tabLogSendTo.SuspendLayout();
				this.fraMA5Server.SuspendLayout();
				this.fraUserAssignment.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)(this.picAssign2)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.picAssign1)).BeginInit();
				this.tabSetup.SuspendLayout();
				this.menuStrip1.SuspendLayout();
				this.fraBatchAlarms.SuspendLayout();
				this.fraQuickSet.SuspendLayout();
				this.panel3.SuspendLayout();
				this.panel2.SuspendLayout();
				this.panel1.SuspendLayout();
				this.SuspendLayout();
				// 
				// pnlWizard
				// 
				this.pnlWizard.Controls.Add(this.cmdNext);
				this.pnlWizard.Controls.Add(this.cmdPrevious);
				this.pnlWizard.Dock = System.Windows.Forms.DockStyle.Bottom;
				this.pnlWizard.Location = new System.Drawing.Point(0, 420);
				this.pnlWizard.Name = "pnlWizard";
				this.pnlWizard.Size = new System.Drawing.Size(841, 48);
				this.pnlWizard.TabIndex = 1;
				// 
				// cmdNext
				// 
				this.cmdNext.BackColor = System.Drawing.SystemColors.Control;
				this.cmdNext.Font = new System.Drawing.Font("Comic Sans MS", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.cmdNext.ImageIndex = 0;
				this.cmdNext.Location = new System.Drawing.Point(427, 8);
				this.cmdNext.Name = "cmdNext";
				this.cmdNext.Size = new System.Drawing.Size(144, 32);
				this.cmdNext.TabIndex = 1;
				this.cmdNext.Text = "Next >>";
				this.cmdNext.UseVisualStyleBackColor = false;
				this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
				// 
				// cmdPrevious
				// 
				this.cmdPrevious.BackColor = System.Drawing.SystemColors.Control;
				this.cmdPrevious.Font = new System.Drawing.Font("Comic Sans MS", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.cmdPrevious.Location = new System.Drawing.Point(267, 8);
				this.cmdPrevious.Name = "cmdPrevious";
				this.cmdPrevious.Size = new System.Drawing.Size(144, 32);
				this.cmdPrevious.TabIndex = 0;
				this.cmdPrevious.Text = "<< Previous";
				this.cmdPrevious.UseVisualStyleBackColor = false;
				this.cmdPrevious.Click += new System.EventHandler(this.cmdPrevious_Click);
				// 
				// fraShifts
				// 
				this.fraShifts.Controls.Add(this.chkShift_Fri);
				this.fraShifts.Controls.Add(this.chkShift_Thu);
				this.fraShifts.Controls.Add(this.chkShift_Sun);
				this.fraShifts.Controls.Add(this.chkShift_Wed);
				this.fraShifts.Controls.Add(this.chkShift_Tue);
				this.fraShifts.Controls.Add(this.chkShift_Mon);
				this.fraShifts.Controls.Add(this.chkShift_Sat);
				this.fraShifts.Controls.Add(this.cmdShiftStart);
				this.fraShifts.Controls.Add(this.lblShiftStart);
				this.fraShifts.Controls.Add(this.lblShiftStartLabel);
				this.fraShifts.Controls.Add(this.cmdShiftName);
				this.fraShifts.Controls.Add(this.lblShiftName);
				this.fraShifts.Controls.Add(this.lblShiftNameLabel);
				this.fraShifts.Controls.Add(this.cmdShiftRemove);
				this.fraShifts.Controls.Add(this.cmdShiftAdd);
				this.fraShifts.Controls.Add(this.lstShifts);
				this.fraShifts.Location = new System.Drawing.Point(588, 213);
				this.fraShifts.Name = "fraShifts";
				this.fraShifts.Size = new System.Drawing.Size(88, 44);
				this.fraShifts.TabIndex = 4;
				this.fraShifts.TabStop = false;
				this.fraShifts.Text = "Shifts";
				// 
				// chkShift_Fri
				// 
				this.chkShift_Fri.Location = new System.Drawing.Point(396, 92);
				this.chkShift_Fri.Name = "chkShift_Fri";
				this.chkShift_Fri.Size = new System.Drawing.Size(48, 16);
				this.chkShift_Fri.TabIndex = 106;
				this.chkShift_Fri.Text = "Fri";
				this.chkShift_Fri.Click += new System.EventHandler(this.chkShift_Fri_Click);
				// 
				// chkShift_Thu
				// 
				this.chkShift_Thu.Location = new System.Drawing.Point(348, 92);
				this.chkShift_Thu.Name = "chkShift_Thu";
				this.chkShift_Thu.Size = new System.Drawing.Size(48, 16);
				this.chkShift_Thu.TabIndex = 105;
				this.chkShift_Thu.Text = "Thu";
				this.chkShift_Thu.Click += new System.EventHandler(this.chkShift_Thu_Click);
				// 
				// chkShift_Sun
				// 
				this.chkShift_Sun.Location = new System.Drawing.Point(244, 76);
				this.chkShift_Sun.Name = "chkShift_Sun";
				this.chkShift_Sun.Size = new System.Drawing.Size(48, 16);
				this.chkShift_Sun.TabIndex = 104;
				this.chkShift_Sun.Text = "Sun";
				this.chkShift_Sun.Click += new System.EventHandler(this.chkShift_Sun_Click);
				this.chkShift_Sun.CheckedChanged += new System.EventHandler(this.chkShift_Sun_CheckedChanged);
				// 
				// chkShift_Wed
				// 
				this.chkShift_Wed.Location = new System.Drawing.Point(292, 92);
				this.chkShift_Wed.Name = "chkShift_Wed";
				this.chkShift_Wed.Size = new System.Drawing.Size(50, 16);
				this.chkShift_Wed.TabIndex = 103;
				this.chkShift_Wed.Text = "Wed";
				this.chkShift_Wed.Click += new System.EventHandler(this.chkShift_Wed_Click);
				// 
				// chkShift_Tue
				// 
				this.chkShift_Tue.Location = new System.Drawing.Point(244, 92);
				this.chkShift_Tue.Name = "chkShift_Tue";
				this.chkShift_Tue.Size = new System.Drawing.Size(48, 16);
				this.chkShift_Tue.TabIndex = 102;
				this.chkShift_Tue.Text = "Tue";
				this.chkShift_Tue.Click += new System.EventHandler(this.chkShift_Tue_Click);
				// 
				// chkShift_Mon
				// 
				this.chkShift_Mon.Location = new System.Drawing.Point(196, 92);
				this.chkShift_Mon.Name = "chkShift_Mon";
				this.chkShift_Mon.Size = new System.Drawing.Size(48, 16);
				this.chkShift_Mon.TabIndex = 101;
				this.chkShift_Mon.Text = "Mon";
				this.chkShift_Mon.Click += new System.EventHandler(this.chkShift_Mon_Click);
				// 
				// chkShift_Sat
				// 
				this.chkShift_Sat.Location = new System.Drawing.Point(196, 76);
				this.chkShift_Sat.Name = "chkShift_Sat";
				this.chkShift_Sat.Size = new System.Drawing.Size(48, 16);
				this.chkShift_Sat.TabIndex = 100;
				this.chkShift_Sat.Text = "Sat";
				this.chkShift_Sat.Click += new System.EventHandler(this.chkShift_Sat_Click);
				this.chkShift_Sat.CheckedChanged += new System.EventHandler(this.chkShift_Sat_CheckedChanged);
				// 
				// cmdShiftStart
				// 
				this.cmdShiftStart.Location = new System.Drawing.Point(392, 48);
				this.cmdShiftStart.Name = "cmdShiftStart";
				this.cmdShiftStart.Size = new System.Drawing.Size(48, 20);
				this.cmdShiftStart.TabIndex = 97;
				this.cmdShiftStart.Text = "Set";
				this.cmdShiftStart.Click += new System.EventHandler(this.cmdShiftStart_Click);
				// 
				// lblShiftStart
				// 
				this.lblShiftStart.BackColor = System.Drawing.SystemColors.ControlLightLight;
				this.lblShiftStart.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.lblShiftStart.Location = new System.Drawing.Point(240, 48);
				this.lblShiftStart.Name = "lblShiftStart";
				this.lblShiftStart.Size = new System.Drawing.Size(152, 20);
				this.lblShiftStart.TabIndex = 96;
				this.lblShiftStart.Click += new System.EventHandler(this.lblShiftStart_Click);
				// 
				// lblShiftStartLabel
				// 
				this.lblShiftStartLabel.Location = new System.Drawing.Point(192, 52);
				this.lblShiftStartLabel.Name = "lblShiftStartLabel";
				this.lblShiftStartLabel.Size = new System.Drawing.Size(32, 16);
				this.lblShiftStartLabel.TabIndex = 95;
				this.lblShiftStartLabel.Text = "Time";
				// 
				// cmdShiftName
				// 
				this.cmdShiftName.Location = new System.Drawing.Point(392, 24);
				this.cmdShiftName.Name = "cmdShiftName";
				this.cmdShiftName.Size = new System.Drawing.Size(48, 20);
				this.cmdShiftName.TabIndex = 94;
				this.cmdShiftName.Text = "Set";
				this.cmdShiftName.Click += new System.EventHandler(this.cmdShiftName_Click);
				// 
				// lblShiftName
				// 
				this.lblShiftName.BackColor = System.Drawing.SystemColors.ControlLightLight;
				this.lblShiftName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.lblShiftName.Location = new System.Drawing.Point(240, 24);
				this.lblShiftName.Name = "lblShiftName";
				this.lblShiftName.Size = new System.Drawing.Size(152, 20);
				this.lblShiftName.TabIndex = 93;
				this.lblShiftName.Click += new System.EventHandler(this.lblShiftName_Click);
				// 
				// lblShiftNameLabel
				// 
				this.lblShiftNameLabel.Location = new System.Drawing.Point(192, 32);
				this.lblShiftNameLabel.Name = "lblShiftNameLabel";
				this.lblShiftNameLabel.Size = new System.Drawing.Size(40, 16);
				this.lblShiftNameLabel.TabIndex = 92;
				this.lblShiftNameLabel.Text = "Name";
				// 
				// cmdShiftRemove
				// 
				this.cmdShiftRemove.Location = new System.Drawing.Point(114, 185);
				this.cmdShiftRemove.Name = "cmdShiftRemove";
				this.cmdShiftRemove.Size = new System.Drawing.Size(72, 24);
				this.cmdShiftRemove.TabIndex = 91;
				this.cmdShiftRemove.Text = "Remove";
				this.cmdShiftRemove.Click += new System.EventHandler(this.cmdShiftRemove_Click);
				// 
				// cmdShiftAdd
				// 
				this.cmdShiftAdd.Location = new System.Drawing.Point(16, 185);
				this.cmdShiftAdd.Name = "cmdShiftAdd";
				this.cmdShiftAdd.Size = new System.Drawing.Size(72, 24);
				this.cmdShiftAdd.TabIndex = 90;
				this.cmdShiftAdd.Text = "Add";
				this.cmdShiftAdd.Click += new System.EventHandler(this.cmdShiftAdd_Click);
				// 
				// lstShifts
				// 
				this.lstShifts.Location = new System.Drawing.Point(16, 24);
				this.lstShifts.Name = "lstShifts";
				this.lstShifts.Size = new System.Drawing.Size(170, 160);
				this.lstShifts.TabIndex = 89;
				this.lstShifts.SelectedIndexChanged += new System.EventHandler(this.lstShifts_SelectedIndexChanged);

				// 
				// fraAlarmGroups
				// 
				this.fraAlarmGroups.Controls.Add(this.lblAlGrpSpecialNotes);
				this.fraAlarmGroups.Controls.Add(this.txtAlGrpWaitMins);
				this.fraAlarmGroups.Controls.Add(this.cmdAlGrpWaitMins);
				this.fraAlarmGroups.Controls.Add(this.lblAlGrpWaitMins);
				this.fraAlarmGroups.Controls.Add(this.lblAlGrpWaitMinsLabel);
				this.fraAlarmGroups.Controls.Add(this.cmdALGrp_Roster);
				this.fraAlarmGroups.Controls.Add(this.lblALGrp_Roster);
				this.fraAlarmGroups.Controls.Add(this.lblALGrp_RosterLabel);
				this.fraAlarmGroups.Controls.Add(this.cmdALGrpName);
				this.fraAlarmGroups.Controls.Add(this.lblALGrpName);
				this.fraAlarmGroups.Controls.Add(this.lblALGrpNameLabel);
				this.fraAlarmGroups.Controls.Add(this.cmdALGrp_Remove);
				this.fraAlarmGroups.Controls.Add(this.cmdALGrpAdd);
				this.fraAlarmGroups.Controls.Add(this.lstALGrp);
				this.fraAlarmGroups.Location = new System.Drawing.Point(588, 258);
				this.fraAlarmGroups.Name = "fraAlarmGroups";
				this.fraAlarmGroups.Size = new System.Drawing.Size(105, 48);
				this.fraAlarmGroups.TabIndex = 5;
				this.fraAlarmGroups.TabStop = false;
				this.fraAlarmGroups.Text = "Alarm Groups";
				// 
				// lblAlGrpSpecialNotes
				// 
				this.lblAlGrpSpecialNotes.Location = new System.Drawing.Point(176, 96);
				this.lblAlGrpSpecialNotes.Name = "lblAlGrpSpecialNotes";
				this.lblAlGrpSpecialNotes.Size = new System.Drawing.Size(80, 16);
				this.lblAlGrpSpecialNotes.TabIndex = 99;
				this.lblAlGrpSpecialNotes.Text = "Special Notes:";
				// 
				// txtAlGrpWaitMins
				// 
				this.txtAlGrpWaitMins.BackColor = System.Drawing.Color.Beige;
				this.txtAlGrpWaitMins.Location = new System.Drawing.Point(176, 112);
				this.txtAlGrpWaitMins.Multiline = true;
				this.txtAlGrpWaitMins.Name = "txtAlGrpWaitMins";
				this.txtAlGrpWaitMins.ReadOnly = true;
				this.txtAlGrpWaitMins.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
				this.txtAlGrpWaitMins.Size = new System.Drawing.Size(312, 104);
				this.txtAlGrpWaitMins.TabIndex = 98;
				this.txtAlGrpWaitMins.Text = "textBox1";
				// 
				// cmdAlGrpWaitMins
				// 
				this.cmdAlGrpWaitMins.Location = new System.Drawing.Point(440, 64);
				this.cmdAlGrpWaitMins.Name = "cmdAlGrpWaitMins";
				this.cmdAlGrpWaitMins.Size = new System.Drawing.Size(48, 20);
				this.cmdAlGrpWaitMins.TabIndex = 97;
				this.cmdAlGrpWaitMins.Text = "Set";
				this.cmdAlGrpWaitMins.Click += new System.EventHandler(this.cmdAlGrpWaitMins_Click);
				// 
				// lblAlGrpWaitMins
				// 
				this.lblAlGrpWaitMins.BackColor = System.Drawing.SystemColors.ControlLightLight;
				this.lblAlGrpWaitMins.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.lblAlGrpWaitMins.Location = new System.Drawing.Point(233, 64);
				this.lblAlGrpWaitMins.Name = "lblAlGrpWaitMins";
				this.lblAlGrpWaitMins.Size = new System.Drawing.Size(207, 20);
				this.lblAlGrpWaitMins.TabIndex = 96;
				this.lblAlGrpWaitMins.Click += new System.EventHandler(this.lblAlGrpWaitMins_Click);
				// 
				// lblAlGrpWaitMinsLabel
				// 
				this.lblAlGrpWaitMinsLabel.Location = new System.Drawing.Point(176, 67);
				this.lblAlGrpWaitMinsLabel.Name = "lblAlGrpWaitMinsLabel";
				this.lblAlGrpWaitMinsLabel.Size = new System.Drawing.Size(56, 16);
				this.lblAlGrpWaitMinsLabel.TabIndex = 95;
				this.lblAlGrpWaitMinsLabel.Text = "Wait Mins";
				this.lblAlGrpWaitMinsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				// 
				// cmdALGrp_Roster
				// 
				this.cmdALGrp_Roster.Location = new System.Drawing.Point(440, 40);
				this.cmdALGrp_Roster.Name = "cmdALGrp_Roster";
				this.cmdALGrp_Roster.Size = new System.Drawing.Size(48, 20);
				this.cmdALGrp_Roster.TabIndex = 94;
				this.cmdALGrp_Roster.Text = "Set";
				this.cmdALGrp_Roster.Click += new System.EventHandler(this.cmdALGrp_Roster_Click);
				// 
				// lblALGrp_Roster
				// 
				this.lblALGrp_Roster.BackColor = System.Drawing.SystemColors.ControlLightLight;
				this.lblALGrp_Roster.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.lblALGrp_Roster.Location = new System.Drawing.Point(233, 40);
				this.lblALGrp_Roster.Name = "lblALGrp_Roster";
				this.lblALGrp_Roster.Size = new System.Drawing.Size(207, 20);
				this.lblALGrp_Roster.TabIndex = 93;
				this.lblALGrp_Roster.Click += new System.EventHandler(this.lblALGrp_Roster_Click);
				// 
				// lblALGrp_RosterLabel
				// 
				this.lblALGrp_RosterLabel.Location = new System.Drawing.Point(176, 43);
				this.lblALGrp_RosterLabel.Name = "lblALGrp_RosterLabel";
				this.lblALGrp_RosterLabel.Size = new System.Drawing.Size(40, 16);
				this.lblALGrp_RosterLabel.TabIndex = 92;
				this.lblALGrp_RosterLabel.Text = "Roster";
				this.lblALGrp_RosterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				// 
				// cmdALGrpName
				// 
				this.cmdALGrpName.Location = new System.Drawing.Point(440, 16);
				this.cmdALGrpName.Name = "cmdALGrpName";
				this.cmdALGrpName.Size = new System.Drawing.Size(48, 20);
				this.cmdALGrpName.TabIndex = 91;
				this.cmdALGrpName.Text = "Set";
				this.cmdALGrpName.Click += new System.EventHandler(this.cmdALGrpName_Click);
				// 
				// lblALGrpName
				// 
				this.lblALGrpName.BackColor = System.Drawing.SystemColors.ControlLightLight;
				this.lblALGrpName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.lblALGrpName.Location = new System.Drawing.Point(233, 16);
				this.lblALGrpName.Name = "lblALGrpName";
				this.lblALGrpName.Size = new System.Drawing.Size(207, 20);
				this.lblALGrpName.TabIndex = 90;
				this.lblALGrpName.Click += new System.EventHandler(this.lblALGrpName_Click);
				// 
				// lblALGrpNameLabel
				// 
				this.lblALGrpNameLabel.Location = new System.Drawing.Point(176, 24);
				this.lblALGrpNameLabel.Name = "lblALGrpNameLabel";
				this.lblALGrpNameLabel.Size = new System.Drawing.Size(40, 16);
				this.lblALGrpNameLabel.TabIndex = 89;
				this.lblALGrpNameLabel.Text = "Name";
				// 
				// cmdALGrp_Remove
				// 
				this.cmdALGrp_Remove.Location = new System.Drawing.Point(88, 192);
				this.cmdALGrp_Remove.Name = "cmdALGrp_Remove";
				this.cmdALGrp_Remove.Size = new System.Drawing.Size(72, 24);
				this.cmdALGrp_Remove.TabIndex = 88;
				this.cmdALGrp_Remove.Text = "Remove";
				this.cmdALGrp_Remove.Click += new System.EventHandler(this.cmdALGrp_Remove_Click);
				// 
				// cmdALGrpAdd
				// 
				this.cmdALGrpAdd.Location = new System.Drawing.Point(8, 192);
				this.cmdALGrpAdd.Name = "cmdALGrpAdd";
				this.cmdALGrpAdd.Size = new System.Drawing.Size(72, 24);
				this.cmdALGrpAdd.TabIndex = 87;
				this.cmdALGrpAdd.Text = "Add";
				this.cmdALGrpAdd.Click += new System.EventHandler(this.cmdALGrpAdd_Click);
				// 
				// lstALGrp
				// 
				this.lstALGrp.Location = new System.Drawing.Point(8, 16);
				this.lstALGrp.Name = "lstALGrp";
				this.lstALGrp.Size = new System.Drawing.Size(152, 173);
				this.lstALGrp.TabIndex = 86;
				this.lstALGrp.SelectedIndexChanged += new System.EventHandler(this.lstALGrp_SelectedIndexChanged);

				// 
				// fraAlarms
				// 
				this.fraAlarms.Controls.Add(this.tabAlarmFolders);
				this.fraAlarms.Location = new System.Drawing.Point(579, 327);
				this.fraAlarms.Name = "fraAlarms";
				this.fraAlarms.Size = new System.Drawing.Size(105, 47);
				this.fraAlarms.TabIndex = 6;
				this.fraAlarms.TabStop = false;
				this.fraAlarms.Text = "Alarm Folders";
				// 
				// tabAlarmFolders
				// 
				this.tabAlarmFolders.Controls.Add(this.tabActiveFolder);
				this.tabAlarmFolders.Controls.Add(this.tabSlaveFolders);
				this.tabAlarmFolders.Location = new System.Drawing.Point(6, 19);
				this.tabAlarmFolders.Name = "tabAlarmFolders";
				this.tabAlarmFolders.SelectedIndex = 0;
				this.tabAlarmFolders.Size = new System.Drawing.Size(533, 296);
				this.tabAlarmFolders.TabIndex = 101;
				// 
				// tabActiveFolder
				// 
				this.tabActiveFolder.Controls.Add(this.lblAlarmFolderRefName);
				this.tabActiveFolder.Controls.Add(this.txtAlarmFolderRefName);
				this.tabActiveFolder.Controls.Add(this.cmdAlarmFolderRefName);
				this.tabActiveFolder.Controls.Add(this.lblAlarm_AcknToClearMsg);
				this.tabActiveFolder.Controls.Add(this.chkAlarm_AcknToClearMicroscan);
				this.tabActiveFolder.Controls.Add(this.lblAlarm_AcknToClearMicroscan);
				this.tabActiveFolder.Controls.Add(this.txtAlarmFolderLabel);
				this.tabActiveFolder.Controls.Add(this.txtAlarmFolder);
				this.tabActiveFolder.Controls.Add(this.cmdAlarmFolder);
				this.tabActiveFolder.Location = new System.Drawing.Point(4, 22);
				this.tabActiveFolder.Name = "tabActiveFolder";
				this.tabActiveFolder.Padding = new System.Windows.Forms.Padding(3);
				this.tabActiveFolder.Size = new System.Drawing.Size(525, 270);
				this.tabActiveFolder.TabIndex = 0;
				this.tabActiveFolder.Text = "Active Folder";
				this.tabActiveFolder.UseVisualStyleBackColor = true;
				// 
				// lblAlarmFolderRefName
				// 
				this.lblAlarmFolderRefName.Location = new System.Drawing.Point(16, 42);
				this.lblAlarmFolderRefName.Name = "lblAlarmFolderRefName";
				this.lblAlarmFolderRefName.Size = new System.Drawing.Size(152, 16);
				this.lblAlarmFolderRefName.TabIndex = 105;
				this.lblAlarmFolderRefName.Text = "Alarm Folder Ref Name";
				// 
				// txtAlarmFolderRefName
				// 
				this.txtAlarmFolderRefName.BackColor = System.Drawing.SystemColors.ControlLightLight;
				this.txtAlarmFolderRefName.Location = new System.Drawing.Point(192, 42);
				this.txtAlarmFolderRefName.Name = "txtAlarmFolderRefName";
				this.txtAlarmFolderRefName.ReadOnly = true;
				this.txtAlarmFolderRefName.Size = new System.Drawing.Size(242, 20);
				this.txtAlarmFolderRefName.TabIndex = 107;
				this.txtAlarmFolderRefName.Click += new System.EventHandler(this.txtAlarmFolderRefName_Click);
				// 
				// cmdAlarmFolderRefName
				// 
				this.cmdAlarmFolderRefName.Location = new System.Drawing.Point(440, 42);
				this.cmdAlarmFolderRefName.Name = "cmdAlarmFolderRefName";
				this.cmdAlarmFolderRefName.Size = new System.Drawing.Size(48, 20);
				this.cmdAlarmFolderRefName.TabIndex = 106;
				this.cmdAlarmFolderRefName.Text = "Set";
				this.cmdAlarmFolderRefName.Click += new System.EventHandler(this.cmdAlarmFolderRefName_Click);
				// 
				// lblAlarm_AcknToClearMsg
				// 
				this.lblAlarm_AcknToClearMsg.AutoSize = true;
				this.lblAlarm_AcknToClearMsg.Location = new System.Drawing.Point(214, 70);
				this.lblAlarm_AcknToClearMsg.Name = "lblAlarm_AcknToClearMsg";
				this.lblAlarm_AcknToClearMsg.Size = new System.Drawing.Size(240, 13);
				this.lblAlarm_AcknToClearMsg.TabIndex = 104;
				this.lblAlarm_AcknToClearMsg.Text = "(Only available with Microscan build 2068 or later)";
				// 
				// chkAlarm_AcknToClearMicroscan
				// 
				this.chkAlarm_AcknToClearMicroscan.Location = new System.Drawing.Point(192, 69);
				this.chkAlarm_AcknToClearMicroscan.Name = "chkAlarm_AcknToClearMicroscan";
				this.chkAlarm_AcknToClearMicroscan.Size = new System.Drawing.Size(16, 16);
				this.chkAlarm_AcknToClearMicroscan.TabIndex = 103;
				// 
				// lblAlarm_AcknToClearMicroscan
				// 
				this.lblAlarm_AcknToClearMicroscan.Location = new System.Drawing.Point(16, 69);
				this.lblAlarm_AcknToClearMicroscan.Name = "lblAlarm_AcknToClearMicroscan";
				this.lblAlarm_AcknToClearMicroscan.Size = new System.Drawing.Size(168, 16);
				this.lblAlarm_AcknToClearMicroscan.TabIndex = 102;
				this.lblAlarm_AcknToClearMicroscan.Text = "Ackn to Clear Microscan Alarms";
				// 
				// txtAlarmFolderLabel
				// 
				this.txtAlarmFolderLabel.Location = new System.Drawing.Point(16, 17);
				this.txtAlarmFolderLabel.Name = "txtAlarmFolderLabel";
				this.txtAlarmFolderLabel.Size = new System.Drawing.Size(152, 16);
				this.txtAlarmFolderLabel.TabIndex = 99;
				this.txtAlarmFolderLabel.Text = "Alarm Folder";
				// 
				// txtAlarmFolder
				// 
				this.txtAlarmFolder.BackColor = System.Drawing.SystemColors.ControlLightLight;
				this.txtAlarmFolder.Location = new System.Drawing.Point(192, 17);
				this.txtAlarmFolder.Name = "txtAlarmFolder";
				this.txtAlarmFolder.ReadOnly = true;
				this.txtAlarmFolder.Size = new System.Drawing.Size(242, 20);
				this.txtAlarmFolder.TabIndex = 101;
				this.txtAlarmFolder.DoubleClick += new System.EventHandler(this.txtAlarmFolder_DoubleClick);
				// 
				// cmdAlarmFolder
				// 
				this.cmdAlarmFolder.Location = new System.Drawing.Point(440, 17);
				this.cmdAlarmFolder.Name = "cmdAlarmFolder";
				this.cmdAlarmFolder.Size = new System.Drawing.Size(48, 20);
				this.cmdAlarmFolder.TabIndex = 100;
				this.cmdAlarmFolder.Text = "Set";
				this.cmdAlarmFolder.Click += new System.EventHandler(this.cmdAlarmFolder_Click);

				// 
				// tabSlaveFolders
				// 
				this.tabSlaveFolders.Controls.Add(this.chkAlarmFolders_NetCheckOnly);
				this.tabSlaveFolders.Controls.Add(this.lblAlarmFolders_NetCheckOnly);
				this.tabSlaveFolders.Controls.Add(this.lstSlaveFolders);
				this.tabSlaveFolders.Controls.Add(this.lblNetErr_ResetMins);
				this.tabSlaveFolders.Controls.Add(this.txtNetErr_ResetMins);
				this.tabSlaveFolders.Controls.Add(this.cmdAlarmFoldersAdd);
				this.tabSlaveFolders.Controls.Add(this.cmdNetErr_ResetMins);
				this.tabSlaveFolders.Controls.Add(this.cmdAlarmFoldersRemove);
				this.tabSlaveFolders.Controls.Add(this.lblNetErr_DelayMins);
				this.tabSlaveFolders.Controls.Add(this.lblAlarmFoldersName);
				this.tabSlaveFolders.Controls.Add(this.txtNetErr_DelayMins);
				this.tabSlaveFolders.Controls.Add(this.cmdAlarmFoldersName);
				this.tabSlaveFolders.Controls.Add(this.cmdNetErr_DelayMins);
				this.tabSlaveFolders.Controls.Add(this.txtAlarmFoldersName);
				this.tabSlaveFolders.Controls.Add(this.lblNetErr_AlarmGroup);
				this.tabSlaveFolders.Controls.Add(this.lblAlarmFoldersLabel);
				this.tabSlaveFolders.Controls.Add(this.txtNetErr_AlarmGroup);
				this.tabSlaveFolders.Controls.Add(this.chkAlarmFoldersEnable);
				this.tabSlaveFolders.Controls.Add(this.cmdNetErr_AlarmGroup);
				this.tabSlaveFolders.Controls.Add(this.lblAlarmFoldersFolder);
				this.tabSlaveFolders.Controls.Add(this.txtAlarmFoldersFolder);
				this.tabSlaveFolders.Controls.Add(this.cmdAlarmFoldersFolder);
				this.tabSlaveFolders.Controls.Add(this.groupBox3);
				this.tabSlaveFolders.Location = new System.Drawing.Point(4, 22);
				this.tabSlaveFolders.Name = "tabSlaveFolders";
				this.tabSlaveFolders.Padding = new System.Windows.Forms.Padding(3);
				this.tabSlaveFolders.Size = new System.Drawing.Size(525, 270);
				this.tabSlaveFolders.TabIndex = 1;
				this.tabSlaveFolders.Text = "Slave Folders";
				this.tabSlaveFolders.UseVisualStyleBackColor = true;
				// 
				// chkAlarmFolders_NetCheckOnly
				// 
				this.chkAlarmFolders_NetCheckOnly.Location = new System.Drawing.Point(189, 88);
				this.chkAlarmFolders_NetCheckOnly.Name = "chkAlarmFolders_NetCheckOnly";
				this.chkAlarmFolders_NetCheckOnly.Size = new System.Drawing.Size(295, 20);
				this.chkAlarmFolders_NetCheckOnly.TabIndex = 121;
				this.chkAlarmFolders_NetCheckOnly.Text = "(Network Check Only - Do NOT Scan for Alarms)";
				this.chkAlarmFolders_NetCheckOnly.CheckedChanged += new System.EventHandler(this.chkAlarmFolders_NetCheckOnly_CheckedChanged);
				// 
				// lblAlarmFolders_NetCheckOnly
				// 
				this.lblAlarmFolders_NetCheckOnly.AutoSize = true;
				this.lblAlarmFolders_NetCheckOnly.Location = new System.Drawing.Point(135, 90);
				this.lblAlarmFolders_NetCheckOnly.Name = "lblAlarmFolders_NetCheckOnly";
				this.lblAlarmFolders_NetCheckOnly.Size = new System.Drawing.Size(48, 13);
				this.lblAlarmFolders_NetCheckOnly.TabIndex = 120;
				this.lblAlarmFolders_NetCheckOnly.Text = "Net Only";
				// 
				// lstSlaveFolders
				// 
				this.lstSlaveFolders.FormattingEnabled = true;
				this.lstSlaveFolders.Location = new System.Drawing.Point(16, 13);
				this.lstSlaveFolders.Name = "lstSlaveFolders";
				this.lstSlaveFolders.Size = new System.Drawing.Size(113, 82);
				this.lstSlaveFolders.TabIndex = 2;
				this.lstSlaveFolders.SelectedIndexChanged += new System.EventHandler(this.lstAlarmFolders_SelectedIndexChanged);
				// 
				// lblNetErr_ResetMins
				// 
				this.lblNetErr_ResetMins.AutoSize = true;
				this.lblNetErr_ResetMins.Location = new System.Drawing.Point(14, 207);
				this.lblNetErr_ResetMins.Name = "lblNetErr_ResetMins";
				this.lblNetErr_ResetMins.Size = new System.Drawing.Size(154, 13);
				this.lblNetErr_ResetMins.TabIndex = 119;
				this.lblNetErr_ResetMins.Text = "Network Errors - Reset Minutes";
				// 
				// txtNetErr_ResetMins
				// 
				this.txtNetErr_ResetMins.BackColor = System.Drawing.SystemColors.ControlLightLight;
				this.txtNetErr_ResetMins.Location = new System.Drawing.Point(184, 203);
				this.txtNetErr_ResetMins.Name = "txtNetErr_ResetMins";
				this.txtNetErr_ResetMins.ReadOnly = true;
				this.txtNetErr_ResetMins.Size = new System.Drawing.Size(242, 20);
				this.txtNetErr_ResetMins.TabIndex = 118;
				this.txtNetErr_ResetMins.Click += new System.EventHandler(this.txtNetErr_ResetMins_Click);
				// 
				// cmdAlarmFoldersAdd
				// 
				this.cmdAlarmFoldersAdd.Location = new System.Drawing.Point(16, 97);
				this.cmdAlarmFoldersAdd.Name = "cmdAlarmFoldersAdd";
				this.cmdAlarmFoldersAdd.Size = new System.Drawing.Size(56, 21);
				this.cmdAlarmFoldersAdd.TabIndex = 0;
				this.cmdAlarmFoldersAdd.Text = "Add";
				this.cmdAlarmFoldersAdd.UseVisualStyleBackColor = true;
				this.cmdAlarmFoldersAdd.Click += new System.EventHandler(this.cmdAlarmFoldersAdd_Click);
				// 
				// cmdNetErr_ResetMins
				// 
				this.cmdNetErr_ResetMins.Location = new System.Drawing.Point(432, 202);
				this.cmdNetErr_ResetMins.Name = "cmdNetErr_ResetMins";
				this.cmdNetErr_ResetMins.Size = new System.Drawing.Size(48, 20);
				this.cmdNetErr_ResetMins.TabIndex = 117;
				this.cmdNetErr_ResetMins.Text = "Set";
				this.cmdNetErr_ResetMins.Click += new System.EventHandler(this.cmdNetErr_ResetMins_Click);
				// 
				// cmdAlarmFoldersRemove
				// 
				this.cmdAlarmFoldersRemove.Location = new System.Drawing.Point(73, 97);
				this.cmdAlarmFoldersRemove.Name = "cmdAlarmFoldersRemove";
				this.cmdAlarmFoldersRemove.Size = new System.Drawing.Size(56, 21);
				this.cmdAlarmFoldersRemove.TabIndex = 1;
				this.cmdAlarmFoldersRemove.Text = "Remove";
				this.cmdAlarmFoldersRemove.UseVisualStyleBackColor = true;
				// 
				// lblNetErr_DelayMins
				// 
				this.lblNetErr_DelayMins.AutoSize = true;
				this.lblNetErr_DelayMins.Location = new System.Drawing.Point(15, 183);
				this.lblNetErr_DelayMins.Name = "lblNetErr_DelayMins";
				this.lblNetErr_DelayMins.Size = new System.Drawing.Size(153, 13);
				this.lblNetErr_DelayMins.TabIndex = 116;
				this.lblNetErr_DelayMins.Text = "Network Errors - Delay Minutes";
				// 
				// lblAlarmFoldersName
				// 
				this.lblAlarmFoldersName.AutoSize = true;
				this.lblAlarmFoldersName.Location = new System.Drawing.Point(134, 17);
				this.lblAlarmFoldersName.Name = "lblAlarmFoldersName";
				this.lblAlarmFoldersName.Size = new System.Drawing.Size(55, 13);
				this.lblAlarmFoldersName.TabIndex = 102;
				this.lblAlarmFoldersName.Text = "Ref Name";
				// 
				// txtNetErr_DelayMins
				// 
				this.txtNetErr_DelayMins.BackColor = System.Drawing.SystemColors.ControlLightLight;
				this.txtNetErr_DelayMins.Location = new System.Drawing.Point(185, 179);
				this.txtNetErr_DelayMins.Name = "txtNetErr_DelayMins";
				this.txtNetErr_DelayMins.ReadOnly = true;
				this.txtNetErr_DelayMins.Size = new System.Drawing.Size(242, 20);
				this.txtNetErr_DelayMins.TabIndex = 115;
				this.txtNetErr_DelayMins.Click += new System.EventHandler(this.txtNetErr_DelayMins_Click);
				// 
				// cmdAlarmFoldersName
				// 
				this.cmdAlarmFoldersName.Location = new System.Drawing.Point(437, 13);
				this.cmdAlarmFoldersName.Name = "cmdAlarmFoldersName";
				this.cmdAlarmFoldersName.Size = new System.Drawing.Size(48, 20);
				this.cmdAlarmFoldersName.TabIndex = 103;
				this.cmdAlarmFoldersName.Text = "Set";
				this.cmdAlarmFoldersName.Click += new System.EventHandler(this.cmdAlarmFoldersName_Click);
				// 
				// cmdNetErr_DelayMins
				// 
				this.cmdNetErr_DelayMins.Location = new System.Drawing.Point(433, 178);
				this.cmdNetErr_DelayMins.Name = "cmdNetErr_DelayMins";
				this.cmdNetErr_DelayMins.Size = new System.Drawing.Size(48, 20);
				this.cmdNetErr_DelayMins.TabIndex = 114;
				this.cmdNetErr_DelayMins.Text = "Set";
				this.cmdNetErr_DelayMins.Click += new System.EventHandler(this.cmdNetErr_DelayMins_Click);
				// 
				// txtAlarmFoldersName
				// 
				this.txtAlarmFoldersName.BackColor = System.Drawing.SystemColors.ControlLightLight;
				this.txtAlarmFoldersName.Location = new System.Drawing.Point(189, 14);
				this.txtAlarmFoldersName.Name = "txtAlarmFoldersName";
				this.txtAlarmFoldersName.ReadOnly = true;
				this.txtAlarmFoldersName.Size = new System.Drawing.Size(242, 20);
				this.txtAlarmFoldersName.TabIndex = 104;
				this.txtAlarmFoldersName.Click += new System.EventHandler(this.txtAlarmFoldersName_Click);
				// 
				// lblNetErr_AlarmGroup
				// 
				this.lblNetErr_AlarmGroup.AutoSize = true;
				this.lblNetErr_AlarmGroup.Location = new System.Drawing.Point(15, 159);
				this.lblNetErr_AlarmGroup.Name = "lblNetErr_AlarmGroup";
				this.lblNetErr_AlarmGroup.Size = new System.Drawing.Size(150, 13);
				this.lblNetErr_AlarmGroup.TabIndex = 113;
				this.lblNetErr_AlarmGroup.Text = "Network Errors to Alarm Group";
				// 
				// lblAlarmFoldersLabel
				// 
				this.lblAlarmFoldersLabel.AutoSize = true;
				this.lblAlarmFoldersLabel.Location = new System.Drawing.Point(135, 42);
				this.lblAlarmFoldersLabel.Name = "lblAlarmFoldersLabel";
				this.lblAlarmFoldersLabel.Size = new System.Drawing.Size(46, 13);
				this.lblAlarmFoldersLabel.TabIndex = 105;
				this.lblAlarmFoldersLabel.Text = "Enabled";
				// 
				// txtNetErr_AlarmGroup
				// 
				this.txtNetErr_AlarmGroup.BackColor = System.Drawing.SystemColors.ControlLightLight;
				this.txtNetErr_AlarmGroup.Location = new System.Drawing.Point(185, 155);
				this.txtNetErr_AlarmGroup.Name = "txtNetErr_AlarmGroup";
				this.txtNetErr_AlarmGroup.ReadOnly = true;
				this.txtNetErr_AlarmGroup.Size = new System.Drawing.Size(242, 20);
				this.txtNetErr_AlarmGroup.TabIndex = 112;
				this.txtNetErr_AlarmGroup.Click += new System.EventHandler(this.txtNetErr_AlarmGroup_Click);
				// 
				// chkAlarmFoldersEnable
				// 
				this.chkAlarmFoldersEnable.Location = new System.Drawing.Point(189, 41);
				this.chkAlarmFoldersEnable.Name = "chkAlarmFoldersEnable";
				this.chkAlarmFoldersEnable.Size = new System.Drawing.Size(16, 16);
				this.chkAlarmFoldersEnable.TabIndex = 106;
				this.chkAlarmFoldersEnable.CheckedChanged += new System.EventHandler(this.chkAlarmFoldersEnable_CheckedChanged);
				// 
				// cmdNetErr_AlarmGroup
				// 
				this.cmdNetErr_AlarmGroup.Location = new System.Drawing.Point(433, 154);
				this.cmdNetErr_AlarmGroup.Name = "cmdNetErr_AlarmGroup";
				this.cmdNetErr_AlarmGroup.Size = new System.Drawing.Size(48, 20);
				this.cmdNetErr_AlarmGroup.TabIndex = 111;
				this.cmdNetErr_AlarmGroup.Text = "Set";
				this.cmdNetErr_AlarmGroup.Click += new System.EventHandler(this.cmdNetErr_AlarmGroup_Click);
				// 
				// lblAlarmFoldersFolder
				// 
				this.lblAlarmFoldersFolder.AutoSize = true;
				this.lblAlarmFoldersFolder.Location = new System.Drawing.Point(134, 66);
				this.lblAlarmFoldersFolder.Name = "lblAlarmFoldersFolder";
				this.lblAlarmFoldersFolder.Size = new System.Drawing.Size(36, 13);
				this.lblAlarmFoldersFolder.TabIndex = 107;
				this.lblAlarmFoldersFolder.Text = "Folder";
				// 
				// txtAlarmFoldersFolder
				// 
				this.txtAlarmFoldersFolder.BackColor = System.Drawing.SystemColors.ControlLightLight;
				this.txtAlarmFoldersFolder.Location = new System.Drawing.Point(189, 63);
				this.txtAlarmFoldersFolder.Name = "txtAlarmFoldersFolder";
				this.txtAlarmFoldersFolder.ReadOnly = true;
				this.txtAlarmFoldersFolder.Size = new System.Drawing.Size(242, 20);
				this.txtAlarmFoldersFolder.TabIndex = 109;
				this.txtAlarmFoldersFolder.Click += new System.EventHandler(this.txtAlarmFoldersFolder_Click);
				// 
				// cmdAlarmFoldersFolder
				// 
				this.cmdAlarmFoldersFolder.Location = new System.Drawing.Point(437, 62);
				this.cmdAlarmFoldersFolder.Name = "cmdAlarmFoldersFolder";
				this.cmdAlarmFoldersFolder.Size = new System.Drawing.Size(48, 20);
				this.cmdAlarmFoldersFolder.TabIndex = 108;
				this.cmdAlarmFoldersFolder.Text = "Set";
				this.cmdAlarmFoldersFolder.Click += new System.EventHandler(this.cmdAlarmFoldersFolder_Click);
				// 
				// groupBox3
				// 
				this.groupBox3.Location = new System.Drawing.Point(18, 132);
				this.groupBox3.Name = "groupBox3";
				this.groupBox3.Size = new System.Drawing.Size(466, 8);
				this.groupBox3.TabIndex = 110;
				this.groupBox3.TabStop = false;

				// 
				// fraRosters
				// 
				this.fraRosters.Controls.Add(this.lstRosters);
				this.fraRosters.Controls.Add(this.cmdRosterName);
				this.fraRosters.Controls.Add(this.lblRosterName);
				this.fraRosters.Controls.Add(this.lblRosterNameLabel);
				this.fraRosters.Controls.Add(this.cmdRosterRemove);
				this.fraRosters.Controls.Add(this.cmdRosterAdd);
				this.fraRosters.Location = new System.Drawing.Point(712, 44);
				this.fraRosters.Name = "fraRosters";
				this.fraRosters.Size = new System.Drawing.Size(79, 38);
				this.fraRosters.TabIndex = 7;
				this.fraRosters.TabStop = false;
				this.fraRosters.Text = "Rosters";
				// 
				// lstRosters
				// 
				this.lstRosters.FormattingEnabled = true;
				this.lstRosters.Location = new System.Drawing.Point(21, 22);
				this.lstRosters.Name = "lstRosters";
				this.lstRosters.Size = new System.Drawing.Size(160, 160);
				this.lstRosters.TabIndex = 110;
				this.lstRosters.SelectedIndexChanged += new System.EventHandler(this.lstRosters_SelectedIndexChanged);
				// 
				// cmdRosterName
				// 
				this.cmdRosterName.Location = new System.Drawing.Point(387, 24);
				this.cmdRosterName.Name = "cmdRosterName";
				this.cmdRosterName.Size = new System.Drawing.Size(48, 20);
				this.cmdRosterName.TabIndex = 100;
				this.cmdRosterName.Text = "Set";
				this.cmdRosterName.Click += new System.EventHandler(this.cmdRosterName_Click);
				// 
				// lblRosterName
				// 
				this.lblRosterName.BackColor = System.Drawing.SystemColors.ControlLightLight;
				this.lblRosterName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.lblRosterName.Location = new System.Drawing.Point(227, 24);
				this.lblRosterName.Name = "lblRosterName";
				this.lblRosterName.Size = new System.Drawing.Size(160, 20);
				this.lblRosterName.TabIndex = 99;
				this.lblRosterName.Click += new System.EventHandler(this.lblRosterName_Click);
				// 
				// lblRosterNameLabel
				// 
				this.lblRosterNameLabel.Location = new System.Drawing.Point(187, 28);
				this.lblRosterNameLabel.Name = "lblRosterNameLabel";
				this.lblRosterNameLabel.Size = new System.Drawing.Size(40, 16);
				this.lblRosterNameLabel.TabIndex = 98;
				this.lblRosterNameLabel.Text = "Name";
				// 
				// cmdRosterRemove
				// 
				this.cmdRosterRemove.Location = new System.Drawing.Point(104, 184);
				this.cmdRosterRemove.Name = "cmdRosterRemove";
				this.cmdRosterRemove.Size = new System.Drawing.Size(77, 24);
				this.cmdRosterRemove.TabIndex = 97;
				this.cmdRosterRemove.Text = "Remove";
				this.cmdRosterRemove.Click += new System.EventHandler(this.cmdRosterRemove_Click);
				// 
				// cmdRosterAdd
				// 
				this.cmdRosterAdd.Location = new System.Drawing.Point(21, 184);
				this.cmdRosterAdd.Name = "cmdRosterAdd";
				this.cmdRosterAdd.Size = new System.Drawing.Size(77, 24);
				this.cmdRosterAdd.TabIndex = 96;
				this.cmdRosterAdd.Text = "Add";
				this.cmdRosterAdd.Click += new System.EventHandler(this.cmdRosterAdd_Click);
				// 
				// fraUsers
				// 
				this.fraUsers.Controls.Add(this.cmdUserLogging);
				this.fraUsers.Controls.Add(this.lblUserLogging);
				this.fraUsers.Controls.Add(this.lblUserLoggingLabel);
				this.fraUsers.Controls.Add(this.cmdUserSetValue);
				this.fraUsers.Controls.Add(this.lblUserSetValue);
				this.fraUsers.Controls.Add(this.lblUserSetValueLabel);
				this.fraUsers.Controls.Add(this.cmdUserGetValue);
				this.fraUsers.Controls.Add(this.lblUserGetValue);
				this.fraUsers.Controls.Add(this.lblUserGetValueLabel);
				this.fraUsers.Controls.Add(this.cmdUserAlarms);
				this.fraUsers.Controls.Add(this.lblUserAlarms);
				this.fraUsers.Controls.Add(this.lblUserAlarmsLabel);
				this.fraUsers.Controls.Add(this.cmdUserAddress);
				this.fraUsers.Controls.Add(this.lblUserAddress);
				this.fraUsers.Controls.Add(this.lblUserAddressLabel);
				this.fraUsers.Controls.Add(this.cmdUserName);
				this.fraUsers.Controls.Add(this.lblUserName);
				this.fraUsers.Controls.Add(this.lblUserNameLabel);
				this.fraUsers.Controls.Add(this.cmdUserRemove);
				this.fraUsers.Controls.Add(this.cmdUserAdd);
				this.fraUsers.Controls.Add(this.lstUsers);
				this.fraUsers.Location = new System.Drawing.Point(709, 86);
				this.fraUsers.Name = "fraUsers";
				this.fraUsers.Size = new System.Drawing.Size(65, 67);
				this.fraUsers.TabIndex = 8;
				this.fraUsers.TabStop = false;
				this.fraUsers.Text = "Users";
				// 
				// cmdUserLogging
				// 
				this.cmdUserLogging.Location = new System.Drawing.Point(440, 152);
				this.cmdUserLogging.Name = "cmdUserLogging";
				this.cmdUserLogging.Size = new System.Drawing.Size(48, 20);
				this.cmdUserLogging.TabIndex = 97;
				this.cmdUserLogging.Text = "Set";
				this.cmdUserLogging.Click += new System.EventHandler(this.cmdUserLogging_Click);
				// 
				// lblUserLogging
				// 
				this.lblUserLogging.BackColor = System.Drawing.SystemColors.ControlLightLight;
				this.lblUserLogging.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.lblUserLogging.Location = new System.Drawing.Point(288, 152);
				this.lblUserLogging.Name = "lblUserLogging";
				this.lblUserLogging.Size = new System.Drawing.Size(152, 20);
				this.lblUserLogging.TabIndex = 96;
				this.lblUserLogging.Click += new System.EventHandler(this.lblUserLogging_Click);
				// 
				// lblUserLoggingLabel
				// 
				this.lblUserLoggingLabel.Location = new System.Drawing.Point(168, 156);
				this.lblUserLoggingLabel.Name = "lblUserLoggingLabel";
				this.lblUserLoggingLabel.Size = new System.Drawing.Size(120, 16);
				this.lblUserLoggingLabel.TabIndex = 95;
				this.lblUserLoggingLabel.Text = "Enable for Logging";
				// 
				// cmdUserSetValue
				// 
				this.cmdUserSetValue.Location = new System.Drawing.Point(440, 128);
				this.cmdUserSetValue.Name = "cmdUserSetValue";
				this.cmdUserSetValue.Size = new System.Drawing.Size(48, 20);
				this.cmdUserSetValue.TabIndex = 94;
				this.cmdUserSetValue.Text = "Set";
				this.cmdUserSetValue.Click += new System.EventHandler(this.cmdUserSetValue_Click);
				// 
				// lblUserSetValue
				// 
				this.lblUserSetValue.BackColor = System.Drawing.SystemColors.ControlLightLight;
				this.lblUserSetValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.lblUserSetValue.Location = new System.Drawing.Point(288, 128);
				this.lblUserSetValue.Name = "lblUserSetValue";
				this.lblUserSetValue.Size = new System.Drawing.Size(152, 20);
				this.lblUserSetValue.TabIndex = 93;
				this.lblUserSetValue.Click += new System.EventHandler(this.lblUserSetValue_Click);
				// 
				// lblUserSetValueLabel
				// 
				this.lblUserSetValueLabel.Location = new System.Drawing.Point(168, 132);
				this.lblUserSetValueLabel.Name = "lblUserSetValueLabel";
				this.lblUserSetValueLabel.Size = new System.Drawing.Size(120, 16);
				this.lblUserSetValueLabel.TabIndex = 92;
				this.lblUserSetValueLabel.Text = "Enable for Set Value";
				// 
				// cmdUserGetValue
				// 
				this.cmdUserGetValue.Location = new System.Drawing.Point(440, 104);
				this.cmdUserGetValue.Name = "cmdUserGetValue";
				this.cmdUserGetValue.Size = new System.Drawing.Size(48, 20);
				this.cmdUserGetValue.TabIndex = 91;
				this.cmdUserGetValue.Text = "Set";
				this.cmdUserGetValue.Click += new System.EventHandler(this.cmdUserGetValue_Click);
				// 
				// lblUserGetValue
				// 
				this.lblUserGetValue.BackColor = System.Drawing.SystemColors.ControlLightLight;
				this.lblUserGetValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.lblUserGetValue.Location = new System.Drawing.Point(288, 104);
				this.lblUserGetValue.Name = "lblUserGetValue";
				this.lblUserGetValue.Size = new System.Drawing.Size(152, 20);
				this.lblUserGetValue.TabIndex = 90;
				this.lblUserGetValue.Click += new System.EventHandler(this.lblUserGetValue_Click);
				// 
				// lblUserGetValueLabel
				// 
				this.lblUserGetValueLabel.Location = new System.Drawing.Point(168, 108);
				this.lblUserGetValueLabel.Name = "lblUserGetValueLabel";
				this.lblUserGetValueLabel.Size = new System.Drawing.Size(120, 16);
				this.lblUserGetValueLabel.TabIndex = 89;
				this.lblUserGetValueLabel.Text = "Enable for Get Value";
				// 
				// cmdUserAlarms
				// 
				this.cmdUserAlarms.Location = new System.Drawing.Point(440, 80);
				this.cmdUserAlarms.Name = "cmdUserAlarms";
				this.cmdUserAlarms.Size = new System.Drawing.Size(48, 20);
				this.cmdUserAlarms.TabIndex = 88;
				this.cmdUserAlarms.Text = "Set";
				this.cmdUserAlarms.Click += new System.EventHandler(this.cmdUserAlarms_Click);
				// 
				// lblUserAlarms
				// 
				this.lblUserAlarms.BackColor = System.Drawing.SystemColors.ControlLightLight;
				this.lblUserAlarms.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.lblUserAlarms.Location = new System.Drawing.Point(288, 80);
				this.lblUserAlarms.Name = "lblUserAlarms";
				this.lblUserAlarms.Size = new System.Drawing.Size(152, 20);
				this.lblUserAlarms.TabIndex = 87;
				this.lblUserAlarms.Click += new System.EventHandler(this.lblUserAlarms_Click);
				// 
				// lblUserAlarmsLabel
				// 
				this.lblUserAlarmsLabel.Location = new System.Drawing.Point(168, 84);
				this.lblUserAlarmsLabel.Name = "lblUserAlarmsLabel";
				this.lblUserAlarmsLabel.Size = new System.Drawing.Size(96, 16);
				this.lblUserAlarmsLabel.TabIndex = 86;
				this.lblUserAlarmsLabel.Text = "Enable for Alarms";
				// 
				// cmdUserAddress
				// 
				this.cmdUserAddress.Location = new System.Drawing.Point(440, 48);
				this.cmdUserAddress.Name = "cmdUserAddress";
				this.cmdUserAddress.Size = new System.Drawing.Size(48, 20);
				this.cmdUserAddress.TabIndex = 85;
				this.cmdUserAddress.Text = "Set";
				this.cmdUserAddress.Click += new System.EventHandler(this.cmdUserAddress_Click);
				// 
				// lblUserAddress
				// 
				this.lblUserAddress.BackColor = System.Drawing.SystemColors.ControlLightLight;
				this.lblUserAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.lblUserAddress.Location = new System.Drawing.Point(288, 48);
				this.lblUserAddress.Name = "lblUserAddress";
				this.lblUserAddress.Size = new System.Drawing.Size(152, 20);
				this.lblUserAddress.TabIndex = 84;
				this.lblUserAddress.Click += new System.EventHandler(this.lblUserAddress_Click);
				// 
				// lblUserAddressLabel
				// 
				this.lblUserAddressLabel.Location = new System.Drawing.Point(168, 52);
				this.lblUserAddressLabel.Name = "lblUserAddressLabel";
				this.lblUserAddressLabel.Size = new System.Drawing.Size(114, 16);
				this.lblUserAddressLabel.TabIndex = 83;
				this.lblUserAddressLabel.Text = "Phone or Email";
				// 
				// cmdUserName
				// 
				this.cmdUserName.Location = new System.Drawing.Point(440, 24);
				this.cmdUserName.Name = "cmdUserName";
				this.cmdUserName.Size = new System.Drawing.Size(48, 20);
				this.cmdUserName.TabIndex = 81;
				this.cmdUserName.Text = "Set";
				this.cmdUserName.Click += new System.EventHandler(this.cmdUserName_Click);
				// 
				// lblUserName
				// 
				this.lblUserName.BackColor = System.Drawing.SystemColors.ControlLightLight;
				this.lblUserName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.lblUserName.Location = new System.Drawing.Point(288, 24);
				this.lblUserName.Name = "lblUserName";
				this.lblUserName.Size = new System.Drawing.Size(152, 20);
				this.lblUserName.TabIndex = 80;
				this.lblUserName.Click += new System.EventHandler(this.lblUserName_Click);
				// 
				// lblUserNameLabel
				// 
				this.lblUserNameLabel.Location = new System.Drawing.Point(168, 28);
				this.lblUserNameLabel.Name = "lblUserNameLabel";
				this.lblUserNameLabel.Size = new System.Drawing.Size(72, 16);
				this.lblUserNameLabel.TabIndex = 79;
				this.lblUserNameLabel.Text = "Name";
				// 
				// cmdUserRemove
				// 
				this.cmdUserRemove.Location = new System.Drawing.Point(88, 184);
				this.cmdUserRemove.Name = "cmdUserRemove";
				this.cmdUserRemove.Size = new System.Drawing.Size(72, 24);
				this.cmdUserRemove.TabIndex = 2;
				this.cmdUserRemove.Text = "Remove";
				this.cmdUserRemove.Click += new System.EventHandler(this.cmdUserRemove_Click);
				// 
				// cmdUserAdd
				// 
				this.cmdUserAdd.Location = new System.Drawing.Point(8, 184);
				this.cmdUserAdd.Name = "cmdUserAdd";
				this.cmdUserAdd.Size = new System.Drawing.Size(72, 24);
				this.cmdUserAdd.TabIndex = 1;
				this.cmdUserAdd.Text = "Add";
				this.cmdUserAdd.Click += new System.EventHandler(this.cmdUserAdd_Click);
				// 
				// lstUsers
				// 
				this.lstUsers.Location = new System.Drawing.Point(8, 24);
				this.lstUsers.Name = "lstUsers";
				this.lstUsers.Size = new System.Drawing.Size(152, 160);
				this.lstUsers.Sorted = true;
				this.lstUsers.TabIndex = 0;
				this.lstUsers.SelectedIndexChanged += new System.EventHandler(this.lstUsers_SelectedIndexChanged);
				// 
				// fraGeneral
				// 
				this.fraGeneral.Controls.Add(this.cboAlarmMsgFormat);
				this.fraGeneral.Controls.Add(this.lblAlarmMsgFormat);
				this.fraGeneral.Controls.Add(this.lblSendAckn);
				this.fraGeneral.Controls.Add(this.chkSendAckn);
				this.fraGeneral.Controls.Add(this.cmdWarnings);
				this.fraGeneral.Controls.Add(this.lblWarnings);
				this.fraGeneral.Controls.Add(this.lblWarningsLabel);
				this.fraGeneral.Controls.Add(this.cmdReports);
				this.fraGeneral.Controls.Add(this.lblReports);
				this.fraGeneral.Controls.Add(this.lblReportsLabel);
				this.fraGeneral.Controls.Add(this.cmdDeleteMonths);
				this.fraGeneral.Controls.Add(this.lblDeleteMonths);
				this.fraGeneral.Controls.Add(this.lblDeleteMonthsLabel);
				this.fraGeneral.Controls.Add(this.cmdCompanyContact);
				this.fraGeneral.Controls.Add(this.lblCompanyContact);
				this.fraGeneral.Controls.Add(this.cmdCompanyName);
				this.fraGeneral.Controls.Add(this.lblCompanyName);
				this.fraGeneral.Controls.Add(this.lblCompanyContactLabel);
				this.fraGeneral.Controls.Add(this.lblCompanyNameLabel);
				this.fraGeneral.Location = new System.Drawing.Point(596, 95);
				this.fraGeneral.Name = "fraGeneral";
				this.fraGeneral.Size = new System.Drawing.Size(79, 48);
				this.fraGeneral.TabIndex = 9;
				this.fraGeneral.TabStop = false;
				this.fraGeneral.Text = "General";
				// 
				// cboAlarmMsgFormat
				// 
				this.cboAlarmMsgFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.cboAlarmMsgFormat.FormattingEnabled = true;
				this.cboAlarmMsgFormat.Items.AddRange(new object[] {
            "HTML Format",
            "TEXT Format"});
				this.cboAlarmMsgFormat.Location = new System.Drawing.Point(176, 146);
				this.cboAlarmMsgFormat.Name = "cboAlarmMsgFormat";
				this.cboAlarmMsgFormat.Size = new System.Drawing.Size(225, 21);
				this.cboAlarmMsgFormat.TabIndex = 103;
				// 
				// lblAlarmMsgFormat
				// 
				this.lblAlarmMsgFormat.Location = new System.Drawing.Point(17, 149);
				this.lblAlarmMsgFormat.Name = "lblAlarmMsgFormat";
				this.lblAlarmMsgFormat.Size = new System.Drawing.Size(143, 14);
				this.lblAlarmMsgFormat.TabIndex = 102;
				this.lblAlarmMsgFormat.Text = "Alarm Msg Email Format";
				// 
				// lblSendAckn
				// 
				this.lblSendAckn.Location = new System.Drawing.Point(17, 175);
				this.lblSendAckn.Name = "lblSendAckn";
				this.lblSendAckn.Size = new System.Drawing.Size(143, 29);
				this.lblSendAckn.TabIndex = 100;
				this.lblSendAckn.Text = "Send Confirmation on Alarm Acknowledgement";
				// 
				// chkSendAckn
				// 
				this.chkSendAckn.AutoSize = true;
				this.chkSendAckn.Location = new System.Drawing.Point(178, 176);
				this.chkSendAckn.Name = "chkSendAckn";
				this.chkSendAckn.Size = new System.Drawing.Size(15, 14);
				this.chkSendAckn.TabIndex = 99;
				this.chkSendAckn.UseVisualStyleBackColor = true;
				// 
				// cmdWarnings
				// 
				this.cmdWarnings.Location = new System.Drawing.Point(409, 121);
				this.cmdWarnings.Name = "cmdWarnings";
				this.cmdWarnings.Size = new System.Drawing.Size(48, 20);
				this.cmdWarnings.TabIndex = 98;
				this.cmdWarnings.Text = "Set";
				this.cmdWarnings.Click += new System.EventHandler(this.cmdWarnings_Click);
				// 
				// lblWarnings
				// 
				this.lblWarnings.BackColor = System.Drawing.SystemColors.ControlLightLight;
				this.lblWarnings.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.lblWarnings.Location = new System.Drawing.Point(177, 121);
				this.lblWarnings.Name = "lblWarnings";
				this.lblWarnings.Size = new System.Drawing.Size(224, 20);
				this.lblWarnings.TabIndex = 97;
				this.lblWarnings.Click += new System.EventHandler(this.lblWarnings_Click);
				// 
				// lblWarningsLabel
				// 
				this.lblWarningsLabel.Location = new System.Drawing.Point(17, 123);
				this.lblWarningsLabel.Name = "lblWarningsLabel";
				this.lblWarningsLabel.Size = new System.Drawing.Size(154, 20);
				this.lblWarningsLabel.TabIndex = 96;
				this.lblWarningsLabel.Text = "Email Warnings to";
				// 
				// cmdReports
				// 
				this.cmdReports.Location = new System.Drawing.Point(408, 96);
				this.cmdReports.Name = "cmdReports";
				this.cmdReports.Size = new System.Drawing.Size(48, 20);
				this.cmdReports.TabIndex = 95;
				this.cmdReports.Text = "Set";
				this.cmdReports.Click += new System.EventHandler(this.cmdReports_Click);
				// 
				// lblReports
				// 
				this.lblReports.BackColor = System.Drawing.SystemColors.ControlLightLight;
				this.lblReports.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.lblReports.Location = new System.Drawing.Point(176, 96);
				this.lblReports.Name = "lblReports";
				this.lblReports.Size = new System.Drawing.Size(224, 20);
				this.lblReports.TabIndex = 94;
				this.lblReports.Click += new System.EventHandler(this.lblReports_Click);
				// 
				// lblReportsLabel
				// 
				this.lblReportsLabel.Location = new System.Drawing.Point(17, 98);
				this.lblReportsLabel.Name = "lblReportsLabel";
				this.lblReportsLabel.Size = new System.Drawing.Size(151, 20);
				this.lblReportsLabel.TabIndex = 93;
				this.lblReportsLabel.Text = "Email Daily Reports to";
				// 
				// cmdDeleteMonths
				// 
				this.cmdDeleteMonths.Location = new System.Drawing.Point(408, 72);
				this.cmdDeleteMonths.Name = "cmdDeleteMonths";
				this.cmdDeleteMonths.Size = new System.Drawing.Size(48, 20);
				this.cmdDeleteMonths.TabIndex = 83;
				this.cmdDeleteMonths.Text = "Set";
				this.cmdDeleteMonths.Click += new System.EventHandler(this.cmdDeleteMonths_Click);
				// 
				// lblDeleteMonths
				// 
				this.lblDeleteMonths.BackColor = System.Drawing.SystemColors.ControlLightLight;
				this.lblDeleteMonths.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.lblDeleteMonths.Location = new System.Drawing.Point(176, 72);
				this.lblDeleteMonths.Name = "lblDeleteMonths";
				this.lblDeleteMonths.Size = new System.Drawing.Size(224, 20);
				this.lblDeleteMonths.TabIndex = 82;
				this.lblDeleteMonths.Click += new System.EventHandler(this.lblDeleteMonths_Click);
				// 
				// lblDeleteMonthsLabel
				// 
				this.lblDeleteMonthsLabel.Location = new System.Drawing.Point(16, 74);
				this.lblDeleteMonthsLabel.Name = "lblDeleteMonthsLabel";
				this.lblDeleteMonthsLabel.Size = new System.Drawing.Size(152, 16);
				this.lblDeleteMonthsLabel.TabIndex = 81;
				this.lblDeleteMonthsLabel.Text = "Keep log files for (months)";
				// 
				// cmdCompanyContact
				// 
				this.cmdCompanyContact.Location = new System.Drawing.Point(408, 48);
				this.cmdCompanyContact.Name = "cmdCompanyContact";
				this.cmdCompanyContact.Size = new System.Drawing.Size(48, 20);
				this.cmdCompanyContact.TabIndex = 80;
				this.cmdCompanyContact.Text = "Set";
				this.cmdCompanyContact.Click += new System.EventHandler(this.cmdCompanyContact_Click);
				// 
				// lblCompanyContact
				// 
				this.lblCompanyContact.BackColor = System.Drawing.SystemColors.ControlLightLight;
				this.lblCompanyContact.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.lblCompanyContact.Location = new System.Drawing.Point(176, 48);
				this.lblCompanyContact.Name = "lblCompanyContact";
				this.lblCompanyContact.Size = new System.Drawing.Size(224, 20);
				this.lblCompanyContact.TabIndex = 79;
				this.lblCompanyContact.Click += new System.EventHandler(this.lblCompanyContact_Click);
				// 
				// cmdCompanyName
				// 
				this.cmdCompanyName.Location = new System.Drawing.Point(408, 24);
				this.cmdCompanyName.Name = "cmdCompanyName";
				this.cmdCompanyName.Size = new System.Drawing.Size(48, 20);
				this.cmdCompanyName.TabIndex = 78;
				this.cmdCompanyName.Text = "Set";
				this.cmdCompanyName.Click += new System.EventHandler(this.cmdCompanyName_Click);
				// 
				// lblCompanyName
				// 
				this.lblCompanyName.BackColor = System.Drawing.SystemColors.ControlLightLight;
				this.lblCompanyName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.lblCompanyName.Location = new System.Drawing.Point(176, 24);
				this.lblCompanyName.Name = "lblCompanyName";
				this.lblCompanyName.Size = new System.Drawing.Size(224, 20);
				this.lblCompanyName.TabIndex = 77;
				this.lblCompanyName.Click += new System.EventHandler(this.lblCompanyName_Click);
				// 
				// lblCompanyContactLabel
				// 
				this.lblCompanyContactLabel.Location = new System.Drawing.Point(16, 50);
				this.lblCompanyContactLabel.Name = "lblCompanyContactLabel";
				this.lblCompanyContactLabel.Size = new System.Drawing.Size(144, 16);
				this.lblCompanyContactLabel.TabIndex = 76;
				this.lblCompanyContactLabel.Text = "Company Contact";
				// 
				// lblCompanyNameLabel
				// 
				this.lblCompanyNameLabel.Location = new System.Drawing.Point(16, 25);
				this.lblCompanyNameLabel.Name = "lblCompanyNameLabel";
				this.lblCompanyNameLabel.Size = new System.Drawing.Size(160, 16);
				this.lblCompanyNameLabel.TabIndex = 75;
				this.lblCompanyNameLabel.Text = "Company Name";
				// 
				// fraOperation
				// 
				this.fraOperation.Controls.Add(this.cmdAutoClose);
				this.fraOperation.Controls.Add(this.lblAutoClose);
				this.fraOperation.Controls.Add(this.lblAutoCloseLabel);
				this.fraOperation.Controls.Add(this.chkPwd);
				this.fraOperation.Controls.Add(this.chkPwdClose);
				this.fraOperation.Controls.Add(this.cmdPwdClose);
				this.fraOperation.Controls.Add(this.lblPwdClose);
				this.fraOperation.Controls.Add(this.lblPwdCloseLabel);
				this.fraOperation.Controls.Add(this.cmdAutoRun);
				this.fraOperation.Controls.Add(this.lblAutoRun);
				this.fraOperation.Controls.Add(this.lblAutoRunLabel);
				this.fraOperation.Controls.Add(this.cmdPwd);
				this.fraOperation.Controls.Add(this.lblPwd);
				this.fraOperation.Controls.Add(this.lblPwdLabel);
				this.fraOperation.Location = new System.Drawing.Point(726, 159);
				this.fraOperation.Name = "fraOperation";
				this.fraOperation.Size = new System.Drawing.Size(72, 48);
				this.fraOperation.TabIndex = 11;
				this.fraOperation.TabStop = false;
				this.fraOperation.Text = "Operation";
				// 
				// cmdAutoClose
				// 
				this.cmdAutoClose.Location = new System.Drawing.Point(412, 96);
				this.cmdAutoClose.Name = "cmdAutoClose";
				this.cmdAutoClose.Size = new System.Drawing.Size(48, 20);
				this.cmdAutoClose.TabIndex = 85;
				this.cmdAutoClose.Text = "Set";
				// 
				// lblAutoClose
				// 
				this.lblAutoClose.BackColor = System.Drawing.SystemColors.ControlLightLight;
				this.lblAutoClose.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.lblAutoClose.Location = new System.Drawing.Point(180, 96);
				this.lblAutoClose.Name = "lblAutoClose";
				this.lblAutoClose.Size = new System.Drawing.Size(224, 20);
				this.lblAutoClose.TabIndex = 84;
				// 
				// lblAutoCloseLabel
				// 
				this.lblAutoCloseLabel.Location = new System.Drawing.Point(20, 96);
				this.lblAutoCloseLabel.Name = "lblAutoCloseLabel";
				this.lblAutoCloseLabel.Size = new System.Drawing.Size(160, 16);
				this.lblAutoCloseLabel.TabIndex = 83;
				this.lblAutoCloseLabel.Text = "Auto Close with Windows";
				// 
				// chkPwd
				// 
				this.chkPwd.Location = new System.Drawing.Point(348, 24);
				this.chkPwd.Name = "chkPwd";
				this.chkPwd.Size = new System.Drawing.Size(56, 16);
				this.chkPwd.TabIndex = 82;
				this.chkPwd.Text = "Show";
				this.chkPwd.CheckedChanged += new System.EventHandler(this.chkPwd_CheckedChanged);
				// 
				// chkPwdClose
				// 
				this.chkPwdClose.Location = new System.Drawing.Point(348, 48);
				this.chkPwdClose.Name = "chkPwdClose";
				this.chkPwdClose.Size = new System.Drawing.Size(56, 16);
				this.chkPwdClose.TabIndex = 81;
				this.chkPwdClose.Text = "Show";
				this.chkPwdClose.CheckedChanged += new System.EventHandler(this.chkPwdClose_CheckedChanged);
				// 
				// cmdPwdClose
				// 
				this.cmdPwdClose.Location = new System.Drawing.Point(412, 48);
				this.cmdPwdClose.Name = "cmdPwdClose";
				this.cmdPwdClose.Size = new System.Drawing.Size(48, 20);
				this.cmdPwdClose.TabIndex = 80;
				this.cmdPwdClose.Text = "Set";
				this.cmdPwdClose.Click += new System.EventHandler(this.cmdPwdClose_Click);
				// 
				// lblPwdClose
				// 
				this.lblPwdClose.BackColor = System.Drawing.SystemColors.ControlLightLight;
				this.lblPwdClose.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.lblPwdClose.Location = new System.Drawing.Point(180, 48);
				this.lblPwdClose.Name = "lblPwdClose";
				this.lblPwdClose.Size = new System.Drawing.Size(160, 20);
				this.lblPwdClose.TabIndex = 79;
				this.lblPwdClose.Click += new System.EventHandler(this.lblPwdClose_Click);
				// 
				// lblPwdCloseLabel
				// 
				this.lblPwdCloseLabel.Location = new System.Drawing.Point(20, 48);
				this.lblPwdCloseLabel.Name = "lblPwdCloseLabel";
				this.lblPwdCloseLabel.Size = new System.Drawing.Size(152, 16);
				this.lblPwdCloseLabel.TabIndex = 78;
				this.lblPwdCloseLabel.Text = "Password to close";
				// 
				// cmdAutoRun
				// 
				this.cmdAutoRun.Location = new System.Drawing.Point(412, 72);
				this.cmdAutoRun.Name = "cmdAutoRun";
				this.cmdAutoRun.Size = new System.Drawing.Size(48, 20);
				this.cmdAutoRun.TabIndex = 77;
				this.cmdAutoRun.Text = "Set";
				// 
				// lblAutoRun
				// 
				this.lblAutoRun.BackColor = System.Drawing.SystemColors.ControlLightLight;
				this.lblAutoRun.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.lblAutoRun.Location = new System.Drawing.Point(180, 72);
				this.lblAutoRun.Name = "lblAutoRun";
				this.lblAutoRun.Size = new System.Drawing.Size(224, 20);
				this.lblAutoRun.TabIndex = 76;
				// 
				// lblAutoRunLabel
				// 
				this.lblAutoRunLabel.Location = new System.Drawing.Point(20, 72);
				this.lblAutoRunLabel.Name = "lblAutoRunLabel";
				this.lblAutoRunLabel.Size = new System.Drawing.Size(160, 16);
				this.lblAutoRunLabel.TabIndex = 75;
				this.lblAutoRunLabel.Text = "Auto Start with Windows";
				// 
				// cmdPwd
				// 
				this.cmdPwd.Location = new System.Drawing.Point(412, 24);
				this.cmdPwd.Name = "cmdPwd";
				this.cmdPwd.Size = new System.Drawing.Size(48, 20);
				this.cmdPwd.TabIndex = 74;
				this.cmdPwd.Text = "Set";
				this.cmdPwd.Click += new System.EventHandler(this.cmdPwd_Click);
				// 
				// lblPwd
				// 
				this.lblPwd.BackColor = System.Drawing.SystemColors.ControlLightLight;
				this.lblPwd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.lblPwd.Location = new System.Drawing.Point(180, 24);
				this.lblPwd.Name = "lblPwd";
				this.lblPwd.Size = new System.Drawing.Size(160, 20);
				this.lblPwd.TabIndex = 73;
				this.lblPwd.Click += new System.EventHandler(this.lblPwd_Click);
				// 
				// lblPwdLabel
				// 
				this.lblPwdLabel.Location = new System.Drawing.Point(20, 24);
				this.lblPwdLabel.Name = "lblPwdLabel";
				this.lblPwdLabel.Size = new System.Drawing.Size(152, 16);
				this.lblPwdLabel.TabIndex = 72;
				this.lblPwdLabel.Text = "Password to access this area";
				// 
				// fraLogging
				// 
				this.fraLogging.Controls.Add(this.tabLog);
				this.fraLogging.Controls.Add(this.cmdLog_Remove);
				this.fraLogging.Controls.Add(this.cmdLog_Add);
				this.fraLogging.Controls.Add(this.lstLogging);
				this.fraLogging.Location = new System.Drawing.Point(579, 163);
				this.fraLogging.Name = "fraLogging";
				this.fraLogging.Size = new System.Drawing.Size(89, 44);
				this.fraLogging.TabIndex = 13;
				this.fraLogging.TabStop = false;
				this.fraLogging.Text = "Logging";
				// 
				// tabLog
				// 
				this.tabLog.Controls.Add(this.tabLogGeneral);
				this.tabLog.Controls.Add(this.tabLog_Msgs);
				this.tabLog.Controls.Add(this.tabLogSendTo);
				this.tabLog.Location = new System.Drawing.Point(168, 8);
				this.tabLog.Name = "tabLog";
				this.tabLog.SelectedIndex = 0;
				this.tabLog.Size = new System.Drawing.Size(336, 176);
				this.tabLog.TabIndex = 6;
				// 
				// tabLogGeneral
				// 
				this.tabLogGeneral.Controls.Add(this.lblLog_Start);
				this.tabLogGeneral.Controls.Add(this.cmdLog_Start);
				this.tabLogGeneral.Controls.Add(this.lblLog_StartLabel);
				this.tabLogGeneral.Controls.Add(this.lblLog_Send);
				this.tabLogGeneral.Controls.Add(this.cmdLog_Send);
				this.tabLogGeneral.Controls.Add(this.lblLog_SendLabel);
				this.tabLogGeneral.Controls.Add(this.cmdLog_Name);
				this.tabLogGeneral.Controls.Add(this.lblLog_Name);
				this.tabLogGeneral.Controls.Add(this.lblLog_NameLabel);
				this.tabLogGeneral.Location = new System.Drawing.Point(4, 22);
				this.tabLogGeneral.Name = "tabLogGeneral";
				this.tabLogGeneral.Size = new System.Drawing.Size(328, 150);
				this.tabLogGeneral.TabIndex = 0;
				this.tabLogGeneral.Text = "General";
				// 
				// lblLog_Start
				// 
				this.lblLog_Start.BackColor = System.Drawing.SystemColors.ControlLightLight;
				this.lblLog_Start.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.lblLog_Start.Location = new System.Drawing.Point(136, 56);
				this.lblLog_Start.Name = "lblLog_Start";
				this.lblLog_Start.Size = new System.Drawing.Size(136, 20);
				this.lblLog_Start.TabIndex = 110;
				this.lblLog_Start.Click += new System.EventHandler(this.lblLog_Start_Click);
				// 
				// cmdLog_Start
				// 
				this.cmdLog_Start.Location = new System.Drawing.Point(272, 56);
				this.cmdLog_Start.Name = "cmdLog_Start";
				this.cmdLog_Start.Size = new System.Drawing.Size(48, 20);
				this.cmdLog_Start.TabIndex = 109;
				this.cmdLog_Start.Text = "Set";
				this.cmdLog_Start.Click += new System.EventHandler(this.cmdLog_Start_Click);
				// 
				// lblLog_StartLabel
				// 
				this.lblLog_StartLabel.Location = new System.Drawing.Point(8, 56);
				this.lblLog_StartLabel.Name = "lblLog_StartLabel";
				this.lblLog_StartLabel.Size = new System.Drawing.Size(144, 16);
				this.lblLog_StartLabel.TabIndex = 108;
				this.lblLog_StartLabel.Text = "Start Send at (hrs:mins)";
				// 
				// lblLog_Send
				// 
				this.lblLog_Send.BackColor = System.Drawing.SystemColors.ControlLightLight;
				this.lblLog_Send.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.lblLog_Send.Location = new System.Drawing.Point(136, 32);
				this.lblLog_Send.Name = "lblLog_Send";
				this.lblLog_Send.Size = new System.Drawing.Size(136, 20);
				this.lblLog_Send.TabIndex = 107;
				this.lblLog_Send.Click += new System.EventHandler(this.lblLog_Send_Click);
				// 
				// cmdLog_Send
				// 
				this.cmdLog_Send.Location = new System.Drawing.Point(272, 32);
				this.cmdLog_Send.Name = "cmdLog_Send";
				this.cmdLog_Send.Size = new System.Drawing.Size(48, 20);
				this.cmdLog_Send.TabIndex = 106;
				this.cmdLog_Send.Text = "Set";
				this.cmdLog_Send.Click += new System.EventHandler(this.cmdLog_Send_Click);
				// 
				// lblLog_SendLabel
				// 
				this.lblLog_SendLabel.Location = new System.Drawing.Point(8, 32);
				this.lblLog_SendLabel.Name = "lblLog_SendLabel";
				this.lblLog_SendLabel.Size = new System.Drawing.Size(144, 16);
				this.lblLog_SendLabel.TabIndex = 104;
				this.lblLog_SendLabel.Text = "Send Log every (hrs:mins)";
				// 
				// cmdLog_Name
				// 
				this.cmdLog_Name.Location = new System.Drawing.Point(272, 8);
				this.cmdLog_Name.Name = "cmdLog_Name";
				this.cmdLog_Name.Size = new System.Drawing.Size(48, 20);
				this.cmdLog_Name.TabIndex = 97;
				this.cmdLog_Name.Text = "Set";
				this.cmdLog_Name.Click += new System.EventHandler(this.cmdLog_Name_Click);
				// 
				// lblLog_Name
				// 
				this.lblLog_Name.BackColor = System.Drawing.SystemColors.ControlLightLight;
				this.lblLog_Name.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.lblLog_Name.Location = new System.Drawing.Point(136, 8);
				this.lblLog_Name.Name = "lblLog_Name";
				this.lblLog_Name.Size = new System.Drawing.Size(136, 20);
				this.lblLog_Name.TabIndex = 96;
				this.lblLog_Name.Click += new System.EventHandler(this.lblLog_Name_Click);
				// 
				// lblLog_NameLabel
				// 
				this.lblLog_NameLabel.Location = new System.Drawing.Point(8, 12);
				this.lblLog_NameLabel.Name = "lblLog_NameLabel";
				this.lblLog_NameLabel.Size = new System.Drawing.Size(72, 16);
				this.lblLog_NameLabel.TabIndex = 95;
				this.lblLog_NameLabel.Text = "Name";
				// 
				// tabLog_Msgs
				// 
				this.tabLog_Msgs.Controls.Add(this.cmdLog_MsgTo);
				this.tabLog_Msgs.Controls.Add(this.lblLog_MsgTo);
				this.tabLog_Msgs.Controls.Add(this.lblLog_MsgToLabel);
				this.tabLog_Msgs.Controls.Add(this.cmdLog_MA5Logging);
				this.tabLog_Msgs.Controls.Add(this.lblLog_MA5Logging);
				this.tabLog_Msgs.Controls.Add(this.lblLog_MA5LoggingLabel);
				this.tabLog_Msgs.Controls.Add(this.cmdLog_MsgFrom);
				this.tabLog_Msgs.Controls.Add(this.lblLog_MsgFrom);
				this.tabLog_Msgs.Controls.Add(this.lblLog_MsgFromLabel);
				this.tabLog_Msgs.Controls.Add(this.cmdLog_MsgsRemove);
				this.tabLog_Msgs.Controls.Add(this.cmdLog_MsgsAdd);
				this.tabLog_Msgs.Controls.Add(this.lstLog_Msgs);
				this.tabLog_Msgs.Location = new System.Drawing.Point(4, 22);
				this.tabLog_Msgs.Name = "tabLog_Msgs";
				this.tabLog_Msgs.Size = new System.Drawing.Size(328, 150);
				this.tabLog_Msgs.TabIndex = 2;
				this.tabLog_Msgs.Text = "Msgs to Log";
				// 
				// cmdLog_MsgTo
				// 
				this.cmdLog_MsgTo.Location = new System.Drawing.Point(272, 72);
				this.cmdLog_MsgTo.Name = "cmdLog_MsgTo";
				this.cmdLog_MsgTo.Size = new System.Drawing.Size(48, 20);
				this.cmdLog_MsgTo.TabIndex = 124;
				this.cmdLog_MsgTo.Text = "Set";
				this.cmdLog_MsgTo.Click += new System.EventHandler(this.cmdLog_MsgTo_Click);
				// 
				// lblLog_MsgTo
				// 
				this.lblLog_MsgTo.BackColor = System.Drawing.SystemColors.ControlLightLight;
				this.lblLog_MsgTo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.lblLog_MsgTo.Location = new System.Drawing.Point(208, 72);
				this.lblLog_MsgTo.Name = "lblLog_MsgTo";
				this.lblLog_MsgTo.Size = new System.Drawing.Size(64, 20);
				this.lblLog_MsgTo.TabIndex = 123;
				this.lblLog_MsgTo.Click += new System.EventHandler(this.lblLog_MsgTo_Click);
				// 
				// lblLog_MsgToLabel
				// 
				this.lblLog_MsgToLabel.Location = new System.Drawing.Point(152, 72);
				this.lblLog_MsgToLabel.Name = "lblLog_MsgToLabel";
				this.lblLog_MsgToLabel.Size = new System.Drawing.Size(56, 16);
				this.lblLog_MsgToLabel.TabIndex = 122;
				this.lblLog_MsgToLabel.Text = "Log To";
				this.lblLog_MsgToLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				// 
				// cmdLog_MA5Logging
				// 
				this.cmdLog_MA5Logging.Location = new System.Drawing.Point(272, 8);
				this.cmdLog_MA5Logging.Name = "cmdLog_MA5Logging";
				this.cmdLog_MA5Logging.Size = new System.Drawing.Size(48, 20);
				this.cmdLog_MA5Logging.TabIndex = 121;
				this.cmdLog_MA5Logging.Text = "Set";
				this.cmdLog_MA5Logging.Click += new System.EventHandler(this.cmdLog_MA5Logging_Click);
				// 
				// lblLog_MA5Logging
				// 
				this.lblLog_MA5Logging.BackColor = System.Drawing.SystemColors.ControlLightLight;
				this.lblLog_MA5Logging.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.lblLog_MA5Logging.Location = new System.Drawing.Point(144, 8);
				this.lblLog_MA5Logging.Name = "lblLog_MA5Logging";
				this.lblLog_MA5Logging.Size = new System.Drawing.Size(128, 20);
				this.lblLog_MA5Logging.TabIndex = 120;
				this.lblLog_MA5Logging.DoubleClick += new System.EventHandler(this.lblLog_MA5Logging_DoubleClick);
				this.lblLog_MA5Logging.Click += new System.EventHandler(this.lblLog_MA5Logging_Click);
				// 
				// lblLog_MA5LoggingLabel
				// 
				this.lblLog_MA5LoggingLabel.Location = new System.Drawing.Point(8, 8);
				this.lblLog_MA5LoggingLabel.Name = "lblLog_MA5LoggingLabel";
				this.lblLog_MA5LoggingLabel.Size = new System.Drawing.Size(104, 16);
				this.lblLog_MA5LoggingLabel.TabIndex = 119;
				this.lblLog_MA5LoggingLabel.Text = "Log to another MA5";
				// 
				// cmdLog_MsgFrom
				// 
				this.cmdLog_MsgFrom.Location = new System.Drawing.Point(272, 48);
				this.cmdLog_MsgFrom.Name = "cmdLog_MsgFrom";
				this.cmdLog_MsgFrom.Size = new System.Drawing.Size(48, 20);
				this.cmdLog_MsgFrom.TabIndex = 118;
				this.cmdLog_MsgFrom.Text = "Set";
				this.cmdLog_MsgFrom.Click += new System.EventHandler(this.cmdLog_MsgFrom_Click);
				// 
				// lblLog_MsgFrom
				// 
				this.lblLog_MsgFrom.BackColor = System.Drawing.SystemColors.ControlLightLight;
				this.lblLog_MsgFrom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.lblLog_MsgFrom.Location = new System.Drawing.Point(208, 48);
				this.lblLog_MsgFrom.Name = "lblLog_MsgFrom";
				this.lblLog_MsgFrom.Size = new System.Drawing.Size(64, 20);
				this.lblLog_MsgFrom.TabIndex = 117;
				this.lblLog_MsgFrom.Click += new System.EventHandler(this.lblLog_MsgFrom_Click);
				// 
				// lblLog_MsgFromLabel
				// 
				this.lblLog_MsgFromLabel.Location = new System.Drawing.Point(152, 48);
				this.lblLog_MsgFromLabel.Name = "lblLog_MsgFromLabel";
				this.lblLog_MsgFromLabel.Size = new System.Drawing.Size(56, 16);
				this.lblLog_MsgFromLabel.TabIndex = 116;
				this.lblLog_MsgFromLabel.Text = "Log From";
				this.lblLog_MsgFromLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				// 
				// cmdLog_MsgsRemove
				// 
				this.cmdLog_MsgsRemove.Location = new System.Drawing.Point(80, 120);
				this.cmdLog_MsgsRemove.Name = "cmdLog_MsgsRemove";
				this.cmdLog_MsgsRemove.Size = new System.Drawing.Size(64, 24);
				this.cmdLog_MsgsRemove.TabIndex = 115;
				this.cmdLog_MsgsRemove.Text = "Remove";
				this.cmdLog_MsgsRemove.Click += new System.EventHandler(this.cmdLog_MsgsRemove_Click);
				// 
				// cmdLog_MsgsAdd
				// 
				this.cmdLog_MsgsAdd.Location = new System.Drawing.Point(8, 120);
				this.cmdLog_MsgsAdd.Name = "cmdLog_MsgsAdd";
				this.cmdLog_MsgsAdd.Size = new System.Drawing.Size(64, 24);
				this.cmdLog_MsgsAdd.TabIndex = 114;
				this.cmdLog_MsgsAdd.Text = "Add";
				this.cmdLog_MsgsAdd.Click += new System.EventHandler(this.cmdLog_MsgsAdd_Click);
				// 
				// lstLog_Msgs
				// 
				this.lstLog_Msgs.Location = new System.Drawing.Point(8, 40);
				this.lstLog_Msgs.Name = "lstLog_Msgs";
				this.lstLog_Msgs.ScrollAlwaysVisible = true;
				this.lstLog_Msgs.Size = new System.Drawing.Size(136, 82);
				this.lstLog_Msgs.TabIndex = 112;
				this.lstLog_Msgs.SelectedIndexChanged += new System.EventHandler(this.lstLog_Msgs_SelectedIndexChanged);
				// 
				// tabLogSendTo
				// 
				this.tabLogSendTo.Controls.Add(this.cmdLog_UsersRemove);
				this.tabLogSendTo.Controls.Add(this.cmdLog_UsersAdd);
				this.tabLogSendTo.Controls.Add(this.lblLog_Users);
				this.tabLogSendTo.Controls.Add(this.lstLog_Users);
				this.tabLogSendTo.Location = new System.Drawing.Point(4, 22);
				this.tabLogSendTo.Name = "tabLogSendTo";
				this.tabLogSendTo.Size = new System.Drawing.Size(328, 150);
				this.tabLogSendTo.TabIndex = 1;
				this.tabLogSendTo.Text = "Send To";
				// 
				// cmdLog_UsersRemove
				// 
				this.cmdLog_UsersRemove.Location = new System.Drawing.Point(120, 98);
				this.cmdLog_UsersRemove.Name = "cmdLog_UsersRemove";
				this.cmdLog_UsersRemove.Size = new System.Drawing.Size(64, 24);
				this.cmdLog_UsersRemove.TabIndex = 111;
				this.cmdLog_UsersRemove.Text = "Remove";
				this.cmdLog_UsersRemove.Click += new System.EventHandler(this.cmdLog_UsersRemove_Click);
				// 
				// cmdLog_UsersAdd
				// 
				this.cmdLog_UsersAdd.Location = new System.Drawing.Point(56, 98);
				this.cmdLog_UsersAdd.Name = "cmdLog_UsersAdd";
				this.cmdLog_UsersAdd.Size = new System.Drawing.Size(64, 24);
				this.cmdLog_UsersAdd.TabIndex = 110;
				this.cmdLog_UsersAdd.Text = "Add";
				this.cmdLog_UsersAdd.Click += new System.EventHandler(this.cmdLog_UsersAdd_Click);
				// 
				// lblLog_Users
				// 
				this.lblLog_Users.Location = new System.Drawing.Point(8, 16);
				this.lblLog_Users.Name = "lblLog_Users";
				this.lblLog_Users.Size = new System.Drawing.Size(40, 56);
				this.lblLog_Users.TabIndex = 109;
				this.lblLog_Users.Text = "Send to Users";
				this.lblLog_Users.TextAlign = System.Drawing.ContentAlignment.TopCenter;
				// 
				// lstLog_Users
				// 
				this.lstLog_Users.Location = new System.Drawing.Point(56, 16);
				this.lstLog_Users.Name = "lstLog_Users";
				this.lstLog_Users.ScrollAlwaysVisible = true;
				this.lstLog_Users.Size = new System.Drawing.Size(128, 82);
				this.lstLog_Users.Sorted = true;
				this.lstLog_Users.TabIndex = 108;
				// 
				// cmdLog_Remove
				// 
				this.cmdLog_Remove.Location = new System.Drawing.Point(88, 160);
				this.cmdLog_Remove.Name = "cmdLog_Remove";
				this.cmdLog_Remove.Size = new System.Drawing.Size(72, 24);
				this.cmdLog_Remove.TabIndex = 5;
				this.cmdLog_Remove.Text = "Remove";
				this.cmdLog_Remove.Click += new System.EventHandler(this.cmdLog_Remove_Click);
				// 
				// cmdLog_Add
				// 
				this.cmdLog_Add.Location = new System.Drawing.Point(8, 160);
				this.cmdLog_Add.Name = "cmdLog_Add";
				this.cmdLog_Add.Size = new System.Drawing.Size(72, 24);
				this.cmdLog_Add.TabIndex = 4;
				this.cmdLog_Add.Text = "Add";
				this.cmdLog_Add.Click += new System.EventHandler(this.cmdLog_Add_Click);
				// 
				// lstLogging
				// 
				this.lstLogging.Location = new System.Drawing.Point(8, 24);
				this.lstLogging.Name = "lstLogging";
				this.lstLogging.Size = new System.Drawing.Size(152, 134);
				this.lstLogging.Sorted = true;
				this.lstLogging.TabIndex = 3;
				this.lstLogging.SelectedIndexChanged += new System.EventHandler(this.lstLogging_SelectedIndexChanged);
				// 
				// fraMA5Server
				// 
				this.fraMA5Server.Controls.Add(this.cmdScadaAlarmRef);
				this.fraMA5Server.Controls.Add(this.lblScadaAlarmRef);
				this.fraMA5Server.Controls.Add(this.lblScadaAlarmRefLabel);
				this.fraMA5Server.Controls.Add(this.txtMA5ClientDataFolder);
				this.fraMA5Server.Controls.Add(this.txtMA5ClientDataFolderLabel);
				this.fraMA5Server.Location = new System.Drawing.Point(722, 215);
				this.fraMA5Server.Name = "fraMA5Server";
				this.fraMA5Server.Size = new System.Drawing.Size(80, 32);
				this.fraMA5Server.TabIndex = 14;
				this.fraMA5Server.TabStop = false;
				this.fraMA5Server.Text = "MA5 Server";
				// 
				// cmdScadaAlarmRef
				// 
				this.cmdScadaAlarmRef.Location = new System.Drawing.Point(416, 48);
				this.cmdScadaAlarmRef.Name = "cmdScadaAlarmRef";
				this.cmdScadaAlarmRef.Size = new System.Drawing.Size(48, 20);
				this.cmdScadaAlarmRef.TabIndex = 90;
				this.cmdScadaAlarmRef.Text = "Set";
				this.cmdScadaAlarmRef.Click += new System.EventHandler(this.cmdScadaAlarmRef_Click);
				// 
				// lblScadaAlarmRef
				// 
				this.lblScadaAlarmRef.BackColor = System.Drawing.SystemColors.ControlLightLight;
				this.lblScadaAlarmRef.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.lblScadaAlarmRef.Location = new System.Drawing.Point(184, 48);
				this.lblScadaAlarmRef.Name = "lblScadaAlarmRef";
				this.lblScadaAlarmRef.Size = new System.Drawing.Size(224, 20);
				this.lblScadaAlarmRef.TabIndex = 89;
				this.lblScadaAlarmRef.Click += new System.EventHandler(this.lblScadaAlarmRef_Click);
				// 
				// lblScadaAlarmRefLabel
				// 
				this.lblScadaAlarmRefLabel.Location = new System.Drawing.Point(8, 48);
				this.lblScadaAlarmRefLabel.Name = "lblScadaAlarmRefLabel";
				this.lblScadaAlarmRefLabel.Size = new System.Drawing.Size(184, 16);
				this.lblScadaAlarmRefLabel.TabIndex = 88;
				this.lblScadaAlarmRefLabel.Text = "Scada Ref for 5 min time-out alarm";
				// 
				// txtMA5ClientDataFolder
				// 
				this.txtMA5ClientDataFolder.BackColor = System.Drawing.Color.Beige;
				this.txtMA5ClientDataFolder.Location = new System.Drawing.Point(184, 24);
				this.txtMA5ClientDataFolder.Name = "txtMA5ClientDataFolder";
				this.txtMA5ClientDataFolder.ReadOnly = true;
				this.txtMA5ClientDataFolder.Size = new System.Drawing.Size(280, 20);
				this.txtMA5ClientDataFolder.TabIndex = 87;
				// 
				// txtMA5ClientDataFolderLabel
				// 
				this.txtMA5ClientDataFolderLabel.Location = new System.Drawing.Point(8, 24);
				this.txtMA5ClientDataFolderLabel.Name = "txtMA5ClientDataFolderLabel";
				this.txtMA5ClientDataFolderLabel.Size = new System.Drawing.Size(152, 16);
				this.txtMA5ClientDataFolderLabel.TabIndex = 86;
				this.txtMA5ClientDataFolderLabel.Text = "MA5 Client Data Folder";

				// 
				// fraUserAssignment
				// 
				this.fraUserAssignment.Controls.Add(this.lblAssign_EmailReport);
				this.fraUserAssignment.Controls.Add(this.lblAssign_Sat);
				this.fraUserAssignment.Controls.Add(this.lblAssign_Fri);
				this.fraUserAssignment.Controls.Add(this.lblAssign_Thu);
				this.fraUserAssignment.Controls.Add(this.lblAssign_Wed);
				this.fraUserAssignment.Controls.Add(this.lblAssign_Tue);
				this.fraUserAssignment.Controls.Add(this.lblAssign_Sun);
				this.fraUserAssignment.Controls.Add(this.lblAssign_Mon);
				this.fraUserAssignment.Controls.Add(this.lblAssign_ViewReport);
				this.fraUserAssignment.Controls.Add(this.lblAssignUsers);
				this.fraUserAssignment.Controls.Add(this.cmdAssignMoveDown);
				this.fraUserAssignment.Controls.Add(this.cmdAssignMoveUp);
				this.fraUserAssignment.Controls.Add(this.cmdAssignRemove);
				this.fraUserAssignment.Controls.Add(this.cmdAssignAdd);
				this.fraUserAssignment.Controls.Add(this.lstAssignUsers);
				this.fraUserAssignment.Controls.Add(this.picAssign2);
				this.fraUserAssignment.Controls.Add(this.lblAssignShifts);
				this.fraUserAssignment.Controls.Add(this.lstAssignShifts);
				this.fraUserAssignment.Controls.Add(this.picAssign1);
				this.fraUserAssignment.Controls.Add(this.lblAssignRosters);
				this.fraUserAssignment.Controls.Add(this.lstAssignRosters);
				this.fraUserAssignment.Location = new System.Drawing.Point(725, 265);
				this.fraUserAssignment.Name = "fraUserAssignment";
				this.fraUserAssignment.Size = new System.Drawing.Size(73, 48);
				this.fraUserAssignment.TabIndex = 15;
				this.fraUserAssignment.TabStop = false;
				this.fraUserAssignment.Text = "User Assignment";
				// 
				// lblAssign_EmailReport
				// 
				this.lblAssign_EmailReport.AutoSize = true;
				this.lblAssign_EmailReport.Cursor = System.Windows.Forms.Cursors.Hand;
				this.lblAssign_EmailReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.lblAssign_EmailReport.ForeColor = System.Drawing.Color.Blue;
				this.lblAssign_EmailReport.Location = new System.Drawing.Point(265, 211);
				this.lblAssign_EmailReport.Name = "lblAssign_EmailReport";
				this.lblAssign_EmailReport.Size = new System.Drawing.Size(67, 13);
				this.lblAssign_EmailReport.TabIndex = 125;
				this.lblAssign_EmailReport.Text = "Email Report";
				this.lblAssign_EmailReport.Click += new System.EventHandler(this.lblAssign_EmailReport_Click);
				// 
				// lblAssign_Sat
				// 
				this.lblAssign_Sat.AutoSize = true;
				this.lblAssign_Sat.ForeColor = System.Drawing.Color.Red;
				this.lblAssign_Sat.Location = new System.Drawing.Point(344, 179);
				this.lblAssign_Sat.Name = "lblAssign_Sat";
				this.lblAssign_Sat.Size = new System.Drawing.Size(23, 13);
				this.lblAssign_Sat.TabIndex = 124;
				this.lblAssign_Sat.Text = "Sat";
				// 
				// lblAssign_Fri
				// 
				this.lblAssign_Fri.AutoSize = true;
				this.lblAssign_Fri.ForeColor = System.Drawing.Color.Red;
				this.lblAssign_Fri.Location = new System.Drawing.Point(344, 164);
				this.lblAssign_Fri.Name = "lblAssign_Fri";
				this.lblAssign_Fri.Size = new System.Drawing.Size(18, 13);
				this.lblAssign_Fri.TabIndex = 123;
				this.lblAssign_Fri.Text = "Fri";
				// 
				// lblAssign_Thu
				// 
				this.lblAssign_Thu.AutoSize = true;
				this.lblAssign_Thu.ForeColor = System.Drawing.Color.Red;
				this.lblAssign_Thu.Location = new System.Drawing.Point(344, 149);
				this.lblAssign_Thu.Name = "lblAssign_Thu";
				this.lblAssign_Thu.Size = new System.Drawing.Size(26, 13);
				this.lblAssign_Thu.TabIndex = 122;
				this.lblAssign_Thu.Text = "Thu";
				// 
				// lblAssign_Wed
				// 
				this.lblAssign_Wed.AutoSize = true;
				this.lblAssign_Wed.ForeColor = System.Drawing.Color.Red;
				this.lblAssign_Wed.Location = new System.Drawing.Point(344, 134);
				this.lblAssign_Wed.Name = "lblAssign_Wed";
				this.lblAssign_Wed.Size = new System.Drawing.Size(30, 13);
				this.lblAssign_Wed.TabIndex = 121;
				this.lblAssign_Wed.Text = "Wed";
				// 
				// lblAssign_Tue
				// 
				this.lblAssign_Tue.AutoSize = true;
				this.lblAssign_Tue.ForeColor = System.Drawing.Color.Red;
				this.lblAssign_Tue.Location = new System.Drawing.Point(344, 119);
				this.lblAssign_Tue.Name = "lblAssign_Tue";
				this.lblAssign_Tue.Size = new System.Drawing.Size(26, 13);
				this.lblAssign_Tue.TabIndex = 120;
				this.lblAssign_Tue.Text = "Tue";
				// 
				// lblAssign_Sun
				// 
				this.lblAssign_Sun.AutoSize = true;
				this.lblAssign_Sun.ForeColor = System.Drawing.Color.Red;
				this.lblAssign_Sun.Location = new System.Drawing.Point(344, 89);
				this.lblAssign_Sun.Name = "lblAssign_Sun";
				this.lblAssign_Sun.Size = new System.Drawing.Size(26, 13);
				this.lblAssign_Sun.TabIndex = 119;
				this.lblAssign_Sun.Text = "Sun";
				// 
				// lblAssign_Mon
				// 
				this.lblAssign_Mon.AutoSize = true;
				this.lblAssign_Mon.ForeColor = System.Drawing.Color.Red;
				this.lblAssign_Mon.Location = new System.Drawing.Point(344, 104);
				this.lblAssign_Mon.Name = "lblAssign_Mon";
				this.lblAssign_Mon.Size = new System.Drawing.Size(28, 13);
				this.lblAssign_Mon.TabIndex = 118;
				this.lblAssign_Mon.Text = "Mon";
				// 
				// lblAssign_ViewReport
				// 
				this.lblAssign_ViewReport.AutoSize = true;
				this.lblAssign_ViewReport.Cursor = System.Windows.Forms.Cursors.Hand;
				this.lblAssign_ViewReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.lblAssign_ViewReport.ForeColor = System.Drawing.Color.Blue;
				this.lblAssign_ViewReport.Location = new System.Drawing.Point(179, 211);
				this.lblAssign_ViewReport.Name = "lblAssign_ViewReport";
				this.lblAssign_ViewReport.Size = new System.Drawing.Size(65, 13);
				this.lblAssign_ViewReport.TabIndex = 117;
				this.lblAssign_ViewReport.Text = "View Report";
				this.lblAssign_ViewReport.Click += new System.EventHandler(this.lblAssign_ViewReport_Click);
				// 
				// lblAssignUsers
				// 
				this.lblAssignUsers.AutoSize = true;
				this.lblAssignUsers.Location = new System.Drawing.Point(403, 24);
				this.lblAssignUsers.Name = "lblAssignUsers";
				this.lblAssignUsers.Size = new System.Drawing.Size(80, 13);
				this.lblAssignUsers.TabIndex = 115;
				this.lblAssignUsers.Text = "3. Assign Users";
				// 
				// cmdAssignMoveDown
				// 
				this.cmdAssignMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("cmdAssignMoveDown.Image")));
				this.cmdAssignMoveDown.Location = new System.Drawing.Point(520, 122);
				this.cmdAssignMoveDown.Name = "cmdAssignMoveDown";
				this.cmdAssignMoveDown.Size = new System.Drawing.Size(32, 40);
				this.cmdAssignMoveDown.TabIndex = 114;
				this.cmdAssignMoveDown.Click += new System.EventHandler(this.cmdAssignMoveDown_Click);
				// 
				// cmdAssignMoveUp
				// 
				this.cmdAssignMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("cmdAssignMoveUp.Image")));
				this.cmdAssignMoveUp.Location = new System.Drawing.Point(520, 82);
				this.cmdAssignMoveUp.Name = "cmdAssignMoveUp";
				this.cmdAssignMoveUp.Size = new System.Drawing.Size(32, 40);
				this.cmdAssignMoveUp.TabIndex = 113;
				this.cmdAssignMoveUp.Click += new System.EventHandler(this.cmdAssignMoveUp_Click);
				// 
				// cmdAssignRemove
				// 
				this.cmdAssignRemove.Location = new System.Drawing.Point(453, 203);
				this.cmdAssignRemove.Name = "cmdAssignRemove";
				this.cmdAssignRemove.Size = new System.Drawing.Size(64, 24);
				this.cmdAssignRemove.TabIndex = 112;
				this.cmdAssignRemove.Text = "Remove";
				this.cmdAssignRemove.Click += new System.EventHandler(this.cmdAssignRemove_Click);
				// 
				// cmdAssignAdd
				// 
				this.cmdAssignAdd.Location = new System.Drawing.Point(385, 203);
				this.cmdAssignAdd.Name = "cmdAssignAdd";
				this.cmdAssignAdd.Size = new System.Drawing.Size(64, 24);
				this.cmdAssignAdd.TabIndex = 111;
				this.cmdAssignAdd.Text = "Add";
				this.cmdAssignAdd.Click += new System.EventHandler(this.cmdAssignAdd_Click);
				// 
				// lstAssignUsers
				// 
				this.lstAssignUsers.Location = new System.Drawing.Point(385, 41);
				this.lstAssignUsers.Name = "lstAssignUsers";
				this.lstAssignUsers.ScrollAlwaysVisible = true;
				this.lstAssignUsers.Size = new System.Drawing.Size(132, 160);
				this.lstAssignUsers.TabIndex = 110;
				// 
				// picAssign2
				// 
				this.picAssign2.Image = ((System.Drawing.Image)(resources.GetObject("picAssign2.Image")));
				this.picAssign2.Location = new System.Drawing.Point(347, 52);
				this.picAssign2.Name = "picAssign2";
				this.picAssign2.Size = new System.Drawing.Size(32, 31);
				this.picAssign2.TabIndex = 97;
				this.picAssign2.TabStop = false;
				// 
				// lblAssignShifts
				// 
				this.lblAssignShifts.AutoSize = true;
				this.lblAssignShifts.Location = new System.Drawing.Point(174, 24);
				this.lblAssignShifts.Name = "lblAssignShifts";
				this.lblAssignShifts.Size = new System.Drawing.Size(73, 13);
				this.lblAssignShifts.TabIndex = 96;
				this.lblAssignShifts.Text = "2. Select Shift";
				// 
				// lstAssignShifts
				// 
				this.lstAssignShifts.Location = new System.Drawing.Point(171, 41);
				this.lstAssignShifts.Name = "lstAssignShifts";
				this.lstAssignShifts.Size = new System.Drawing.Size(170, 160);
				this.lstAssignShifts.TabIndex = 95;
				this.lstAssignShifts.SelectedIndexChanged += new System.EventHandler(this.lstAssignShifts_SelectedIndexChanged);
				// 
				// picAssign1
				// 
				this.picAssign1.Image = ((System.Drawing.Image)(resources.GetObject("picAssign1.Image")));
				this.picAssign1.Location = new System.Drawing.Point(133, 52);
				this.picAssign1.Name = "picAssign1";
				this.picAssign1.Size = new System.Drawing.Size(32, 31);
				this.picAssign1.TabIndex = 94;
				this.picAssign1.TabStop = false;
				// 
				// lblAssignRosters
				// 
				this.lblAssignRosters.AutoSize = true;
				this.lblAssignRosters.Location = new System.Drawing.Point(15, 24);
				this.lblAssignRosters.Name = "lblAssignRosters";
				this.lblAssignRosters.Size = new System.Drawing.Size(83, 13);
				this.lblAssignRosters.TabIndex = 93;
				this.lblAssignRosters.Text = "1. Select Roster";
				// 
				// lstAssignRosters
				// 
				this.lstAssignRosters.Location = new System.Drawing.Point(12, 41);
				this.lstAssignRosters.Name = "lstAssignRosters";
				this.lstAssignRosters.Size = new System.Drawing.Size(115, 160);
				this.lstAssignRosters.TabIndex = 92;
				this.lstAssignRosters.SelectedIndexChanged += new System.EventHandler(this.lstAssignRosters_SelectedIndexChanged);

				// 
				// tabSetup
				// 
				this.tabSetup.Controls.Add(this.tabPage0);
				this.tabSetup.Controls.Add(this.tabPage8);
				this.tabSetup.Controls.Add(this.tabPage9);
				this.tabSetup.Controls.Add(this.tabPage10);
				this.tabSetup.Controls.Add(this.tabPage1);
				this.tabSetup.Controls.Add(this.tabPage2);
				this.tabSetup.Controls.Add(this.tabPage3);
				this.tabSetup.Controls.Add(this.tabPage4);
				this.tabSetup.Controls.Add(this.tabPage5);
				this.tabSetup.Controls.Add(this.tabPage6);
				this.tabSetup.Controls.Add(this.tabPage7);
				this.tabSetup.Dock = System.Windows.Forms.DockStyle.Top;
				this.tabSetup.Location = new System.Drawing.Point(0, 24);
				this.tabSetup.Name = "tabSetup";
				this.tabSetup.SelectedIndex = 0;
				this.tabSetup.Size = new System.Drawing.Size(841, 25);
				this.tabSetup.TabIndex = 16;
				this.tabSetup.SelectedIndexChanged += new System.EventHandler(this.tabSetup_SelectedIndexChanged);
				// 
				// tabPage0
				// 
				this.tabPage0.Location = new System.Drawing.Point(4, 22);
				this.tabPage0.Name = "tabPage0";
				this.tabPage0.Padding = new System.Windows.Forms.Padding(3);
				this.tabPage0.Size = new System.Drawing.Size(833, 0);
				this.tabPage0.TabIndex = 0;
				this.tabPage0.Text = "General";
				this.tabPage0.UseVisualStyleBackColor = true;
				// 
				// tabPage8
				// 
				this.tabPage8.Location = new System.Drawing.Point(4, 22);
				this.tabPage8.Name = "tabPage8";
				this.tabPage8.Size = new System.Drawing.Size(833, -1);
				this.tabPage8.TabIndex = 8;
				this.tabPage8.Text = "Batch Alarms";
				this.tabPage8.UseVisualStyleBackColor = true;
				// 
				// tabPage9
				// 
				this.tabPage9.Location = new System.Drawing.Point(4, 22);
				this.tabPage9.Name = "tabPage9";
				this.tabPage9.Size = new System.Drawing.Size(833, -1);
				this.tabPage9.TabIndex = 9;
				this.tabPage9.Text = "Logging";
				this.tabPage9.UseVisualStyleBackColor = true;
				// 
				// tabPage10
				// 
				this.tabPage10.Location = new System.Drawing.Point(4, 22);
				this.tabPage10.Name = "tabPage10";
				this.tabPage10.Size = new System.Drawing.Size(833, -1);
				this.tabPage10.TabIndex = 10;
				this.tabPage10.Text = "MA5 Server";
				this.tabPage10.UseVisualStyleBackColor = true;
				// 
				// tabPage1
				// 
				this.tabPage1.Location = new System.Drawing.Point(4, 22);
				this.tabPage1.Name = "tabPage1";
				this.tabPage1.Size = new System.Drawing.Size(833, -1);
				this.tabPage1.TabIndex = 7;
				this.tabPage1.Text = "Alarm Folders";
				this.tabPage1.UseVisualStyleBackColor = true;
				// 
				// tabPage2
				// 
				this.tabPage2.Location = new System.Drawing.Point(4, 22);
				this.tabPage2.Name = "tabPage2";
				this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
				this.tabPage2.Size = new System.Drawing.Size(833, -1);
				this.tabPage2.TabIndex = 1;
				this.tabPage2.Text = "Operation";
				this.tabPage2.UseVisualStyleBackColor = true;
				// 
				// tabPage3
				// 
				this.tabPage3.Location = new System.Drawing.Point(4, 22);
				this.tabPage3.Name = "tabPage3";
				this.tabPage3.Size = new System.Drawing.Size(833, -1);
				this.tabPage3.TabIndex = 2;
				this.tabPage3.Text = "Users";
				this.tabPage3.UseVisualStyleBackColor = true;
				// 
				// tabPage4
				// 
				this.tabPage4.Location = new System.Drawing.Point(4, 22);
				this.tabPage4.Name = "tabPage4";
				this.tabPage4.Size = new System.Drawing.Size(833, -1);
				this.tabPage4.TabIndex = 3;
				this.tabPage4.Text = "Shifts";
				this.tabPage4.UseVisualStyleBackColor = true;
				// 
				// tabPage5
				// 
				this.tabPage5.Location = new System.Drawing.Point(4, 22);
				this.tabPage5.Name = "tabPage5";
				this.tabPage5.Size = new System.Drawing.Size(833, -1);
				this.tabPage5.TabIndex = 4;
				this.tabPage5.Text = "Rosters";
				this.tabPage5.UseVisualStyleBackColor = true;
				// 
				// tabPage6
				// 
				this.tabPage6.Location = new System.Drawing.Point(4, 22);
				this.tabPage6.Name = "tabPage6";
				this.tabPage6.Size = new System.Drawing.Size(833, -1);
				this.tabPage6.TabIndex = 5;
				this.tabPage6.Text = "User Assignment";
				this.tabPage6.UseVisualStyleBackColor = true;
				// 
				// tabPage7
				// 
				this.tabPage7.Location = new System.Drawing.Point(4, 22);
				this.tabPage7.Name = "tabPage7";
				this.tabPage7.Size = new System.Drawing.Size(833, -1);
				this.tabPage7.TabIndex = 6;
				this.tabPage7.Text = "Alarm Groups";
				this.tabPage7.UseVisualStyleBackColor = true;
				// 
				// menuStrip1
				// 
				this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuHelp});
				this.menuStrip1.Location = new System.Drawing.Point(0, 0);
				this.menuStrip1.Name = "menuStrip1";
				this.menuStrip1.Size = new System.Drawing.Size(841, 24);
				this.menuStrip1.TabIndex = 17;
				this.menuStrip1.Text = "menuStrip1";
				// 
				// mnuFile
				// 
				this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuF_Close});
				this.mnuFile.Name = "mnuFile";
				this.mnuFile.Size = new System.Drawing.Size(35, 20);
				this.mnuFile.Text = "File";
				// 
				// mnuF_Close
				// 
				this.mnuF_Close.Name = "mnuF_Close";
				this.mnuF_Close.Size = new System.Drawing.Size(106, 22);
				this.mnuF_Close.Text = "Cancel";
				this.mnuF_Close.Click += new System.EventHandler(this.mnuF_Cancel_Click);
				// 
				// mnuHelp
				// 
				this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuH_Help,
            this.mnuH_Sep1,
            this.mnuH_About});
				this.mnuHelp.Name = "mnuHelp";
				this.mnuHelp.Size = new System.Drawing.Size(40, 20);
				this.mnuHelp.Text = "Help";
				// 
				// mnuH_Help
				// 
				this.mnuH_Help.Name = "mnuH_Help";
				this.mnuH_Help.Size = new System.Drawing.Size(103, 22);
				this.mnuH_Help.Text = "Help";
				this.mnuH_Help.Click += new System.EventHandler(this.mnuH_Help_Click);
				// 
				// mnuH_Sep1
				// 
				this.mnuH_Sep1.Name = "mnuH_Sep1";
				this.mnuH_Sep1.Size = new System.Drawing.Size(100, 6);
				// 
				// mnuH_About
				// 
				this.mnuH_About.Name = "mnuH_About";
				this.mnuH_About.Size = new System.Drawing.Size(103, 22);
				this.mnuH_About.Text = "About";
				this.mnuH_About.Click += new System.EventHandler(this.mnuH_About_Click);
				// 
				// fraBatchAlarms
				// 
				this.fraBatchAlarms.Controls.Add(this.txtBatchExemptGrp);
				this.fraBatchAlarms.Controls.Add(this.lblBatchInfo);
				this.fraBatchAlarms.Controls.Add(this.cmdBatchExemptGrp);
				this.fraBatchAlarms.Controls.Add(this.cmdBatchMax);
				this.fraBatchAlarms.Controls.Add(this.txtBatchMax);
				this.fraBatchAlarms.Controls.Add(this.lblBatchMax);
				this.fraBatchAlarms.Controls.Add(this.cmdBatchAlGrp);
				this.fraBatchAlarms.Controls.Add(this.lblBatchAlGrp);
				this.fraBatchAlarms.Controls.Add(this.txtBatchAlGrp);
				this.fraBatchAlarms.Controls.Add(this.lblBatchExemptGrp);
				this.fraBatchAlarms.Location = new System.Drawing.Point(702, 327);
				this.fraBatchAlarms.Name = "fraBatchAlarms";
				this.fraBatchAlarms.Size = new System.Drawing.Size(65, 44);
				this.fraBatchAlarms.TabIndex = 18;
				this.fraBatchAlarms.TabStop = false;
				this.fraBatchAlarms.Text = "Batch Alarms";
				// 
				// txtBatchExemptGrp
				// 
				this.txtBatchExemptGrp.BackColor = System.Drawing.SystemColors.ControlLightLight;
				this.txtBatchExemptGrp.Location = new System.Drawing.Point(255, 153);
				this.txtBatchExemptGrp.Name = "txtBatchExemptGrp";
				this.txtBatchExemptGrp.ReadOnly = true;
				this.txtBatchExemptGrp.Size = new System.Drawing.Size(199, 20);
				this.txtBatchExemptGrp.TabIndex = 123;
				this.txtBatchExemptGrp.Text = "AlarmGroupExempt";
				this.txtBatchExemptGrp.Click += new System.EventHandler(this.txtBatchNormalGrp_Click);
				// 
				// lblBatchInfo
				// 
				this.lblBatchInfo.Location = new System.Drawing.Point(15, 20);
				this.lblBatchInfo.Name = "lblBatchInfo";
				this.lblBatchInfo.Size = new System.Drawing.Size(490, 58);
				this.lblBatchInfo.TabIndex = 114;
				this.lblBatchInfo.Text = resources.GetString("lblBatchInfo.Text");
				// 
				// cmdBatchExemptGrp
				// 
				this.cmdBatchExemptGrp.Location = new System.Drawing.Point(460, 153);
				this.cmdBatchExemptGrp.Name = "cmdBatchExemptGrp";
				this.cmdBatchExemptGrp.Size = new System.Drawing.Size(48, 20);
				this.cmdBatchExemptGrp.TabIndex = 122;
				this.cmdBatchExemptGrp.Text = "Set";
				this.cmdBatchExemptGrp.Click += new System.EventHandler(this.cmdBatchNormalGrp_Click);
				// 
				// cmdBatchMax
				// 
				this.cmdBatchMax.Location = new System.Drawing.Point(460, 105);
				this.cmdBatchMax.Name = "cmdBatchMax";
				this.cmdBatchMax.Size = new System.Drawing.Size(48, 20);
				this.cmdBatchMax.TabIndex = 116;
				this.cmdBatchMax.Text = "Set";
				this.cmdBatchMax.Click += new System.EventHandler(this.cmdBatchMax_Click);
				// 
				// txtBatchMax
				// 
				this.txtBatchMax.BackColor = System.Drawing.SystemColors.ControlLightLight;
				this.txtBatchMax.Location = new System.Drawing.Point(255, 105);
				this.txtBatchMax.Name = "txtBatchMax";
				this.txtBatchMax.ReadOnly = true;
				this.txtBatchMax.Size = new System.Drawing.Size(199, 20);
				this.txtBatchMax.TabIndex = 117;
				this.txtBatchMax.Text = "if greater than 10 alarms per scan";
				this.txtBatchMax.Click += new System.EventHandler(this.txtBatchMax_Click);
				// 
				// lblBatchMax
				// 
				this.lblBatchMax.AutoSize = true;
				this.lblBatchMax.Location = new System.Drawing.Point(15, 108);
				this.lblBatchMax.Name = "lblBatchMax";
				this.lblBatchMax.Size = new System.Drawing.Size(193, 13);
				this.lblBatchMax.TabIndex = 115;
				this.lblBatchMax.Text = "Process alarm messages in one batch if";
				// 
				// cmdBatchAlGrp
				// 
				this.cmdBatchAlGrp.Location = new System.Drawing.Point(460, 129);
				this.cmdBatchAlGrp.Name = "cmdBatchAlGrp";
				this.cmdBatchAlGrp.Size = new System.Drawing.Size(48, 20);
				this.cmdBatchAlGrp.TabIndex = 119;
				this.cmdBatchAlGrp.Text = "Set";
				this.cmdBatchAlGrp.Click += new System.EventHandler(this.cmdBatchAlGrp_Click);
				// 
				// lblBatchAlGrp
				// 
				this.lblBatchAlGrp.AutoSize = true;
				this.lblBatchAlGrp.Location = new System.Drawing.Point(15, 132);
				this.lblBatchAlGrp.Name = "lblBatchAlGrp";
				this.lblBatchAlGrp.Size = new System.Drawing.Size(210, 13);
				this.lblBatchAlGrp.TabIndex = 118;
				this.lblBatchAlGrp.Text = "Send notification GSM TXT to Alarm Group";
				// 
				// txtBatchAlGrp
				// 
				this.txtBatchAlGrp.BackColor = System.Drawing.SystemColors.ControlLightLight;
				this.txtBatchAlGrp.Location = new System.Drawing.Point(255, 129);
				this.txtBatchAlGrp.Name = "txtBatchAlGrp";
				this.txtBatchAlGrp.ReadOnly = true;
				this.txtBatchAlGrp.Size = new System.Drawing.Size(199, 20);
				this.txtBatchAlGrp.TabIndex = 120;
				this.txtBatchAlGrp.Text = "AlarmGroup1";
				this.txtBatchAlGrp.Click += new System.EventHandler(this.txtBatchAlGrp_Click);
				// 
				// lblBatchExemptGrp
				// 
				this.lblBatchExemptGrp.Location = new System.Drawing.Point(15, 156);
				this.lblBatchExemptGrp.Name = "lblBatchExemptGrp";
				this.lblBatchExemptGrp.Size = new System.Drawing.Size(210, 46);
				this.lblBatchExemptGrp.TabIndex = 121;
				this.lblBatchExemptGrp.Text = "Exempt all alarms set to this Alarm Group.  (Typically critical alarms to be proce" +
					"ssed normally.)";
				// 
				// fraQuickSet
				// 
				this.fraQuickSet.Controls.Add(this.txtQS_Error);
				this.fraQuickSet.Controls.Add(this.panel3);
				this.fraQuickSet.Controls.Add(this.panel2);
				this.fraQuickSet.Controls.Add(this.panel1);
				this.fraQuickSet.Controls.Add(this.label1);
				this.fraQuickSet.Location = new System.Drawing.Point(12, 55);
				this.fraQuickSet.Name = "fraQuickSet";
				this.fraQuickSet.Size = new System.Drawing.Size(708, 357);
				this.fraQuickSet.TabIndex = 19;
				this.fraQuickSet.TabStop = false;
				this.fraQuickSet.Text = "Quick Set";
				this.fraQuickSet.Visible = false;
				// 
				// txtQS_Error
				// 
				this.txtQS_Error.BackColor = System.Drawing.Color.Pink;
				this.txtQS_Error.ForeColor = System.Drawing.Color.Black;
				this.txtQS_Error.Location = new System.Drawing.Point(242, 9);
				this.txtQS_Error.Multiline = true;
				this.txtQS_Error.Name = "txtQS_Error";
				this.txtQS_Error.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
				this.txtQS_Error.Size = new System.Drawing.Size(441, 34);
				this.txtQS_Error.TabIndex = 4;
				this.txtQS_Error.Visible = false;
				// 
				// panel3
				// 
				this.panel3.BackColor = System.Drawing.Color.LightSteelBlue;
				this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.panel3.Controls.Add(this.txtQS_User5Address);
				this.panel3.Controls.Add(this.txtQS_User4Address);
				this.panel3.Controls.Add(this.txtQS_User3Address);
				this.panel3.Controls.Add(this.txtQS_User2Address);
				this.panel3.Controls.Add(this.txtQS_User1Address);
				this.panel3.Controls.Add(this.txtQS_User5Name);
				this.panel3.Controls.Add(this.txtQS_User4Name);
				this.panel3.Controls.Add(this.txtQS_User3Name);
				this.panel3.Controls.Add(this.txtQS_User2Name);
				this.panel3.Controls.Add(this.txtQS_User1Name);
				this.panel3.Controls.Add(this.label43);
				this.panel3.Controls.Add(this.label44);
				this.panel3.Controls.Add(this.label39);
				this.panel3.Controls.Add(this.label40);
				this.panel3.Controls.Add(this.label35);
				this.panel3.Controls.Add(this.label36);
				this.panel3.Controls.Add(this.label31);
				this.panel3.Controls.Add(this.label32);
				this.panel3.Controls.Add(this.label25);
				this.panel3.Controls.Add(this.label26);
				this.panel3.Controls.Add(this.label4);
				this.panel3.Location = new System.Drawing.Point(9, 192);
				this.panel3.Name = "panel3";
				this.panel3.Size = new System.Drawing.Size(675, 144);
				this.panel3.TabIndex = 3;
				// 
				// txtQS_User5Address
				// 
				this.txtQS_User5Address.Location = new System.Drawing.Point(436, 112);
				this.txtQS_User5Address.Name = "txtQS_User5Address";
				this.txtQS_User5Address.Size = new System.Drawing.Size(228, 20);
				this.txtQS_User5Address.TabIndex = 56;
				this.txtQS_User5Address.Text = "txtQS_User5Address";
				// 
				// txtQS_User4Address
				// 
				this.txtQS_User4Address.Location = new System.Drawing.Point(436, 89);
				this.txtQS_User4Address.Name = "txtQS_User4Address";
				this.txtQS_User4Address.Size = new System.Drawing.Size(228, 20);
				this.txtQS_User4Address.TabIndex = 55;
				this.txtQS_User4Address.Text = "txtQS_User4Address";
				// 
				// txtQS_User3Address
				// 
				this.txtQS_User3Address.Location = new System.Drawing.Point(436, 66);
				this.txtQS_User3Address.Name = "txtQS_User3Address";
				this.txtQS_User3Address.Size = new System.Drawing.Size(228, 20);
				this.txtQS_User3Address.TabIndex = 54;
				this.txtQS_User3Address.Text = "txtQS_User3Address";
				// 
				// txtQS_User2Address
				// 
				this.txtQS_User2Address.Location = new System.Drawing.Point(436, 43);
				this.txtQS_User2Address.Name = "txtQS_User2Address";
				this.txtQS_User2Address.Size = new System.Drawing.Size(228, 20);
				this.txtQS_User2Address.TabIndex = 53;
				this.txtQS_User2Address.Text = "txtQS_User2Address";
				// 
				// txtQS_User1Address
				// 
				this.txtQS_User1Address.Location = new System.Drawing.Point(436, 21);
				this.txtQS_User1Address.Name = "txtQS_User1Address";
				this.txtQS_User1Address.Size = new System.Drawing.Size(228, 20);
				this.txtQS_User1Address.TabIndex = 52;
				this.txtQS_User1Address.Text = "txtQS_User1Address";
				// 
				// txtQS_User5Name
				// 
				this.txtQS_User5Name.Location = new System.Drawing.Point(97, 112);
				this.txtQS_User5Name.Name = "txtQS_User5Name";
				this.txtQS_User5Name.Size = new System.Drawing.Size(228, 20);
				this.txtQS_User5Name.TabIndex = 51;
				this.txtQS_User5Name.Text = "txtQS_User5Name";
				// 
				// txtQS_User4Name
				// 
				this.txtQS_User4Name.Location = new System.Drawing.Point(97, 89);
				this.txtQS_User4Name.Name = "txtQS_User4Name";
				this.txtQS_User4Name.Size = new System.Drawing.Size(228, 20);
				this.txtQS_User4Name.TabIndex = 50;
				this.txtQS_User4Name.Text = "txtQS_User4Name";
				// 
				// txtQS_User3Name
				// 
				this.txtQS_User3Name.Location = new System.Drawing.Point(97, 66);
				this.txtQS_User3Name.Name = "txtQS_User3Name";
				this.txtQS_User3Name.Size = new System.Drawing.Size(228, 20);
				this.txtQS_User3Name.TabIndex = 49;
				this.txtQS_User3Name.Text = "txtQS_User3Name";
				// 
				// txtQS_User2Name
				// 
				this.txtQS_User2Name.Location = new System.Drawing.Point(97, 43);
				this.txtQS_User2Name.Name = "txtQS_User2Name";
				this.txtQS_User2Name.Size = new System.Drawing.Size(228, 20);
				this.txtQS_User2Name.TabIndex = 48;
				this.txtQS_User2Name.Text = "txtQS_User2Name";
				// 
				// txtQS_User1Name
				// 
				this.txtQS_User1Name.Location = new System.Drawing.Point(97, 21);
				this.txtQS_User1Name.Name = "txtQS_User1Name";
				this.txtQS_User1Name.Size = new System.Drawing.Size(228, 20);
				this.txtQS_User1Name.TabIndex = 47;
				this.txtQS_User1Name.Text = "txtQS_User1Name";
				// 
				// label43
				// 
				this.label43.AutoSize = true;
				this.label43.Location = new System.Drawing.Point(9, 24);
				this.label43.Name = "label43";
				this.label43.Size = new System.Drawing.Size(72, 13);
				this.label43.TabIndex = 46;
				this.label43.Text = "User 1. Name";
				// 
				// label44
				// 
				this.label44.AutoSize = true;
				this.label44.Location = new System.Drawing.Point(346, 26);
				this.label44.Name = "label44";
				this.label44.Size = new System.Drawing.Size(78, 13);
				this.label44.TabIndex = 45;
				this.label44.Text = "Phone or Email";
				// 
				// label39
				// 
				this.label39.AutoSize = true;
				this.label39.Location = new System.Drawing.Point(9, 115);
				this.label39.Name = "label39";
				this.label39.Size = new System.Drawing.Size(72, 13);
				this.label39.TabIndex = 40;
				this.label39.Text = "User 5. Name";
				// 
				// label40
				// 
				this.label40.AutoSize = true;
				this.label40.Location = new System.Drawing.Point(346, 115);
				this.label40.Name = "label40";
				this.label40.Size = new System.Drawing.Size(78, 13);
				this.label40.TabIndex = 39;
				this.label40.Text = "Phone or Email";
				// 
				// label35
				// 
				this.label35.AutoSize = true;
				this.label35.Location = new System.Drawing.Point(9, 92);
				this.label35.Name = "label35";
				this.label35.Size = new System.Drawing.Size(72, 13);
				this.label35.TabIndex = 34;
				this.label35.Text = "User 4. Name";
				// 
				// label36
				// 
				this.label36.AutoSize = true;
				this.label36.Location = new System.Drawing.Point(346, 92);
				this.label36.Name = "label36";
				this.label36.Size = new System.Drawing.Size(78, 13);
				this.label36.TabIndex = 33;
				this.label36.Text = "Phone or Email";
				// 
				// label31
				// 
				this.label31.AutoSize = true;
				this.label31.Location = new System.Drawing.Point(9, 69);
				this.label31.Name = "label31";
				this.label31.Size = new System.Drawing.Size(72, 13);
				this.label31.TabIndex = 28;
				this.label31.Text = "User 3. Name";
				// 
				// label32
				// 
				this.label32.AutoSize = true;
				this.label32.Location = new System.Drawing.Point(346, 69);
				this.label32.Name = "label32";
				this.label32.Size = new System.Drawing.Size(78, 13);
				this.label32.TabIndex = 27;
				this.label32.Text = "Phone or Email";
				// 
				// label25
				// 
				this.label25.AutoSize = true;
				this.label25.Location = new System.Drawing.Point(9, 46);
				this.label25.Name = "label25";
				this.label25.Size = new System.Drawing.Size(72, 13);
				this.label25.TabIndex = 10;
				this.label25.Text = "User 2. Name";
				// 
				// label26
				// 
				this.label26.AutoSize = true;
				this.label26.Location = new System.Drawing.Point(346, 46);
				this.label26.Name = "label26";
				this.label26.Size = new System.Drawing.Size(78, 13);
				this.label26.TabIndex = 4;
				this.label26.Text = "Phone or Email";
				// 
				// label4
				// 
				this.label4.AutoSize = true;
				this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.label4.Location = new System.Drawing.Point(-1, 0);
				this.label4.Name = "label4";
				this.label4.Size = new System.Drawing.Size(39, 13);
				this.label4.TabIndex = 1;
				this.label4.Text = "Users";
				// 
				// panel2
				// 
				this.panel2.BackColor = System.Drawing.Color.LightSteelBlue;
				this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.panel2.Controls.Add(this.cmdQS_SmtpConfig);
				this.panel2.Controls.Add(this.cboQS_MC35Port);
				this.panel2.Controls.Add(this.label22);
				this.panel2.Controls.Add(this.chkQS_RunServer);
				this.panel2.Controls.Add(this.label21);
				this.panel2.Controls.Add(this.label18);
				this.panel2.Controls.Add(this.label20);
				this.panel2.Controls.Add(this.label3);
				this.panel2.Location = new System.Drawing.Point(349, 46);
				this.panel2.Name = "panel2";
				this.panel2.Size = new System.Drawing.Size(335, 142);
				this.panel2.TabIndex = 2;
				// 
				// cmdQS_SmtpConfig
				// 
				this.cmdQS_SmtpConfig.BackColor = System.Drawing.SystemColors.ButtonFace;
				this.cmdQS_SmtpConfig.Location = new System.Drawing.Point(212, 106);
				this.cmdQS_SmtpConfig.Name = "cmdQS_SmtpConfig";
				this.cmdQS_SmtpConfig.Size = new System.Drawing.Size(112, 21);
				this.cmdQS_SmtpConfig.TabIndex = 32;
				this.cmdQS_SmtpConfig.Text = "Configure SMTP";
				this.cmdQS_SmtpConfig.UseVisualStyleBackColor = false;
				this.cmdQS_SmtpConfig.Click += new System.EventHandler(this.cmdQS_SmtpConfig_Click);
				// 
				// cboQS_MC35Port
				// 
				this.cboQS_MC35Port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.cboQS_MC35Port.FormattingEnabled = true;
				this.cboQS_MC35Port.Location = new System.Drawing.Point(96, 40);
				this.cboQS_MC35Port.Name = "cboQS_MC35Port";
				this.cboQS_MC35Port.Size = new System.Drawing.Size(228, 21);
				this.cboQS_MC35Port.TabIndex = 31;
				// 
				// label22
				// 
				this.label22.AutoSize = true;
				this.label22.Location = new System.Drawing.Point(117, 22);
				this.label22.Name = "label22";
				this.label22.Size = new System.Drawing.Size(103, 13);
				this.label22.TabIndex = 27;
				this.label22.Text = "is running on this PC";
				// 
				// chkQS_RunServer
				// 
				this.chkQS_RunServer.AutoSize = true;
				this.chkQS_RunServer.Location = new System.Drawing.Point(96, 21);
				this.chkQS_RunServer.Name = "chkQS_RunServer";
				this.chkQS_RunServer.Size = new System.Drawing.Size(15, 14);
				this.chkQS_RunServer.TabIndex = 26;
				this.chkQS_RunServer.UseVisualStyleBackColor = true;
				// 
				// label21
				// 
				this.label21.AutoSize = true;
				this.label21.Location = new System.Drawing.Point(6, 22);
				this.label21.Name = "label21";
				this.label21.Size = new System.Drawing.Size(63, 13);
				this.label21.TabIndex = 25;
				this.label21.Text = "MA5 Server";
				// 
				// label18
				// 
				this.label18.AutoSize = true;
				this.label18.Location = new System.Drawing.Point(6, 113);
				this.label18.Name = "label18";
				this.label18.Size = new System.Drawing.Size(71, 13);
				this.label18.TabIndex = 15;
				this.label18.Text = "SMTP - Email";
				// 
				// label20
				// 
				this.label20.AutoSize = true;
				this.label20.Location = new System.Drawing.Point(6, 43);
				this.label20.Name = "label20";
				this.label20.Size = new System.Drawing.Size(77, 13);
				this.label20.TabIndex = 13;
				this.label20.Text = "MC35 Port No.";
				// 
				// label3
				// 
				this.label3.AutoSize = true;
				this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.label3.Location = new System.Drawing.Point(-1, 0);
				this.label3.Name = "label3";
				this.label3.Size = new System.Drawing.Size(81, 13);
				this.label3.TabIndex = 1;
				this.label3.Text = "MA5 - Server";
				// 
				// panel1
				// 
				this.panel1.BackColor = System.Drawing.Color.LightSteelBlue;
				this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.panel1.Controls.Add(this.txtQS_Pwd);
				this.panel1.Controls.Add(this.cmdQS_Pwd);
				this.panel1.Controls.Add(this.txtQS_WaitMins);
				this.panel1.Controls.Add(this.txtQS_AdminEmail);
				this.panel1.Controls.Add(this.txtQS_AdminName);
				this.panel1.Controls.Add(this.txtQS_CompanyName);
				this.panel1.Controls.Add(this.label24);
				this.panel1.Controls.Add(this.label8);
				this.panel1.Controls.Add(this.label7);
				this.panel1.Controls.Add(this.label6);
				this.panel1.Controls.Add(this.label5);
				this.panel1.Controls.Add(this.label2);
				this.panel1.Location = new System.Drawing.Point(9, 46);
				this.panel1.Name = "panel1";
				this.panel1.Size = new System.Drawing.Size(335, 142);
				this.panel1.TabIndex = 1;
				// 
				// txtQS_Pwd
				// 
				this.txtQS_Pwd.BackColor = System.Drawing.SystemColors.ButtonFace;
				this.txtQS_Pwd.Location = new System.Drawing.Point(97, 87);
				this.txtQS_Pwd.Name = "txtQS_Pwd";
				this.txtQS_Pwd.PasswordChar = '*';
				this.txtQS_Pwd.Size = new System.Drawing.Size(177, 20);
				this.txtQS_Pwd.TabIndex = 22;
				this.txtQS_Pwd.Text = "txtQS_Pwd";
				this.txtQS_Pwd.Click += new System.EventHandler(this.txtQS_Pwd_Click);
				// 
				// cmdQS_Pwd
				// 
				this.cmdQS_Pwd.BackColor = System.Drawing.SystemColors.ButtonFace;
				this.cmdQS_Pwd.Location = new System.Drawing.Point(277, 87);
				this.cmdQS_Pwd.Name = "cmdQS_Pwd";
				this.cmdQS_Pwd.Size = new System.Drawing.Size(48, 20);
				this.cmdQS_Pwd.TabIndex = 21;
				this.cmdQS_Pwd.Text = "Set";
				this.cmdQS_Pwd.UseVisualStyleBackColor = false;
				this.cmdQS_Pwd.Click += new System.EventHandler(this.cmdQS_Pwd_Click);
				// 
				// txtQS_WaitMins
				// 
				this.txtQS_WaitMins.Location = new System.Drawing.Point(97, 110);
				this.txtQS_WaitMins.Name = "txtQS_WaitMins";
				this.txtQS_WaitMins.Size = new System.Drawing.Size(228, 20);
				this.txtQS_WaitMins.TabIndex = 20;
				this.txtQS_WaitMins.Text = "txtQS_WaitMins";
				// 
				// txtQS_AdminEmail
				// 
				this.txtQS_AdminEmail.Location = new System.Drawing.Point(97, 64);
				this.txtQS_AdminEmail.Name = "txtQS_AdminEmail";
				this.txtQS_AdminEmail.Size = new System.Drawing.Size(228, 20);
				this.txtQS_AdminEmail.TabIndex = 18;
				this.txtQS_AdminEmail.Text = "txtQS_AdminEmail";
				// 
				// txtQS_AdminName
				// 
				this.txtQS_AdminName.Location = new System.Drawing.Point(97, 41);
				this.txtQS_AdminName.Name = "txtQS_AdminName";
				this.txtQS_AdminName.Size = new System.Drawing.Size(228, 20);
				this.txtQS_AdminName.TabIndex = 17;
				this.txtQS_AdminName.Text = "txtQS_AdminName";
				// 
				// txtQS_CompanyName
				// 
				this.txtQS_CompanyName.Location = new System.Drawing.Point(97, 19);
				this.txtQS_CompanyName.Name = "txtQS_CompanyName";
				this.txtQS_CompanyName.Size = new System.Drawing.Size(228, 20);
				this.txtQS_CompanyName.TabIndex = 16;
				this.txtQS_CompanyName.Text = "txtQS_CompanyName";
				// 
				// label24
				// 
				this.label24.AutoSize = true;
				this.label24.Location = new System.Drawing.Point(9, 114);
				this.label24.Name = "label24";
				this.label24.Size = new System.Drawing.Size(77, 13);
				this.label24.TabIndex = 13;
				this.label24.Text = "Msg Wait Mins";
				// 
				// label8
				// 
				this.label8.AutoSize = true;
				this.label8.Location = new System.Drawing.Point(10, 67);
				this.label8.Name = "label8";
				this.label8.Size = new System.Drawing.Size(64, 13);
				this.label8.TabIndex = 4;
				this.label8.Text = "Admin Email";
				// 
				// label7
				// 
				this.label7.AutoSize = true;
				this.label7.Location = new System.Drawing.Point(10, 90);
				this.label7.Name = "label7";
				this.label7.Size = new System.Drawing.Size(84, 13);
				this.label7.TabIndex = 3;
				this.label7.Text = "Setup Password";
				// 
				// label6
				// 
				this.label6.AutoSize = true;
				this.label6.Location = new System.Drawing.Point(10, 44);
				this.label6.Name = "label6";
				this.label6.Size = new System.Drawing.Size(67, 13);
				this.label6.TabIndex = 2;
				this.label6.Text = "Admin Name";
				// 
				// label5
				// 
				this.label5.AutoSize = true;
				this.label5.Location = new System.Drawing.Point(10, 20);
				this.label5.Name = "label5";
				this.label5.Size = new System.Drawing.Size(82, 13);
				this.label5.TabIndex = 1;
				this.label5.Text = "Company Name";
				// 
				// label2
				// 
				this.label2.AutoSize = true;
				this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.label2.Location = new System.Drawing.Point(-1, 0);
				this.label2.Name = "label2";
				this.label2.Size = new System.Drawing.Size(101, 13);
				this.label2.TabIndex = 0;
				this.label2.Text = "General Settings";
				// 
				// label1
				// 
				this.label1.AutoSize = true;
				this.label1.Font = new System.Drawing.Font("Comic Sans MS", 15.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.label1.ForeColor = System.Drawing.Color.Blue;
				this.label1.Location = new System.Drawing.Point(5, 10);
				this.label1.Name = "label1";
				this.label1.Size = new System.Drawing.Size(199, 30);
				this.label1.TabIndex = 0;
				this.label1.Text = "MA5 Quick Set...";
				// 
				// frmSetup
				// 
				this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
				this.ClientSize = new System.Drawing.Size(841, 468);
				this.ControlBox = false;
				this.Controls.Add(this.fraQuickSet);
				this.Controls.Add(this.fraAlarms);
				this.Controls.Add(this.fraBatchAlarms);
				this.Controls.Add(this.fraRosters);
				this.Controls.Add(this.fraUserAssignment);
				this.Controls.Add(this.fraGeneral);
				this.Controls.Add(this.fraMA5Server);
				this.Controls.Add(this.fraLogging);
				this.Controls.Add(this.fraOperation);
				this.Controls.Add(this.fraUsers);
				this.Controls.Add(this.fraAlarmGroups);
				this.Controls.Add(this.fraShifts);
				this.Controls.Add(this.pnlWizard);
				this.Controls.Add(this.tabSetup);
				this.Controls.Add(this.menuStrip1);
				this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
				this.MaximizeBox = false;
				this.MinimizeBox = false;
				this.MinimumSize = new System.Drawing.Size(456, 280);
				this.Name = "frmSetup";
				this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
				this.Text = "MA5 Client Setup";
				this.Resize += new System.EventHandler(this.frmSetup_Resize);
				this.Load += new System.EventHandler(this.frmSetup_Load);
				this.pnlWizard.ResumeLayout(false);
				this.fraShifts.ResumeLayout(false);
				this.fraAlarmGroups.ResumeLayout(false);
				this.fraAlarmGroups.PerformLayout();
				this.fraAlarms.ResumeLayout(false);
				this.tabAlarmFolders.ResumeLayout(false);
				this.tabActiveFolder.ResumeLayout(false);
				this.tabActiveFolder.PerformLayout();
				this.tabSlaveFolders.ResumeLayout(false);
				this.tabSlaveFolders.PerformLayout();
				this.fraRosters.ResumeLayout(false);
				this.fraUsers.ResumeLayout(false);
				this.fraGeneral.ResumeLayout(false);
				this.fraGeneral.PerformLayout();
				this.fraOperation.ResumeLayout(false);
				this.fraLogging.ResumeLayout(false);
				this.tabLog.ResumeLayout(false);
				this.tabLogGeneral.ResumeLayout(false);
				this.tabLog_Msgs.ResumeLayout(false);
				this.tabLogSendTo.ResumeLayout(false);
				this.fraMA5Server.ResumeLayout(false);
				this.fraMA5Server.PerformLayout();
				this.fraUserAssignment.ResumeLayout(false);
				this.fraUserAssignment.PerformLayout();
				((System.ComponentModel.ISupportInitialize)(this.picAssign2)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.picAssign1)).EndInit();
				this.tabSetup.ResumeLayout(false);
				this.menuStrip1.ResumeLayout(false);
				this.menuStrip1.PerformLayout();
				this.fraBatchAlarms.ResumeLayout(false);
				this.fraBatchAlarms.PerformLayout();
				this.fraQuickSet.ResumeLayout(false);
				this.fraQuickSet.PerformLayout();
				this.panel3.ResumeLayout(false);
				this.panel3.PerformLayout();
				this.panel2.ResumeLayout(false);
				this.panel2.PerformLayout();
				this.panel1.ResumeLayout(false);
				this.panel1.PerformLayout();
				this.ResumeLayout(false);
				this.PerformLayout();

			}
  #endregion


#region "Global Variables"

    System.ComponentModel.IContainer components;
    System.Windows.Forms.Panel pnlWizard;
    System.Windows.Forms.Button cmdNext;
    System.Windows.Forms.Button cmdPrevious;
    System.Windows.Forms.GroupBox fraShifts;
    System.Windows.Forms.CheckBox chkShift_Fri;
    System.Windows.Forms.CheckBox chkShift_Thu;
    System.Windows.Forms.CheckBox chkShift_Sun;
    System.Windows.Forms.CheckBox chkShift_Wed;
    System.Windows.Forms.CheckBox chkShift_Tue;
    System.Windows.Forms.CheckBox chkShift_Mon;
    System.Windows.Forms.CheckBox chkShift_Sat;
    System.Windows.Forms.Button cmdShiftStart;
    System.Windows.Forms.Label lblShiftStart;
    System.Windows.Forms.Label lblShiftStartLabel;
    System.Windows.Forms.Button cmdShiftName;
    System.Windows.Forms.Label lblShiftName;
    System.Windows.Forms.Label lblShiftNameLabel;
    System.Windows.Forms.Button cmdShiftRemove;
    System.Windows.Forms.Button cmdShiftAdd;
    System.Windows.Forms.ListBox lstShifts;
    System.Windows.Forms.GroupBox fraAlarmGroups;
    System.Windows.Forms.Label lblAlGrpSpecialNotes;
    System.Windows.Forms.TextBox txtAlGrpWaitMins;
    System.Windows.Forms.Button cmdAlGrpWaitMins;
    System.Windows.Forms.Label lblAlGrpWaitMins;
    System.Windows.Forms.Label lblAlGrpWaitMinsLabel;
    System.Windows.Forms.Button cmdALGrp_Roster;
    System.Windows.Forms.Label lblALGrp_Roster;
    System.Windows.Forms.Label lblALGrp_RosterLabel;
    System.Windows.Forms.Button cmdALGrpName;
    System.Windows.Forms.Label lblALGrpName;
    System.Windows.Forms.Label lblALGrpNameLabel;
    System.Windows.Forms.Button cmdALGrp_Remove;
    System.Windows.Forms.Button cmdALGrpAdd;
    System.Windows.Forms.ListBox lstALGrp;
    System.Windows.Forms.GroupBox fraAlarms;
    System.Windows.Forms.TabControl tabAlarmFolders;
    System.Windows.Forms.TabPage tabActiveFolder;
    private System.Windows.Forms.Label lblAlarmFolderRefName;
    private System.Windows.Forms.TextBox txtAlarmFolderRefName;
    private System.Windows.Forms.Button cmdAlarmFolderRefName;
    private System.Windows.Forms.Label lblAlarm_AcknToClearMsg;
    private System.Windows.Forms.CheckBox chkAlarm_AcknToClearMicroscan;
    private System.Windows.Forms.Label lblAlarm_AcknToClearMicroscan;
    private System.Windows.Forms.Label txtAlarmFolderLabel;
    private System.Windows.Forms.TextBox txtAlarmFolder;
    private System.Windows.Forms.Button cmdAlarmFolder;
    private System.Windows.Forms.TabPage tabSlaveFolders;
    private System.Windows.Forms.Label lblAlarmFolders_NetCheckOnly;
    private System.Windows.Forms.CheckBox chkAlarmFolders_NetCheckOnly;
    private System.Windows.Forms.ListBox lstSlaveFolders;
    private System.Windows.Forms.Label lblNetErr_ResetMins;
    private System.Windows.Forms.TextBox txtNetErr_ResetMins;
    private System.Windows.Forms.Button cmdAlarmFoldersAdd;
    private System.Windows.Forms.Button cmdNetErr_ResetMins;
    private System.Windows.Forms.Button cmdAlarmFoldersRemove;
    private System.Windows.Forms.Label lblNetErr_DelayMins;
    private System.Windows.Forms.Label lblAlarmFoldersName;
    private System.Windows.Forms.TextBox txtNetErr_DelayMins;
    private System.Windows.Forms.Button cmdAlarmFoldersName;
    private System.Windows.Forms.Button cmdNetErr_DelayMins;
    private System.Windows.Forms.TextBox txtAlarmFoldersName;
    private System.Windows.Forms.Label lblNetErr_AlarmGroup;
    private System.Windows.Forms.Label lblAlarmFoldersLabel;
    private System.Windows.Forms.TextBox txtNetErr_AlarmGroup;
    private System.Windows.Forms.CheckBox chkAlarmFoldersEnable;
    private System.Windows.Forms.Button cmdNetErr_AlarmGroup;
    private System.Windows.Forms.Label lblAlarmFoldersFolder;
    private System.Windows.Forms.TextBox txtAlarmFoldersFolder;
    private System.Windows.Forms.Button cmdAlarmFoldersFolder;
    private System.Windows.Forms.GroupBox groupBox3;
    System.Windows.Forms.GroupBox fraRosters;
    System.Windows.Forms.ListBox lstRosters;
    System.Windows.Forms.Button cmdRosterName;
    System.Windows.Forms.Label lblRosterName;
    System.Windows.Forms.Label lblRosterNameLabel;
    System.Windows.Forms.Button cmdRosterRemove;
    System.Windows.Forms.Button cmdRosterAdd;
    System.Windows.Forms.GroupBox fraUsers;
    System.Windows.Forms.Button cmdUserLogging;
    System.Windows.Forms.Label lblUserLogging;
    System.Windows.Forms.Label lblUserLoggingLabel;
    System.Windows.Forms.Button cmdUserSetValue;
    System.Windows.Forms.Label lblUserSetValue;
    System.Windows.Forms.Label lblUserSetValueLabel;
    System.Windows.Forms.Button cmdUserGetValue;
    System.Windows.Forms.Label lblUserGetValue;
    System.Windows.Forms.Label lblUserGetValueLabel;
    System.Windows.Forms.Button cmdUserAlarms;
    System.Windows.Forms.Label lblUserAlarms;
    System.Windows.Forms.Label lblUserAlarmsLabel;
    System.Windows.Forms.Button cmdUserAddress;
    System.Windows.Forms.Label lblUserAddress;
    System.Windows.Forms.Label lblUserAddressLabel;
    System.Windows.Forms.Button cmdUserName;
    System.Windows.Forms.Label lblUserName;
    System.Windows.Forms.Label lblUserNameLabel;
    System.Windows.Forms.Button cmdUserRemove;
    System.Windows.Forms.Button cmdUserAdd;
    System.Windows.Forms.ListBox lstUsers;
    System.Windows.Forms.GroupBox fraGeneral;
    System.Windows.Forms.ComboBox cboAlarmMsgFormat;
    System.Windows.Forms.Label lblAlarmMsgFormat;
    System.Windows.Forms.Label lblSendAckn;
    System.Windows.Forms.CheckBox chkSendAckn;
    System.Windows.Forms.Button cmdWarnings;
    System.Windows.Forms.Label lblWarnings;
    System.Windows.Forms.Label lblWarningsLabel;
    System.Windows.Forms.Button cmdReports;
    System.Windows.Forms.Label lblReports;
    System.Windows.Forms.Label lblReportsLabel;
    System.Windows.Forms.Button cmdDeleteMonths;
    System.Windows.Forms.Label lblDeleteMonths;
    System.Windows.Forms.Label lblDeleteMonthsLabel;
    System.Windows.Forms.Button cmdCompanyContact;
    System.Windows.Forms.Label lblCompanyContact;
    System.Windows.Forms.Button cmdCompanyName;
    System.Windows.Forms.Label lblCompanyName;
    System.Windows.Forms.Label lblCompanyContactLabel;
    System.Windows.Forms.Label lblCompanyNameLabel;
    System.Windows.Forms.GroupBox fraOperation;
    System.Windows.Forms.Button cmdAutoClose;
    System.Windows.Forms.Label lblAutoClose;
    System.Windows.Forms.Label lblAutoCloseLabel;
    System.Windows.Forms.CheckBox chkPwd;
    System.Windows.Forms.CheckBox chkPwdClose;
    System.Windows.Forms.Button cmdPwdClose;
    System.Windows.Forms.Label lblPwdClose;
    System.Windows.Forms.Label lblPwdCloseLabel;
    System.Windows.Forms.Button cmdAutoRun;
    System.Windows.Forms.Label lblAutoRun;
    System.Windows.Forms.Label lblAutoRunLabel;
    System.Windows.Forms.Button cmdPwd;
    System.Windows.Forms.Label lblPwd;
    System.Windows.Forms.Label lblPwdLabel;
    System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    System.Windows.Forms.GroupBox fraLogging;
    System.Windows.Forms.TabControl tabLog;
    System.Windows.Forms.TabPage tabLogGeneral;
    private System.Windows.Forms.Label lblLog_Start;
    private System.Windows.Forms.Button cmdLog_Start;
    private System.Windows.Forms.Label lblLog_StartLabel;
    private System.Windows.Forms.Label lblLog_Send;
    private System.Windows.Forms.Button cmdLog_Send;
    private System.Windows.Forms.Label lblLog_SendLabel;
    private System.Windows.Forms.Button cmdLog_Name;
    private System.Windows.Forms.Label lblLog_Name;
    private System.Windows.Forms.Label lblLog_NameLabel;
    System.Windows.Forms.TabPage tabLog_Msgs;
    private System.Windows.Forms.Button cmdLog_MsgTo;
    private System.Windows.Forms.Label lblLog_MsgTo;
    private System.Windows.Forms.Label lblLog_MsgToLabel;
    private System.Windows.Forms.Button cmdLog_MA5Logging;
    private System.Windows.Forms.Label lblLog_MA5Logging;
    private System.Windows.Forms.Label lblLog_MA5LoggingLabel;
    private System.Windows.Forms.Button cmdLog_MsgFrom;
    private System.Windows.Forms.Label lblLog_MsgFrom;
    private System.Windows.Forms.Label lblLog_MsgFromLabel;
    private System.Windows.Forms.Button cmdLog_MsgsRemove;
    private System.Windows.Forms.Button cmdLog_MsgsAdd;
    private System.Windows.Forms.ListBox lstLog_Msgs;
    System.Windows.Forms.TabPage tabLogSendTo;
    private System.Windows.Forms.Button cmdLog_UsersRemove;
    private System.Windows.Forms.Button cmdLog_UsersAdd;
    private System.Windows.Forms.Label lblLog_Users;
    private System.Windows.Forms.ListBox lstLog_Users;
    System.Windows.Forms.Button cmdLog_Remove;
    System.Windows.Forms.Button cmdLog_Add;
    System.Windows.Forms.ListBox lstLogging;
    System.Windows.Forms.SaveFileDialog saveFileDialog1;
    System.Windows.Forms.OpenFileDialog openFileDialog1;
    System.Windows.Forms.GroupBox fraMA5Server;
    private System.Windows.Forms.Button cmdScadaAlarmRef;
    private System.Windows.Forms.Label lblScadaAlarmRef;
    private System.Windows.Forms.Label lblScadaAlarmRefLabel;
    private System.Windows.Forms.TextBox txtMA5ClientDataFolder;
    private System.Windows.Forms.Label txtMA5ClientDataFolderLabel;
    System.Windows.Forms.GroupBox fraUserAssignment;
    private System.Windows.Forms.Label lblAssign_EmailReport;
    private System.Windows.Forms.Label lblAssign_Sat;
    private System.Windows.Forms.Label lblAssign_Fri;
    private System.Windows.Forms.Label lblAssign_Thu;
    private System.Windows.Forms.Label lblAssign_Wed;
    private System.Windows.Forms.Label lblAssign_Tue;
    private System.Windows.Forms.Label lblAssign_Sun;
    private System.Windows.Forms.Label lblAssign_Mon;
    private System.Windows.Forms.Label lblAssign_ViewReport;
    private System.Windows.Forms.Label lblAssignUsers;
    private System.Windows.Forms.Button cmdAssignMoveDown;
    private System.Windows.Forms.Button cmdAssignMoveUp;
    private System.Windows.Forms.Button cmdAssignRemove;
    private System.Windows.Forms.Button cmdAssignAdd;
    private System.Windows.Forms.ListBox lstAssignUsers;
    private System.Windows.Forms.PictureBox picAssign2;
    private System.Windows.Forms.Label lblAssignShifts;
    private System.Windows.Forms.ListBox lstAssignShifts;
    private System.Windows.Forms.PictureBox picAssign1;
    private System.Windows.Forms.Label lblAssignRosters;
    private System.Windows.Forms.ListBox lstAssignRosters;

    TabControl tabSetup;
    TabPage tabPage0;
    TabPage tabPage8;
    TabPage tabPage9;
    TabPage tabPage10;
    TabPage tabPage1;
    TabPage tabPage2;
    TabPage tabPage3;
    TabPage tabPage4;
    TabPage tabPage5;
    TabPage tabPage6;
    TabPage tabPage7;
    private MenuStrip menuStrip1;
    private ToolStripMenuItem mnuFile;
    private ToolStripMenuItem mnuF_Close;
    private ToolStripMenuItem mnuHelp;
    private ToolStripMenuItem mnuH_Help;
    private ToolStripSeparator mnuH_Sep1;
    private ToolStripMenuItem mnuH_About;
    GroupBox fraBatchAlarms;
    TextBox txtBatchExemptGrp;
    Label lblBatchInfo;
    Button cmdBatchExemptGrp;
    Button cmdBatchMax;
    TextBox txtBatchMax;
    Label lblBatchMax;
    Button cmdBatchAlGrp;
    Label lblBatchAlGrp;
    TextBox txtBatchAlGrp;
    Label lblBatchExemptGrp;
    GroupBox fraQuickSet;
    TextBox txtQS_Error;
    Panel panel3;
    TextBox txtQS_User5Address;
    TextBox txtQS_User4Address;
    TextBox txtQS_User3Address;
    TextBox txtQS_User2Address;
    TextBox txtQS_User1Address;
    TextBox txtQS_User5Name;
    TextBox txtQS_User4Name;
    TextBox txtQS_User3Name;
    TextBox txtQS_User2Name;
    TextBox txtQS_User1Name;
    Label label43;
    Label label44;
    Label label39;
    Label label40;
    Label label35;
    Label label36;
    Label label31;
    Label label32;
    Label label25;
    Label label26;
    Label label4;
    Panel panel2;
    Button cmdQS_SmtpConfig;
    ComboBox cboQS_MC35Port;
    Label label22;
    CheckBox chkQS_RunServer;
    Label label21;
    Label label18;
    Label label20;
    Label label3;
    Panel panel1;
    TextBox txtQS_Pwd;
    Button cmdQS_Pwd;
    TextBox txtQS_WaitMins;
    TextBox txtQS_AdminEmail;
    TextBox txtQS_AdminName;
    TextBox txtQS_CompanyName;
    Label label24;
    Label label8;
    Label label7;
    Label label6;
    Label label5;
    Label label2;
    Label label1;
	#endregion
	}
}
