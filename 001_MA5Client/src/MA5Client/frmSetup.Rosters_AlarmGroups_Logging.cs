/*
 * Holds the form's in-memory lists of rosters, alarm groups, slave alarm folders and loggings, and
 * keeps each list in step, by index, with the list box that shows it. Public properties load these
 * lists into the form and hand the live lists back. The Update methods refresh the detail labels
 * and enable or disable controls from the current selection. Edits go through input, list or
 * folder dialogs: an element is cast out of its list, changed, and stored back at the same index.
 * A roster rename is pushed into the alarm groups, and a removal is refused while something still
 * refers to the item. Alarm group entries show their position as "N. Name", so they are renumbered
 * after a removal.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using Microsoft.VisualBasic;


namespace MA5Client 
{
    public partial class frmSetup : System.Windows.Forms.Form
	{
        #region "Assignments"
        /// <summary>
        /// Replaces the user list of the selected roster's selected shift with the names now shown
        /// in lstAssignUsers. It only acts when both list boxes have a selection.
        /// </summary>
        private void Assign_UpdateRosterUsers()
        {
            // Index i counts into maryRosters and lstAssignRosters, which line up by position.
            // Index j counts into the roster's aryShifts. There is no catch here, so a j past the
            // end of aryShifts throws to the caller.
            int i = lstAssignRosters.SelectedIndex;
            int j = lstAssignShifts.SelectedIndex;

            if ((i > -1 && j > -1))
            {
                // The roster is cast out of the ArrayList. If RosterStruct is a value type, this
                // is a copy, which is why it is stored back at index i after the change.
                RosterStruct r = (RosterStruct)maryRosters[i];
                // A new list is built from the items' ToString text rather than reusing the list
                // box items, so the roster holds plain strings.
                ArrayList aryUsers = new ArrayList();
                for (int a = 0; a < lstAssignUsers.Items.Count; a++)
                {
                    aryUsers.Add(lstAssignUsers.Items[a].ToString());
                }
                r.aryShifts[j] = aryUsers;
                // Without this write-back, a value-type copy would be changed and the change
                // thrown away.
                maryRosters[i] = r;
            }
        }
        #endregion

        #region "Roster"
        /// <summary>
        /// Shows the selected roster's name in lblRosterName, or blanks it when nothing is
        /// selected. Roster_EditName later compares new names against this label, so the label must
        /// be current.
        /// </summary>
        private void Roster_Update()
        {
            try
            {
                if (lstRosters.SelectedIndex > -1)
                {
                    lblRosterName.Text = lstRosters.Text;
                }
                else
                {
                    lblRosterName.Text = "";
                }
                // The name label, its caption and the remove button are usable only while a roster
                // is selected.
                bool bol = lstRosters.SelectedIndex > -1;
                lblRosterName.Enabled = bol;
                lblRosterNameLabel.Enabled = bol;
                cmdRosterRemove.Enabled = bol;
            }
            catch { }
        }
        #region "Edit Name"
        /// <summary>
        /// Renames the selected roster through an input box prefilled with its stored name. The new
        /// name is applied to the roster, to both roster list boxes at the same index, and to every
        /// alarm group that used the old name.
        /// </summary>
        private void Roster_EditName()
        {
            try
            {
                int i = lstRosters.SelectedIndex;
                if (i > -1)
                {
                    RosterStruct v = (RosterStruct)maryRosters[i];
                    frmInputBox.frmInputBox frmI = new frmInputBox.frmInputBox();
                    frmI.Text = "Enter new Roster Name";
                    frmI.Answer = v.strName;
                    frmI.ShowDialog();
                    if (frmI.ButtonResult() == DialogResult.OK)
                    {
                        // The typed name is changed so that it holds no ";" or "|". For example,
                        // "Day;Shift|A" becomes "Day,Shift'A".
                        frmI.Answer = frmI.Answer.Replace(";", ",").Replace("|", "'");
                        // An unchanged name, or a name rejected by Roster_IsNameUnique, leaves
                        // everything as it was.
                        if (frmI.Answer != lblRosterName.Text)
                        {
                            if (Roster_IsNameUnique(frmI.Answer))
                            {
                                // This runs before the label is overwritten, because the old name
                                // is taken from lblRosterName.Text. Once the label changes, the
                                // alarm groups could no longer be matched to the old name.
                                AlarmGroup_UpdateRosterName(lblRosterName.Text, frmI.Answer);
                                lblRosterName.Text = frmI.Answer;
                                v.strName = frmI.Answer;
                                maryRosters[i] = v;
                                // Both roster list boxes are written at index i, which holds
                                // because they and maryRosters share positions.
                                lstRosters.Items[i] = frmI.Answer;
                                lstAssignRosters.Items[i] = frmI.Answer;
                            }
                        }
                    }
                }
            }
            catch { }
        }
        private void cmdRosterName_Click(object sender, System.EventArgs e)
        {
            Roster_EditName();
        }

        private void lblRosterName_Click(object sender, System.EventArgs e)
        {
            Roster_EditName();
        }
        #endregion
        /// <summary>
        /// Returns true when strUser is assigned to any shift of any roster, and first shows a
        /// warning listing each roster and shift where it appears. The shift label comes from
        /// Shift_GetListEntry(j), so shift j of a roster is treated as the same shift as entry j of
        /// maryShifts.
        /// </summary>
        private bool Roster_UserExists(string strUser)
        {
            string strShifts = "";
            try
            {
                for (int i = 0; i < maryRosters.Count; i++)
                {
                    RosterStruct v = (RosterStruct)maryRosters[i];
                    // Shifts are only checked up to the smaller of the roster's shift count and
                    // maryShifts.Count. A roster holding more shift lists than maryShifts has
                    // entries is searched only as far as maryShifts goes.
                    for (int j = 0; j < v.aryShifts.Count && j < maryShifts.Count; j++)
                    {
                        ArrayList aryUsers = (ArrayList)v.aryShifts[j];
                        for (int k = 0; k < aryUsers.Count; k++)
                        {
                            if (aryUsers[k].ToString() == strUser)
                            {
                                strShifts = strShifts + v.strName + ": " + Shift_GetListEntry(j) + "\r\n";
                                // Setting k to Count ends the inner loop at the first match, so
                                // each roster-shift pair is listed once even if the user appears
                                // twice in it.
                                k = aryUsers.Count;
                            }
                        }
                    }
                }
                if (strShifts != "")
                {
                    MessageBox.Show("Please remove the User " + strUser + "\r\n from the following Roster-Shifts first!\r\n\r\n" + strShifts, "User Exists", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch { }
            // The result depends only on whether anything was collected, so an exception part way
            // through still returns true if a match was found before it.
            return (strShifts != "");
        }
        /// <summary>
        /// Replaces every exact, case-sensitive occurrence of strOldName with strNewName in all
        /// shift user lists of all rosters, then refreshes the roster labels.
        /// </summary>
        private void Roster_RenameUser(string strOldName, string strNewName)
        {
            try
            {
                for (int i = 0; i < maryRosters.Count; i++)
                {
                    RosterStruct v = (RosterStruct)maryRosters[i];
                    for (int j = 0; j < v.aryShifts.Count; j++)
                    {
                        ArrayList aryUsers = (ArrayList)v.aryShifts[j];
                        for (int k = 0; k < aryUsers.Count; k++)
                        {
                            if (aryUsers[k].ToString() == strOldName)
                            {
                                // Each user list is changed in place, and the list and the roster
                                // are then stored back at their indexes.
                                aryUsers[k] = strNewName;
                            }
                        }
                        v.aryShifts[j] = aryUsers;
                    }
                    maryRosters[i] = v;
                }
                Roster_Update();
            }
            catch { }
        }
        #region "Remove"
        /// <summary>
        /// Removes the selected roster after an OK confirmation. The removal happens only if no
        /// alarm group still refers to it; AlarmGroup_RosterExists shows which groups do.
        /// </summary>
        private void cmdRosterRemove_Click(object sender, System.EventArgs e)
        {
            try
            {
                int i = lstRosters.SelectedIndex;
                if (i > -1)
                {
                    RosterStruct v = (RosterStruct)maryRosters[i];
                    DialogResult rslt = MessageBox.Show("Confirm to remove Roster: " + v.strName, "Remove Roster", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (rslt == DialogResult.OK)
                    {
                        if (!AlarmGroup_RosterExists(v.strName))
                        {
                            // The roster is removed from maryRosters, lstRosters and
                            // lstAssignRosters at the same index i, which keeps the three lined
                            // up.
                            maryRosters.RemoveAt(i);
                            lstRosters.Items.RemoveAt(i);
                            // The selection stays at the same position if an item moved into it,
                            // otherwise it falls back to the new last item. For example, removing
                            // index 2 of 3 leaves 2 items, so index 1 is selected; removing the
                            // only roster selects nothing.
                            if (i < (lstRosters.Items.Count))
                            {
                                lstRosters.SelectedIndex = i;
                            }
                            else
                            {
                                if (lstRosters.Items.Count > 0)
                                {
                                    lstRosters.SelectedIndex = lstRosters.Items.Count - 1;
                                }
                            }
                            // The assignment list always jumps back to its first roster rather
                            // than keeping its old position.
                            lstAssignRosters.Items.RemoveAt(i);
                            if (lstAssignRosters.Items.Count > 0)
                            {
                                lstAssignRosters.SelectedIndex = 0;
                            }
                        }
                    }
                }
            }
            catch { }
        }
        #endregion
        #endregion

        #region "Alarm Groups"
        /// <summary>
        /// The getter returns the form's own list, so the caller sees later edits made in this
        /// form. The setter copies each element of value into a new list and rebuilds lstALGrp from
        /// it.
        /// </summary>
        public ArrayList AlarmGroups
        {
            get
            {
                return maryAlarmGroups;
            }
            set
            {
                try
                {
                    maryAlarmGroups = new ArrayList();
                    lstALGrp.Items.Clear();

                    for (int i = 0; i < value.Count; i++)
                    {
                        AlarmGroupStruct algrp = (AlarmGroupStruct)value[i];
                        maryAlarmGroups.Add(algrp);
                        // Each entry is appended with the number of items already in the box, so
                        // the first group shows as "0. Name", the second as "1. Name", and so on.
                        AlarmGroup_SetListEntry(algrp);
                    }
                    if (lstALGrp.Items.Count > 0)
                    {
                        // The first group is selected, then AlarmGroup_Update is called to fill
                        // the detail labels from the selection.
                        lstALGrp.SelectedIndex = 0;
                    }
                    AlarmGroup_Update();

                    // The quick-setup wait minutes come from the first alarm group only; with no
                    // groups the box shows the default of 3.
                    int intWaitMins = 3;
                    if (maryAlarmGroups.Count > 0)
                    {
                        AlarmGroupStruct algrp = (AlarmGroupStruct)maryAlarmGroups[0];
                        intWaitMins = algrp.intWaitMins;
                    }
                    txtQS_WaitMins.Text = intWaitMins.ToString();


                }
                catch { }
            }
        }

        #region "Alarm_Folders"
        /// <summary>
        /// The setter clears and refills both mlstSlaveFolders and lstSlaveFolders from value,
        /// keeping them lined up by index. It then selects the first folder, if there is one, and
        /// refreshes the folder detail controls.
        /// </summary>
        public List<AlarmFolderStruct>
            slaveFolders
        {

            get
            { return mlstSlaveFolders; }

            set

            {
                lstSlaveFolders.Items.Clear();
                mlstSlaveFolders.Clear();
                for (int i = 0; i < value.Count; i++)
                {
                    AlarmFolderStruct folder = value[i];
                    lstSlaveFolders.Items.Add(folder.strName);
                    mlstSlaveFolders.Add(folder);
                }
                if (lstSlaveFolders.Items.Count > 0)
                {
                    lstSlaveFolders.SelectedIndex = 0;
                }
                AlarmFolders_Update();
            }
        }

        /// <summary>
        /// Fills the folder detail controls from the selected entry of mlstSlaveFolders, or blanks
        /// them, and enables them only while a folder is selected.
        /// </summary>
        void AlarmFolders_Update()
        {
            // The enable checkbox's Tag is false while this method sets the controls and is set
            // back to true at the end, so code that reads the Tag sees false during this refresh.
            chkAlarmFoldersEnable.Tag = false;
            int i = lstSlaveFolders.SelectedIndex;
            bool bol = (i > -1);
            if (bol)
            {
                chkAlarmFoldersEnable.Checked = mlstSlaveFolders[i].bolEnabled;
                txtAlarmFoldersFolder.Text = mlstSlaveFolders[i].strFolder;
                txtAlarmFoldersName.Text = mlstSlaveFolders[i].strName;
                chkAlarmFolders_NetCheckOnly.Checked = mlstSlaveFolders[i].bolNetCheckOnly;
            }
            else
            {
                chkAlarmFoldersEnable.Checked = false;
                txtAlarmFoldersFolder.Text = "";
                txtAlarmFoldersName.Text = "";
                chkAlarmFolders_NetCheckOnly.Checked = false;
            }
            lblAlarmFoldersFolder.Enabled = bol;
            lblAlarmFoldersLabel.Enabled = bol;
            lblAlarmFoldersName.Enabled = bol;
            lblAlarmFolders_NetCheckOnly.Enabled = bol;
            txtAlarmFoldersFolder.Enabled = bol;
            txtAlarmFoldersName.Enabled = bol;
            chkAlarmFoldersEnable.Enabled = bol;
            chkAlarmFolders_NetCheckOnly.Enabled = bol;
            cmdAlarmFoldersFolder.Enabled = bol;
            cmdAlarmFoldersName.Enabled = bol;
            cmdAlarmFoldersRemove.Enabled = bol;
            chkAlarmFoldersEnable.Tag = true;
        }

        #endregion

        /// <summary>
        /// Shows the name, roster and wait minutes of the selected alarm group, or blanks them, and
        /// enables the detail controls only while a group is selected.
        /// </summary>
        public void  AlarmGroup_Update()
        {
            try
            {
                int i = lstALGrp.SelectedIndex;
                if (i > -1)
                {
                    AlarmGroupStruct algrp = (AlarmGroupStruct)maryAlarmGroups[i];
                    lblALGrpName.Text = algrp.strName;
                    lblALGrp_Roster.Text = algrp.strRoster;
                    lblAlGrpWaitMins.Text = algrp.intWaitMins.ToString();
                }
                else
                {
                    lblALGrp_Roster.Text = "";
                    lblALGrpName.Text = "";
                    lblAlGrpWaitMins.Text = "";
                }
                bool bol = (i > -1);
                lblALGrpName.Enabled = bol;
                lblALGrpNameLabel.Enabled = bol;
                lblALGrp_Roster.Enabled = bol;
                lblALGrp_RosterLabel.Enabled = bol;
                cmdALGrpName.Enabled = bol;
                cmdALGrp_Roster.Enabled = bol;
                lblAlGrpWaitMins.Enabled = bol;
                lblAlGrpWaitMinsLabel.Enabled = bol;
                txtAlGrpWaitMins.Enabled = bol;
                // With mbolIsMicroscan set and 16 or more groups, the remove button stays disabled
                // even with a selection; cmdALGrp_Remove_Click repeats the same check.
                if (mbolIsMicroscan && maryAlarmGroups.Count >= 16)
                {
                    cmdALGrp_Remove.Enabled = false;
                }
                else
                {
                    cmdALGrp_Remove.Enabled = bol;
                }
            }
            catch { }
        }

        private void lstALGrp_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            AlarmGroup_Update();
        }

        /// <summary>
        /// Adds a new alarm group named from an input box, with an empty roster, and selects it. A
        /// name that AlarmGroup_IsNameUnique rejects adds nothing.
        /// </summary>
        private void cmdALGrpAdd_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmInputBox.frmInputBox frmI = new frmInputBox.frmInputBox();
                frmI.Answer = "";
                frmI.Text = "Enter Name for new Alarm Group";
                frmI.ShowDialog();
                if (frmI.ButtonResult() == DialogResult.OK)
                {
                    // Only ";" is replaced here; "|" is kept in alarm group names.
                    frmI.Answer = frmI.Answer.Replace(";", ",");
                    if (AlarmGroup_IsNameUnique(frmI.Answer))
                    {
                        AlarmGroupStruct algrp = new AlarmGroupStruct();
                        algrp.strName = frmI.Answer;
                        algrp.strRoster = "";
                        maryAlarmGroups.Add(algrp);
                        AlarmGroup_SetListEntry(algrp);
                        // The new entry is the last item, because AlarmGroup_SetListEntry appended
                        // it with the number equal to the previous count.
                        lstALGrp.SelectedIndex = lstALGrp.Items.Count - 1;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Appends a numbered entry; index -1 is out of range on purpose, which makes the
        /// two-argument overload add rather than replace.
        /// </summary>
        private void AlarmGroup_SetListEntry(AlarmGroupStruct algrp)
        {
            AlarmGroup_SetListEntry(-1, algrp);

        }
        #region "Roster"
        /// <summary>
        /// Lets the user pick a roster for the selected alarm group from a list of every roster
        /// name in maryRosters order.
        /// </summary>
        private void AlarmGroup_EditRoster()
        {
            try
            {
                int i = lstALGrp.SelectedIndex;
                if (i > -1)
                {
                    ArrayList aryRosters = new ArrayList();
                    for (int l = 0; l < maryRosters.Count; l++)
                    {
                        RosterStruct r = (RosterStruct)maryRosters[l];
                        aryRosters.Add(r.strName);
                    }
                    frmListBox.frmListBox frmL = new frmListBox.frmListBox();
                    frmL.LoadList(aryRosters);
                    frmL.Text = "Select Roster";
                    frmL.ShowDialog();
                    if (frmL.ButtonResult() == DialogResult.OK)
                    {
                        frmL.Answer = frmL.Answer.Replace(";", ",");
                        // An empty answer, or the roster already shown, changes nothing. A group's
                        // roster can therefore be switched to another roster but not cleared here.
                        if (frmL.Answer != lblALGrp_Roster.Text && frmL.Answer != "")
                        {
                            lblALGrp_Roster.Text = frmL.Answer;
                            // The group is cast out, changed and stored back at index i, as with
                            // rosters.
                            AlarmGroupStruct algrp = (AlarmGroupStruct)maryAlarmGroups[i];
                            algrp.strRoster = frmL.Answer;
                            maryAlarmGroups[i] = algrp;
                        }
                    }
                }
            }
            catch { }
        }
        private void cmdALGrp_Roster_Click(object sender, System.EventArgs e)
        {
            AlarmGroup_EditRoster();
        }

        private void lblALGrp_Roster_Click(object sender, System.EventArgs e)
        {
            AlarmGroup_EditRoster();
        }
        #endregion
        #region "Name"
        private void lblALGrpName_Click(object sender, System.EventArgs e)
        {
            AlarmGroup_EditName();
        }
        /// <summary>
        /// Renames the selected alarm group. The new name is written into the group, its numbered
        /// list entry, and the batch alarm and batch exempt text boxes when they held the old name.
        /// </summary>
        private void AlarmGroup_EditName()
        {
            try
            {
                int i = lstALGrp.SelectedIndex;
                if (i > -1)
                {
                    frmInputBox.frmInputBox frmI = new frmInputBox.frmInputBox();
                    // Both comparisons are made before the dialog, while lblALGrpName still holds
                    // the old name, because the label is overwritten once the rename succeeds.
                    bool bolIsBatchAlarmGroup = (lblALGrpName.Text == txtBatchAlGrp.Text);
                    bool bolIsBatchExemptGroup = (lblALGrpName.Text == txtBatchExemptGrp.Text);
                    frmI.Answer = lblALGrpName.Text;
                    frmI.Text = "Enter new Name for Alarm Group";
                    frmI.ShowDialog();
                    if (frmI.ButtonResult() == DialogResult.OK)
                    {
                        frmI.Answer = frmI.Answer.Replace(";", ",");
                        if (frmI.Answer != lblALGrpName.Text)
                        {
                            if (AlarmGroup_IsNameUnique(frmI.Answer))
                            {
                                lblALGrpName.Text = frmI.Answer;
                                AlarmGroupStruct algrp = (AlarmGroupStruct)maryAlarmGroups[i];
                                algrp.strName = frmI.Answer;
                                maryAlarmGroups[i] = algrp;
                                // Rewrites the entry in place with the same number i, so only the
                                // name part of "i. Name" changes.
                                AlarmGroup_SetListEntry(i, algrp);
                                if (bolIsBatchAlarmGroup)
                                {
                                    txtBatchAlGrp.Text = frmI.Answer;
                                }
                                if (bolIsBatchExemptGroup)
                                {
                                    txtBatchExemptGrp.Text = frmI.Answer;
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }
        private void cmdALGrpName_Click(object sender, System.EventArgs e)
        {
            AlarmGroup_EditName();
        }
        #endregion
        #region "Remove"
        /// <summary>
        /// Removes the selected alarm group after an OK confirmation, renumbers the remaining
        /// entries and moves the selection.
        /// </summary>
        private void cmdALGrp_Remove_Click(object sender, System.EventArgs e)
        {
            try
            {
                int i = lstALGrp.SelectedIndex;
                if (i > -1)
                {
                    DialogResult rslt = MessageBox.Show("Confirm to remove Alarm Group " + lstALGrp.Text, "Remove Alarm Group", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (rslt == DialogResult.OK)
                    {
                        // On Microscan, a list of 16 or more groups is refused with a message
                        // instead of being shortened.
                        if (mbolIsMicroscan && maryAlarmGroups.Count >= 16)
                        {
                            MessageBox.Show("Microscan only allows 16 Alarm Groups", "Remove Alarm Groups");
                        }
                        else
                        {
                            maryAlarmGroups.RemoveAt(i);
                            lstALGrp.Items.RemoveAt(i);
                            // Numbers in the list box are positions, so every remaining entry is
                            // rewritten. For example, "0. A", "1. B", "2. C" with index 1 removed
                            // becomes "0. A", "1. C".
                            for (int j = 0; j < maryAlarmGroups.Count; j++)
                            {
                                AlarmGroupStruct algrp = (AlarmGroupStruct)maryAlarmGroups[j];
                                AlarmGroup_SetListEntry(j, algrp);
                            }
                            // Selection follows the same rule as roster removal: the same index if
                            // it still exists, otherwise the last entry, or none if the list is
                            // empty.
                            if (i < (lstALGrp.Items.Count))
                            {
                                lstALGrp.SelectedIndex = i;
                            }
                            else
                            {
                                if (lstALGrp.Items.Count > 0)
                                {
                                    lstALGrp.SelectedIndex = lstALGrp.Items.Count - 1;
                                }
                            }
                        }
                    }
                }
            }
            catch { }

        }
        #endregion

        /// <summary>
        /// Writes an alarm group as "N. Name", where N is its position. An intIndex inside the list
        /// replaces that item with N = intIndex. Any other intIndex appends with N = the count
        /// before the add, so 3 existing items and -1 give "3. Name" at index 3.
        /// </summary>
        private void AlarmGroup_SetListEntry(int intIndex, AlarmGroupStruct algrp)
        {
            try
            {
                string strEntry = ". " + algrp.strName;
                if (!(intIndex <= -1 || intIndex >= lstALGrp.Items.Count))
                {
                    strEntry = intIndex.ToString() + strEntry;
                    lstALGrp.Items[intIndex] = strEntry;
                }
                else
                {
                    strEntry = lstALGrp.Items.Count.ToString() + strEntry;
                    lstALGrp.Items.Add(strEntry);
                }
            }
            catch { }
        }

        /// <summary>
        /// Points every alarm group whose roster equals strOldName (exact match) at strNewName,
        /// then refreshes the labels so the selected group shows the new roster name.
        /// </summary>
        private void AlarmGroup_UpdateRosterName(string strOldName, string strNewName)
        {
            try
            {
                for (int i = 0; i < maryAlarmGroups.Count; i++)
                {
                    AlarmGroupStruct algrp = (AlarmGroupStruct)maryAlarmGroups[i];
                    if (algrp.strRoster == strOldName)
                    {
                        algrp.strRoster = strNewName;
                        maryAlarmGroups[i] = algrp;
                    }
                }
                AlarmGroup_Update();
            }
            catch { }
        }
        /// <summary>
        /// Returns false and shows a warning when any existing group has the same name, ignoring
        /// case. "North" and "NORTH" count as duplicates.
        /// </summary>
        private bool AlarmGroup_IsNameUnique(string strName)
        {
            bool bol = true;
            try
            {
                for (int i = 0; i < maryAlarmGroups.Count; i++)
                {
                    AlarmGroupStruct algrp = (AlarmGroupStruct)maryAlarmGroups[i];
                    if (algrp.strName.ToLower() == strName.ToLower())
                    {
                        bol = false;
                        // Setting i to Count ends the loop at the first duplicate.
                        i = maryAlarmGroups.Count;
                    }
                }
                if (!bol) MessageBox.Show("Name must be unique!", "Alarm Group Name", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch { }
            return bol;
        }

        /// <summary>
        /// Returns true when at least one alarm group uses strRosterName. It lists every such group
        /// as "index. name" in one message rather than stopping at the first.
        /// </summary>
        private bool AlarmGroup_RosterExists(string strRosterName)
        {
            bool bol = false;
            try
            {
                string strMessage = "";
                for (int i = 0; i < maryAlarmGroups.Count; i++)
                {
                    AlarmGroupStruct algrp = (AlarmGroupStruct)maryAlarmGroups[i];
                    if (algrp.strRoster == strRosterName)
                    {
                        bol = true;
                        strMessage = strMessage + i.ToString() + ". " + algrp.strName + "\r\n";

                    }
                }
                if (strMessage != "") MessageBox.Show("Remove the Roster from the \r\nfollowing Alarm Groups first!\r\n\r\n" + strMessage, "Alarm Group Rosters");
            }
            catch { }
            return bol;
        }
        #region "Net Err"

        /// <summary>
        /// The getter reads the leading number from the net-error group text, which the setter
        /// writes as "N. Name". Conversion.Val turns "2. Pumps" into 2, and empty or non-numeric
        /// text gives 0.
        /// </summary>
        public int NetErr_AlarmGroupIndex
        {
            get
            {
                return (int)(Conversion.Val(txtNetErr_AlarmGroup.Text));
            }
            set
            {
                // Values outside 0 to Count-1 are ignored, so the text box keeps its previous
                // content.
                if (!(value <= -1 || value >= maryAlarmGroups.Count))
                {
                    AlarmGroupStruct algrp = (AlarmGroupStruct)maryAlarmGroups[value];
                    txtNetErr_AlarmGroup.Text = value.ToString() + ". " + algrp.strName;
                }
            }
        }
        public int NetErr_AlarmDelayMins
        {
            get
            {
                // Conversion.Val returns a double, and the cast cuts off any fraction, so "2.7"
                // reads as 2. Text with no leading number reads as 0.
                return (int)(Conversion.Val(txtNetErr_DelayMins.Text));
            }
            set
            {
                txtNetErr_DelayMins.Text = value.ToString();
            }
        }
        public int NetErr_AlarmResetMins
        {
            get { return (int)Conversion.Val(txtNetErr_ResetMins.Text); }
            set { txtNetErr_ResetMins.Text = value.ToString(); }
        }

        #endregion
        #region "Alarm Xmit"

        /// <summary>
        /// Passes the alarm folder path straight to and from txtAlarmFolder, so the text box holds
        /// the value.
        /// </summary>
        public string AlarmFolder
        {
            get
            {
                return txtAlarmFolder.Text;
            }
            set
            {
                txtAlarmFolder.Text = value;
            }
        }

        /// <summary>
        /// Opens the folder browser at the current path and writes the chosen folder back only when
        /// the dialog returns OK.
        /// </summary>
        private void Alarm_EditFolder()
        {
            try
            {
                folderBrowserDialog1.Description = "Select Alarm Folder";
                folderBrowserDialog1.SelectedPath = txtAlarmFolder.Text;
                folderBrowserDialog1.ShowNewFolderButton = true;
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    txtAlarmFolder.Text = folderBrowserDialog1.SelectedPath;
                }
            }
            catch
            { }
        }
        private void txtAlarmFolder_DoubleClick(object sender, EventArgs e)
        {
            Alarm_EditFolder();
        }

        private void cmdAlarmFolder_Click(object sender, EventArgs e)
        {
            Alarm_EditFolder();
        }
        #endregion

        /// <summary>
        /// As with AlarmGroups, the getter returns the form's own list, and the setter copies value
        /// into a new list and lists each logging by name in lstLogging.
        /// </summary>
        public ArrayList Loggings
        {
            get
            {
                return maryLoggings;

            }
            set
            {
                try
                {
                    maryLoggings = new ArrayList();
                    lstLogging.Items.Clear();
                    for (int i = 0; i < value.Count; i++)
                    {
                        cLogging.LoggingStruct logging = (cLogging.LoggingStruct)value[i];
                        maryLoggings.Add(logging);
                        lstLogging.Items.Add(logging.strName);
                    }
                    // When there is a first item, it is selected and the refresh is left to the
                    // selection change. With an empty list nothing gets selected, so
                    // Logging_Update is called directly to blank the detail controls.
                    if (lstLogging.Items.Count > 0)
                    {
                        lstLogging.SelectedIndex = 0;
                    }
                    else
                    {
                        Logging_Update();
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Finds the selected logging by matching lstLogging.Text against stored names, not by
        /// SelectedIndex. It returns the first exact match, and -1 when nothing is selected, the
        /// list is empty or no name matches. This relies on names being unique, which
        /// cmdLog_Add_Click checks.
        /// </summary>
        private int Logging_GetIndex()
        {
            int i = -1;
            try
            {
                if (!(lstLogging.SelectedIndex <= -1 || maryLoggings.Count <= 0))
                {
                    for (int j = 0; j < maryLoggings.Count; j++)
                    {
                        cLogging.LoggingStruct logging = (cLogging.LoggingStruct)maryLoggings[j];
                        if (logging.strName == lstLogging.Text)
                        {
                            i = j;
                            j = maryLoggings.Count;
                        }
                    }
                }
            }
            catch { }
            return i;
        }
        /// <summary>
        /// Case-sensitive and silent, unlike AlarmGroup_IsNameUnique: "Daily" and "daily" are both
        /// allowed, and no message is shown.
        /// </summary>
        private bool Logging_IsNameUnique(string strName)
        {
            bool bol = true;
            try
            {
                for (int i = 0; i < maryLoggings.Count; i++)
                {
                    cLogging.LoggingStruct logging = (cLogging.LoggingStruct)maryLoggings[i];
                    if (logging.strName == strName)
                    {
                        bol = false;
                        i = maryLoggings.Count;
                    }
                }

            }
            catch { }

            return bol;
        }
        /// <summary>
        /// Formats only the hours and minutes with two digits each; days and seconds are dropped.
        /// For example, 1 day 2 h 5 min 30 s gives "02:05".
        /// </summary>
        private string Convert_TimeSpanToString(TimeSpan t)
        {
            string s = t.Hours.ToString("00") + ":" + t.Minutes.ToString("00");
            return s;
        }
        /// <summary>
        /// Refreshes every logging detail control from the selected logging. When nothing matches,
        /// it shows an empty default logging with blank names, "00:00" times and empty lists.
        /// </summary>
        private void Logging_Update()
        {
            try
            {

                int i = Logging_GetIndex();
                // The default covers the case where no logging is selected, so the code below can
                // always read from one value without null lists.
                cLogging.LoggingStruct logging = new cLogging.LoggingStruct();
                logging.strName = "";
                logging.bolMA5Log = false;
                logging.tspSend = new TimeSpan(0, 0, 0);
                logging.tspStart = new TimeSpan(0, 0, 0);
                logging.aryMsgs = new ArrayList();
                logging.aryUsers = new ArrayList();
                // Both lists are cleared before refilling, so entries from the previous logging
                // never remain.
                lstLog_Msgs.Items.Clear();
                lstLog_Users.Items.Clear();
                if ((i > -1))
                {
                    logging = (cLogging.LoggingStruct)maryLoggings[i];
                }
                lblLog_Name.Text = logging.strName;
                Log_IsMA5Log = logging.bolMA5Log;
                lblLog_Send.Text = Convert_TimeSpanToString(logging.tspSend);
                lblLog_Start.Text = Convert_TimeSpanToString(logging.tspStart);
                // The message list is rebuilt by Log_UpdateLogMsgList after the clear above, and
                // its first entry is then selected if it has any.
                Log_UpdateLogMsgList();
                if (lstLog_Msgs.Items.Count > 0) lstLog_Msgs.SelectedIndex = 0;
                for (int j = 0; j < logging.aryUsers.Count; j++)
                {
                    lstLog_Users.Items.Add(logging.aryUsers[j].ToString());
                }
                if (lstLog_Users.Items.Count > 0) lstLog_Users.SelectedIndex = 0;
                // Remove depends only on the list box selection, while the other controls need
                // Logging_GetIndex to find a matching stored logging.
                cmdLog_Remove.Enabled = (lstLogging.SelectedIndex > -1);
                lblLog_Name.Enabled = (i > -1);
                lblLog_NameLabel.Enabled = (i > -1);
                cmdLog_Name.Enabled = (i > -1);
                lblLog_MA5Logging.Enabled = (i > -1);
                lblLog_MA5LoggingLabel.Enabled = (i > -1);
                cmdLog_MA5Logging.Enabled = (i > -1);
                lblLog_Send.Enabled = (i > -1);
                lblLog_SendLabel.Enabled = (i > -1);
                cmdLog_Send.Enabled = (i > -1);
                lblLog_Start.Enabled = (i > -1);
                lblLog_StartLabel.Enabled = (i > -1);
                cmdLog_Start.Enabled = (i > -1);
                cmdLog_MsgsAdd.Enabled = (i > -1);
                cmdLog_UsersAdd.Enabled = (i > -1);
                // The message and user button states are set last, after the lists have been
                // filled and their first items selected.
                Log_MsgsUpdateControls();
                Log_UsersUpdateControls();
            }
            catch { }
        }
        /// <summary>
        /// Enables the message from/to controls only while a message is selected, and blanks their
        /// text when none is.
        /// </summary>
        private void Log_MsgsUpdateControls()
        {
            try
            {
                bool bolIsMsgSelected = (lstLog_Msgs.SelectedIndex > -1);
                cmdLog_MsgsRemove.Enabled = bolIsMsgSelected;
                lblLog_MsgFrom.Enabled = bolIsMsgSelected;
                lblLog_MsgFromLabel.Enabled = bolIsMsgSelected;
                cmdLog_MsgFrom.Enabled = bolIsMsgSelected;
                lblLog_MsgTo.Enabled = bolIsMsgSelected;
                lblLog_MsgToLabel.Enabled = bolIsMsgSelected;
                cmdLog_MsgTo.Enabled = bolIsMsgSelected;
                if (!bolIsMsgSelected)
                {
                    lblLog_MsgFrom.Text = "";
                    lblLog_MsgTo.Text = "";
                }
                // The "to" controls are shown only for a logging marked as an MA5 log. When no
                // logging is found they are left visible.
                int i = Logging_GetIndex();
                if (i > -1)
                {
                    cLogging.LoggingStruct logging = (cLogging.LoggingStruct)maryLoggings[i];
                    lblLog_MsgTo.Visible = logging.bolMA5Log;
                    lblLog_MsgToLabel.Visible = logging.bolMA5Log;
                    cmdLog_MsgTo.Visible = logging.bolMA5Log;
                }
                else
                {
                    lblLog_MsgTo.Visible = true;
                    lblLog_MsgToLabel.Visible = true;
                    cmdLog_MsgTo.Visible = true;
                }
            }
            catch { }
        }
        /// <summary>
        /// The user remove button is enabled only while a user entry is selected.
        /// </summary>
        private void Log_UsersUpdateControls()
        {
            bool bolIsUserSelected = (lstLog_Users.SelectedIndex > -1);
            cmdLog_UsersRemove.Enabled = bolIsUserSelected;
        }
        /// <summary>
        /// Adds a new logging with an empty name-free default state, from an input box, and selects
        /// it by name.
        /// </summary>
        private void cmdLog_Add_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmInputBox.frmInputBox frmI = new frmInputBox.frmInputBox();
                frmI.Text = "Enter new Name";
                frmI.Answer = "";
                frmI.ShowDialog();
                // The check against the current logging's name uses the raw answer, before the
                // characters are replaced below.
                if (frmI.ButtonResult() == DialogResult.OK && frmI.Answer != lblLog_Name.Text)
                {
                    // ";" becomes "," and "|" becomes "'", as with roster names, before the
                    // uniqueness check.
                    frmI.Answer = frmI.Answer.Replace(";", ",").Replace("|", "'");
                    if (Logging_IsNameUnique(frmI.Answer))
                    {
                        cLogging.LoggingStruct logging = new cLogging.LoggingStruct();
                        logging.strName = frmI.Answer;
                        logging.bolMA5Log = false;
                        logging.tspSend = new TimeSpan(0, 0, 0);
                        logging.tspStart = new TimeSpan(0, 0, 0);
                        logging.aryMsgs = new ArrayList();
                        logging.aryUsers = new ArrayList();
                        maryLoggings.Add(logging);
                        lstLogging.Items.Add(frmI.Answer);
                        // Selection is done by name through Log_Select rather than by index,
                        // matching how Logging_GetIndex finds the logging.
                        Log_Select(frmI.Answer);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Selects the first lstLogging item whose text equals strName exactly. When no item
        /// matches, the selection is left unchanged.
        /// </summary>
        private void Log_Select(string strName)
        {
            try
            {
                for (int i = 0; i < lstLogging.Items.Count; i++)
                {
                    if (lstLogging.Items[i].ToString() == strName)
                    {
                        lstLogging.SelectedIndex = i;
                        i = lstLogging.Items.Count;
                    }
                }
            }
            catch { }
        }

        private void cmdLog_MA5Logging_Click(object sender, System.EventArgs e)
        {
            Log_EditMA5Logging();

        }

        /// <summary>
        /// Asks whether the selected logging is sent to another MA5. Yes sets the flag and No
        /// clears it; Cancel leaves it as it was.
        /// </summary>
        private void Log_EditMA5Logging()
        {
            try
            {
                int i = Logging_GetIndex();
                if (i > -1)
                {
                    cLogging.LoggingStruct logging = (cLogging.LoggingStruct)maryLoggings[i];
                    // The preselected answer follows the current state: Yes when the logging is
                    // already an MA5 log, otherwise No.
                    MessageBoxDefaultButton defBtn = MessageBoxDefaultButton.Button2;
                    if (Log_IsMA5Log) defBtn = MessageBoxDefaultButton.Button1;
                    DialogResult rslt = MessageBox.Show("Is this Log to be sent to another MA5 ?", "Is MA5 Log", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, defBtn);
                    if (rslt != DialogResult.Cancel)
                    {
                        Log_SetIsMA5((rslt == DialogResult.Yes));
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Stores the MA5 flag into the selected logging, writing the changed element back at its
        /// index. It then refreshes the flag display, the message controls and the message list.
        /// </summary>
        private void Log_SetIsMA5(bool bolIsMA5)
        {
            try
            {
                int i = Logging_GetIndex();
                if (i > -1)
                {
                    cLogging.LoggingStruct logging = (cLogging.LoggingStruct)maryLoggings[i];
                    logging.bolMA5Log = bolIsMA5;
                    maryLoggings[i] = logging;
                    // The message controls are refreshed after the write-back because
                    // Log_MsgsUpdateControls reads the flag from maryLoggings.
                    Log_IsMA5Log = logging.bolMA5Log;
                    Log_MsgsUpdateControls();
                    Log_UpdateLogMsgList();
                }
            }
            catch { }
        }

        /// <summary>
        /// Any change of logging selection, including the one made in the Loggings setter,
        /// refreshes all the logging details.
        /// </summary>
        private void lstLogging_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Logging_Update();
        }

        private void cmdLog_Name_Click(object sender, System.EventArgs e)
        {
            Logging_SetName();
        }
        #endregion
    }

}
