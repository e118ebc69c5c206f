/*
 * Handles the setup form's network-error, batch-alarm, warning-email, message-format and quick-set
 * controls. Most settings are edited through small modal boxes: an input box for text or numbers,
 * and a list box for choosing an alarm group. The chosen value is written straight into the
 * matching text box, which then holds the setting. Public properties such as BatchMsgs_Max and
 * Warning_Email convert between those display texts and typed values, so the form's owner reads
 * and writes settings through them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.VisualBasic;

namespace MA5Client
{
    public partial class frmSetup
    {
        private void menuStrip1_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {

        }
        private void cmdNetErr_AlarmGroup_Click(object sender, EventArgs e)
        {
            Edit_NetErr_AlarmGroup(); 
        }

        /// <summary>
        /// Offers every alarm group as an entry of the form index, full stop, name, so a group at
        /// position 0 named Night appears as '0. Night'. The chosen entry text, index included,
        /// becomes the text of txtNetErr_AlarmGroup.
        /// </summary>
        private void Edit_NetErr_AlarmGroup()
        {
            ArrayList aryData;
            int intIndex;
            AlarmGroupStruct data;
            frmListBox.frmListBox objBox;

            try
            {
                aryData = new ArrayList();
                for (intIndex = 0; intIndex < maryAlarmGroups.Count; intIndex++)
                {
                    data = (AlarmGroupStruct)maryAlarmGroups[intIndex];
                    aryData.Add(intIndex.ToString() + ". " + data.strName);
                }
                objBox = new frmListBox.frmListBox();
                objBox.LoadList(aryData);
                objBox.Text = "Select Alarm Group";
                // The current text is handed to the box before it is shown. On cancel, the text
                // box is left as it was.
                objBox.Answer = txtNetErr_AlarmGroup.Text;
                objBox.ShowDialog();
                if (objBox.ButtonResult() == System.Windows.Forms.DialogResult.OK)
                {
                    txtNetErr_AlarmGroup.Text = objBox.Answer;
                }
            }
            catch
            {
            }
        }
        private void Edit_NetErr_DelayMins()
        {
            frmInputBox.frmInputBox objBox;
            int intData;

            try
            {
                objBox = new frmInputBox.frmInputBox();
                objBox.Answer = txtNetErr_DelayMins.Text;
                objBox.Text = "Enter the minutes to delay sending a network alarm.";
                objBox.ShowDialog();
                if (objBox.ButtonResult() == System.Windows.Forms.DialogResult.OK)
                {
                    // Val reads the leading number and ignores trailing text, and the cast to int
                    // drops any fraction. So '15 mins' gives 15, '2.9' gives 2, and text with no
                    // number gives 0. Zero is accepted, while a negative result shows a message
                    // and keeps the old value.
                    intData = (int)Microsoft.VisualBasic.Conversion.Val(objBox.Answer);
                    if (intData > -1)
                    {
                        txtNetErr_DelayMins.Text = intData.ToString();
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("The number must be positive.");
                    }
                }
            }
            catch
            {
            }
        }
        private void txtNetErr_AlarmGroup_Click(object sender, EventArgs e)
        {
            Edit_NetErr_AlarmGroup();
        }

        private void cmdNetErr_DelayMins_Click(object sender, EventArgs e)
        {
            Edit_NetErr_DelayMins();
        }

        private void txtNetErr_DelayMins_Click(object sender, EventArgs e)
        {
            Edit_NetErr_DelayMins();
        }
        private void Edit_NetErr_ResetMins()
        {
            frmInputBox.frmInputBox objBox;
            int intData;

            try
            {
                objBox = new frmInputBox.frmInputBox();
                objBox.Answer = txtNetErr_ResetMins.Text;
                objBox.Text = "Enter the minutes before reseting the network alarm.";
                objBox.ShowDialog();
                if (objBox.ButtonResult() == System.Windows.Forms.DialogResult.OK)
                {
                    // Parsed and checked as in Edit_NetErr_DelayMins: Val plus truncation, zero
                    // allowed, and negatives rejected with a message.
                    intData = (int)Microsoft.VisualBasic.Conversion.Val(objBox.Answer);
                    if (intData > -1)
                    {
                        txtNetErr_ResetMins.Text = intData.ToString();
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("The number must be positive.");
                    }
                }
            }
            catch
            {
            }
        }
        private void txtNetErr_ResetMins_Click(object sender, EventArgs e)
        {
            Edit_NetErr_ResetMins();
        }

        private void cmdNetErr_ResetMins_Click(object sender, EventArgs e)
        {
            Edit_NetErr_ResetMins();
        }

        private void chkAlarmFolders_NetCheckOnly_CheckedChanged(object sender, EventArgs e)
        {
            int intIndex;
            AlarmFolderStruct data;
            intIndex = lstSlaveFolders.SelectedIndex;
            if ((intIndex > -1))
            {
                // The net-check-only flag is stored only while chkAlarmFoldersEnable.Tag holds
                // true, the same gate the enabled flag uses.
                if (((bool)chkAlarmFoldersEnable.Tag) == true)
                {
                    data = mlstSlaveFolders[intIndex];
                    data.bolNetCheckOnly = chkAlarmFolders_NetCheckOnly.Checked;
                    mlstSlaveFolders[intIndex] = data;
                }
            }
        }

        public int BatchMsgs_Max
        {
            get
            {
                // The getter recovers the number from the display text, so '5 or more alarm msgs
                // found per scan' reads back as 5 and 'Never' reads back as 0.
                int intMax = (int)Conversion.Val(txtBatchMax.Text);
                return intMax;
            }
            set
            {
                txtBatchMax.Text = BatchMaxText(value);
            }
        }

        /// <summary>
        /// Any value of zero or less is shown as Never, so setting BatchMsgs_Max to -3 later reads
        /// back as 0.
        /// </summary>
        private string BatchMaxText(int intMax)
        {
            string strData = "Never";
            if (intMax > 0)
            {
                strData = intMax.ToString() + " or more alarm msgs found per scan";
            }
            return strData;
        }

        public string BatchMsgs_AlarmGroup
        {
            get
            {
                string strGroup = txtBatchAlGrp.Text;
                return strGroup;
            }
            set
            {
                txtBatchAlGrp.Text = value;
            }
        }

        public List<string> Warning_Email
        {
            get
            {
                int index;
                String[] arr;
                List<string> lstData;
                // The label holds addresses separated by semicolons. An entry is kept only if it
                // is not blank and has an '@' after its first character. Kept entries are not
                // trimmed, so ' a@b' keeps its leading space.
                string strWarnings = this.lblWarnings.Text;
                char[] arySeparators = new char[] { ';' };
                arr = strWarnings.Split(arySeparators);
                lstData = new List<string>();
                for (index = 0; (index < arr.Length); index++)
                {
                    if (((arr[index].Trim() != "") 
                                && (arr[index].IndexOf('@') > 0)))
                    {
                        lstData.Add(arr[index]);
                    }
                }
                return lstData;
            }
            set
            {
                int index;
                // Each address is appended with a trailing semicolon, so a@x and b@y become
                // 'a@x;b@y;'. The getter drops the empty piece after the last semicolon. A null
                // list throws when Count is read.
                lblWarnings.Text = "";
                for (index = 0; (index < value.Count); index++)
                {
                    lblWarnings.Text = (lblWarnings.Text 
                                + (value[index] + ";"));
                }
            }
        }

        public string BatchMsgs_ExemptGrp
        {
            get
            {
                string strGroup = txtBatchExemptGrp.Text;
                return strGroup;
            }
            set
            {
                txtBatchExemptGrp.Text = value;
            }
        }

        private void cmdBatchMax_Click(object sender, EventArgs e)
        {
            Batch_EditMax();
        }

        private void Batch_EditMax()
        {
            frmInputBox.frmInputBox objBox;
            int intMax;

            objBox = new frmInputBox.frmInputBox();
            // The box opens with just the number taken from the display text. The answer is parsed
            // with Val and shown again through BatchMaxText, so entering 0 or a negative number
            // shows Never.
            objBox.Answer = ((int)Conversion.Val(txtBatchMax.Text)).ToString();
            objBox.Text = "Batch Alarms if more than...";
            objBox.ShowDialog();
            if ((objBox.ButtonResult() == System.Windows.Forms.DialogResult.OK))
            {
                intMax = (int)Conversion.Val(objBox.Answer);
                txtBatchMax.Text = BatchMaxText(intMax);
            }
        }

        private void txtBatchMax_Click(object sender, EventArgs e)
        {
            Batch_EditMax();
        }

        private void txtBatchAlGrp_Click(object sender, EventArgs e)
        {
            Batch_EditAlGrp();
        }

        private void cmdBatchAlGrp_Click(object sender, EventArgs e)
        {
            Batch_EditAlGrp();
        }
        private void Batch_EditAlGrp()
        {
            ArrayList aryData;
            int intIndex;
            frmListBox.frmListBox objBox;

            try
            {
                // 'None' is always the first choice, followed by the alarm group names with no
                // index prefix. The chosen text is therefore a plain group name or None.
                aryData = new ArrayList();
                aryData.Add("None");
                for (intIndex = 0; intIndex < maryAlarmGroups.Count; intIndex++)
                {
                    AlarmGroupStruct data = (AlarmGroupStruct)maryAlarmGroups[intIndex];
                    aryData.Add(data.strName);
                }
                objBox = new frmListBox.frmListBox();
                objBox.LoadList(aryData);
                objBox.Text = "Select Alarm Group";
                objBox.Answer = txtBatchAlGrp.Text;
                objBox.ShowDialog();
                if (objBox.ButtonResult() == System.Windows.Forms.DialogResult.OK)
                {
                    txtBatchAlGrp.Text = objBox.Answer;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Both normal-group controls open the exempt-group editor, which writes to
        /// txtBatchExemptGrp.
        /// </summary>
        private void txtBatchNormalGrp_Click(object sender, EventArgs e)
        {
            Batch_EditExemptGrp();
        }

        private void cmdBatchNormalGrp_Click(object sender, EventArgs e)
        {
            Batch_EditExemptGrp();
        }
        private void Batch_EditExemptGrp()
        {
            ArrayList aryData;
            int intIndex;
            frmListBox.frmListBox objBox;

            try
            {
                // Builds the same list as Batch_EditAlGrp, but the choice goes into
                // txtBatchExemptGrp.
                aryData = new ArrayList();
                aryData.Add("None");
                for (intIndex = 0; intIndex < maryAlarmGroups.Count; intIndex++)
                {
                    AlarmGroupStruct data = (AlarmGroupStruct)maryAlarmGroups[intIndex];
                    aryData.Add(data.strName);
                }
                objBox = new frmListBox.frmListBox();
                objBox.LoadList(aryData);
                objBox.Text = "Select Alarm Group";
                objBox.Answer = txtBatchExemptGrp.Text;
                objBox.ShowDialog();
                if (objBox.ButtonResult() == System.Windows.Forms.DialogResult.OK)
                {
                    txtBatchExemptGrp.Text = objBox.Answer;
                }
            }
            catch
            {
            }
        }


        private void cmdWarnings_Click(object sender, EventArgs e)
        {
            Edit_WarningEmail();
        }

        private void lblWarnings_Click(object sender, EventArgs e)
        {
            Edit_WarningEmail();
        }

        private void cmdAlarmFolderRefName_Click(object sender, EventArgs e)
        {
            Edit_AlarmFolderRefName();
        }

        private void Edit_AlarmFolderRefName()
        {
            frmInputBox.frmInputBox objBox;

            objBox = new frmInputBox.frmInputBox();
            objBox.Answer = txtAlarmFolderRefName.Text;
            objBox.Text = "Enter Alarm Folder Ref Name";
            objBox.ShowDialog();
            if (objBox.ButtonResult() == System.Windows.Forms.DialogResult.OK)
            {
                // Any text is accepted as the ref name on OK, with no trimming and no semicolon
                // removal.
                txtAlarmFolderRefName.Text = objBox.Answer;

            }
        }

        private void txtAlarmFolderRefName_Click(object sender, EventArgs e)
        {
            Edit_AlarmFolderRefName();
        }

        public bool Email_IsText
        {
            get
            {
                bool bolIsText;
                // Index 1 of cboAlarmMsgFormat means text. Index 0, any other index, or no
                // selection (-1) reads as false, and setting false selects index 0.
                bolIsText = (this.cboAlarmMsgFormat.SelectedIndex == 1);
                return bolIsText;
            }
            set
            {
                if ((value == true))
                {
                    this.cboAlarmMsgFormat.SelectedIndex = 1;
                }
                else
                {
                    this.cboAlarmMsgFormat.SelectedIndex = 0;
                }

            }
        }

        private void cmdQS_SmtpConfig_Click(object sender, EventArgs e)
        {
            string strMsg = "";
            // The configuration program is looked for in the Windows system folder. If it is
            // missing, or starting it throws, one error message box shows the path or the
            // exception text.
            string strLoginFile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.System);
            string strFilePath = strLoginFile + "\\BlatConfig.exe";

            AppTools.App app;

            try
            {
                if (System.IO.File.Exists(strFilePath))
                {
                    app = new AppTools.App();
                    app.RunApp(strFilePath);
                }
                else
                {
                    strMsg = "Error - File NOT found: " + strFilePath;
                }
            }
            catch (Exception ex)
            {
                strMsg = ex.Message;
            }

            if (strMsg != "")
            {
                System.Windows.Forms.MessageBox.Show(strMsg, "MA5 Client - Quick Set Error loading BlatConfig", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void cmdQS_Pwd_Click(object sender, EventArgs e)
        {
            Edit_Pwd();
        }

        private void txtQS_Pwd_Click(object sender, EventArgs e)
        {
            Edit_Pwd();
        }

    }
}
