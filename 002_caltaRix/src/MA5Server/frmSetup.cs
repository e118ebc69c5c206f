/*
 * Runs the server's setup dialog: a caller fills the public properties, shows the form modally,
 * and after it closes reads them back together with ButtonResult. Each scalar setting is held as
 * the Text of a label (each password in a label's Tag), so the properties convert to and from that
 * text, and the Set buttons and label clicks edit it through small input dialogs. Client folders
 * and their users live in two ArrayLists. The client list box mirrors the client list index for
 * index, and UpdateClients redraws the detail panel from the selected entry whenever the selection
 * changes. Exceptions go to ErrLog rather than to the user.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using ErrorLog;
using Microsoft.VisualBasic;
using System.IO;
using AppTools;
using System.Linq;
using System.Collections.Generic;

namespace MA5Server {
    /// <summary>
    /// Nothing is saved here. The form only holds values until the caller reads them back, and
    /// Cancel leaves it to the caller to ignore them.
    /// </summary>
    public class frmSetup : Form {
        /// <summary>
        /// InitializeComponent creates every control and wires every handler, so no property or
        /// handler below can be used before it has run.
        /// </summary>
        public frmSetup() {
            InitializeComponent();
        }

        /// <summary>
        /// components is null unless the designer adds a container, so the null check keeps Dispose
        /// from failing on a form that only uses child controls, which the form's own base Dispose
        /// releases.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Public Fields ───────────────────────────────────────

        /// <summary>
        /// The caller must assign this before showing the form. Every catch block in the class
        /// passes its exception to it, so a null log turns a handled error into a second one.
        /// </summary>
        public ErrorLog.cErrorLog ErrLog;

        /// <summary>
        /// Starts as Cancel, so closing the form by the window box or File &gt; Exit reports
        /// Cancel. Only cmdOK_Click sets OK.
        /// </summary>
        private DialogResult mdrButton = DialogResult.Cancel;
        public DialogResult ButtonResult { get { return this.mdrButton; } }

        /// <summary>
        /// Both lists hold boxed ClientFolders and ClientUsers structs of the kinds cast below.
        /// maryClients[i] always belongs to lstClients.Items[i]; adding, renaming and removing keep
        /// the two in step.
        /// </summary>
        private ArrayList maryClients = new ArrayList();
        private ArrayList maryUsers = new ArrayList();

        /// <summary>
        /// The getter hands out the live list, so renames and removals made in the dialog are
        /// visible through it. The setter copies the caller's elements into that same list and does
        /// not refresh the user view, so set UsersArray before ClientsArray or the first client's
        /// users stay hidden until the selection changes.
        /// </summary>
        public ArrayList UsersArray {
            get {
                return maryUsers;
            }
            set {
                this.maryUsers.Clear();
                for (int i = 0; i <= value.Count - 1; i++)
                    maryUsers.Add(value[i]);
            }
        }
        /// <summary>
        /// The getter returns the live list. The setter replaces its contents, rebuilds the list
        /// box with one client ID per entry in the same order, and then selects the first client so
        /// that UpdateClients runs.
        /// </summary>
        public ArrayList ClientsArray {
            get {
                return maryClients;
            }
            set {
                try {
                    // get the objects into the array
                    maryClients.Clear();
                    // Copying the elements, rather than keeping the caller's list, means later
                    // edits here change only this form's list object.
                    for (int i = 0; i <= value.Count - 1; i++)
                        maryClients.Add(value[i]);

                    // populate the listbox
                    lstClients.Items.Clear();
                    for (int i = 0; i <= maryClients.Count - 1; i++) {
                        // Elements are cast to ClientFolders.cClients.ClientStruct, so every item
                        // passed in must be of that type or the catch below logs the failure and
                        // the list box stays partly filled.
                        ClientFolders.cClients.ClientStruct ClientStruct = (ClientFolders.cClients.ClientStruct)maryClients[i];
                        lstClients.Items.Add(ClientStruct.strClientID);
                    }

                    // point at the first client
                    if (lstClients.Items.Count > 0) {
                        // The list box was just cleared, so its index is -1 and setting 0 always
                        // raises SelectedIndexChanged, which calls UpdateClients. With no clients
                        // that event never fires, so UpdateClients is called directly to blank and
                        // disable the panel.
                        lstClients.SelectedIndex = 0;
                    }
                    else {
                        this.UpdateClients();
                    }
                }
                catch (Exception excp) {
                    this.ErrLog.Add(excp);
                }
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Stored as the label text "Yes" or "No". Any other text reads back as false.
        /// </summary>
        public bool AutoRun {
            get { return this.lblAutoRun.Text == "Yes"; }
            set {
                if (value) lblAutoRun.Text = "Yes";
                else lblAutoRun.Text = "No";
            }
        }
        /// <summary>
        /// Same Yes/No label encoding as AutoRun. Edit_AutoClose also reads this getter to pick the
        /// default dialog button.
        /// </summary>
        public bool AutoCloseWithWindows {
            get { return this.lblAutoClose.Text == "Yes"; }
            set {
                if (value) lblAutoClose.Text = "Yes";
                else lblAutoClose.Text = "No";
            }
        }
        /// <summary>
        /// Parses the label text back to a number, so the getter and setter must agree on the
        /// format. For example, "COM 12" becomes " 12 " after both Replace calls, then "12", and
        /// Val gives 12. "COM 0 -offline-" gives 0. Text without a leading number gives 0.
        /// </summary>
        public int CommPort {
            get {
                string strNumber = lblCommPort.Text.Replace("COM", "").Replace("-offline-", "");
                strNumber = strNumber.Trim();
                return (int)Conversion.Val(strNumber);
            }
            set {
                // Port 0 is the offline choice. Its text matches the first entry Edit_CommPort
                // puts in the list, so a round trip through the picker keeps it.
                if (value == 0) {
                    lblCommPort.Text = "COM 0 -offline-";
                } else {
                    lblCommPort.Text = "COM " + value.ToString();
                }
            }
        }
        /// <summary>
        /// Val reads only the leading number and ignores the rest, so an empty label gives 0 and "6
        /// months" gives 6.
        /// </summary>
        public int AutoDeleteMonths {
            get {
                return (int)Conversion.Val(lblDeleteMonths.Text);
            }
            set {
                lblDeleteMonths.Text = value.ToString();
            }
        }
        public string Company_Name {
            get {
                return lblCompanyName.Text;
            }
            set {
                lblCompanyName.Text = value;
            }
        }
        public string Company_Contact {
            get {
                return lblCompanyContact.Text;
            }
            set {
                lblCompanyContact.Text = value;
            }
        }
        /// <summary>
        /// The real password sits in the label's Tag. The Text is only a display that UpdatePwds
        /// may mask, so the getter must read Tag and the setter must refresh the display.
        /// </summary>
        public string Pwd {
            get { return lblPwd.Tag.ToString(); }
            set {
                lblPwd.Tag = value;
                UpdatePwds();
            }
        }
        /// <summary>
        /// Same Tag/Text split as Pwd, for the second password, which has its own Show checkbox.
        /// </summary>
        public string PwdToClose {
            get { return lblPwdClose.Tag.ToString(); }
            set {
                lblPwdClose.Tag = value;
                UpdatePwds();
            }
        }

        /// <summary>
        /// The addresses are stored as one ';'-joined label text. The getter splits it on ';' with
        /// no trimming: "A; B" gives "A" and " B", and an empty label gives a list with one empty
        /// string.
        /// </summary>
        public ArrayList Report_EmailDailyTo {
            get {
                ArrayList ret = new ArrayList();
                try {
                    string strRetval = lblReports.Text;
                    string[] emails = strRetval.Split(';');
                    for (int i = 0; i < emails.Length; i++) {
                        ret.Add(emails[i]);
                    }
                } catch (Exception e) {
                    ErrLog.Add(e);
                }
                return ret;
            }
            // Joins the entries with ';' and puts a separator only between items. For example,
            // three entries A, B and C become "A;B;C", and an empty list becomes "".
            set {
                try {
                    string strEmails = "";
                    for (int i = 0; i < value.Count; i++) {
                        if (strEmails != "") strEmails += ";";
                        strEmails += value[i].ToString();
                    }
                    lblReports.Text = strEmails;
                } catch (Exception e) {
                    ErrLog.Add(e);
                }
            }
        }

        #endregion

        #region Non-Clients Controls

        /// <summary>
        /// The OK and Cancel handlers set the result before Close, because the caller reads
        /// ButtonResult after ShowDialog returns.
        /// </summary>
        private void cmdOK_Click(System.Object sender, System.EventArgs e) {
            mdrButton = DialogResult.OK;
            this.Close();
        }

        private void cmdCancel_Click(object sender, EventArgs e) {
            mdrButton = DialogResult.Cancel;
            this.Close();
        }

        #region CommPort
        /// <summary>
        /// Offers the machine's serial ports plus an offline entry in a picker, preselected with
        /// the current text. Cancel leaves the label unchanged.
        /// </summary>
        private void Edit_CommPort() {
            try {
                frmListBox.frmListBox frm = new frmListBox.frmListBox();
                ArrayList ary = new ArrayList();

                var names = System.IO.Ports.SerialPort.GetPortNames();
                for (int i = 0;i <= names.Length - 1; i++) {
                    // Each port number is zero-padded to three digits so that the text sort below
                    // is also numeric. COM10 and COM3 become "010" and "003", sort as "003",
                    // "010", and are rebuilt as "COM 3" and "COM 10".
                    string strItem = names[i].Replace("COM", "");
                    strItem = ((int)Conversion.Val(strItem)).ToString("000");
                    ary.Add(strItem);
                }
                ary.Sort();
                for (int i = 0; i <= ary.Count - 1; i++)
                {
                    // Val drops the padding again, so the entries take the same "COM n" form that
                    // the CommPort property parses.
                    ary[i] = "COM " + ((int)Conversion.Val((string)ary[i])).ToString();
                }

                // The offline entry goes in after sorting so that it always stays first.
                ary.Insert(0, "COM 0 -offline-");
                frm.LoadList(ary);
                frm.Answer = lblCommPort.Text;
                frm.Text = "Enter new Comm Port for Gsm Modem";
                frm.ShowDialog();
                if (frm.ButtonResult() == DialogResult.OK) {
                    // Whatever the picker returns is stored as is. CommPort's getter later reduces
                    // it to a number.
                    lblCommPort.Text = frm.Answer;
                }
            } catch (Exception e) {
                ErrLog.Add(e);
            }
        }

        private void cmdCommPort_Click(object sender, EventArgs e) {
            Edit_CommPort();
        }
        private void lblCommPort_Click(object sender, EventArgs e) {
            Edit_CommPort();
        }
        #endregion
        #region Smtp
        /// <summary>
        /// Smtp settings are not kept on this form. Blat's own configuration runs, and only a
        /// non-empty message from it is shown.
        /// </summary>
        private void cmdSmtp_Click(object sender, EventArgs e) {
            try {
                BlatMail.cBlat Blat = new BlatMail.cBlat();
                string strMsg = Blat.RunConfig();
                if (strMsg != "") {
                    MessageBox.Show(strMsg, "Smtp Setup", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            } catch (Exception excp) {
                ErrLog.Add(excp);
            }
        }
        #endregion
        #region Password

        /// <summary>
        /// A new password must be typed twice. The same input box is shown again with the answer
        /// cleared, and only matching answers reach the Pwd setter. Cancel at either prompt leaves
        /// the old password. Unless Show is ticked, the input is masked with '*'.
        /// </summary>
        private void Edit_Pwd() {
            try {
                frmInputBox.frmInputBox frm = new frmInputBox.frmInputBox();
                string strNew;
                if (!chkPwd.Checked) frm.PwdChar = '*';
                frm.Answer = "";
                frm.Text = "Enter New Password";
                frm.ShowDialog();
                if (frm.ButtonResult() == DialogResult.OK) {
                    strNew = frm.Answer;
                    frm.Answer = "";
                    frm.Text = "Confirm New Password";
                    frm.ShowDialog();
                    if (frm.ButtonResult() == DialogResult.OK) {
                        if (frm.Answer == strNew) {
                            // Going through the property, not the Tag, makes UpdatePwds re-mask
                            // the display at once.
                            Pwd = strNew;
                            MessageBox.Show("New password accepted");
                        } else {
                            MessageBox.Show("Passwords are different - please try again.");
                        }
                    }
                }
            } catch (Exception e) {
                ErrLog.Add(e);
            }
        }
        private void cmdPwd_Click(object sender, EventArgs e) {
            Edit_Pwd();
        }
        private void lblPwd_Click(object sender, EventArgs e) {
            Edit_Pwd();
        }
        #endregion
        #region CompanyName
        /// <summary>
        /// The input box starts with the current text. OK stores the answer unchanged, even when it
        /// is empty, and Cancel keeps the old value. Company contact, report addresses and error
        /// recipients below follow the same pattern.
        /// </summary>
        private void Edit_CompanyName() {
            try {
                frmInputBox.frmInputBox frm = new frmInputBox.frmInputBox();
                frm.Answer = lblCompanyName.Text;
                frm.Text = "Enter Company Name";
                frm.ShowDialog();
                if (frm.ButtonResult() == DialogResult.OK) {
                    lblCompanyName.Text = frm.Answer;
                }
            } catch (Exception e) {
                ErrLog.Add(e);
            }
        }
        private void cmdCompanyName_Click(object sender, EventArgs e) {
            Edit_CompanyName();
        }
        private void lblCompanyName_Click(object sender, EventArgs e) {
            Edit_CompanyName();
        }
        #endregion
        #region CompanyContact
        private void Edit_CompanyContact() {
            try {
                frmInputBox.frmInputBox frm = new frmInputBox.frmInputBox();
                frm.Answer = lblCompanyContact.Text;
                frm.Text = "Enter Company Contact";
                frm.ShowDialog();
                if (frm.ButtonResult() == DialogResult.OK) {
                    lblCompanyContact.Text = frm.Answer;
                }
            } catch (Exception e) {
                ErrLog.Add(e);
            }
        }
        private void cmdCompanyContact_Click(object sender, EventArgs e) {
            Edit_CompanyContact();
        }
        private void lblCompanyContact_Click(object sender, EventArgs e) {
            Edit_CompanyContact();
        }
        #endregion
        #region Reports
        /// <summary>
        /// The raw text becomes the ';'-separated list that Report_EmailDailyTo splits, so the user
        /// types the separators.
        /// </summary>
        private void Edit_Reports() {
            try {
                frmInputBox.frmInputBox frm = new frmInputBox.frmInputBox();
                frm.Answer = lblReports.Text;
                frm.Text = "Enter Email Addresses for Daily Reports";
                frm.ShowDialog();
                if (frm.ButtonResult() == DialogResult.OK) {
                    lblReports.Text = frm.Answer;
                }
            } catch (Exception e) {
                ErrLog.Add(e);
            }
        }

        private void cmdReports_Click(object sender, EventArgs e) {
            Edit_Reports();
        }
        private void lblReports_Click(object sender, EventArgs e) {
            Edit_Reports();
        }
        #endregion
        #region DeleteMonths
        /// <summary>
        /// Only input that IsNumeric accepts is stored, cut to a whole number by Val and the int
        /// cast. For example, "2.7" is stored as "2". Anything else shows a message and keeps the
        /// old value.
        /// </summary>
        private void Edit_DeleteMonths() {
            try {
                frmInputBox.frmInputBox frm = new frmInputBox.frmInputBox();
                frm.Answer = lblDeleteMonths.Text;
                frm.Text = "Enter the qty of monthly log files";
                frm.ShowDialog();
                if (frm.ButtonResult() == DialogResult.OK) {
                    if (Information.IsNumeric(frm.Answer)) {
                        int number = (int)Conversion.Val(frm.Answer);
                        lblDeleteMonths.Text = number.ToString();
                    } else {
                        MessageBox.Show("The number of months must be a number!");
                    }
                }
            } catch (Exception e) {
                ErrLog.Add(e);
            }
        }
        private void cmdDeleteMonths_Click(object sender, EventArgs e) {
            Edit_DeleteMonths();
        }
        private void lblDeleteMonths_Click(object sender, EventArgs e) {
            Edit_DeleteMonths();
        }
        #endregion
        #region AutoRun
        /// <summary>
        /// The label follows the Yes/No answer directly. There is no Cancel, so each use of this
        /// dialog sets the value.
        /// </summary>
        private void Edit_AutoRun() {
            try {
                AppTools.App App = new AppTools.App();
                bool blnValue = App.AutoStartWithWindows;
                DialogResult Answer = MessageBox.Show("Auto-run when windows starts?", "Gsm Server: Auto-run", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (Answer == DialogResult.Yes) {
                    lblAutoRun.Text = "Yes";
                } else {
                    lblAutoRun.Text = "No";
                }
            } catch (Exception e) {
                ErrLog.Add(e);
            }
        }
        private void cmdAutoRun_Click(object sender, EventArgs e) {
            Edit_AutoRun();
        }
        private void lblAutoRun_Click(object sender, EventArgs e) {
            Edit_AutoRun();
        }
        private void cmdAutoClose_Click(object sender, EventArgs e) {
            Edit_AutoClose();
        }
        /// <summary>
        /// The default button follows the current value: Yes (Button1) when it is on, No (Button2)
        /// when it is off. Pressing Enter then keeps the setting.
        /// </summary>
        private void Edit_AutoClose() {
            try {
                MessageBoxDefaultButton BoxDefault;
                if (AutoCloseWithWindows) {
                    BoxDefault = MessageBoxDefaultButton.Button1;
                } else {
                    BoxDefault = MessageBoxDefaultButton.Button2;
                }
                DialogResult Answer = MessageBox.Show("Auto Close when Windows shuts dowm?", "Auto Close", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, BoxDefault);
                // Yes stores Yes, No stores No, and Cancel keeps the setting.
                if (Answer != DialogResult.Cancel) this.AutoCloseWithWindows = (Answer == DialogResult.Yes);
            } catch (Exception e) {
                ErrLog.Add(e);
            }
        }
        #endregion

        #endregion

        #region Client Controls

        #region UpdateClients
        /// <summary>
        /// Redraws the detail panel from lstClients.SelectedIndex. With no selection, it blanks and
        /// disables every client control. Otherwise it enables them and shows the selected client's
        /// ID, Enabled flag, folder and users. This depends on maryClients matching the list box
        /// index for index. Disabling these controls with no selection is also what keeps the edit
        /// handlers from running with index -1.
        /// </summary>
        private void UpdateClients() {
            try {
                // The user view is cleared first in both cases, so users of a previously selected
                // client never stay visible.
                lstUsers.Items.Clear();
                if (lstClients.SelectedIndex == -1) {
                    // no clients to show
                    this.cmdClientRemove.Enabled = false;
                    this.lblClientIDLabel.Enabled = false;
                    this.lblClientID.Text = "";
                    this.lblClientIDLabel.Enabled = false;
                    this.cmdClientID.Enabled = false;
                    this.lblClientFolderLabel.Enabled = false;
                    this.txtClientFolder.Enabled = false;
                    this.txtClientFolder.Text = "";
                    this.cmdClientFolder.Enabled = false;
                    this.lblClientEnabledLabel.Enabled = false;
                    this.lblClientEnabled.Enabled = false;
                    this.lblClientEnabled.Text = "";
                    this.cmdClientEnabled.Enabled = false;
                } else {
                    // client is selected to show
                    this.cmdClientRemove.Enabled = true;
                    this.lblClientIDLabel.Enabled = true;
                    this.lblClientIDLabel.Enabled = true;
                    this.cmdClientID.Enabled = true;
                    this.lblClientFolderLabel.Enabled = true;
                    this.txtClientFolder.Enabled = true;
                    this.cmdClientFolder.Enabled = true;
                    this.lblClientEnabledLabel.Enabled = true;
                    this.lblClientEnabled.Enabled = true;
                    this.cmdClientEnabled.Enabled = true;

                    //Build a listview containing all users for this client
                    ClientFolders.cClients.ClientStruct ClientStruct = (ClientFolders.cClients.ClientStruct)this.maryClients[lstClients.SelectedIndex];
                    this.lblClientID.Text = ClientStruct.strClientID;
                    this.lblClientEnabled.Text = this.BoolToYesNo(ClientStruct.bolEnabled);
                    this.txtClientFolder.Text = ClientStruct.strFolder;

                    ClientUsers.cUsers.UserStruct UserStruct;
                    ListViewItem items;
                    // Only users whose client ID equals the selected client's ID exactly are
                    // listed, each as a name with an address subitem. The comparison is
                    // case-sensitive.
                    for (int intUsers = 0; intUsers <= this.maryUsers.Count - 1; intUsers++) {
                        UserStruct = (ClientUsers.cUsers.UserStruct)this.maryUsers[intUsers];
                        if (UserStruct.strClientID == ClientStruct.strClientID) {
                            items = this.lstUsers.Items.Add(UserStruct.strName);
                            items.SubItems.Add(UserStruct.strAddress);
                        }
                    }

                    // A width of -1 sizes each column to its longest item. The result is then held
                    // between 50 and 250 pixels: a 30-pixel fit becomes 50, a 400-pixel fit
                    // becomes 250.
                    foreach (ColumnHeader ch in lstUsers.Columns) {
                        ch.Width = -1;
                        if (ch.Width < 50) ch.Width = 50;
                        if (ch.Width > 250) ch.Width = 250;
                    }

                }

            } catch (Exception e) {
                ErrLog.Add(e);
            }
        }
        #endregion
        #region UpdatePwds
        /// <summary>
        /// Copies each Tag password into its label, showing the real text when Show is ticked or
        /// when the password is empty, and a fixed row of asterisks otherwise, so the display does
        /// not reveal the length. A label whose Tag is null is skipped.
        /// </summary>
        private void UpdatePwds() {
            if (lblPwd.Tag != null) {
                if (chkPwd.Checked || lblPwd.Tag.ToString() == "") {
                    lblPwd.Text = lblPwd.Tag.ToString();
                } else {
                    lblPwd.Text = "*********";
                }
            }
            if (lblPwdClose.Tag != null) {
                if (chkPwdClose.Checked || lblPwdClose.Tag.ToString() == "") {
                    lblPwdClose.Text = lblPwdClose.Tag.ToString();
                } else {
                    lblPwdClose.Text = "*********";
                }
            }
        }

        /// <summary>
        /// Both checkboxes are hooked to their Click events in InitializeComponent, and each
        /// handler redraws both password labels.
        /// </summary>
        private void chkPwdClose_CheckedChanged(object sender, EventArgs e) {
            UpdatePwds();
        }

        private void chkPwd_CheckedChanged(object sender, EventArgs e) {
            UpdatePwds();
        }
        #endregion
        /// <summary>
        /// Gives the same "Yes"/"No" text that the Yes/No labels use elsewhere in the form.
        /// </summary>
        private string BoolToYesNo(bool bolValue) {
            string strItem = "No";
            if (bolValue) strItem = "Yes";
            return strItem;

        }

        #region PwdClose
        /// <summary>
        /// Same double-entry flow as Edit_Pwd, with the chkPwdClose mask and the PwdToClose
        /// property.
        /// </summary>
        private void Edit_PwdClose() {
            try {
                frmInputBox.frmInputBox frm = new frmInputBox.frmInputBox();
                string strNew;
                if (!chkPwdClose.Checked) frm.PwdChar = '*';
                frm.Answer = "";
                frm.Text = "Enter New Password To Close";
                frm.ShowDialog();
                if (frm.ButtonResult() == DialogResult.OK) {
                    strNew = frm.Answer;
                    frm.Answer = "";
                    frm.Text = "Confirm New Password";
                    frm.ShowDialog();
                    if (frm.ButtonResult() == DialogResult.OK) {
                        if (frm.Answer == strNew) {
                            PwdToClose = strNew;
                            MessageBox.Show("New password accepted");
                        } else {
                            MessageBox.Show("Passwords are different - please try again.");
                        }
                    }
                }
            } catch (Exception e) {
                ErrLog.Add(e);
            }
        }
        private void cmdPwdClose_Click(object sender, EventArgs e) {
            Edit_PwdClose();
        }
        private void lblPwdClose_Click(object sender, EventArgs e) {
            Edit_PwdClose();
        }
        #endregion

        #region ClientEnabled

        /// <summary>
        /// The default button follows the shown value, so Enter keeps it. Cancel changes nothing.
        /// Yes or No updates the flag, the label and the stored entry at the selected index. This
        /// method has no guard for a missing selection; it relies on UpdateClients having disabled
        /// the label and button that call it.
        /// </summary>
        private void Edit_ClientEnabled() {
            MessageBoxDefaultButton boxDefault = MessageBoxDefaultButton.Button2;
            if (lblClientEnabled.Text == "Yes") boxDefault = MessageBoxDefaultButton.Button1;

            DialogResult dlgResult = MessageBox.Show("Enable Client Folder", "Client Folder Setup", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, boxDefault);
            if (dlgResult != DialogResult.Cancel) {
                // update the client
                int intClient = lstClients.SelectedIndex;
                ClientFolders.cClients.ClientStruct ClientStruct = (ClientFolders.cClients.ClientStruct)this.maryClients[intClient];
                ClientStruct.bolEnabled = dlgResult == DialogResult.Yes;
                lblClientEnabled.Text = this.BoolToYesNo(ClientStruct.bolEnabled);
                // Storing the value back at the same index keeps maryClients holding the changed
                // entry.
                maryClients[intClient] = ClientStruct;
            }

        }

        #endregion

        #region AddClient
        /// <summary>
        /// Creates a client with the first free ID of the form NewClientN, checked without regard
        /// to case, and with the common application-data folder as its folder. The client is added
        /// to both lists at the same index, then selected, which fires UpdateClients. For example,
        /// with NewClient0 and newclient1 already present, the new ID is NewClient2.
        /// </summary>
        private void cmdClientAdd_Click(object sender, EventArgs e) {
            try {
                string strName = "NewClient";
                int intIndex = 0;
                // base number for new client - just to make creation easier.
                while (!this.ClientIDisUnique(strName + intIndex.ToString())) {
                    // check if Client ID is unique and increment number until it is
                    intIndex++;
                }

                ClientFolders.cClients.ClientStruct ClientStruct = new ClientFolders.cClients.ClientStruct();
                ClientStruct.strClientID = strName + intIndex.ToString();
                ClientStruct.strFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
                this.maryClients.Add(ClientStruct);
                this.lstClients.Items.Add(ClientStruct.strClientID);

                this.lstClients.SelectedIndex = this.lstClients.Items.Count - 1;
            } catch (Exception excp) {
                this.ErrLog.Add(excp);
            }
        }
        #endregion
        #region ClientIDisUnique
        /// <summary>
        /// Scans every client and compares IDs in lower case, so "Shop" and "SHOP" clash. Setting
        /// the loop index to Count stops the loop at the first match. If an exception is logged,
        /// the result is true for a match found before it and false otherwise.
        /// </summary>
        private bool ClientIDisUnique(string strID) {
            bool bolReturn = false;
            try {
                ClientFolders.cClients.ClientStruct ClientStruct;
                for (int intClient = 0; intClient <= maryClients.Count - 1; intClient++) {
                    ClientStruct = (ClientFolders.cClients.ClientStruct)maryClients[intClient];
                    if (ClientStruct.strClientID.ToLower() == strID.ToLower()) {
                        bolReturn = true;
                        intClient = maryClients.Count;
                    }
                }
            } catch (Exception excp) {
                this.ErrLog.Add(excp);
            }
            // Returns true when no existing client has this ID. The ID being edited counts too; its
            // edit lets its own ID through before asking.
            return !bolReturn;
        }
        #endregion
        #region lstClients_SelectedindexChanged
        /// <summary>
        /// The only place the panel is redrawn for a new selection. Code that sets SelectedIndex
        /// relies on this to refresh the details.
        /// </summary>
        private void lstClients_SelectedIndexChanged(object sender, EventArgs e) {
            this.UpdateClients();
        }
        #endregion
        #region ClientID
        /// <summary>
        /// Renames the selected client. The new ID is checked for uniqueness (the existing comment
        /// covers the ';' rule), and the new name is then carried into every user record of that
        /// client.
        /// </summary>
        private void Edit_ClientID() {
            try {
                frmInputBox.frmInputBox frm = new frmInputBox.frmInputBox();
                frm.Answer = lblClientID.Text;
                frm.Text = "Enter Client ID";
                frm.ShowDialog();
                if ((frm.ButtonResult() == DialogResult.OK)) {
                    // Semicolons become colons before the uniqueness check, so the ID checked is
                    // the one stored. The client's own ID, in any case, is not a clash.
                    frm.Answer = frm.Answer.Replace(";", ":");
                    if (frm.Answer.ToLower() == lstClients.Text.ToLower() || this.ClientIDisUnique(frm.Answer)) {
                        int intClient = lstClients.SelectedIndex;
                        ClientFolders.cClients.ClientStruct ClientStruct = (ClientFolders.cClients.ClientStruct)this.maryClients[intClient];
                        ClientStruct.strClientID = frm.Answer;
                        this.maryClients[intClient] = ClientStruct;
                        // The list box item still holds the old ID at this point, so users are
                        // matched against it. The match is exact and case-sensitive. The item is
                        // renamed only after this loop; moving that line up would leave the users
                        // tied to the old ID.
                        for (int intUser = 0; intUser <= this.maryUsers.Count - 1; intUser++) {
                            ClientUsers.cUsers.UserStruct UserStruct = (ClientUsers.cUsers.UserStruct)this.maryUsers[intUser];
                            if (UserStruct.strClientID == lstClients.Items[intClient].ToString()) {
                                UserStruct.strClientID = frm.Answer;
                                this.maryUsers[intUser] = UserStruct;
                            }
                        }
                        lstClients.Items[intClient] = frm.Answer;
                    } else {
                        MessageBox.Show("Client ID must be unique!", "Client ID", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            } catch (Exception excp) {
                this.ErrLog.Add(excp);
            }
        }

        private void cmdClientID_Click(object sender, System.EventArgs e) {
            this.Edit_ClientID();
        }
        private void lblClientID_Click(object sender, System.EventArgs e) {
            this.Edit_ClientID();

        }
        #endregion
        #region ClientRemove
        /// <summary>
        /// Asks for confirmation, then removes the selected client from the list box and from
        /// maryClients at the same index, along with every user whose client ID equals the removed
        /// name exactly.
        /// </summary>
        private void cmdClientRemove_Click(object sender, EventArgs e) {
            try {
                int intClient = lstClients.SelectedIndex;
                string strName = lstClients.Text;

                DialogResult Answer = MessageBox.Show("Please confirm to delete the Client ID '" + strName, "Client ID'", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (Answer == DialogResult.OK) {
                    // remove client from list
                    lstClients.Items.RemoveAt(intClient);
                    maryClients.RemoveAt(intClient);

                    // remove user(s) for this client
                    for (int intUser = maryUsers.Count - 1; intUser > -1; intUser--) {
                        ClientUsers.cUsers.UserStruct UserStruct = (ClientUsers.cUsers.UserStruct)this.maryUsers[intUser];
                        if (UserStruct.strClientID == strName) maryUsers.RemoveAt(intUser);
                    }

                    //point to next client
                    if (intClient < lstClients.Items.Count) {
                        lstClients.SelectedIndex = intClient;
                    } else {
                        if (lstClients.Items.Count > 0) {
                            lstClients.SelectedIndex = lstClients.Items.Count - 1;
                        } else {
                            this.UpdateClients();
                        }
                    }
                }
            } catch (Exception excp) {
                this.ErrLog.Add(excp);
            }
        }
        #endregion
        #region ClientAllow
        #endregion
        #region ClientFolder
        /// <summary>
        /// The browser opens at the current folder. OK writes the chosen path to the read-only text
        /// box and to the selected client entry. Cancel changes neither.
        /// </summary>
        private void cmdClientFolder_Click(object sender, EventArgs e) {
            try {
                folderBrowserDialog1.SelectedPath = txtClientFolder.Text;
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK) {
                    txtClientFolder.Text = folderBrowserDialog1.SelectedPath;
                    int intClient = lstClients.SelectedIndex;
                    ClientFolders.cClients.ClientStruct ClientStruct = (ClientFolders.cClients.ClientStruct)maryClients[intClient];
                    ClientStruct.strFolder = this.folderBrowserDialog1.SelectedPath;
                    this.maryClients[intClient] = ClientStruct;
                }
            } catch (Exception excp) {
                this.ErrLog.Add(excp);
            }
        }
        #endregion

        #endregion

        #region ScanSecs

        private void cmdScanSecs_Click(object sender, EventArgs e) {
            Edit_ScanSecs();
        }

        /// <summary>
        /// Accepts only a whole number from 1 to 3600 after the IsNumeric check and Val truncation.
        /// For example, "90.5" is stored as 90, while "0", "4000" or text are silently ignored and
        /// the old value stays.
        /// </summary>
        private void Edit_ScanSecs() {
            try {
                frmInputBox.frmInputBox frm = new frmInputBox.frmInputBox();
                frm.Answer = lblScanSecs.Text;
                frm.Text = "Enter Scan secs";
                frm.ShowDialog();
                if (frm.ButtonResult() == DialogResult.OK) {
                    if (Information.IsNumeric(frm.Answer)) {
                        int number = (int)Conversion.Val(frm.Answer);
                        if ((number > 0) && (number <= 3600)) lblScanSecs.Text = number.ToString();
                    }
                }
            } catch (Exception e) {
                ErrLog.Add(e);
            }
        }

        /// <summary>
        /// The setter stores any value without the 1–3600 check that Edit_ScanSecs applies, and the
        /// getter returns 0 for an empty label.
        /// </summary>
        public int ScanSecs {
            get {
                return (int)Conversion.Val(lblScanSecs.Text);
            }
            set {
                lblScanSecs.Text = value.ToString();
            }
        }
        #endregion

        #region lblScanSecs_Click

        private void lblScanSecs_Click(object sender, EventArgs e) {
            Edit_ScanSecs();
        }
        #endregion

        #region lblAutoClose_Click

        private void lblAutoClose_Click(object sender, EventArgs e) {
            Edit_AutoClose();
        }
        #endregion

        #region lblErrors_Click

        private void lblErrors_Click(object sender, EventArgs e) {
            Edit_Errors();
        }
        #endregion
        /// <summary>
        /// The free-text recipient setting behind SendErrorsTo. It is edited like the company
        /// fields and stored without any check.
        /// </summary>
        public void Edit_Errors() {
            try {
                frmInputBox.frmInputBox frm = new frmInputBox.frmInputBox();
                frm.Answer = lblErrors.Text;
                frm.Text = "Send Errors to";
                frm.ShowDialog();
                if (frm.ButtonResult() == DialogResult.OK) {
                    lblErrors.Text = frm.Answer;
                }
            } catch (Exception e) {
                ErrLog.Add(e);
            }
        }

        private void cmdErrors_Click(object sender, EventArgs e) {
            Edit_Errors();
        }

        /// <summary>
        /// Tests the client folder shown in the panel. The report says whether the folder exists,
        /// whether a probe file can be written there, and whether reading it back returns "test",
        /// in that order. Each step is skipped and reported as failing when the one before it
        /// fails. The probe file is deleted afterwards.
        /// </summary>
        private void cmdClientFolderTest_Click(object sender, EventArgs e) {
            try {
                string strReport;
                string strFolder = txtClientFolder.Text;
                string strFilePath = "";
                string strText;

                strReport = "Test Folder '" + strFolder + "'\r\n\r\n";

                if (System.IO.Directory.Exists(strFolder)) {
                    strReport += "Folder IS found.\r\n";
                    DirectoryInfo dir = new DirectoryInfo(strFolder);
                    // Leftover test files (Test<n>.dat) from earlier runs are removed first. A file
                    // that cannot be deleted is skipped.
                    FileInfo[] fileinfo = dir.GetFiles("Test*.dat");
                    foreach (FileInfo fileItem in fileinfo) {
                        try {
                            // GetFiles' wildcard also matches names such as "TestA.dat", so the
                            // regex narrows deletion to Test followed by digits only.
                            if (System.Text.RegularExpressions.Regex.IsMatch(fileItem.Name, @"^Test\d+\.dat$", System.Text.RegularExpressions.RegexOptions.IgnoreCase)) fileItem.Delete();
                        } catch {
                            // do nothing
                        }
                    }

                    // Picks the first TestN.dat name not in use, counting from Test0, so a
                    // leftover file that could not be deleted is never overwritten.
                    int theCount = 0;
                    while (File.Exists(strFolder + "\\Test" + theCount.ToString() + ".dat")) theCount++;
                    strFilePath = strFolder + "\\Test" + theCount.ToString() + ".dat";
                    try {
                        using (StreamWriter outfile = new StreamWriter(strFilePath, false)) {
                            outfile.WriteLine("test");
                        }
                    } catch {
                        // do nothing
                    }

                    // Write access is judged by whether the file exists after the write attempt,
                    // because failures of the write itself are swallowed above.
                    if (File.Exists(strFilePath)) {
                        strReport += "Write access is enabled and is required.\r\n";

                        strText = "";
                        try {
                            using (StreamReader reader = new StreamReader(strFilePath)) {
                                strText = reader.ReadToEnd();
                            }
                        } catch {
                            // do nothing
                        }

                        // WriteLine ends the line with "\r\n" on Windows and "\n" under mono, so a
                        // correct read back returns exactly "test" and that line end.
                        if (strText.TrimEnd('\r', '\n') == "test") {
                            strReport += "Read access is enabled and is required.\r\n\r\nGsmServer Client Folder is OK.";
                        } else {
                            strReport += "Read access is NOT enabled and is required.\r\n\r\nGsmServer Client Folder is NOT OK.";
                        }

                        try {
                            File.Delete(strFilePath);
                        } catch {
                            // do nothing
                        }

                    } else {
                        strReport += "Write access is NOT enabled and is required!\r\nRead access is also required.\r\n\r\nGsmServer Client Folder is NOT OK.";
                    }

                } else {
                    strReport += "Folder is NOT found.\r\nWrite access is required.\r\nRead access is required.\r\n\r\nGsmServer Client Folder is NOT OK.";
                }
                MessageBox.Show(strReport, "Test GsmServer Client Folder", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            } catch {
            }
        }

        private void lblClientEnabled_Click(object sender, EventArgs e) {
            Edit_ClientEnabled();
        }

        private void cmdClientEnabled_Click(object sender, EventArgs e) {
            Edit_ClientEnabled();
        }

        private void mnuF_Exit_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Opens MA5.chm from the application's folder. The topic depends on the visible tab: index
        /// 0 (General) gets the general page, and any other tab gets the client-folders page.
        /// </summary>
        private void mnuH_Help_Click(object sender, EventArgs e) {
            try {
                App App = new App();
                HelpViewer.cHtmlHelp HtmlHelp = new HelpViewer.cHtmlHelp(this.Handle, App.AppPath() + "\\MA5.chm");
                if (this.tabControl1.SelectedIndex == 0) {
                    HtmlHelp.ShowTopic("ServerSetup-General.html");
                } else {
                    HtmlHelp.ShowTopic("ServerSetup-ClientFolders.html");
                }
            } catch (Exception e1) {
                ErrLog.Add(e1);
            }
        }

        /// <summary>
        /// Shows the application's about box through AppTools, passing the product name and two
        /// fixed text lines.
        /// </summary>
        private void mnuH_About_Click(object sender, EventArgs e) {
            App App = new App();
            App.ShowAbout("MA5 Server", "Author = Sam Carter (sam@vendor.example)", "www.vendor.example");
        }

        /// <summary>
        /// Stored as the lblErrors text, the same text Edit_Errors edits.
        /// </summary>
        public string SendErrorsTo {
            get {
                return lblErrors.Text;
            }
            set {
                lblErrors.Text = value;
            }
        }

        #region SetupForm designer code
        #region SetupForm variables
        /// <summary>
        /// Designer-owned control fields. Their names are used throughout the handlers above, so
        /// renaming one here means renaming it there too.
        /// </summary>
        private Button cmdOK;
        private Button cmdCancel;
        private TabControl tabControl1;
        private TabPage tabGeneral;
        private System.Windows.Forms.TabPage tabClientFolders;
        private GroupBox grpGeneral;
        private System.Windows.Forms.Button cmdAutoClose;
        private System.Windows.Forms.Label lblAutoClose;
        private System.Windows.Forms.Label lblAutoCloseLabel;
        private System.Windows.Forms.CheckBox chkPwd;
        private System.Windows.Forms.CheckBox chkPwdClose;
        private System.Windows.Forms.Button cmdPwdClose;
        private System.Windows.Forms.Label lblPwdClose;
        private System.Windows.Forms.Label lblPwdCloseLabel;
        private System.Windows.Forms.Button cmdAutoRun;
        private System.Windows.Forms.Label lblAutoRun;
        private System.Windows.Forms.Label lblAutoRunLabel;
        private System.Windows.Forms.Label lblSmtp;
        private System.Windows.Forms.Button cmdDeleteMonths;
        private System.Windows.Forms.Label lblDeleteMonths;
        private System.Windows.Forms.Label lblDeleteMonthsLabel;
        private System.Windows.Forms.Button cmdReports;
        private System.Windows.Forms.Label lblReports;
        private System.Windows.Forms.Label lblReportsLabel;
        private System.Windows.Forms.Button cmdCompanyContact;
        private System.Windows.Forms.Label lblCompanyContact;
        private System.Windows.Forms.Button cmdCompanyName;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.Label lblCompanyContactLabel;
        private System.Windows.Forms.Label lblCompanyNameLabel;
        private System.Windows.Forms.Button cmdPwd;
        private System.Windows.Forms.Label lblPwd;
        private System.Windows.Forms.Button cmdSmtp;
        private System.Windows.Forms.Button cmdCommPort;
        private System.Windows.Forms.Label lblCommPort;
        private System.Windows.Forms.Label lblPwdLabel;
        private System.Windows.Forms.Label lblSmtpLabel;
        private System.Windows.Forms.Label lblCommPortLabel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListBox lstClients;
        private System.Windows.Forms.Label lblClientFolderLabel;
        private System.Windows.Forms.Button cmdClientFolder;
        private System.Windows.Forms.TextBox txtClientFolder;
        private System.Windows.Forms.Button cmdClientAdd;
        private System.Windows.Forms.Button cmdClientRemove;
        private System.Windows.Forms.Button cmdClientID;
        private System.Windows.Forms.Label lblClientID;
        private System.Windows.Forms.Label lblClientIDLabel;
        private Label lblClientUsers;
        private ListView lstUsers;
        private ColumnHeader colName;
        private ColumnHeader colNumber;
        private Label label1;
        private FolderBrowserDialog folderBrowserDialog1;
        private Button cmdScanSecs;
        private Label lblScanSecs;
        private Label lblScanSecsLabel;
        private Button cmdErrors;
        private Label lblErrors;
        private Label lblErrorsLabel;
        private Button cmdClientFolderTest;
        private Label lblClientEnabledLabel;
        private Button cmdClientEnabled;
        private Label lblClientEnabled;
        private MainMenu mainMenu1;
        private MenuItem mnuFile;
        private MenuItem mnuF_Exit;
        private MenuItem mnuHelp;
        private MenuItem mnuH_Help;
        private MenuItem mnuH_Line1;
        private MenuItem mnuH_About;
        private System.ComponentModel.Container components = null;
        #endregion
        /// <summary>
        /// Builds the two tabs, the menus and all controls, and attaches every Click,
        /// SelectedIndexChanged and Load handler used above. The password checkboxes are hooked to
        /// Click rather than CheckedChanged.
        /// </summary>
        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSetup));
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.grpGeneral = new System.Windows.Forms.GroupBox();
            this.cmdErrors = new System.Windows.Forms.Button();
            this.lblErrors = new System.Windows.Forms.Label();
            this.lblErrorsLabel = new System.Windows.Forms.Label();
            this.cmdScanSecs = new System.Windows.Forms.Button();
            this.lblScanSecs = new System.Windows.Forms.Label();
            this.lblScanSecsLabel = new System.Windows.Forms.Label();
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
            this.lblSmtp = new System.Windows.Forms.Label();
            this.cmdDeleteMonths = new System.Windows.Forms.Button();
            this.lblDeleteMonths = new System.Windows.Forms.Label();
            this.lblDeleteMonthsLabel = new System.Windows.Forms.Label();
            this.cmdReports = new System.Windows.Forms.Button();
            this.lblReports = new System.Windows.Forms.Label();
            this.lblReportsLabel = new System.Windows.Forms.Label();
            this.cmdCompanyContact = new System.Windows.Forms.Button();
            this.lblCompanyContact = new System.Windows.Forms.Label();
            this.cmdCompanyName = new System.Windows.Forms.Button();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.lblCompanyContactLabel = new System.Windows.Forms.Label();
            this.lblCompanyNameLabel = new System.Windows.Forms.Label();
            this.cmdPwd = new System.Windows.Forms.Button();
            this.lblPwd = new System.Windows.Forms.Label();
            this.cmdSmtp = new System.Windows.Forms.Button();
            this.cmdCommPort = new System.Windows.Forms.Button();
            this.lblCommPort = new System.Windows.Forms.Label();
            this.lblPwdLabel = new System.Windows.Forms.Label();
            this.lblSmtpLabel = new System.Windows.Forms.Label();
            this.lblCommPortLabel = new System.Windows.Forms.Label();
            this.tabClientFolders = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmdClientEnabled = new System.Windows.Forms.Button();
            this.lblClientEnabled = new System.Windows.Forms.Label();
            this.lblClientEnabledLabel = new System.Windows.Forms.Label();
            this.cmdClientFolderTest = new System.Windows.Forms.Button();
            this.lstUsers = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colNumber = new System.Windows.Forms.ColumnHeader();
            this.lblClientUsers = new System.Windows.Forms.Label();
            this.cmdClientRemove = new System.Windows.Forms.Button();
            this.cmdClientAdd = new System.Windows.Forms.Button();
            this.txtClientFolder = new System.Windows.Forms.TextBox();
            this.cmdClientFolder = new System.Windows.Forms.Button();
            this.lblClientFolderLabel = new System.Windows.Forms.Label();
            this.cmdClientID = new System.Windows.Forms.Button();
            this.lblClientID = new System.Windows.Forms.Label();
            this.lblClientIDLabel = new System.Windows.Forms.Label();
            this.lstClients = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.mnuFile = new System.Windows.Forms.MenuItem();
            this.mnuF_Exit = new System.Windows.Forms.MenuItem();
            this.mnuHelp = new System.Windows.Forms.MenuItem();
            this.mnuH_Help = new System.Windows.Forms.MenuItem();
            this.mnuH_Line1 = new System.Windows.Forms.MenuItem();
            this.mnuH_About = new System.Windows.Forms.MenuItem();
            this.tabControl1.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.grpGeneral.SuspendLayout();
            this.tabClientFolders.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(144, 384);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(80, 24);
            this.cmdOK.TabIndex = 0;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(256, 384);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(80, 24);
            this.cmdCancel.TabIndex = 1;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabGeneral);
            this.tabControl1.Controls.Add(this.tabClientFolders);
            this.tabControl1.Location = new System.Drawing.Point(8, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(504, 368);
            this.tabControl1.TabIndex = 16;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.grpGeneral);
            this.tabGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(496, 342);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Text = "General";
            // 
            // grpGeneral
            // 
            this.grpGeneral.Controls.Add(this.cmdErrors);
            this.grpGeneral.Controls.Add(this.lblErrors);
            this.grpGeneral.Controls.Add(this.lblErrorsLabel);
            this.grpGeneral.Controls.Add(this.cmdScanSecs);
            this.grpGeneral.Controls.Add(this.lblScanSecs);
            this.grpGeneral.Controls.Add(this.lblScanSecsLabel);
            this.grpGeneral.Controls.Add(this.cmdAutoClose);
            this.grpGeneral.Controls.Add(this.lblAutoClose);
            this.grpGeneral.Controls.Add(this.lblAutoCloseLabel);
            this.grpGeneral.Controls.Add(this.chkPwd);
            this.grpGeneral.Controls.Add(this.chkPwdClose);
            this.grpGeneral.Controls.Add(this.cmdPwdClose);
            this.grpGeneral.Controls.Add(this.lblPwdClose);
            this.grpGeneral.Controls.Add(this.lblPwdCloseLabel);
            this.grpGeneral.Controls.Add(this.cmdAutoRun);
            this.grpGeneral.Controls.Add(this.lblAutoRun);
            this.grpGeneral.Controls.Add(this.lblAutoRunLabel);
            this.grpGeneral.Controls.Add(this.lblSmtp);
            this.grpGeneral.Controls.Add(this.cmdDeleteMonths);
            this.grpGeneral.Controls.Add(this.lblDeleteMonths);
            this.grpGeneral.Controls.Add(this.lblDeleteMonthsLabel);
            this.grpGeneral.Controls.Add(this.cmdReports);
            this.grpGeneral.Controls.Add(this.lblReports);
            this.grpGeneral.Controls.Add(this.lblReportsLabel);
            this.grpGeneral.Controls.Add(this.cmdCompanyContact);
            this.grpGeneral.Controls.Add(this.lblCompanyContact);
            this.grpGeneral.Controls.Add(this.cmdCompanyName);
            this.grpGeneral.Controls.Add(this.lblCompanyName);
            this.grpGeneral.Controls.Add(this.lblCompanyContactLabel);
            this.grpGeneral.Controls.Add(this.lblCompanyNameLabel);
            this.grpGeneral.Controls.Add(this.cmdPwd);
            this.grpGeneral.Controls.Add(this.lblPwd);
            this.grpGeneral.Controls.Add(this.cmdSmtp);
            this.grpGeneral.Controls.Add(this.cmdCommPort);
            this.grpGeneral.Controls.Add(this.lblCommPort);
            this.grpGeneral.Controls.Add(this.lblPwdLabel);
            this.grpGeneral.Controls.Add(this.lblSmtpLabel);
            this.grpGeneral.Controls.Add(this.lblCommPortLabel);
            this.grpGeneral.Location = new System.Drawing.Point(16, 16);
            this.grpGeneral.Name = "grpGeneral";
            this.grpGeneral.Size = new System.Drawing.Size(464, 320);
            this.grpGeneral.TabIndex = 16;
            this.grpGeneral.TabStop = false;
            this.grpGeneral.Text = "General";
            // 
            // cmdErrors
            // 
            this.cmdErrors.Location = new System.Drawing.Point(408, 288);
            this.cmdErrors.Name = "cmdErrors";
            this.cmdErrors.Size = new System.Drawing.Size(48, 20);
            this.cmdErrors.TabIndex = 63;
            this.cmdErrors.Text = "Set";
            this.cmdErrors.Click += new System.EventHandler(this.cmdErrors_Click);
            // 
            // lblErrors
            // 
            this.lblErrors.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblErrors.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblErrors.Location = new System.Drawing.Point(176, 288);
            this.lblErrors.Name = "lblErrors";
            this.lblErrors.Size = new System.Drawing.Size(224, 20);
            this.lblErrors.TabIndex = 62;
            this.lblErrors.Click += new System.EventHandler(this.lblErrors_Click);
            // 
            // lblErrorsLabel
            // 
            this.lblErrorsLabel.Location = new System.Drawing.Point(16, 288);
            this.lblErrorsLabel.Name = "lblErrorsLabel";
            this.lblErrorsLabel.Size = new System.Drawing.Size(168, 16);
            this.lblErrorsLabel.TabIndex = 61;
            this.lblErrorsLabel.Text = "Send Folder + Modem Errors to";
            // 
            // cmdScanSecs
            // 
            this.cmdScanSecs.Location = new System.Drawing.Point(408, 264);
            this.cmdScanSecs.Name = "cmdScanSecs";
            this.cmdScanSecs.Size = new System.Drawing.Size(48, 20);
            this.cmdScanSecs.TabIndex = 60;
            this.cmdScanSecs.Text = "Set";
            this.cmdScanSecs.Click += new System.EventHandler(this.cmdScanSecs_Click);
            // 
            // lblScanSecs
            // 
            this.lblScanSecs.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblScanSecs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblScanSecs.Location = new System.Drawing.Point(176, 264);
            this.lblScanSecs.Name = "lblScanSecs";
            this.lblScanSecs.Size = new System.Drawing.Size(224, 20);
            this.lblScanSecs.TabIndex = 59;
            this.lblScanSecs.Click += new System.EventHandler(this.lblScanSecs_Click);
            // 
            // lblScanSecsLabel
            // 
            this.lblScanSecsLabel.Location = new System.Drawing.Point(16, 264);
            this.lblScanSecsLabel.Name = "lblScanSecsLabel";
            this.lblScanSecsLabel.Size = new System.Drawing.Size(160, 16);
            this.lblScanSecsLabel.TabIndex = 58;
            this.lblScanSecsLabel.Text = "Scan Client Folders (secs)";
            // 
            // cmdAutoClose
            // 
            this.cmdAutoClose.Location = new System.Drawing.Point(408, 192);
            this.cmdAutoClose.Name = "cmdAutoClose";
            this.cmdAutoClose.Size = new System.Drawing.Size(48, 20);
            this.cmdAutoClose.TabIndex = 57;
            this.cmdAutoClose.Text = "Set";
            this.cmdAutoClose.Click += new System.EventHandler(this.cmdAutoClose_Click);
            // 
            // lblAutoClose
            // 
            this.lblAutoClose.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblAutoClose.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAutoClose.Location = new System.Drawing.Point(176, 192);
            this.lblAutoClose.Name = "lblAutoClose";
            this.lblAutoClose.Size = new System.Drawing.Size(224, 20);
            this.lblAutoClose.TabIndex = 56;
            this.lblAutoClose.Click += new System.EventHandler(this.lblAutoClose_Click);
            // 
            // lblAutoCloseLabel
            // 
            this.lblAutoCloseLabel.Location = new System.Drawing.Point(16, 192);
            this.lblAutoCloseLabel.Name = "lblAutoCloseLabel";
            this.lblAutoCloseLabel.Size = new System.Drawing.Size(160, 16);
            this.lblAutoCloseLabel.TabIndex = 55;
            this.lblAutoCloseLabel.Text = "Auto Close with Windows";
            // 
            // chkPwd
            // 
            this.chkPwd.Location = new System.Drawing.Point(344, 240);
            this.chkPwd.Name = "chkPwd";
            this.chkPwd.Size = new System.Drawing.Size(56, 16);
            this.chkPwd.TabIndex = 54;
            this.chkPwd.Text = "Show";
            this.chkPwd.Click += new System.EventHandler(this.chkPwd_CheckedChanged);
            // 
            // chkPwdClose
            // 
            this.chkPwdClose.Location = new System.Drawing.Point(344, 216);
            this.chkPwdClose.Name = "chkPwdClose";
            this.chkPwdClose.Size = new System.Drawing.Size(56, 16);
            this.chkPwdClose.TabIndex = 53;
            this.chkPwdClose.Text = "Show";
            this.chkPwdClose.Click += new System.EventHandler(this.chkPwdClose_CheckedChanged);
            // 
            // cmdPwdClose
            // 
            this.cmdPwdClose.Location = new System.Drawing.Point(408, 216);
            this.cmdPwdClose.Name = "cmdPwdClose";
            this.cmdPwdClose.Size = new System.Drawing.Size(48, 20);
            this.cmdPwdClose.TabIndex = 52;
            this.cmdPwdClose.Text = "Set";
            this.cmdPwdClose.Click += new System.EventHandler(this.cmdPwdClose_Click);
            // 
            // lblPwdClose
            // 
            this.lblPwdClose.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblPwdClose.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPwdClose.Location = new System.Drawing.Point(176, 216);
            this.lblPwdClose.Name = "lblPwdClose";
            this.lblPwdClose.Size = new System.Drawing.Size(160, 20);
            this.lblPwdClose.TabIndex = 51;
            this.lblPwdClose.Click += new System.EventHandler(this.lblPwdClose_Click);
            // 
            // lblPwdCloseLabel
            // 
            this.lblPwdCloseLabel.Location = new System.Drawing.Point(16, 216);
            this.lblPwdCloseLabel.Name = "lblPwdCloseLabel";
            this.lblPwdCloseLabel.Size = new System.Drawing.Size(152, 16);
            this.lblPwdCloseLabel.TabIndex = 50;
            this.lblPwdCloseLabel.Text = "Password to close";
            // 
            // cmdAutoRun
            // 
            this.cmdAutoRun.Location = new System.Drawing.Point(408, 168);
            this.cmdAutoRun.Name = "cmdAutoRun";
            this.cmdAutoRun.Size = new System.Drawing.Size(48, 20);
            this.cmdAutoRun.TabIndex = 49;
            this.cmdAutoRun.Text = "Set";
            this.cmdAutoRun.Click += new System.EventHandler(this.cmdAutoRun_Click);
            // 
            // lblAutoRun
            // 
            this.lblAutoRun.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblAutoRun.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAutoRun.Location = new System.Drawing.Point(176, 168);
            this.lblAutoRun.Name = "lblAutoRun";
            this.lblAutoRun.Size = new System.Drawing.Size(224, 20);
            this.lblAutoRun.TabIndex = 48;
            this.lblAutoRun.Click += new System.EventHandler(this.lblAutoRun_Click);
            // 
            // lblAutoRunLabel
            // 
            this.lblAutoRunLabel.Location = new System.Drawing.Point(16, 168);
            this.lblAutoRunLabel.Name = "lblAutoRunLabel";
            this.lblAutoRunLabel.Size = new System.Drawing.Size(160, 16);
            this.lblAutoRunLabel.TabIndex = 47;
            this.lblAutoRunLabel.Text = "Auto-run when Windows starts";
            // 
            // lblSmtp
            // 
            this.lblSmtp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSmtp.Location = new System.Drawing.Point(176, 112);
            this.lblSmtp.Name = "lblSmtp";
            this.lblSmtp.Size = new System.Drawing.Size(224, 2);
            this.lblSmtp.TabIndex = 46;
            this.lblSmtp.Text = "label1";
            // 
            // cmdDeleteMonths
            // 
            this.cmdDeleteMonths.Location = new System.Drawing.Point(408, 144);
            this.cmdDeleteMonths.Name = "cmdDeleteMonths";
            this.cmdDeleteMonths.Size = new System.Drawing.Size(48, 20);
            this.cmdDeleteMonths.TabIndex = 45;
            this.cmdDeleteMonths.Text = "Set";
            this.cmdDeleteMonths.Click += new System.EventHandler(this.cmdDeleteMonths_Click);
            // 
            // lblDeleteMonths
            // 
            this.lblDeleteMonths.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblDeleteMonths.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDeleteMonths.Location = new System.Drawing.Point(176, 144);
            this.lblDeleteMonths.Name = "lblDeleteMonths";
            this.lblDeleteMonths.Size = new System.Drawing.Size(224, 20);
            this.lblDeleteMonths.TabIndex = 44;
            this.lblDeleteMonths.Click += new System.EventHandler(this.lblDeleteMonths_Click);
            // 
            // lblDeleteMonthsLabel
            // 
            this.lblDeleteMonthsLabel.Location = new System.Drawing.Point(16, 144);
            this.lblDeleteMonthsLabel.Name = "lblDeleteMonthsLabel";
            this.lblDeleteMonthsLabel.Size = new System.Drawing.Size(152, 16);
            this.lblDeleteMonthsLabel.TabIndex = 43;
            this.lblDeleteMonthsLabel.Text = "Keep log files for (months)";
            // 
            // cmdReports
            // 
            this.cmdReports.Location = new System.Drawing.Point(408, 120);
            this.cmdReports.Name = "cmdReports";
            this.cmdReports.Size = new System.Drawing.Size(48, 20);
            this.cmdReports.TabIndex = 42;
            this.cmdReports.Text = "Set";
            this.cmdReports.Click += new System.EventHandler(this.cmdReports_Click);
            // 
            // lblReports
            // 
            this.lblReports.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblReports.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblReports.Location = new System.Drawing.Point(176, 120);
            this.lblReports.Name = "lblReports";
            this.lblReports.Size = new System.Drawing.Size(224, 20);
            this.lblReports.TabIndex = 41;
            this.lblReports.Click += new System.EventHandler(this.lblReports_Click);
            // 
            // lblReportsLabel
            // 
            this.lblReportsLabel.Location = new System.Drawing.Point(16, 120);
            this.lblReportsLabel.Name = "lblReportsLabel";
            this.lblReportsLabel.Size = new System.Drawing.Size(128, 16);
            this.lblReportsLabel.TabIndex = 40;
            this.lblReportsLabel.Text = "Email Daily Reports to";
            // 
            // cmdCompanyContact
            // 
            this.cmdCompanyContact.Location = new System.Drawing.Point(408, 48);
            this.cmdCompanyContact.Name = "cmdCompanyContact";
            this.cmdCompanyContact.Size = new System.Drawing.Size(48, 20);
            this.cmdCompanyContact.TabIndex = 39;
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
            this.lblCompanyContact.TabIndex = 38;
            this.lblCompanyContact.Click += new System.EventHandler(this.lblCompanyContact_Click);
            // 
            // cmdCompanyName
            // 
            this.cmdCompanyName.Location = new System.Drawing.Point(408, 24);
            this.cmdCompanyName.Name = "cmdCompanyName";
            this.cmdCompanyName.Size = new System.Drawing.Size(48, 20);
            this.cmdCompanyName.TabIndex = 37;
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
            this.lblCompanyName.TabIndex = 36;
            this.lblCompanyName.Click += new System.EventHandler(this.lblCompanyName_Click);
            // 
            // lblCompanyContactLabel
            // 
            this.lblCompanyContactLabel.Location = new System.Drawing.Point(16, 48);
            this.lblCompanyContactLabel.Name = "lblCompanyContactLabel";
            this.lblCompanyContactLabel.Size = new System.Drawing.Size(144, 16);
            this.lblCompanyContactLabel.TabIndex = 35;
            this.lblCompanyContactLabel.Text = "Company Contact";
            // 
            // lblCompanyNameLabel
            // 
            this.lblCompanyNameLabel.Location = new System.Drawing.Point(16, 24);
            this.lblCompanyNameLabel.Name = "lblCompanyNameLabel";
            this.lblCompanyNameLabel.Size = new System.Drawing.Size(160, 16);
            this.lblCompanyNameLabel.TabIndex = 34;
            this.lblCompanyNameLabel.Text = "Company Name";
            // 
            // cmdPwd
            // 
            this.cmdPwd.Location = new System.Drawing.Point(408, 240);
            this.cmdPwd.Name = "cmdPwd";
            this.cmdPwd.Size = new System.Drawing.Size(48, 20);
            this.cmdPwd.TabIndex = 33;
            this.cmdPwd.Text = "Set";
            this.cmdPwd.Click += new System.EventHandler(this.cmdPwd_Click);
            // 
            // lblPwd
            // 
            this.lblPwd.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblPwd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPwd.Location = new System.Drawing.Point(176, 240);
            this.lblPwd.Name = "lblPwd";
            this.lblPwd.Size = new System.Drawing.Size(160, 20);
            this.lblPwd.TabIndex = 32;
            this.lblPwd.Click += new System.EventHandler(this.lblPwd_Click);
            // 
            // cmdSmtp
            // 
            this.cmdSmtp.Location = new System.Drawing.Point(408, 96);
            this.cmdSmtp.Name = "cmdSmtp";
            this.cmdSmtp.Size = new System.Drawing.Size(48, 20);
            this.cmdSmtp.TabIndex = 29;
            this.cmdSmtp.Text = "Set";
            this.cmdSmtp.Click += new System.EventHandler(this.cmdSmtp_Click);
            // 
            // cmdCommPort
            // 
            this.cmdCommPort.Location = new System.Drawing.Point(408, 72);
            this.cmdCommPort.Name = "cmdCommPort";
            this.cmdCommPort.Size = new System.Drawing.Size(48, 20);
            this.cmdCommPort.TabIndex = 27;
            this.cmdCommPort.Text = "Set";
            this.cmdCommPort.Click += new System.EventHandler(this.cmdCommPort_Click);
            // 
            // lblCommPort
            // 
            this.lblCommPort.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblCommPort.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCommPort.Location = new System.Drawing.Point(176, 72);
            this.lblCommPort.Name = "lblCommPort";
            this.lblCommPort.Size = new System.Drawing.Size(224, 20);
            this.lblCommPort.TabIndex = 26;
            this.lblCommPort.Click += new System.EventHandler(this.lblCommPort_Click);
            // 
            // lblPwdLabel
            // 
            this.lblPwdLabel.Location = new System.Drawing.Point(16, 240);
            this.lblPwdLabel.Name = "lblPwdLabel";
            this.lblPwdLabel.Size = new System.Drawing.Size(152, 16);
            this.lblPwdLabel.TabIndex = 4;
            this.lblPwdLabel.Text = "Password to access this area";
            // 
            // lblSmtpLabel
            // 
            this.lblSmtpLabel.Location = new System.Drawing.Point(16, 96);
            this.lblSmtpLabel.Name = "lblSmtpLabel";
            this.lblSmtpLabel.Size = new System.Drawing.Size(128, 16);
            this.lblSmtpLabel.TabIndex = 2;
            this.lblSmtpLabel.Text = "Email Smtp Setup";
            // 
            // lblCommPortLabel
            // 
            this.lblCommPortLabel.Location = new System.Drawing.Point(16, 72);
            this.lblCommPortLabel.Name = "lblCommPortLabel";
            this.lblCommPortLabel.Size = new System.Drawing.Size(144, 16);
            this.lblCommPortLabel.TabIndex = 1;
            this.lblCommPortLabel.Text = "Gsm Modem Comm Port";
            // 
            // tabClientFolders
            // 
            this.tabClientFolders.Controls.Add(this.groupBox1);
            this.tabClientFolders.Location = new System.Drawing.Point(4, 22);
            this.tabClientFolders.Name = "tabClientFolders";
            this.tabClientFolders.Size = new System.Drawing.Size(496, 342);
            this.tabClientFolders.TabIndex = 1;
            this.tabClientFolders.Text = "Client Folders";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmdClientEnabled);
            this.groupBox1.Controls.Add(this.lblClientEnabled);
            this.groupBox1.Controls.Add(this.lblClientEnabledLabel);
            this.groupBox1.Controls.Add(this.cmdClientFolderTest);
            this.groupBox1.Controls.Add(this.lstUsers);
            this.groupBox1.Controls.Add(this.lblClientUsers);
            this.groupBox1.Controls.Add(this.cmdClientRemove);
            this.groupBox1.Controls.Add(this.cmdClientAdd);
            this.groupBox1.Controls.Add(this.txtClientFolder);
            this.groupBox1.Controls.Add(this.cmdClientFolder);
            this.groupBox1.Controls.Add(this.lblClientFolderLabel);
            this.groupBox1.Controls.Add(this.cmdClientID);
            this.groupBox1.Controls.Add(this.lblClientID);
            this.groupBox1.Controls.Add(this.lblClientIDLabel);
            this.groupBox1.Controls.Add(this.lstClients);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(480, 304);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Client Folders";
            // 
            // cmdClientEnabled
            // 
            this.cmdClientEnabled.Location = new System.Drawing.Point(392, 88);
            this.cmdClientEnabled.Name = "cmdClientEnabled";
            this.cmdClientEnabled.Size = new System.Drawing.Size(80, 20);
            this.cmdClientEnabled.TabIndex = 52;
            this.cmdClientEnabled.Text = "Set";
            this.cmdClientEnabled.Click += new System.EventHandler(this.cmdClientEnabled_Click);
            // 
            // lblClientEnabled
            // 
            this.lblClientEnabled.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblClientEnabled.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblClientEnabled.Location = new System.Drawing.Point(192, 88);
            this.lblClientEnabled.Name = "lblClientEnabled";
            this.lblClientEnabled.Size = new System.Drawing.Size(200, 20);
            this.lblClientEnabled.TabIndex = 51;
            this.lblClientEnabled.Click += new System.EventHandler(this.lblClientEnabled_Click);
            // 
            // lblClientEnabledLabel
            // 
            this.lblClientEnabledLabel.Location = new System.Drawing.Point(144, 88);
            this.lblClientEnabledLabel.Name = "lblClientEnabledLabel";
            this.lblClientEnabledLabel.Size = new System.Drawing.Size(48, 16);
            this.lblClientEnabledLabel.TabIndex = 50;
            this.lblClientEnabledLabel.Text = "Enabled";
            // 
            // cmdClientFolderTest
            // 
            this.cmdClientFolderTest.Location = new System.Drawing.Point(432, 64);
            this.cmdClientFolderTest.Name = "cmdClientFolderTest";
            this.cmdClientFolderTest.Size = new System.Drawing.Size(40, 20);
            this.cmdClientFolderTest.TabIndex = 49;
            this.cmdClientFolderTest.Text = "Test";
            this.cmdClientFolderTest.Click += new System.EventHandler(this.cmdClientFolderTest_Click);
            // 
            // lstUsers
            // 
            this.lstUsers.BackColor = System.Drawing.Color.Beige;
            this.lstUsers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colNumber});
            this.lstUsers.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstUsers.Location = new System.Drawing.Point(192, 112);
            this.lstUsers.MultiSelect = false;
            this.lstUsers.Name = "lstUsers";
            this.lstUsers.Size = new System.Drawing.Size(280, 144);
            this.lstUsers.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lstUsers.TabIndex = 47;
            this.lstUsers.View = System.Windows.Forms.View.Details;
            // 
            // colName
            // 
            this.colName.Text = "Name";
            this.colName.Width = 105;
            // 
            // colNumber
            // 
            this.colNumber.Text = "Number";
            this.colNumber.Width = 125;
            // 
            // lblClientUsers
            // 
            this.lblClientUsers.Location = new System.Drawing.Point(144, 115);
            this.lblClientUsers.Name = "lblClientUsers";
            this.lblClientUsers.Size = new System.Drawing.Size(40, 16);
            this.lblClientUsers.TabIndex = 46;
            this.lblClientUsers.Text = "Users";
            // 
            // cmdClientRemove
            // 
            this.cmdClientRemove.Location = new System.Drawing.Point(80, 256);
            this.cmdClientRemove.Name = "cmdClientRemove";
            this.cmdClientRemove.Size = new System.Drawing.Size(56, 20);
            this.cmdClientRemove.TabIndex = 45;
            this.cmdClientRemove.Text = "Remove";
            this.cmdClientRemove.Click += new System.EventHandler(this.cmdClientRemove_Click);
            // 
            // cmdClientAdd
            // 
            this.cmdClientAdd.Location = new System.Drawing.Point(8, 256);
            this.cmdClientAdd.Name = "cmdClientAdd";
            this.cmdClientAdd.Size = new System.Drawing.Size(56, 20);
            this.cmdClientAdd.TabIndex = 44;
            this.cmdClientAdd.Text = "Add";
            this.cmdClientAdd.Click += new System.EventHandler(this.cmdClientAdd_Click);
            // 
            // txtClientFolder
            // 
            this.txtClientFolder.BackColor = System.Drawing.Color.Beige;
            this.txtClientFolder.Location = new System.Drawing.Point(192, 64);
            this.txtClientFolder.Name = "txtClientFolder";
            this.txtClientFolder.ReadOnly = true;
            this.txtClientFolder.Size = new System.Drawing.Size(200, 20);
            this.txtClientFolder.TabIndex = 43;
            this.txtClientFolder.Text = "";
            // 
            // cmdClientFolder
            // 
            this.cmdClientFolder.Location = new System.Drawing.Point(392, 64);
            this.cmdClientFolder.Name = "cmdClientFolder";
            this.cmdClientFolder.Size = new System.Drawing.Size(40, 20);
            this.cmdClientFolder.TabIndex = 42;
            this.cmdClientFolder.Text = "Set";
            this.cmdClientFolder.Click += new System.EventHandler(this.cmdClientFolder_Click);
            // 
            // lblClientFolderLabel
            // 
            this.lblClientFolderLabel.Location = new System.Drawing.Point(144, 64);
            this.lblClientFolderLabel.Name = "lblClientFolderLabel";
            this.lblClientFolderLabel.Size = new System.Drawing.Size(40, 16);
            this.lblClientFolderLabel.TabIndex = 41;
            this.lblClientFolderLabel.Text = "Folder";
            // 
            // cmdClientID
            // 
            this.cmdClientID.Location = new System.Drawing.Point(392, 40);
            this.cmdClientID.Name = "cmdClientID";
            this.cmdClientID.Size = new System.Drawing.Size(80, 20);
            this.cmdClientID.TabIndex = 40;
            this.cmdClientID.Text = "Set";
            this.cmdClientID.Click += new System.EventHandler(this.cmdClientID_Click);
            // 
            // lblClientID
            // 
            this.lblClientID.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblClientID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblClientID.Location = new System.Drawing.Point(192, 40);
            this.lblClientID.Name = "lblClientID";
            this.lblClientID.Size = new System.Drawing.Size(200, 20);
            this.lblClientID.TabIndex = 39;
            this.lblClientID.Click += new System.EventHandler(this.lblClientID_Click);
            // 
            // lblClientIDLabel
            // 
            this.lblClientIDLabel.Location = new System.Drawing.Point(144, 40);
            this.lblClientIDLabel.Name = "lblClientIDLabel";
            this.lblClientIDLabel.Size = new System.Drawing.Size(48, 16);
            this.lblClientIDLabel.TabIndex = 38;
            this.lblClientIDLabel.Text = "Client ID";
            // 
            // lstClients
            // 
            this.lstClients.Location = new System.Drawing.Point(8, 32);
            this.lstClients.Name = "lstClients";
            this.lstClients.Size = new System.Drawing.Size(128, 225);
            this.lstClients.TabIndex = 0;
            this.lstClients.SelectedIndexChanged += new System.EventHandler(this.lstClients_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(192, 256);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(264, 16);
            this.label1.TabIndex = 48;
            this.label1.Text = "(Users are configured by the MA5 Client programs)";
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuFile,
            this.mnuHelp});
            // 
            // mnuFile
            // 
            this.mnuFile.Index = 0;
            this.mnuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuF_Exit});
            this.mnuFile.Text = "File";
            // 
            // mnuF_Exit
            // 
            this.mnuF_Exit.Index = 0;
            this.mnuF_Exit.Text = "Exit";
            this.mnuF_Exit.Click += new System.EventHandler(this.mnuF_Exit_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.Index = 1;
            this.mnuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuH_Help,
            this.mnuH_Line1,
            this.mnuH_About});
            this.mnuHelp.Text = "Help";
            // 
            // mnuH_Help
            // 
            this.mnuH_Help.Index = 0;
            this.mnuH_Help.Shortcut = System.Windows.Forms.Shortcut.F1;
            this.mnuH_Help.Text = "Help";
            this.mnuH_Help.Click += new System.EventHandler(this.mnuH_Help_Click);
            // 
            // mnuH_Line1
            // 
            this.mnuH_Line1.Index = 1;
            this.mnuH_Line1.Text = "-";
            // 
            // mnuH_About
            // 
            this.mnuH_About.Index = 2;
            this.mnuH_About.Text = "About";
            this.mnuH_About.Click += new System.EventHandler(this.mnuH_About_Click);
            // 
            // frmSetup
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(520, 413);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.mainMenu1;
            this.Name = "frmSetup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MA5 Server Setup";
            this.Load += new System.EventHandler(this.frmSetup_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.grpGeneral.ResumeLayout(false);
            this.tabClientFolders.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private void frmSetup_Load(object sender, EventArgs e) {
        }
        #endregion
    }
}
