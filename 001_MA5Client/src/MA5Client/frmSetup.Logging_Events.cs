using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace MA5Client
{
	public partial class frmSetup : System.Windows.Forms.Form
	{
		#region Methods
		#region Logging
		/// <summary>
		/// Renames the selected logging. The new name is kept only if Logging_IsNameUnique accepts
		/// it; otherwise nothing changes and no message is shown.
		/// </summary>
		private void Logging_SetName()
		{
			try {
				int intIndex = Logging_GetIndex();
				if (intIndex > -1)
				{
                    cLogging.LoggingStruct logging;
					// Changes are made to this local and must be stored back into maryLoggings, as
					// is done below.
					logging = (cLogging.LoggingStruct) maryLoggings[intIndex];
					
					frmInputBox.frmInputBox frm = new frmInputBox.frmInputBox();
					frm.Answer = logging.strName;
					frm.Text = "Enter new name";
					frm.ShowDialog();
					if (frm.ButtonResult() == DialogResult.OK)
					{
						// Semicolons and pipes never reach the stored name. They become commas and
						// apostrophes, e.g. "A;B|C" is stored as "A,B'C".
						frm.Answer = frm.Answer.Replace(";", ",").Replace("|", "'");
						if (Logging_IsNameUnique(frm.Answer))
						{
							logging.strName = frm.Answer;
							maryLoggings[intIndex] = logging;
							// The list row is found through lstLogging.SelectedIndex, while the
							// data entry uses Logging_GetIndex. The two indexes are kept apart
							// here as well as in the remove handler.
							lstLogging.Items[lstLogging.SelectedIndex] = frm.Answer;
						}
					}
				}
			} catch {
			}
		}
		private void cmdLog_Remove_Click(System.Object sender, System.EventArgs e)
		{
            try
            {
                int intIndex = Logging_GetIndex();
                // This is read before removal, because removing the row changes the list's
                // selection.
                int intListIndex = lstLogging.SelectedIndex;
                if (intIndex > -1)
                {
                    DialogResult dlgResult;
                    dlgResult = MessageBox.Show("Remove Logging '" + lstLogging.Text + "' ?", "Remove Logging", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (dlgResult == DialogResult.OK)
                    {
                        maryLoggings.RemoveAt(intIndex);
                        lstLogging.Items.RemoveAt(intListIndex);
                        // After removal the row that moved into the freed slot is selected. If the
                        // last row was removed, the new last row is selected.
                        if (intListIndex < lstLogging.Items.Count)
                        {
                            lstLogging.SelectedIndex = intListIndex;
                        }
                        else if (lstLogging.Items.Count > 0)
                        {
                            lstLogging.SelectedIndex = lstLogging.Items.Count - 1;
                        }
                        else
                        {
                            // With the list empty there is nothing to select, so the logging
                            // controls are refreshed directly.
                            Logging_Update();
                        }
                    }
                }
            }
            catch
            {
            }
		}
		private void cmdLog_Send_Click(System.Object sender, System.EventArgs e)
		{
			Logging_SetSend();
		}
		/// <summary>
		/// Sets how often the selected logging's log is sent. Only the hour and minute of the
		/// entered time are kept.
		/// </summary>
		private void Logging_SetSend()
		{
			try {
				int intIndex = Logging_GetIndex();
				if (intIndex > -1)
				{
					frmInputBox.frmInputBox frm;
					frm = new frmInputBox.frmInputBox();
					frm.Answer = lblLog_Send.Text;
					frm.Text = "Send Log every (HH:mm)";
					frm.ShowDialog();
					if (frm.ButtonResult() == DialogResult.OK)
					{
						// Information.IsDate accepts any text Visual Basic reads as a date or
						// time. The hour and minute are then taken from DateTime.Parse.
						if (Microsoft.VisualBasic.Information.IsDate(frm.Answer))
						{
							DateTime dte;
							dte = DateTime.Parse(frm.Answer);
							
							TimeSpan tsp;
							// Days and seconds are always zero. For example, "7:05" gives 07:05:00
							// and the label shows "07:05".
							tsp = new TimeSpan(0, dte.Hour, dte.Minute, 0);
							
							cLogging.LoggingStruct logging;
							logging = (cLogging.LoggingStruct) (maryLoggings[intIndex]);
							logging.tspSend = tsp;
							maryLoggings[intIndex] = logging;

							lblLog_Send.Text = tsp.Hours.ToString("00") + ":" + tsp.Minutes.ToString("00");
						} else {
							MessageBox.Show("Please enter the time in 'HH:mm' format.", "Enter Time Format", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
				}
			} catch {
			}
		}
		private void cmdLog_Start_Click(System.Object sender, System.EventArgs e)
		{
			Logging_SetStart();
		}
		/// <summary>
		/// Sets the selected logging's start time. It uses the same parsing and storing rules as
		/// Logging_SetSend.
		/// </summary>
		private void Logging_SetStart()
		{
			try {
				int intIndex = Logging_GetIndex();
				if (intIndex > -1)
				{
					frmInputBox.frmInputBox frm;
					frm = new frmInputBox.frmInputBox();
					frm.Answer = lblLog_Start.Text;
					frm.Text = "Start Send at (HH:mm)";
					frm.ShowDialog();
					if (frm.ButtonResult() == DialogResult.OK)
					{
						if (Microsoft.VisualBasic.Information.IsDate(frm.Answer))
						{
							DateTime dte;
							dte = DateTime.Parse(frm.Answer);
							
							TimeSpan tsp;
							tsp = new TimeSpan(0, dte.Hour, dte.Minute, 0);
							
							cLogging.LoggingStruct logging;
							logging = (cLogging.LoggingStruct) (maryLoggings[intIndex]);
							logging.tspStart = tsp;
							maryLoggings[intIndex] = logging;
							
							lblLog_Start.Text = tsp.Hours.ToString("00") + ":" + tsp.Minutes.ToString("00");
						} else {
							MessageBox.Show("Please enter the time in 'HH:mm' format.", "Enter Time Format", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
				}
			} catch {
			}
		}
		private void cmdLog_MsgsAdd_Click(System.Object sender, System.EventArgs e)
		{
			try {
				int intIndex = Logging_GetIndex();
				if (intIndex > -1)
				{
					frmInputBox.frmInputBox frm;
					frm = new frmInputBox.frmInputBox();
					// A new message is offered as "T1" by default.
					frm.Answer = "T1";
					frm.Text = "Enter new Log Msg";
					frm.ShowDialog();
					if (frm.ButtonResult() == DialogResult.OK)
					{
						cLogging.LoggingStruct logging;
						ArrayList aryMsgs;
						logging = (cLogging.LoggingStruct) maryLoggings[intIndex];
						aryMsgs = logging.aryMsgs;

                        cLogging.LogMsgStruct logMsg = new cLogging.LogMsgStruct();
						// From uses the same character replacement as the logging name. Unlike
						// Log_SetLogMsg, this path does not replace "=".
						logMsg.strFrom = frm.Answer.Replace(";", ",").Replace("|", "'");
						// A new message starts with From and To equal. Either can be edited
						// afterwards.
						logMsg.strTo = logMsg.strFrom;;
						// aryMsgs is the ArrayList held by the entry, so the add already reaches
						// it. The entry is still stored back below.
						aryMsgs.Add(logMsg);

						logging.aryMsgs = aryMsgs;

						maryLoggings[intIndex] = logging;

						Log_UpdateLogMsgList();
						
						// The new message is the last row, so selecting it shows it in the From/To
						// labels.
						lstLog_Msgs.SelectedIndex = lstLog_Msgs.Items.Count - 1;
						Log_MsgsUpdateControls();
					}
				}
			} catch {
			}
		}
        /// <summary>
        /// The users list box is the source for the logging's user list. aryUsers is rebuilt from
        /// its rows each time, in list order.
        /// </summary>
        private void Log_SaveUsers()
        {
            try
            {
                int intIndex = Logging_GetIndex();
                if (intIndex > -1)
                {
                    ArrayList aryUsers;
                    aryUsers = new ArrayList();
                    for (int i = 0; i < lstLog_Users.Items.Count; i++)
                    {
                        aryUsers.Add(lstLog_Users.Items[i].ToString());
                    }
                    cLogging.LoggingStruct l;
                    l = (cLogging.LoggingStruct)maryLoggings[intIndex];
                    l.aryUsers = aryUsers;
                    maryLoggings[intIndex] = l;
                }
            }
            catch
            {
            }
        }

        private void cmdLog_MsgFrom_Click(System.Object sender, System.EventArgs e)
        {
            Log_EditMsgFrom();
        }
        private void Log_EditMsgFrom()
        {
            try
            {
                int intLogMsgIndex = lstLog_Msgs.SelectedIndex;
                if (intLogMsgIndex > -1)
                {
                    frmInputBox.frmInputBox frm;
                    frm = new frmInputBox.frmInputBox();
                    frm.Answer = lblLog_MsgFrom.Text;
                    frm.Text = "Edit Log From";
                    frm.ShowDialog();
                    if (frm.ButtonResult() == DialogResult.OK)
                    {
                        Log_SetLogMsg(frm.Answer, lblLog_MsgTo.Text);
                    }
                }
            }
            catch
            {
            }
        }
        private void Log_EditMsgTo()
        {
            try
            {
                int intLogMsgIndex = lstLog_Msgs.SelectedIndex;
                if (intLogMsgIndex > -1)
                {
                    frmInputBox.frmInputBox frm;
                    frm = new frmInputBox.frmInputBox();
                    frm.Answer = lblLog_MsgTo.Text;
                    frm.Text = "Edit Log To";
                    frm.ShowDialog();
                    if (frm.ButtonResult() == DialogResult.OK)
                    {
                        Log_SetLogMsg(lblLog_MsgFrom.Text, frm.Answer);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Returns the selected message of the selected logging. When nothing matches or a lookup
        /// throws, it returns a default LogMsgStruct.
        /// </summary>
        private cLogging.LogMsgStruct Log_GetLogMsg()
        {
            cLogging.LogMsgStruct logMsg =new cLogging.LogMsgStruct();
            try
            {
                int intIndex = Logging_GetIndex();
                if (intIndex > -1)
                {
                    cLogging.LoggingStruct l;
                    l = (cLogging.LoggingStruct)maryLoggings[intIndex];
                    if (lstLog_Msgs.SelectedIndex < l.aryMsgs.Count)
                    {
                        logMsg = (cLogging.LogMsgStruct)l.aryMsgs[lstLog_Msgs.SelectedIndex];
                    }
                }
            }
            catch
            {
            }
            return logMsg;
        }
        /// <summary>
        /// Replaces the selected message of the selected logging with strFrom and strTo, after
        /// cleaning both.
        /// </summary>
        private void Log_SetLogMsg(string strFrom, string strTo)
        {
            try
            {
                cLogging.LogMsgStruct logMsg;
                int intIndex = Logging_GetIndex();
                if (intIndex > -1)
                {
                    cLogging.LoggingStruct l;
                    l = (cLogging.LoggingStruct)maryLoggings[intIndex];
                    if (lstLog_Msgs.SelectedIndex < l.aryMsgs.Count)
                    {
                        // ";", "|" and "=" are replaced. For example, "A=B;C" becomes "A-B,C".
                        // After this, neither part can contain the ";" that the selection handler
                        // splits on.
                        strFrom = strFrom.Replace(";", ",").Replace("|", "'").Replace("=", "-");
                        strTo = strTo.Replace(";", ",").Replace("|", "'").Replace("=", "-");
                        logMsg = new cLogging.LogMsgStruct();
                        logMsg.strFrom = strFrom;
                        logMsg.strTo = strTo;
                        // Position i in aryMsgs matches row i in lstLog_Msgs.
                        l.aryMsgs[lstLog_Msgs.SelectedIndex] = logMsg;
                        maryLoggings[intIndex] = l;
                        Log_UpdateLogMsgList();
                        lblLog_MsgFrom.Text = strFrom;
                        lblLog_MsgTo.Text = strTo;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Writes each message into the matching list row, overwriting existing rows and appending
        /// new ones.
        /// </summary>
        private void Log_UpdateLogMsgList()
        {
            try
            {
                int intIndex = Logging_GetIndex();
                if (intIndex > -1)
                {
                    cLogging.LoggingStruct l;
                    l = (cLogging.LoggingStruct)maryLoggings[intIndex];
                    string strMsg = "";
                    for (int i = 0; i < l.aryMsgs.Count; i++)
                    {
                        cLogging.LogMsgStruct logMsg;
                        logMsg = (cLogging.LogMsgStruct)l.aryMsgs[i];
                        // MA5 loggings show "From >> To". Other loggings show only From, so their
                        // To label is cleared on selection.
                        if (l.bolMA5Log)
                        {
                            strMsg = logMsg.strFrom + " >> " + logMsg.strTo;
                        }
                        else
                        {
                            strMsg = logMsg.strFrom;
                        }
                        // Rows are overwritten in place rather than cleared and re-added.
                        if (i < lstLog_Msgs.Items.Count)
                        {
                            lstLog_Msgs.Items[i] = strMsg;
                        }
                        else
                        {
                            lstLog_Msgs.Items.Add(strMsg);
                        }
                    }
                }
                else
                {
                    // With no logging selected, the message list is emptied.
                    lstLog_Msgs.Items.Clear();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Fills the From/To labels back from the row text rather than from the stored message.
        /// </summary>
        private void lstLog_Msgs_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                string strMsgS;
                string[] aryMsgs;
                if ((lstLog_Msgs.SelectedIndex > -1))
                {
                    // " >> " is turned into ";" so that Split separates From and To. For example,
                    // "T1 >> T2" gives From "T1" and To "T2".
                    strMsgS = lstLog_Msgs.Text.Replace(" >> ", ";");
                    aryMsgs = strMsgS.Split(';');
                    // Split always returns at least one element, so From is always set from
                    // aryMsgs[0] here.
                    if (aryMsgs.Length > 0)
                    {
                        lblLog_MsgFrom.Text = aryMsgs[0];
                    }
                    else
                    {
                        lblLog_MsgFrom.Text = "";
                    }
                    if (aryMsgs.Length > 1)
                    {
                        lblLog_MsgTo.Text = aryMsgs[1];
                    }
                    else
                    {
                        lblLog_MsgTo.Text = "";
                    }
                }
                else
                {
                    lblLog_MsgFrom.Text = "";
                    lblLog_MsgTo.Text = "";
                }
            }
            catch
            {
            }
        }
		private void cmdLog_MsgsRemove_Click(System.Object sender, System.EventArgs e)
		{
			try {
				int intLogMsgIndex = lstLog_Msgs.SelectedIndex;
				if (intLogMsgIndex > -1)
				{
					DialogResult dlgResult;
					dlgResult = MessageBox.Show("Confirn to remove Log Msg '" + lstLog_Msgs.Text + "' ?", "Remove Log Msg", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
					if (dlgResult == DialogResult.OK)
					{
						// The list row is removed before the data. The count check below lets the
						// data removal be skipped when aryMsgs is shorter than the list.
						lstLog_Msgs.Items.RemoveAt(intLogMsgIndex);
						int intIndex = Logging_GetIndex();
						if (intIndex > -1)
						{
							cLogging.LoggingStruct l;
							l = (cLogging.LoggingStruct) maryLoggings[intIndex];
							ArrayList aryMsgs;
							aryMsgs = l.aryMsgs;
							if (intLogMsgIndex < aryMsgs.Count)
							{
								aryMsgs.RemoveAt(intLogMsgIndex);
							}
							l.aryMsgs = aryMsgs;
							maryLoggings[intIndex] = l;
						}
						
						if (intLogMsgIndex < lstLog_Msgs.Items.Count)
						{
							lstLog_Msgs.SelectedIndex = intLogMsgIndex;
						}
						else if (lstLog_Msgs.Items.Count > 0)
						{
							lstLog_Msgs.SelectedIndex = lstLog_Msgs.Items.Count - 1;
						}
						Log_MsgsUpdateControls();
					}
				}
			} catch {
			}
		}
		/// <summary>
		/// Offers only users that are not already in the logging's user list. If every user is
		/// listed, a warning is shown instead.
		/// </summary>
		private void cmdLog_UsersAdd_Click(System.Object sender, System.EventArgs e)
		{
			try {
				UserStruct u;
				ArrayList lst;
				lst = new ArrayList();
				bool bolAdd;
				for (int i = 0; i < maryUsers.Count; i++)
				{
					u = (UserStruct) maryUsers[i];
					bolAdd = true;
					for (int a = 0; a < lstLog_Users.Items.Count; a++)
					{
						if (lstLog_Users.Items[a].ToString() == u.strName)
						{
							bolAdd = false;
							// Setting the loop variable to Count ends the inner loop at the first
							// match.
							a = lstLog_Users.Items.Count;
						}
					}
					if (bolAdd)
					{
						lst.Add(u.strName);
					}
				}
				
				if (lst.Count > 0)
				{
					frmListBox.frmListBox frm;
					frm = new frmListBox.frmListBox();
					frm.Text = "Select User";
					frm.LoadList(lst);
					frm.ShowDialog();
					if (frm.ButtonResult() == DialogResult.OK)
					{
						lstLog_Users.Items.Add(frm.Answer);
						Log_UserSelect(frm.Answer);
						Log_UsersUpdateControls();
						// The list box changes first, then Log_SaveUsers copies it into the
						// selected logging.
						Log_SaveUsers();
					}
				} else {
					MessageBox.Show("No more users available!", "Add Log Users", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			} catch {
			}
		}
		/// <summary>
		/// Selects the first row whose text equals strName. With no match, the selection is cleared
		/// (-1).
		/// </summary>
		private void Log_UserSelect(string strName)
		{
			try {
				int lngIndex = - 1;
				
				for (int i = 0; i < lstLog_Users.Items.Count; i++)
				{
					if (lstLog_Users.Items[i].ToString() == strName)
					{
						lngIndex = i;
						i = lstLog_Users.Items.Count;
					}
				}
				
				lstLog_Users.SelectedIndex = lngIndex;
			} catch {
			}
		}
		private void cmdLog_UsersRemove_Click(System.Object sender, System.EventArgs e)
		{
			try {
				int intIndex = lstLog_Users.SelectedIndex;
				if (intIndex > -1)
				{
					DialogResult dlgResult;
					dlgResult = MessageBox.Show("Confirm to remove user '" + lstLog_Users.Text + "'", "Remove Log User", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
					if (dlgResult == DialogResult.OK)
					{
						lstLog_Users.Items.RemoveAt(intIndex);
						if (intIndex < lstLog_Users.Items.Count)
						{
							lstLog_Users.SelectedIndex = intIndex;
						}
						else if (lstLog_Users.Items.Count > 0)
						{
							lstLog_Users.SelectedIndex = lstLog_Users.Items.Count - 1;
						}
						// The saved user list follows the list box after the row is gone.
						Log_SaveUsers();
					}
				}
			} catch {
			}
		}
		private void lblLog_MA5Logging_Click(Object sender, EventArgs e)
		{
			Log_EditMA5Logging();
		}
		private void lblLog_MsgFrom_Click(Object sender, EventArgs e)
		{
			Log_EditMsgFrom();
		}
		private void cmdLog_MsgTo_Click(Object sender, EventArgs e)
		{
			Log_EditMsgTo();
		}
		private void lblLog_MsgTo_Click(Object sender, EventArgs e)
		{
			Log_EditMsgTo();
		}
		private void lblLog_MA5Logging_DoubleClick(Object sender, EventArgs e)
		{
			// A double click flips the MA5 flag. The current value is read back from the label
			// text.
			Log_SetIsMA5(! Log_IsMA5Log);
		}
		/// <summary>
		/// The label text is the only storage for this flag on the form. Any text starting with
		/// "Yes" counts as true.
		/// </summary>
		private bool Log_IsMA5Log
		{
			get {
                    return lblLog_MA5Logging.Text.StartsWith("Yes");
			}
			set {
                lblLog_MA5Logging.Text = Convert_BoolToString(value);
			}
		}
        /// <summary>
        /// Returns true when strUser appears in any logging, after showing a warning that lists
        /// those loggings. Each logging is named at most once.
        /// </summary>
        private bool Log_UserExists(string strUser)
        {
            string strLoggings = "";
            try
            {
                for (int i = 0; i < maryLoggings.Count; i++)
                {
                    cLogging.LoggingStruct l;
                    l = (cLogging.LoggingStruct)maryLoggings[i];
                    for (int x = 0; x < l.aryUsers.Count; x++)
                    {
                        if (l.aryUsers[x].ToString() == strUser)
                        {
                            strLoggings = strLoggings + l.strName + "\r\n";
                            x = l.aryUsers.Count;
                        }
                    }
                }
                if (strLoggings != "")
                {
                    MessageBox.Show("Please remove the User " + strUser + "\r\n from the following Loggings first!\r\n\r\n" + strLoggings, "User Exists", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch
            {
            }
            return (strLoggings != "");
        }
        /// <summary>
        /// Replaces every occurrence of strOldUser in every logging's user list, then refreshes the
        /// logging controls.
        /// </summary>
        private void Log_RenameUser(string strOldUser, string strNewUser)
        {
            try
            {
                for (int i = 0; i < maryLoggings.Count; i++)
                {
                    cLogging.LoggingStruct l;
                    l = (cLogging.LoggingStruct)maryLoggings[i];
                    for (int x = 0; x < l.aryUsers.Count; x++)
                    {
                        if (l.aryUsers[x].ToString() == strOldUser)
                        {
                            l.aryUsers[x] = strNewUser;
                        }
                    }
                    // Every entry is stored back, whether or not it contained the user.
                    maryLoggings[i] = l;
                }
                Logging_Update();
            }
            catch
            {
            }
        }
		private void lblLog_Send_Click(System.Object sender, System.EventArgs e)
		{
			Logging_SetSend();
		}
		private void lblLog_Start_Click(System.Object sender, System.EventArgs e)
		{
			Logging_SetStart();
		}
		private void lblLog_Name_Click(System.Object sender, System.EventArgs e)
		{
			Logging_SetName();
		}
		#endregion
		#region Alarm Groups
		/// <summary>
		/// Sets the selected alarm group's wait time, which must be a whole number of minutes from
		/// 0 to 60 inclusive.
		/// </summary>
		private void Edit_WaitMins()
		{
			try {
				frmInputBox.frmInputBox frm;
				frm = new frmInputBox.frmInputBox();
				frm.Answer = lblAlGrpWaitMins.Text;
				frm.Text = "Enter the number of minutes to wait.";
				frm.ShowDialog();
				if (frm.ButtonResult() == DialogResult.OK)
				{
					if (Microsoft.VisualBasic.Information.IsNumeric(frm.Answer))
					{
						int intMins;
						// Conversion.Val reads the leading number, and the cast to int drops any
						// fraction. For example, "12.7" gives 12.
						intMins = (int) Microsoft.VisualBasic.Conversion.Val(frm.Answer);
						if (intMins > -1 & intMins <= 60)
						{
							int intIndex;
							AlarmGroupStruct g;
							// The alarm group's position in maryAlarmGroups is taken as the list's
							// selected row.
							intIndex = lstALGrp.SelectedIndex;
							g = (AlarmGroupStruct) maryAlarmGroups[intIndex];
							g.intWaitMins = intMins;
							maryAlarmGroups[intIndex] = g;
							// shown once stored
							lblAlGrpWaitMins.Text = intMins.ToString();
						}
						else
						{
							MessageBox.Show("Must be between 0 and 60 minutes!", "Wait Minutes");
						}
					}
					else
					{
						MessageBox.Show("Must be a number!", "Wait Minutes");
					}
				}
			} catch {
			}
		}
		private void cmdAlGrpWaitMins_Click(System.Object sender, System.EventArgs e)
		{
			Edit_WaitMins();
		}
		private void lblAlGrpWaitMins_Click(System.Object sender, System.EventArgs e)
		{
			Edit_WaitMins();
		}
		private void lblScadaAlarmRef_Click(System.Object sender, System.EventArgs e)
		{
			Edit_ScadaAlarmRef();
		}
		private void Edit_ScadaAlarmRef()
		{
			try {
				frmInputBox.frmInputBox frm;
				frm = new frmInputBox.frmInputBox();
				frm.Answer = lblScadaAlarmRef.Text;
				frm.Text = "Enter Scada Alarm Ref";
				frm.ShowDialog();
				if (frm.ButtonResult() == DialogResult.OK)
				{
					lblScadaAlarmRef.Text = frm.Answer;
				}
			} catch {
			}
		}
		
		private void cmdScadaAlarmRef_Click(object sender, EventArgs e)
		{
			Edit_ScadaAlarmRef();
		}
		#endregion
		#region About


		private void mnuH_Help_Click(object sender, System.EventArgs e)
		{
			try {
                AppTools.App objApp = new AppTools.App();
                HelpViewer.cHtmlHelp objHelp;
                // The help file MA5.chm is expected in the application's folder.
                objHelp = new HelpViewer.cHtmlHelp(this.Handle, objApp.AppPath() + "\\MA5.chm");
                // Each tab index maps to one help topic, so this chain must follow the tab page
                // order. Any other index opens the main client topic.
                if (tabSetup.SelectedIndex == 0)
                {
                    objHelp.ShowTopic("ClientSetup-General.html");
                }
                else if (tabSetup.SelectedIndex == 1)
                {
                    objHelp.ShowTopic("ClientSetup-Operation.html");
                }
                else if (tabSetup.SelectedIndex == 2)
                {
                    objHelp.ShowTopic("ClientSetup-Users.html");
                }
                else if (tabSetup.SelectedIndex == 3)
                {
                    objHelp.ShowTopic("ClientSetup-Shifts.html");
                }
                else if (tabSetup.SelectedIndex == 4)
                {
                    objHelp.ShowTopic("ClientSetup-Rosters.html");
                }
                else if (tabSetup.SelectedIndex == 5)
                {
                    objHelp.ShowTopic("ClientSetup-AlarmGroups.html");
                }
                else if (tabSetup.SelectedIndex == 6)
                {
                    objHelp.ShowTopic("ClientSetup-Alarms.html");
                }
                else if (tabSetup.SelectedIndex == 7)
                {
                    objHelp.ShowTopic("ClientSetup-Logging.html");
                }
                else if (tabSetup.SelectedIndex == 8)
                {
                    objHelp.ShowTopic("ClientSetup-MA5Server.html");
                }
                else
                {
                    objHelp.ShowTopic("Client-Main.html");
                }
			} catch {
			}
		}

        public string MA5ClientDataFolder
        {
            set
            {
                this.txtMA5ClientDataFolder.Text = value;
            }
        }

        public string ScadaAlarmRef
        {
            get
            {
                return lblScadaAlarmRef.Text;
            }
            set
            {
                lblScadaAlarmRef.Text = value;
            }
        }
        #endregion
        #endregion
        #region Events
        #region Users
        #endregion
        #region Shifts
        private void chkShift_Sat_CheckedChanged(object sender, EventArgs e)
		{
			
		}
		/// <summary>
		/// Day changes are handled on Click rather than CheckedChanged. Click follows user clicks,
		/// while CheckedChanged also follows changes made in code.
		/// </summary>
		private void chkShift_Sat_Click(object sender, EventArgs e)
		{
			Shift_EditDays();
		}
		private void chkShift_Sun_CheckedChanged(object sender, EventArgs e)
		{
			
		}
		
		private void chkShift_Sun_Click(object sender, EventArgs e)
		{
			Shift_EditDays();
		}
		private void chkShift_Mon_Click(object sender, EventArgs e)
		{
			Shift_EditDays();
		}
		private void chkShift_Tue_Click(object sender, EventArgs e)
		{
			Shift_EditDays();
		}
		private void chkShift_Wed_Click(object sender, EventArgs e)
		{
			Shift_EditDays();
		}
		private void chkShift_Thu_Click(object sender, EventArgs e)
		{
			Shift_EditDays();
		}
		private void chkShift_Fri_Click(object sender, EventArgs e)
		{
			Shift_EditDays();
		}
        #endregion
        #region Rosters
        private void lstRosters_SelectedIndexChanged(object sender, EventArgs e)
		{
			Roster_Update();
		}
        #endregion
        #region Users Assign
        /// <summary>
        /// Shows the users of the selected roster and shift, and colours the day labels. A day is
        /// blue when the shift covers it and red otherwise.
        /// </summary>
        private void Assign_UpdateUserList()
        {
            try
            {
                int intAssRoster = lstAssignRosters.SelectedIndex;
                int intAssShift = lstAssignShifts.SelectedIndex;
                lstAssignUsers.Items.Clear();
                for (int i = 0; i < mlstAssignDays.Count; i++)
                {
                    // All days are reset to red first, so the colours stay red when no roster or
                    // shift is selected.
                    mlstAssignDays[i].ForeColor = Color.Red;
                }
                if ((intAssRoster > -1 & intAssShift > -1))
                {
                    RosterStruct r;
                    r = (RosterStruct)maryRosters[intAssRoster];
                    ArrayList aryUsers;
                    // A roster's aryShifts is indexed by the same position as maryShifts and
                    // lstAssignShifts.
                    aryUsers = (ArrayList)r.aryShifts[intAssShift];
                    for (int i = 0; i < aryUsers.Count; i++)
                    {
                        lstAssignUsers.Items.Add(aryUsers[i].ToString());
                    }
                    ShiftStruct s;
                    s = (ShiftStruct)maryShifts[intAssShift];
                    for (int i = 0; i < mlstAssignDays.Count; i++)
                    {
                        // bolDays[i] is paired with mlstAssignDays[i], so both must keep the same
                        // day order.
                        if (s.bolDays[i])
                        {
                            mlstAssignDays[i].ForeColor = Color.Blue;
                        }
                    }
                }
            }
            catch
            {
            }
        }
        private void lstAssignRosters_SelectedIndexChanged(Object sender, EventArgs e)
        {
            Assign_UpdateUserList();
        }
        private void lstAssignShifts_SelectedIndexChanged(Object sender, EventArgs e)
        {
            Assign_UpdateUserList();
        }
        private void cmdAssignAdd_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                frmListBox.frmListBox frm;
                frm = new frmListBox.frmListBox();
                ArrayList aryUsers;
                aryUsers = new ArrayList();
                UserStruct o;
                for (int i = 0; i < maryUsers.Count; i++)
                {
                    o = (UserStruct)maryUsers[i];
                    // Each row shows "name (address)", but only the name is added below.
                    aryUsers.Add(o.strName + " (" + o.strAddress + ")");
                }
                frm.LoadList(aryUsers);
                frm.Text = "Select User";
                frm.ShowDialog();
                if (frm.ButtonResult() == DialogResult.OK)
                {
                    int intIndex;
                    // The chosen row is mapped back by position, so the dialog list must keep
                    // maryUsers' order.
                    intIndex = frm.SelectedIndex;
                    if (intIndex > -1)
                    {
                        o = (UserStruct)maryUsers[intIndex];
                        lstAssignUsers.Items.Add(o.strName);
                        // Every change to lstAssignUsers is followed by Assign_UpdateRosterUsers.
                        // The list box order is the roster's user order.
                        Assign_UpdateRosterUsers();
                    }
                }
            }
            catch
            {
            }
        }
        private void cmdAssignRemove_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                int intIndex;
                intIndex = lstAssignUsers.SelectedIndex;
                if (intIndex > -1)
                {
                    string strConfirm;
                    strConfirm = "Please confirm to remove user: " + lstAssignUsers.Items[intIndex].ToString();
                    if (MessageBox.Show(strConfirm, "Remove User", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        lstAssignUsers.Items.RemoveAt(intIndex);
                        if (intIndex < lstAssignUsers.Items.Count)
                        {
                            lstAssignUsers.SelectedIndex = intIndex;
                        }
                        else if (lstAssignUsers.Items.Count > 0)
                        {
                            lstAssignUsers.SelectedIndex = lstAssignUsers.Items.Count - 1;
                        }
                        Assign_UpdateRosterUsers();
                    }
                }
            }
            catch
            {
            }
        }
        private void cmdAssignMoveUp_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                int intIndex;
                intIndex = lstAssignUsers.SelectedIndex;
                if (intIndex > 0)
                {
                    string strAnswer;
                    strAnswer = lstAssignUsers.Items[intIndex - 1].ToString();
                    lstAssignUsers.Items[intIndex - 1] = lstAssignUsers.Items[intIndex].ToString();
                    lstAssignUsers.Items[intIndex] = strAnswer;
                    // The selection follows the moved user, so repeated clicks keep moving the
                    // same user.
                    lstAssignUsers.SelectedIndex = intIndex - 1;
                    Assign_UpdateRosterUsers();
                }
            }
            catch
            {
            }
        }
        private void cmdAssignMoveDown_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                int intIndex;
                intIndex = lstAssignUsers.SelectedIndex;
                // The last row cannot move down, and -1 means no selection.
                if (intIndex > -1 & intIndex < lstAssignUsers.Items.Count - 1)
                {
                    string strAnswer;
                    strAnswer = lstAssignUsers.Items[intIndex + 1].ToString();
                    lstAssignUsers.Items[intIndex + 1] = lstAssignUsers.Items[intIndex].ToString();
                    lstAssignUsers.Items[intIndex] = strAnswer;
                    lstAssignUsers.SelectedIndex = intIndex + 1;
                    Assign_UpdateRosterUsers();
                }
            }
            catch
            {
            }
        }
        private void lblAssign_ViewReport_Click(System.Object sender, System.EventArgs e)
        {
            string strPathFile;
            // The report always goes to the same file name in the temp data folder and replaces
            // the previous one.
            strPathFile = frm.mstrDataTempFolder + "\\MA5_User_Assignments.html";

            string strData;
            strData = Assign_CreateReport();
            using (System.IO.StreamWriter w = new System.IO.StreamWriter(strPathFile, false))
            {
                w.Write(strData);
            }

            // The HTML file is opened by file name alone, so it depends on the program associated
            // with .html files.
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            System.Diagnostics.ProcessStartInfo i = new System.Diagnostics.ProcessStartInfo();
            i.FileName = strPathFile;
            p.StartInfo = i;
            p.Start();
        }
		#endregion
		#endregion
	}
}
