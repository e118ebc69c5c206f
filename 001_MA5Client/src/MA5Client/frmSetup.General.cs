/*
 * Handles the general page and the navigation of the setup form, which runs in one of three modes:
 * a tabbed editor, a step-by-step wizard over the same pages, or a single Quick Set page.
 * frmSetup_Load names the tabs, fills maryFrames in tab order and calls UpdateWizardButtons. That
 * method labels the two buttons and shows either the frame for the current tab or the Quick Set
 * frame. The Previous and Next handlers move through the tabs or end the dialog, setting
 * dgrResult, which callers read through Result. Settings are exposed as properties over the form's
 * labels, tags and check boxes; QuickSet_OKandExit validates the Quick Set page and fills those
 * properties and the shared lists with default users, shifts, rosters and alarm groups.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
namespace MA5Client
{

	public partial class frmSetup : System.Windows.Forms.Form
	{
		/// <summary>
		/// Marks the dialog as accepted before closing, so a caller reading Result afterwards sees
		/// OK; the other close paths either leave dgrResult unchanged or set Cancel.
		/// </summary>
		private void OKandExit()
		{
			try
			{
				dgrResult = System.Windows.Forms.DialogResult.OK;
				this.Close();
			}
			catch
			{
			}
		}

		/// <summary>
		/// In wizard mode, steps back one tab, or closes the form on the first tab, where this
		/// button is labelled Cancel. In Quick Set mode this button acts as OK and runs validation;
		/// in the plain tabbed mode it is labelled OK and accepts the dialog.
		/// </summary>
		private void cmdPrevious_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				if (meSetType == eSetupType.Wizard)
				{
					if (tabSetup.SelectedIndex > 0)
					{
						tabSetup.SelectedIndex = tabSetup.SelectedIndex - 1;
						// Refreshes the button captions and the visible frame for the new tab;
						// changing SelectedIndex also raises tabSetup_SelectedIndexChanged, which
						// does the same refresh.
						UpdateWizardButtons();
					}
					else
					{
						this.Close();
					}
				}
                else if (meSetType == eSetupType.QuickSet)
                {
                    QuickSet_OKandExit();
                }
				else
				{
					OKandExit();
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Set by the caller before the form is shown; MyResize reads it to hide Next and centre
		/// the remaining button.
		/// </summary>
		public bool IsFirstQuickSet
		{
			get
			{
				return mbolIsFirstQuickSet;
            }
			set
			{
				mbolIsFirstQuickSet = value;
			}
		}
        /// <summary>
        /// Validates every Quick Set field, adding one line per problem to txtQS_Error and
        /// colouring bad fields pink, then builds a complete default setup: one shift covering
        /// every day, one roster holding all accepted users and one alarm group. bolGo records
        /// whether any check failed, and only a clean run closes the form with OK. Values go both
        /// to this form's properties and to an MA5SvrSet object.
        /// </summary>
        private void QuickSet_OKandExit()
        {
            try
            {
                // Server-side values are set on this object as each field is read.
                MA5SvrSet.MA5SvrSet mobjSvrSet = new MA5SvrSet.MA5SvrSet();

                bool bolGo = true;
                string strTemp = "";

                //-----------------
                txtQS_Error.Text = "Please modify the following:\r\n";
                //-----------------
                strTemp = txtQS_CompanyName.Text.Trim();
                // An empty company name blocks closing; otherwise the value goes to Company_Name,
                // whose setter also rewrites the Quick Set box.
                if (strTemp == "")
                {
                    bolGo = false;
                    txtQS_Error.Text = txtQS_Error.Text + "Company Name is required.\r\n";
                    txtQS_CompanyName.BackColor = Color.Pink;
                }
                else
                {
                    Company_Name = strTemp;
                    txtQS_CompanyName.BackColor = Color.White;
                    mobjSvrSet.Company_Name = strTemp;
                }
                //-----------------
                strTemp = txtQS_AdminName.Text.Trim();
                // Same rule as the company name: an empty admin name blocks closing and turns the
                // box pink.
                if (strTemp == "")
                {
                    bolGo = false;
                    txtQS_Error.Text = txtQS_Error.Text + "Admin Name is required.\r\n";
                    txtQS_AdminName.BackColor = Color.Pink;
                }
                else
                {
                    Company_Contact = strTemp;
                    txtQS_AdminName.BackColor = Color.White;
                    mobjSvrSet.Company_Contact = strTemp;
                }
                //-----------------
                IniFiles.INI objINI = new IniFiles.INI();
                strTemp = txtQS_AdminEmail.Text.Trim();
                System.Collections.Generic.List<string> aryAdminEmails = new System.Collections.Generic.List<string>(); ;
                // ToStrList turns the admin email text into a list. Each entry must contain '@' at
                // index 1 or later, so 'a@b' passes while '@b' and 'ab' fail; a failure adds a
                // numbered line, such as Email(2) for the second entry.
                aryAdminEmails = objINI.ToStrList(strTemp);
                bool bolIsValid = true;
                for (int i = 0; i < aryAdminEmails.Count; i++)
                {
                    if (!(aryAdminEmails[i].IndexOf('@') >= 1))
                    {
                        bolIsValid = false;
                        bolGo = false;
                        txtQS_Error.Text = txtQS_Error.Text + "Admin Email - Incorrect Format - Email(" + (i + 1) + ") - " + aryAdminEmails[i] + "\r\n";
                    }
                }
                // The addresses are stored only when every entry passes, and the same list serves
                // as both the daily report and the warning recipients. The server object takes an
                // ArrayList, so the entries are copied into one item by item.
                if (bolIsValid)
                {
                    txtQS_AdminEmail.BackColor = Color.White;
                    Report_EmailDailyTo = aryAdminEmails;
                    Warning_Email = aryAdminEmails;
                    System.Collections.ArrayList aryEmailDailyTo = new System.Collections.ArrayList();
                    for (int i = 0; i < aryAdminEmails.Count; i++)
                    {
                        aryEmailDailyTo.Add(aryAdminEmails[i]);
                    }
                    mobjSvrSet.Report_EmailDailyTo = aryEmailDailyTo;
                }
                else
                {
                    txtQS_AdminEmail.BackColor = Color.Pink;
                }



                //-----------------
                strTemp = txtQS_Pwd.Tag.ToString().Trim();
                Pwd = strTemp;
                mobjSvrSet.Pwd = strTemp;
                //-----------------
                PwdToClose = "";
                mobjSvrSet.PwdToClose = "";
                //-----------------
                maryUsers.Clear();
                
                // Rows with a blank name are skipped. An address is accepted if it has '@' after
                // the first character, or if it is numeric and starts with '+': 'ops@site' and
                // '+441234' pass, while '441234' fails for lacking the '+'.
                for (int i = 0; i < mlstQS_UserNames.Count; i++)
                {
                    bool bolIsAccepted = true;

                    if (mlstQS_UserNames[i].Text.Trim() != "")
                    {
                        strTemp = mlstQS_UserAddresses[i].Text;
                        if ((strTemp.IndexOf('@') > 0) || (Microsoft.VisualBasic.Information.IsNumeric(strTemp)))
                        {
                            if(Microsoft.VisualBasic.Information.IsNumeric(strTemp))
                            {
                                if(!strTemp.StartsWith("+"))
                                {
                                    bolIsAccepted = false;
                                }
                            }
                        }
                        else
                        {
                            bolIsAccepted = false;
                        }

                        // Each accepted user gets every permission flag set to true.
                        if (bolIsAccepted)
                        {
                            mlstQS_UserAddresses[i].BackColor = Color.White;
                            //-----------------
                            UserStruct newUser = new UserStruct();
                            newUser.strName = mlstQS_UserNames[i].Text.Trim();
                            newUser.strAddress = strTemp;
                            newUser.bolAlarms = true;
                            newUser.bolGetValue = true;
                            newUser.bolSetValue = true;
                            newUser.bolLogging = true;
                            //-----------------
                            maryUsers.Add(newUser);
                            //-----------------
                        }
                        else
                        {
                            bolGo = false;
                            mlstQS_UserAddresses[i].BackColor = Color.Pink;
                            txtQS_Error.Text = txtQS_Error.Text+"User Address - Incorrect Format - Email must have '@' and GSM must start with '+' followed by country code\r\n";
                        }
                    }
                }
                // When no user was accepted, the first name box is marked pink, even if the
                // problem lies in an address further down.
                if (maryUsers.Count == 0)
                {
                    bolGo = false;
                    txtQS_Error.Text = txtQS_Error.Text + "Users - At least one user must be configured.\r\n";
                    mlstQS_UserNames[0].BackColor = Color.Pink;
                }
                else
                {
                    mlstQS_UserNames[0].BackColor = Color.White;
                }

                //----------------------
                //----------------------
                maryShifts.Clear();
                //--------
                ShiftStruct newShift = new ShiftStruct();
                // A single shift named Shift1, starting at midnight and active on all seven days.
                newShift.strName = "Shift1";
                newShift.tspStart = new System.TimeSpan(0, 0, 0);
                bool[] bolDays = new bool[7];
                for (int i = 0; i < bolDays.Length; i++)
                {
                    bolDays[i] = true;
                }
                newShift.bolDays = bolDays;
                //--------
                maryShifts.Add(newShift);
                //----------------------
                maryRosters.Clear();
                //--------
                RosterStruct newRoster = new RosterStruct();
                // A roster stores one list of user names per shift. With one shift there is a
                // single inner list, holding the name of every accepted user in entry order.
                newRoster.strName = "Roster1";
                System.Collections.ArrayList aryRosterUsers = new System.Collections.ArrayList();
                for (int i = 0; i < maryUsers.Count; i++)
                {
                    UserStruct thisUser = (UserStruct)maryUsers[i];
                    aryRosterUsers.Add(thisUser.strName);
                }
                //--------
                System.Collections.ArrayList aryRosterShifts = new System.Collections.ArrayList();
                aryRosterShifts.Add(aryRosterUsers);
                newRoster.aryShifts = aryRosterShifts;
                //--------
                maryRosters.Add(newRoster);
                //-----------------
                maryAlarmGroups.Clear();
                //--------
                AlarmGroupStruct newAlarmGroup = new AlarmGroupStruct();
                // The alarm group refers to the roster by name; intWaitMins starts at 3 and is
                // replaced by the entered value when that value is valid.
                newAlarmGroup.strName = "AlarmGroup1";
                newAlarmGroup.strRoster = newRoster.strName;
                newAlarmGroup.intWaitMins = 3;
                //--------
                if (Microsoft.VisualBasic.Information.IsNumeric(txtQS_WaitMins.Text))
                {
                    // Val converts the text and the int cast truncates it, so '5' gives 5. The
                    // accepted range is 0 to 30 inclusive, so '31' and '-1' get the same message
                    // as non-numeric text.
                    int intWaitMinsToUse = (int)Microsoft.VisualBasic.Conversion.Val(txtQS_WaitMins.Text);
                    if ((intWaitMinsToUse > -1) && (intWaitMinsToUse < 31))
                    {
                        newAlarmGroup.intWaitMins = intWaitMinsToUse;
                    }
                    else
                    {
                        bolGo = false;
                        txtQS_Error.Text = txtQS_Error.Text + "Msg Wait Mins - Must be a number between 0 and 30.\r\n";
                        txtQS_WaitMins.BackColor = Color.Pink;
                    }
                }
                else
                {
                    bolGo = false;
                    txtQS_Error.Text = txtQS_Error.Text + "Msg Wait Mins - Must be a number between 0 and 30.\r\n";
                    txtQS_WaitMins.BackColor = Color.Pink;
                }

                //--------
                maryAlarmGroups.Add(newAlarmGroup);
                //-----------------
                AutoDeleteMonths = 12;
                //-----------------
                AutoCloseWithWindows = false;
                //-----------------
                slaveFolders = new System.Collections.Generic.List<AlarmFolderStruct>();
                Loggings = new System.Collections.ArrayList();
                //-----------------
                ScadaAlarmRef = "";
                //-----------------
                NetErr_AlarmGroupIndex = 0;
                // The network error settings use alarm group index 0, the only group created here,
                // with a delay of 5 minutes and a reset of 60 minutes.
                NetErr_AlarmDelayMins = 5;
                NetErr_AlarmResetMins = 1 * 60;
                //-----------------
                BatchMsgs_AlarmGroup = newAlarmGroup.strName;
                // Batch messages go to the new alarm group by name, with a maximum of 10 and no
                // exempt group.
                BatchMsgs_Max = 10;
                BatchMsgs_ExemptGrp="";
                //-----------------
                SendAckn = true;
                //-----------------
                MA5ClientFolderRefName = "MA5";
                //-----------------
                Email_IsText = false;
                //-----------------
                mobjSvrSet.AutoStartWithWindows = chkQS_RunServer.Checked;
                //-----------------
                mobjSvrSet.CommPort = cboQS_MC35Port.SelectedIndex;
                //-----------------
                if (chkQS_RunServer.Checked)
                {
                    // This starts the server or sends the close action before bolGo is checked, so
                    // it happens whether or not the form then closes.
                    mobjSvrSet.Run_MA5Server();
                    mobjSvrSet.RemoteAction = MA5SvrSet.MA5SvrSet.eRemoteAction.Reload;
                }
                else
                {
                    mobjSvrSet.RemoteAction = MA5SvrSet.MA5SvrSet.eRemoteAction.Close;
                }
                //-----------------
                if (bolGo)
                {
                    // Closes only when every check passed; otherwise the form stays open with the
                    // error list shown.
                    OKandExit();
                }
                else
                {
                    txtQS_Error.Visible = true;
                    System.Windows.Forms.MessageBox.Show("Please modify data as requested in top box.", "MA5 Quick Set", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                
            }
            catch (System.Exception errX)
            {
                string est = errX.Message;
            }
        }


        /// <summary>
        /// In wizard mode, advances one tab, or on the last tab, where this button is labelled Save
        /// &amp; Close, accepts the dialog. In the tabbed and Quick Set modes this button is
        /// labelled Cancel and closes with a Cancel result.
        /// </summary>
        private void cmdNext_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (meSetType == eSetupType.Wizard && tabSetup.SelectedIndex != tabSetup.TabCount - 1)
                {
                    if (tabSetup.SelectedIndex + 1 < tabSetup.TabCount)
                    {
                        tabSetup.SelectedIndex = tabSetup.SelectedIndex + 1;
                        UpdateWizardButtons();
                    }
                } else if (meSetType == eSetupType.Wizard && tabSetup.SelectedIndex == tabSetup.TabCount - 1)
				{
					OKandExit();
				}
				else
				{
					dgrResult = System.Windows.Forms.DialogResult.Cancel;
					this.Close();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Sets the captions of both buttons for the current mode and tab, then hides every frame
		/// and shows just one: the Quick Set frame, or the frame in maryFrames whose index matches
		/// the selected tab. This relies on maryFrames being filled in tab order in frmSetup_Load.
		/// </summary>
		private void UpdateWizardButtons()
		{
			try
			{
				if (meSetType == eSetupType.Wizard && tabSetup.SelectedIndex == tabSetup.TabCount - 1)
				{
					cmdNext.Text = "Save & Close";
					cmdPrevious.Text = "<< Previous";
				}
				else if (meSetType == eSetupType.Wizard && tabSetup.SelectedIndex == 0)
				{
					cmdNext.Text = "Next >>";
					cmdPrevious.Text = "Cancel";
				}
				else if (meSetType == eSetupType.Wizard)
				{
					cmdNext.Text = "Next >>";
					cmdPrevious.Text = "<< Previous";
				}
				else
				{
					cmdNext.Text = "Cancel";
					cmdPrevious.Text = "OK";
				}

				// Every frame is docked to fill, so whichever one is visible takes the whole area.
				for (int i = 0; i < maryFrames.Count; i++)
				{
					System.Windows.Forms.GroupBox graFrame = (System.Windows.Forms.GroupBox)maryFrames[i];
					graFrame.Visible = false;
					graFrame.Dock = System.Windows.Forms.DockStyle.Fill;
				}
				if (meSetType == eSetupType.QuickSet)
				{
					fraQuickSet.Dock = System.Windows.Forms.DockStyle.Fill;
					fraQuickSet.Visible = true;
					fraQuickSet.Text = "";
				}
				else
				{
					System.Windows.Forms.GroupBox mfraCurrent = (System.Windows.Forms.GroupBox)maryFrames[tabSetup.SelectedIndex];
					mfraCurrent.Visible = true;
				}
			}
			catch
			{
			}

		}
		private void frmSetup_Resize(System.Object sender, System.EventArgs e)
		{
			MyResize();
		}

		/// <summary>
		/// Holds the form at a fixed 700 by 440 whenever it is not minimised. For a first Quick Set
		/// only cmdPrevious, the OK button, is shown, centred on the form: with a 100-pixel button
		/// its left edge is 350 - 50 = 300. Otherwise the two buttons sit 25 pixels either side of
		/// the panel's centre.
		/// </summary>
		private void MyResize()
		{
			try
			{
				if (!(this.WindowState == System.Windows.Forms.FormWindowState.Minimized))
				{
					this.Height = 440;
					this.Width = 700;

					if (mbolIsFirstQuickSet)
					{
						cmdNext.Visible = false;
						cmdPrevious.Left = (this.Width / 2) - (cmdPrevious.Width / 2);
					}
					else
					{

						cmdPrevious.Left = (pnlWizard.Width / 2) - (cmdPrevious.Width) - 25;
						cmdNext.Left = (pnlWizard.Width / 2) + 25;
					}
				}

			}
			catch
			{
			}
		}

		/// <summary>
		/// Names the eleven tabs and registers the frames in the same order, so index n in
		/// maryFrames belongs to tab n. It then fills the port list, loads the port and auto-start
		/// values from MA5SvrSet, refreshes the buttons and the auto-run label, and fits each
		/// roster to the current shift count.
		/// </summary>
		private void frmSetup_Load(System.Object sender, System.EventArgs e)
		{
			try
			{
				tabSetup.TabPages[0].Text = "General";
				tabSetup.TabPages[1].Text = "Operation";
				tabSetup.TabPages[2].Text = "Users";
				tabSetup.TabPages[3].Text = "Shifts";
				tabSetup.TabPages[4].Text = "Rosters";
				tabSetup.TabPages[5].Text = "User Assignments";
				tabSetup.TabPages[6].Text = "Alarm Groups";
				tabSetup.TabPages[7].Text = "Alarm Folders";
				tabSetup.TabPages[8].Text = "Batch Alarms";
				tabSetup.TabPages[9].Text = "Logging";
				tabSetup.TabPages[10].Text = "MA5 Server";

				maryFrames.Add(fraGeneral);
				maryFrames.Add(fraOperation);
				maryFrames.Add(fraUsers);
				maryFrames.Add(fraShifts);
				maryFrames.Add(fraRosters);
				maryFrames.Add(fraUserAssignment);
				maryFrames.Add(fraAlarmGroups);
				maryFrames.Add(fraAlarms);
				maryFrames.Add(fraBatchAlarms);
				maryFrames.Add(fraLogging);
				maryFrames.Add(fraMA5Server);


				// Day labels for the user assignment page, kept in Sunday-to-Saturday order.
				mlstAssignDays.Add(lblAssign_Sun);
				mlstAssignDays.Add(lblAssign_Mon);
				mlstAssignDays.Add(lblAssign_Tue);
				mlstAssignDays.Add(lblAssign_Wed);
				mlstAssignDays.Add(lblAssign_Thu);
				mlstAssignDays.Add(lblAssign_Fri);
				mlstAssignDays.Add(lblAssign_Sat);


				//------------------
				cboQS_MC35Port.Items.Clear();
				// Each item's index equals its port number, so SelectedIndex can be stored
				// directly as CommPort; index 0 is labelled offline.
				for (int i = 0; i < 100; i++)
				{
					if (i == 0)
					{
						cboQS_MC35Port.Items.Add("Comm Port 0 -offline-");
					}
					else
					{
						cboQS_MC35Port.Items.Add("Comm Port " + i.ToString());
					}
				}
				cboQS_MC35Port.SelectedIndex = 0;
                
                //------------------
                MA5SvrSet.MA5SvrSet objSvrSet = new MA5SvrSet.MA5SvrSet();
                // A stored port outside 0 to 99 is ignored, and the list stays on port 0.
                int intCommPort = objSvrSet.CommPort;
                if (intCommPort > -1 && intCommPort < cboQS_MC35Port.Items.Count)
                {
                    cboQS_MC35Port.SelectedIndex = intCommPort;
                }
                chkQS_RunServer.Checked = objSvrSet.AutoStartWithWindows;

				//------------------
				UpdateWizardButtons();
				UpdateAutoRun();
				Assign_UpdateUserList();
				
				//----------------
				for (int i = 0; i < maryRosters.Count; i++)
				{
					// Each roster must hold one user list per shift. Empty lists are appended when
					// shifts were added and lists are dropped from the end when shifts were
					// removed; for example, three lists with two shifts lose the third. The roster
					// is then written back into maryRosters.
					RosterStruct thisRoster = (RosterStruct)maryRosters[i];

					while (thisRoster.aryShifts.Count < maryShifts.Count)
					{
						System.Collections.ArrayList aryShiftUsers = new System.Collections.ArrayList();
						thisRoster.aryShifts.Add(aryShiftUsers);
					}
					while (thisRoster.aryShifts.Count > maryShifts.Count)
					{
						thisRoster.aryShifts.RemoveAt(thisRoster.aryShifts.Count - 1);
					}

					maryRosters[i] = thisRoster;
				}

				// Shows the form and processes pending messages before the long help text is set
				// and the layout applied.
				this.Show();
				System.Windows.Forms.Application.DoEvents();
				txtAlGrpWaitMins.Text = "When an alarm message is received:\r\n" + 
				"\r\n" + "1. The alarm will be sent immediately to all of the email users assigned to the roster." + 
				"\r\n" + "2. The alarm will be sent immediately to the first Gsm user assigned to the roster." + 
				"\r\n" + "3. If the 'Wait mins' is set to '0' then the alarm will be sent immediately to all of the remaining Gsm users assigned to the roster." + 
				"\r\n" + "4. If the 'Wait mins' is greater than '0' then the alarm will be sent in turn to the next Gsm user assigned to the roster after a delay of 'Wait mins' minutes until either an acknowledgment has been received or there are no more Gsm users assigned to the roster." + 
				"\r\n" + "5. 'Wait mins' will only apply to Microscan 'Latched' alarms and alarm messages beginning with '!'.";

				// Applies the fixed size and button positions once loading is done.
				this.MyResize();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Keeps the buttons and the visible frame in step with the tab, including tab changes made
		/// by the Previous and Next handlers.
		/// </summary>
		private void tabSetup_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			try
			{
				UpdateWizardButtons();
			}
			catch
			{
			}
		}

        /// <summary>
        /// Closes without setting dgrResult.
        /// </summary>
        private void mnuF_Cancel_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void mnuH_About_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                AppTools.App objApp = new AppTools.App();
                // The message lists the licence status and the data, setup and alarm folders.
                string strMsg = "Licence Type = " + licence.Status() + "\r\n\r\nData Folder = " + mstrDataFolder + "\r\nSetup Folder = " + mstrSetupFolder + "\r\nAlarm Folder = " + txtAlarmFolder.Text + "\r\n\r\nAuthor = Sam Doe (sam@vendor.example)";
                objApp.ShowAbout("MA5 Client", strMsg, "www.vendor.example");
            }
            catch
            {
            }
        }
		/// <summary>
		/// In the Wizard and QuickSet modes the tab strip is hidden and navigation goes through the
		/// two buttons; any other value shows the tabs for direct selection.
		/// </summary>
		public eSetupType SetupType
		{
			get
			{
				return meSetType;
			}
			set
			{
				meSetType = value;

				if (meSetType == eSetupType.Wizard)
				{
					tabSetup.Visible = false;
				}
				else if (meSetType == eSetupType.QuickSet)
				{
					tabSetup.Visible = false;
				}
				else
				{
					tabSetup.Visible = true;
				}
			}
		}


		/// <summary>
		/// Holds OK after OKandExit, and Cancel after the Next button is used outside wizard mode.
		/// </summary>
		public System.Windows.Forms.DialogResult Result
		{
			get
			{
				return dgrResult;
			}
		}

		public bool IsAcknToClearMicroscan
		{
			get
			{
				return chkAlarm_AcknToClearMicroscan.Checked;
			}
			set
			{
				chkAlarm_AcknToClearMicroscan.Checked = value;
			}
		}
		/// <summary>
		/// Setting true hides the close password, auto-close and auto-run controls, disables the
		/// alarm folder box and shows the acknowledge-to-clear option; setting false reverses this.
		/// </summary>
		public bool IsMicroscan
		{
			get
			{
				return mbolIsMicroscan;
			}
			set
			{
				try
				{

					
					mbolIsMicroscan = value;
					//----------------
					lblPwdCloseLabel.Visible = !value;
					lblPwdClose.Visible = !value;
					cmdPwdClose.Visible = !value;
					chkPwdClose.Visible = !value;
					//----------------
					lblAutoClose.Visible = !value;
					lblAutoCloseLabel.Visible = !value;
					cmdAutoClose.Visible = !value;
					//----------------
					lblAutoRun.Visible = !value;
					lblAutoRunLabel.Visible = !value;
					cmdAutoRun.Visible = !value;
					//----------------
					txtAlarmFolder.Enabled = !value;
					txtAlarmFolderLabel.Enabled = !value;
					cmdAlarmFolder.Visible = !value;

					//----------------
					lblAlarm_AcknToClearMicroscan.Visible = value;
					chkAlarm_AcknToClearMicroscan.Visible = value;


					// For Microscan, the option is enabled and ticked only if win.ini gives a
					// directory holding mscanv5.exe whose last write time is after a fixed date;
					// otherwise it is disabled and unticked. Because this overwrites the tick, set
					// IsAcknToClearMicroscan after IsMicroscan if a stored value should win.
					if (value)
					{
						bool bolHasChanged = false;
						System.DateTime datMagicDate = new System.DateTime(2006, 2, 1);
						IniFiles.INI objINIWIN = new IniFiles.INI();
						objINIWIN.FileName = "win.ini";
						objINIWIN.AppName = "mscanv5";
						objINIWIN.KeyName = "directory";
						string strWINFile = objINIWIN.Value + @"\mscanv5.exe";
						if (System.IO.File.Exists(strWINFile))
						{
							if (System.IO.File.GetLastWriteTime(strWINFile) > datMagicDate)
							{
								bolHasChanged = true;
							}
						}
						lblAlarm_AcknToClearMicroscan.Enabled = bolHasChanged;
						lblAlarm_AcknToClearMsg.Enabled = bolHasChanged;
						chkAlarm_AcknToClearMicroscan.Enabled = bolHasChanged;
						chkAlarm_AcknToClearMicroscan.Checked = bolHasChanged;
					}
				}
				catch
				{

				}
			}
		}

		/// <summary>
		/// Write-only; shown in the About message.
		/// </summary>
		public string SetupFolder
		{
			set
			{
				mstrSetupFolder = value;
			}
		}
		/// <summary>
		/// Write-only; shown in the About message.
		/// </summary>
		public string DataFolder
		{
			set
			{
				mstrDataFolder = value;
			}
		}
		/// <summary>
		/// The getter reads the label. The setter also fills the Quick Set box, while
		/// Edit_CompanyName changes only the label.
		/// </summary>
		public string Company_Name
		{
			get
			{
				return lblCompanyName.Text;
			}
			set
			{
				lblCompanyName.Text = value;
				txtQS_CompanyName.Text = value;
			}
		}
		/// <summary>
		/// The input box opens on the current name, and the label changes only when the box returns
		/// OK.
		/// </summary>
		private void Edit_CompanyName()
		{
			try
			{
				frmInputBox.frmInputBox frm = new frmInputBox.frmInputBox();

				frm.Answer = lblCompanyName.Text;
				frm.Text = "Enter Company Name";
				frm.ShowDialog();

				if (frm.ButtonResult() == System.Windows.Forms.DialogResult.OK)
				{
					lblCompanyName.Text = frm.Answer;
				}
			}
			catch
			{

			}
		}

		private void cmdCompanyName_Click(System.Object sender, System.EventArgs e)
		{
			Edit_CompanyName();
		}

		private void lblCompanyName_Click(System.Object sender, System.EventArgs e)
		{
			Edit_CompanyName();
		}

		/// <summary>
		/// Same pattern as Company_Name, with the Quick Set admin name box as the second target.
		/// </summary>
		public string Company_Contact
		{
			get
			{
				return lblCompanyContact.Text;
			}
			set
			{
				lblCompanyContact.Text = value;
				txtQS_AdminName.Text = value;
			}
		}
		private void Edit_CompanyContact()
		{
			try
			{
				frmInputBox.frmInputBox frm = new frmInputBox.frmInputBox();

				frm.Answer = lblCompanyContact.Text;
				frm.Text = "Enter Company Contact";
				frm.ShowDialog();

				if (frm.ButtonResult() == System.Windows.Forms.DialogResult.OK)
				{
					lblCompanyContact.Text = frm.Answer;
				}
			}
			catch
			{

			}
		}

		private void cmdCompanyContact_Click(System.Object sender, System.EventArgs e)
		{
			Edit_CompanyContact();
		}

		private void lblCompanyContact_Click(System.Object sender, System.EventArgs e)
		{
			Edit_CompanyContact();
		}
		/// <summary>
		/// Returns 0 when the label is not numeric. Val followed by an int cast truncates, so
		/// '12.7' gives 12.
		/// </summary>
		public int AutoDeleteMonths
		{
			get
			{
				int intValue = 0;
				try
				{
					if (Microsoft.VisualBasic.Information.IsNumeric(lblDeleteMonths.Text))
						intValue = (int)Microsoft.VisualBasic.Conversion.Val(lblDeleteMonths.Text);
				}
				catch
				{
				}

				return intValue;
			}
			set
			{
				lblDeleteMonths.Text = value.ToString();
			}
		}

		/// <summary>
		/// A non-numeric answer brings up a message and leaves the label unchanged; a numeric
		/// answer is stored as a whole number.
		/// </summary>
		private void Edit_DeleteMonths()
		{
			try
			{
				frmInputBox.frmInputBox frm = new frmInputBox.frmInputBox();

				frm.Answer = lblDeleteMonths.Text;
				frm.Text = "Enter the qty of monthly log files";
				frm.ShowDialog();
				if (frm.ButtonResult() == System.Windows.Forms.DialogResult.OK)
				{
					if (Microsoft.VisualBasic.Information.IsNumeric(frm.Answer))
					{
						int intValue = (int)Microsoft.VisualBasic.Conversion.Val(frm.Answer);

						lblDeleteMonths.Text = intValue.ToString();
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("The number of months must be a number!");
					}
				}
			}
			catch
			{
			}
		}
		private void lblDeleteMonths_Click(System.Object sender, System.EventArgs e)
		{
			Edit_DeleteMonths();
		}

		private void cmdDeleteMonths_Click(System.Object sender, System.EventArgs e)
		{
			Edit_DeleteMonths();
		}


		public bool SendAckn
		{
			get
			{
				return chkSendAckn.Checked;
			}
			set
			{
				chkSendAckn.Checked = value;
			}
		}

		/// <summary>
		/// The reference name is kept in the alarm folder reference text box.
		/// </summary>
		public string MA5ClientFolderRefName
		{
			get
			{
				return txtAlarmFolderRefName.Text;
			}
			set
			{
				txtAlarmFolderRefName.Text = value;
			}
		}
		/// <summary>
		/// Kept as a single text in lblReports: ToStrList turns it into a list on read and ToStrCSV
		/// turns a list back into text on write, and a read failure returns an empty list. The
		/// setter also copies the text into the Quick Set admin email box.
		/// </summary>
		public System.Collections.Generic.List<string> Report_EmailDailyTo
		{
			get
			{
				System.Collections.Generic.List<string> maryResult = new System.Collections.Generic.List<string>();
				try
				{
					IniFiles.INI objINI = new IniFiles.INI();
					maryResult = objINI.ToStrList(lblReports.Text);
				}
				catch
				{
				}

				return maryResult;
			}
			set
			{
				try
				{
					IniFiles.INI objINI = new IniFiles.INI();
					lblReports.Text = objINI.ToStrCSV(value);
					txtQS_AdminEmail.Text = lblReports.Text;
				}
				catch
				{
				}
			}
		}
		/// <summary>
		/// The text is stored exactly as typed, with none of the address checks the Quick Set page
		/// applies.
		/// </summary>
		private void Edit_Reports()
		{
			try
			{
				frmInputBox.frmInputBox frm = new frmInputBox.frmInputBox();

				frm.Answer = lblReports.Text;
				frm.Text = "Enter Email Addresses for Daily Reports";
				frm.ShowDialog();

				if (frm.ButtonResult() == System.Windows.Forms.DialogResult.OK)
				{
					lblReports.Text = frm.Answer;
				}
			}
			catch
			{

			}
		}
		private void lblReports_Click(System.Object sender, System.EventArgs e)
		{
			Edit_Reports();
		}

		private void cmdReports_Click(System.Object sender, System.EventArgs e)
		{
			Edit_Reports();
		}

		/// <summary>
		/// Changes only lblWarnings, and only when the input box returns OK.
		/// </summary>
		private void Edit_WarningEmail()
		{
			try
			{
				frmInputBox.frmInputBox frm = new frmInputBox.frmInputBox();

				frm.Answer = lblWarnings.Text;
				frm.Text = "Enter Warning Email Addresses";
				frm.ShowDialog();

				if (frm.ButtonResult() == System.Windows.Forms.DialogResult.OK)
				{
					lblWarnings.Text = frm.Answer;
				}
			}
			catch
			{

			}
		}

		/// <summary>
		/// The real password lives in lblPwd.Tag; the label text is only a masked or revealed view
		/// of it, refreshed by UpdatePwds. The setter also copies the value into the Tag and Text
		/// of the Quick Set box.
		/// </summary>
		public string Pwd
		{
			get
			{
				return lblPwd.Tag.ToString();
			}
			set
			{
				try
				{
					lblPwd.Tag = value;
					txtQS_Pwd.Tag = value;
					txtQS_Pwd.Text = value;
                    //----------
					UpdatePwds();
				}
				catch
				{
				}

			}
		}
		/// <summary>
		/// Kept in lblPwdClose.Tag; Quick Set sets it to empty.
		/// </summary>
		public string PwdToClose
		{
			get
			{
				return lblPwdClose.Tag.ToString();
			}
			set
			{
				try
				{
					lblPwdClose.Tag = value;
					UpdatePwds();
				}
				catch
				{

				}
			}
		}


		/// <summary>
		/// Stored as the label text, so only 'Yes' reads back as true.
		/// </summary>
		public bool AutoCloseWithWindows
		{
			get
			{
				return (lblAutoClose.Text == "Yes");
			}
			set
			{
				if (value)
				{
					lblAutoClose.Text = "Yes";
				}
				else
				{
					lblAutoClose.Text = "No";
				}
			}
		}
		/// <summary>
		/// The real value is shown only when the reveal box (Show) is ticked and the value is not
		/// empty. Otherwise asterisks are shown. An empty password is always shown masked.
		/// </summary>
		private void UpdatePwds()
		{
			try
			{
				// A null Tag leaves that label as it is.
				if (!(lblPwd.Tag == null))
				{
					if (chkPwd.Checked && !(lblPwd.Tag.ToString() == ""))
					{
						lblPwd.Text = lblPwd.Tag.ToString();
					}
					else
					{
						lblPwd.Text = "*********";
					}
				}
				if (!(lblPwdClose.Tag == null))
				{
					if (chkPwdClose.Checked && !(lblPwdClose.Tag.ToString() == ""))
					{
						lblPwdClose.Text = lblPwdClose.Tag.ToString();
					}
					else
					{
						lblPwdClose.Text = "*********";
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Asks twice for the new close password, masking input unless the reveal box is ticked.
		/// The value is stored only if both prompts return OK and both answers match; cancelling
		/// either prompt changes nothing.
		/// </summary>
		private void Edit_PwdClose()
		{
			try
			{
				frmInputBox.frmInputBox frm = new frmInputBox.frmInputBox();
				string strA = "";

				if (!(chkPwdClose.Checked))
					frm.PwdChar = '*';

				frm.Answer = "";
				frm.Text = "Enter New Password To Close";
				frm.ShowDialog();
				if (frm.ButtonResult() == System.Windows.Forms.DialogResult.OK)
				{
					strA = frm.Answer;

					frm.Answer = "";
					frm.Text = "Confirm New Password";
					frm.ShowDialog();
					if (frm.ButtonResult() == System.Windows.Forms.DialogResult.OK)
					{
						if (frm.Answer == strA)
						{
							PwdToClose = strA;
							System.Windows.Forms.MessageBox.Show("New password accepted");
						}
						else
						{
							System.Windows.Forms.MessageBox.Show("Passwords are different - please try again.");
						}
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Re-masks or reveals both passwords whenever either reveal box changes.
		/// </summary>
		private void chkPwd_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			UpdatePwds();
		}

		private void chkPwdClose_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			UpdatePwds();
		}

		private void lblPwdClose_Click(System.Object sender, System.EventArgs e)
		{
			Edit_PwdClose();
		}

		private void cmdPwdClose_Click(System.Object sender, System.EventArgs e)
		{
			Edit_PwdClose();
		}

		/// <summary>
		/// Same two-step prompt as Edit_PwdClose, but stores the main password through Pwd, so the
		/// Quick Set box is updated too.
		/// </summary>
		private void Edit_Pwd()
		{
			try
			{
				frmInputBox.frmInputBox frm = new frmInputBox.frmInputBox();
				string strA = "";

				if (!(chkPwd.Checked))
					frm.PwdChar = '*';
				frm.Answer = "";
				frm.Text = "Enter New Password";
				frm.ShowDialog();
				if (frm.ButtonResult() == System.Windows.Forms.DialogResult.OK)
				{
					strA = frm.Answer;

					frm.Answer = "";
					frm.Text = "Confirm New Password";
					frm.ShowDialog();
					if (frm.ButtonResult() == System.Windows.Forms.DialogResult.OK)
					{
						if (frm.Answer == strA)
						{
							Pwd = strA;
							System.Windows.Forms.MessageBox.Show("New password accepted");
						}
						else
						{
							System.Windows.Forms.MessageBox.Show("Passwords are different - please try again.");
						}
					}
				}
			}
			catch
			{
			}
		}

		private void lblPwd_Click(System.Object sender, System.EventArgs e)
		{
			Edit_Pwd();
		}

		private void cmdPwd_Click(System.Object sender, System.EventArgs e)
		{
			Edit_Pwd();
		}
		/// <summary>
		/// The auto-run setting is stored through AppTools.App, not on this form. The label is
		/// refreshed from that stored value afterwards.
		/// </summary>
		private void Edit_AutoRun()
		{
			try
			{
				AppTools.App objApp = new AppTools.App();
				bool bolOldValue = objApp.AutoStartWithWindows;

				System.Windows.Forms.DialogResult dgrResult = System.Windows.Forms.MessageBox.Show("Auto-run when windows starts?", "Gsm Server: Auto-run", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);

				// Yes stores true and any other answer false; the label is then re-read from the
				// stored value.
				objApp.AutoStartWithWindows = dgrResult == System.Windows.Forms.DialogResult.Yes;
				UpdateAutoRun();
			}
			catch
			{

			}
		}
		/// <summary>
		/// Reads the auto-run value from AppTools.App each time, so the label shows the stored
		/// setting rather than a cached copy.
		/// </summary>
		private void UpdateAutoRun()
		{
			try
			{
				AppTools.App objApp = new AppTools.App();
				if (objApp.AutoStartWithWindows)
				{
					lblAutoRun.Text = "Yes";
				}
				else
				{
					lblAutoRun.Text = "No";
				}
			}
			catch
			{
			}
		}

		private void lblAutoRun_Click(System.Object sender, System.EventArgs e)
		{
			Edit_AutoRun();
		}

		private void cmdAutoRun_Click(System.Object sender, System.EventArgs e)
		{
			Edit_AutoRun();
		}

		/// <summary>
		/// The default button matches the current value, so pressing Enter keeps the setting; any
		/// answer other than Yes stores No.
		/// </summary>
		private void Edit_AutoClose()
		{
			try
			{
				System.Windows.Forms.MessageBoxDefaultButton forMessageDefBut;
				if (this.AutoCloseWithWindows)
				{
					forMessageDefBut = System.Windows.Forms.MessageBoxDefaultButton.Button1;
				}
				else
				{
					forMessageDefBut = System.Windows.Forms.MessageBoxDefaultButton.Button2;
				}

				System.Windows.Forms.DialogResult dgrResult = System.Windows.Forms.MessageBox.Show("Auto Close when Windows shuts dowm?", "Auto Close", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question, forMessageDefBut);

				this.AutoCloseWithWindows = dgrResult == System.Windows.Forms.DialogResult.Yes;
			}
			catch
			{

			}
		}

		private void lblAutoClose_Click(System.Object sender, System.EventArgs e)
		{
			Edit_AutoClose();
		}

		private void cmdAutoClose_Click(System.Object sender, System.EventArgs e)
		{
			Edit_AutoClose();
		}

	}

}
