/*
 * Keeps the setup form's users, shifts and rosters in three in-memory ArrayLists (maryUsers,
 * maryShifts, maryRosters) and mirrors each in one or two list boxes. Each list is loaded through
 * a property setter, edited through input-box dialogs and Yes/No/Cancel message boxes, and read
 * back through the same property's getter. Each roster's aryShifts holds one user list per shift,
 * in maryShifts order. That is why adding or removing a shift also adds or removes an entry in
 * every roster. A user or shift is not removed while a roster (or, for users, a log) still refers
 * to it.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Security.Cryptography;
using Microsoft.VisualBasic; 

namespace MA5Client
{
	public partial class frmSetup : System.Windows.Forms.Form
	{
    #region "Users"
    /// <summary>
    /// The getter hands out maryUsers itself rather than a copy, so edits made later on this form
    /// show through it. The setter rebuilds the array, the list box and the quick-setup boxes from
    /// the given list.
    /// </summary>
    public ArrayList Users
    {
      get
      {
        return maryUsers;
      }
      set
      {
        try
        {
          // The items are unboxed and re-added to a new ArrayList, so later edits here change
          // maryUsers and not the caller's list. An item that is not a UserStruct throws, and the
          // empty catch then leaves the load partly done.
          maryUsers = new ArrayList();
          lstUsers.Items.Clear();
          UserStruct newUser;
          for(int i=0;i<value.Count;i++)
          {
            newUser = (UserStruct)value[i];
            maryUsers.Add(newUser);
            lstUsers.Items.Add(newUser.strName);
          }
          // Selecting the first name raises SelectedIndexChanged. When
          // lstUsers_SelectedIndexChanged is attached, that runs User_Update and fills the detail
          // labels.
          if(lstUsers.Items.Count>0)lstUsers.SelectedIndex=0;

          // The five quick-setup boxes are listed anew on every assignment of Users.
          mlstQS_UserNames.Clear();
          mlstQS_UserAddresses.Clear();
          mlstQS_UserNames.Add(txtQS_User1Name);
          mlstQS_UserNames.Add(txtQS_User2Name);
          mlstQS_UserNames.Add(txtQS_User3Name);
          mlstQS_UserNames.Add(txtQS_User4Name);
          mlstQS_UserNames.Add(txtQS_User5Name);

          mlstQS_UserAddresses.Add(txtQS_User1Address);
          mlstQS_UserAddresses.Add(txtQS_User2Address);
          mlstQS_UserAddresses.Add(txtQS_User3Address);
          mlstQS_UserAddresses.Add(txtQS_User4Address);
          mlstQS_UserAddresses.Add(txtQS_User5Address);

          // All five pairs are blanked first, so boxes filled by a longer earlier list do not keep
          // stale text when fewer users arrive.
          for(int i=0;i<mlstQS_UserNames.Count;i++)
          {
            mlstQS_UserNames[i].Text="";
            mlstQS_UserAddresses[i].Text="";
          }
          
          // Only the first five users in array order reach the boxes. With seven users, users 0 to
          // 4 fill boxes 1 to 5, and users 5 and 6 appear only in lstUsers.
          for(int i=0;i<maryUsers.Count;i++)
          {
            if(i<mlstQS_UserNames.Count)
            {
              newUser = (UserStruct)maryUsers[i];
              mlstQS_UserNames[i].Text = newUser.strName;
              mlstQS_UserAddresses[i].Text = newUser.strAddress;
            }
            else
            {
              // Setting i to the count ends the loop once the boxes run out, the same as a break.
              i=maryUsers.Count;
            }
          }
        }
        catch{}
      }
    }

    // ------------------------------------------------------------
    private int User_GetIndex()
    {
      // ------------------------------------------------------------
      UserStruct UserCheck;
      // lstUsers can be re-sorted (see User_EditName), so a list position is not a maryUsers
      // position, and the selected text is matched by name against the array instead. The result
      // is the first index whose strName equals the text exactly, or -1 when nothing is selected
      // or no name matches.
      string strName;
      // ------------------------------------------------------------
      int intResult=-1;
      try
      {
        if(lstUsers.SelectedIndex>-1)
        {
          strName=lstUsers.Text;
          for(int i=0;i<maryUsers.Count;i++)
          {
            UserCheck = (UserStruct)maryUsers[i];
            if(UserCheck.strName==strName)
            {
              intResult=i;
              // Jumping i past the end stops the search at the first match.
              i=maryUsers.Count;
            }
          }
        }
      }
      catch {}
      return intResult;
    }

    // ------------------------------------------------------------
    private string Convert_BoolToString(bool bolValue)
    {
      // Callers that pass no words get "Yes" for true and "No" for false.
      return Convert_BoolToString(bolValue,"Yes","No");
    }

    // ------------------------------------------------------------
    private string Convert_BoolToString(bool bolValue, string strTrue, string strFalse)
    {
      // ------------------------------------------------------------
      // Local Variables
      // ------------------------------------------------------------
      string strResult=strFalse;
      // ------------------------------------------------------------
      try
      {
        // strResult starts as strFalse and is swapped only for a true value.
        if(bolValue) strResult=strTrue;
       
      }
      catch
      {
        
      }
      return strResult;
    }

    // ------------------------------------------------------------
    private void User_Update()
    {
      // Update all data for user selected
      // ------------------------------------------------------------
      try
      {
        // ------------------------------------------------------------
        // Local variables
        // ------------------------------------------------------------
        int intIndex = User_GetIndex();
        // The user is found by name through User_GetIndex, not by list position. With no match
        // every detail label is blanked instead.
        UserStruct thisUser;
        // ------------------------------------------------------------
        if(intIndex>-1)
        {
          thisUser = (UserStruct)maryUsers[intIndex];
          lblUserName.Text=thisUser.strName;
          lblUserAddress.Text = thisUser.strAddress;
          lblUserAlarms.Text = Convert_BoolToString(thisUser.bolAlarms);
          lblUserGetValue.Text = Convert_BoolToString(thisUser.bolGetValue);
          lblUserSetValue.Text = Convert_BoolToString(thisUser.bolSetValue);
          lblUserLogging.Text = Convert_BoolToString(thisUser.bolLogging);
        }
        else
        {
          lblUserAddress.Text = ""; 
          lblUserAlarms.Text = "";
          lblUserGetValue.Text = "";
          lblUserSetValue.Text = "";
          lblUserLogging.Text = "";
          lblUserName.Text="";
        }

        // ------------------------------------------------------------
        // Local Variables
        // ------------------------------------------------------------
        bool bolEnabled = intIndex>-1;
        // ------------------------------------------------------------
        lblUserAddress.Enabled=bolEnabled;
        // Every label, caption and edit button follows one flag. With nothing selected, no
        // User_Edit method can be reached by a click, because disabled controls raise no Click.
        lblUserAddressLabel.Enabled=bolEnabled;
        lblUserAlarms.Enabled=bolEnabled;
        lblUserAlarmsLabel.Enabled=bolEnabled;
        lblUserGetValue.Enabled=bolEnabled;
        lblUserGetValueLabel.Enabled=bolEnabled;
        lblUserSetValue.Enabled=bolEnabled;
        lblUserSetValueLabel.Enabled=bolEnabled;
        lblUserLogging.Enabled=bolEnabled;
        lblUserLoggingLabel.Enabled=bolEnabled;
        lblUserName.Enabled=bolEnabled;
        lblUserNameLabel.Enabled=bolEnabled;
        cmdUserAddress.Enabled =bolEnabled;
        cmdUserAlarms.Enabled=bolEnabled;
        cmdUserGetValue.Enabled=bolEnabled;
        cmdUserLogging.Enabled=bolEnabled;
        cmdUserName.Enabled=bolEnabled;
        cmdUserSetValue.Enabled=bolEnabled;
        cmdUserRemove.Enabled=bolEnabled;
      }
      catch{}
    }
    #endregion

    #region "Shifts"
    // ---------------------------------------------------------
    private string Shift_GetListEntry(int intShiftIndex)
    {
      // ------------------------------------------------------------
      // Local Variables
      // ------------------------------------------------------------
      string strResult="";
      // ------------------------------------------------------------
      ShiftStruct s = (ShiftStruct)maryShifts[intShiftIndex];
      // The entry reads "name (start to end)", for example "Early (06:00 to 14:00)". The index is
      // used unchecked on maryShifts, so an out-of-range value throws to the caller.
      strResult = s.strName + " (" + Shift_TimeText(intShiftIndex) + ")";
      return strResult;
    }

    // ---------------------------------------------------------
    private string Shift_TimeText(int intIndex)
    {
      // ------------------------------------------------------------
      // Local Variables
      // ------------------------------------------------------------
      string strResult = "00:00 to 00:00";
      // A shift stores only its start. Its end is taken as the start of the next shift in
      // maryShifts, and an index outside the list gives the preset "00:00 to 00:00".
      try
      {
        // ------------------------------------------------------------
        // Local variables
        // ------------------------------------------------------------
        int intIndexNext;
        ShiftStruct Shift1, Shift2;
        // ------------------------------------------------------------
        if(intIndex<maryShifts.Count && maryShifts.Count>0 && intIndex>-1)
        {
          intIndexNext = intIndex + 1;
          // The last shift wraps to the first. With starts 06:00, 14:00 and 22:00, index 2 gives
          // "22:00 to 06:00"; a single shift gives its own start twice.
          if(intIndexNext>=maryShifts.Count)
          {
            intIndexNext=0;
          }
          Shift1 = (ShiftStruct)maryShifts[intIndex];
          Shift2 = (ShiftStruct)maryShifts[intIndexNext];
          // Only Hours and Minutes are shown, so seconds and any whole days in a TimeSpan do not
          // appear.
          strResult = Shift1.tspStart.Hours.ToString("00") + ":" + 
            Shift1.tspStart.Minutes.ToString("00") + " to " + 
            Shift2.tspStart.Hours.ToString("00") + ":" + 
            Shift2.tspStart.Minutes.ToString("00");
        }
      }
      catch
      {
        
      }
      return strResult;
    }
  
    // ---------------------------------------------------------
    private void Shift_Update()
    {
      // Update all data for shift selected
      // ------------------------------------------------------------
      try
      {
        // ------------------------------------------------------------
        // Local variables
        // ------------------------------------------------------------
        int intIndex = lstShifts.SelectedIndex;
        // Unlike users, the list position is used directly as the maryShifts index, because
        // lstShifts and lstAssignShifts are kept in array order and never sorted here.
        ShiftStruct thisShift;
        // ------------------------------------------------------------
        if(intIndex>-1)
        {
          thisShift = (ShiftStruct)maryShifts[intIndex];
          lblShiftName.Text=thisShift.strName;
          lblShiftStart.Text=Shift_TimeText(intIndex);

          // bolDays runs from Sunday at 0 to Saturday at 6, the same mapping Shift_EditDays reads
          // back from the check boxes.
          chkShift_Sun.Checked=thisShift.bolDays[0];
          chkShift_Mon.Checked=thisShift.bolDays[1];
          chkShift_Tue.Checked=thisShift.bolDays[2];
          chkShift_Wed.Checked=thisShift.bolDays[3];
          chkShift_Thu.Checked=thisShift.bolDays[4];
          chkShift_Fri.Checked=thisShift.bolDays[5];
          chkShift_Sat.Checked=thisShift.bolDays[6];
        }
        else
        {
          lblShiftName.Text="";
          lblShiftStart.Text="";
          chkShift_Sun.Checked=false;
          chkShift_Mon.Checked=false;
          chkShift_Tue.Checked=false;
          chkShift_Wed.Checked=false;
          chkShift_Thu.Checked=false;
          chkShift_Fri.Checked=false;
          chkShift_Sat.Checked=false;
        }

        // ------------------------------------------------------------
        // Local Variables
        // ------------------------------------------------------------
        bool bolEnabled = intIndex>-1;
        // ------------------------------------------------------------
        cmdShiftRemove.Enabled=bolEnabled;
        // Name, start and day controls are disabled together when no shift is selected, so no
        // shift edit can start without a selection.
        lblShiftName.Enabled=bolEnabled;
        lblShiftNameLabel.Enabled=bolEnabled;
        lblShiftStart.Enabled=bolEnabled;
        lblShiftStartLabel.Enabled=bolEnabled;
        cmdShiftName.Enabled=bolEnabled;
        cmdShiftStart.Enabled=bolEnabled;
        chkShift_Sun.Enabled=bolEnabled;
        chkShift_Mon.Enabled=bolEnabled;
        chkShift_Tue.Enabled=bolEnabled;
        chkShift_Wed.Enabled=bolEnabled;
        chkShift_Thu.Enabled=bolEnabled;
        chkShift_Fri.Enabled=bolEnabled;
        chkShift_Sat.Enabled=bolEnabled;
      }
      catch{}
    }
#endregion


    /// <summary>
    /// Runs on every change, including the ones set from code by the Users setter, User_Select and
    /// cmdUserRemove_Click.
    /// </summary>
    private void lstUsers_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      User_Update();
    }

    /// <summary>
    /// The comparison lowers both sides, so "Op1" and "OP1" clash. The warning box is shown here,
    /// so callers only test the result.
    /// </summary>
    private bool User_IsNameUnique(string strName)
    {
      // ------------------------------------------------------------
      // Local Variables
      // ------------------------------------------------------------
      bool bolResult = true;
      // ------------------------------------------------------------
      try
      {
        // ------------------------------------------------------------
        // Local variables
        // ------------------------------------------------------------
        UserStruct thisUser;
        // ------------------------------------------------------------
        for(int i=0;i<maryUsers.Count;i++)
        {
          thisUser = (UserStruct)maryUsers[i];
          if(thisUser.strName.ToLower()==strName.ToLower())
          {
            bolResult=false;
            i=maryUsers.Count;
          }
        }
        if(!bolResult)MessageBox.Show("Name must be unique!",
                                          "User Name",
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Exclamation);
      }
      catch{}
      return bolResult;
    }

    /// <summary>
    /// Match is by exact text. If no item matches, the index stays -1 and the selection is cleared,
    /// which blanks and disables the details through User_Update.
    /// </summary>
    private void User_Select(string strName)
    {
      try
      {
        int intIndex=-1;
        for(int i=0;i<lstUsers.Items.Count;i++)
        {
          if(lstUsers.Items[i].ToString()==strName)
          {
            intIndex=i;
            i=lstUsers.Items.Count;
          }
        }
        lstUsers.SelectedIndex=intIndex;
      }
      catch{}
    }

    /// <summary>
    /// Adds a user with the typed name, after the uniqueness check. A dialog closed without OK
    /// changes nothing.
    /// </summary>
    private void cmdUserAdd_Click(object sender, System.EventArgs e)
    {
      try
      {
        frmInputBox.frmInputBox frmInputBox = new frmInputBox.frmInputBox();
        frmInputBox.Answer="";
        frmInputBox.Text="Enter new User Name";
        frmInputBox.ShowDialog();
        // ------------------------------------------------------------
        if(frmInputBox.ButtonResult() == DialogResult.OK)
        {
          // ';' becomes ',' so that the "old;new" rename records kept by User_EditName can still
          // be split at the one ';'.
          frmInputBox.Answer=frmInputBox.Answer.Replace(";",",");
          if(User_IsNameUnique(frmInputBox.Answer))
          {
            // A new user starts with an empty address and all four permissions off.
            UserStruct NewUser;
            NewUser.strName=frmInputBox.Answer;
            NewUser.strAddress="";
            NewUser.bolAlarms=false;
            NewUser.bolGetValue=false;
            NewUser.bolSetValue=false;
            NewUser.bolLogging=false;
            maryUsers.Add(NewUser);
            lstUsers.Items.Add(frmInputBox.Answer);
            // Selected by name rather than by position, because a sorted lstUsers need not place
            // the new item last.
            User_Select(frmInputBox.Answer);
          }
        }
      }
      catch{}
    }

    /// <summary>
    /// Removes the selected user after confirmation, only if no roster and no log still uses the
    /// name.
    /// </summary>
    private void cmdUserRemove_Click(object sender, System.EventArgs e)
    {
      try
      {
        // ------------------------------------------------------------
        // Local variables
        // ------------------------------------------------------------
        int intIndex = lstUsers.SelectedIndex;
        // ------------------------------------------------------------
        if(intIndex>-1)
        {
          DialogResult iRes = MessageBox.Show("Confirm to remove user " + lstUsers.Text,"Remove User",
            MessageBoxButtons.OKCancel,MessageBoxIcon.Question);
          // -----------------------------------------------------------
          if(iRes == DialogResult.OK)
          {
            // Both checks get the displayed name. When either reports it in use, nothing is
            // removed, and this method shows no message of its own.
            bool bolInRoster = Roster_UserExists(lstUsers.Text);

            bool bolInLog = Log_UserExists(lstUsers.Text);

            // ------------------------------------------------------------
            if(!bolInRoster && !bolInLog)
            {
              // ------------------------------------------------------------
              // Local variables
              // ------------------------------------------------------------
              int intIndexArray=User_GetIndex();
              // ------------------------------------------------------------
              lstUsers.Items.RemoveAt(intIndex);
              // intIndexArray was taken before the list item went, because User_GetIndex reads the
              // current selection. The two indexes can differ when the list is sorted.
              maryUsers.RemoveAt(intIndexArray);
              // The selection stays at the same position, so the next name moves into view. With
              // four names, removing position 3 selects the new last, position 2.
              if(lstUsers.Items.Count>0)
              {
                if(intIndex<lstUsers.Items.Count)
                {
                  lstUsers.SelectedIndex=intIndex;
                }
                else
                {
                  lstUsers.SelectedIndex=lstUsers.Items.Count-1;
                }
              }
            }
          }
        }
      }
      catch{}
    }

    private void cmdUserName_Click(object sender, System.EventArgs e)
    {
      User_EditName();
    }

    /// <summary>
    /// Renames the selected user everywhere it is known here: the array, the rename record,
    /// rosters, logs, the list box and the assign lists.
    /// </summary>
    private void User_EditName()
    {
      try
      {
        // ------------------------------------------------------------
        // Local variables
        // ------------------------------------------------------------
        int intSel = lstUsers.SelectedIndex;
        int intIndex = User_GetIndex();
        // ------------------------------------------------------------
        if(intSel>-1 && intIndex>-1)
        {
          frmInputBox.frmInputBox frmInputBox = new frmInputBox.frmInputBox();
          frmInputBox.Answer=lstUsers.Text;
          frmInputBox.Text="Enter new User Name";
          frmInputBox.ShowDialog();
          // ------------------------------------------------------------
          if(frmInputBox.ButtonResult() == DialogResult.OK)
          {
            // Besides ';' to ',', any '|' becomes a single quote.
            frmInputBox.Answer=frmInputBox.Answer.Replace(";",",").Replace("|","'");
            // An unchanged name is skipped. The user's own name in another case is no clash.
            if(frmInputBox.Answer!=lstUsers.Text)
            {
              // The case-only test comes first, so a case change skips User_IsNameUnique, which
              // would otherwise find the user's own name and show its warning.
              if(frmInputBox.Answer.ToLower()==lstUsers.Text.ToLower() || User_IsNameUnique(frmInputBox.Answer))
              {
                // UserStruct is a struct, so thisUser is a copy, and only the write back into
                // maryUsers stores the new name.
                UserStruct thisUser = (UserStruct)maryUsers[intIndex];
                thisUser.strName=frmInputBox.Answer;
                maryUsers[intIndex]=thisUser;
                // Each rename adds one "old;new" entry. Renaming A to B and then B to C leaves
                // "A;B" followed by "B;C".
                maryUserNamesChanged.Add(lstUsers.Text + ";" + frmInputBox.Answer);
                // lstUsers.Text still shows the old name here. The roster and log renames must run
                // before the list item is replaced two lines below.
                Roster_RenameUser(lstUsers.Text,frmInputBox.Answer);
                Log_RenameUser(lstUsers.Text,frmInputBox.Answer);
                lstUsers.Items[intSel]=frmInputBox.Answer;
                // Switching Sorted off and back on makes the list box sort again with the new name
                // in place.
                lstUsers.Sorted=false;
                lstUsers.Sorted=true;
                // ------------------------------------------------------------
                // User names in Assign Users are not updated so need to
                // reset the text box and the user lists
                // ------------------------------------------------------------
                Assign_UpdateUserList();
              }
            }
          }
        }
      }
      catch{}
    }

    private void lblUserName_Click(object sender, System.EventArgs e)
    {
      User_EditName();
    }

    /// <summary>
    /// Lets the selected user's address be retyped. The previous address is offered as the starting
    /// text.
    /// </summary>
    private void User_EditAddress()
    {
      try
      {
        // ------------------------------------------------------------
        // Local variables
        // ------------------------------------------------------------
        int intIndex = User_GetIndex();
        // ------------------------------------------------------------
        if(intIndex>-1)
        {
          UserStruct thisUser = (UserStruct)maryUsers[intIndex];
          frmInputBox.frmInputBox frmInputBox = new frmInputBox.frmInputBox();
          frmInputBox.Answer=thisUser.strAddress;
          frmInputBox.Text="Enter new User Address";
          frmInputBox.ShowDialog();
          // ------------------------------------------------------------
          if(frmInputBox.ButtonResult() == DialogResult.OK)
          {
            // ';' becomes ',' as with names. An empty answer is accepted and clears the address.
            frmInputBox.Answer=frmInputBox.Answer.Replace(";",",");
            thisUser.strAddress=frmInputBox.Answer;
            maryUsers[intIndex]=thisUser;
            // The label is set directly, without a full User_Update.
            lblUserAddress.Text=frmInputBox.Answer;
          }
        }
      }
      catch{}
    }

    private void lblUserAddress_Click(object sender, System.EventArgs e)
    {
      User_EditAddress();
    }

    private void cmdUserAddress_Click(object sender, System.EventArgs e)
    {
      User_EditAddress();
    }

    /// <summary>
    /// Asks whether the selected user gets alarms. Yes always enables them; No disables them only
    /// when Roster_UserExists does not find the name, so a rostered user keeps alarms on; Cancel
    /// changes nothing.
    /// </summary>
    private void User_EditAlarms()
    {
      try
      {
        // ------------------------------------------------------------
        // Local variables
        // ------------------------------------------------------------
        int intIndex = User_GetIndex();
        // ------------------------------------------------------------
        if(intIndex>-1)
        {
          UserStruct thisUser = (UserStruct)maryUsers[intIndex];
          // The default button follows the current value (Yes when on, No when off), so pressing
          // Enter keeps the setting.
          MessageBoxDefaultButton dbDef = MessageBoxDefaultButton.Button2;
          if(thisUser.bolAlarms)dbDef=MessageBoxDefaultButton.Button1;
          DialogResult iOption = MessageBox.Show("Enable for Alarms","User Setup",MessageBoxButtons.YesNoCancel,
            MessageBoxIcon.Question,dbDef); 
          // ------------------------------------------------------------
          if(iOption != DialogResult.Cancel)
          {
            if(iOption == DialogResult.Yes)
            {
              thisUser.bolAlarms=true;
              lblUserAlarms.Text = Convert_BoolToString(true);
              maryUsers[intIndex]=thisUser;
            }
            else
            {
              if(!Roster_UserExists(lstUsers.Text))
              {
                thisUser.bolAlarms=false;
                lblUserAlarms.Text = Convert_BoolToString(false);
                maryUsers[intIndex]=thisUser;
              }
            }
          }
        }
      }
      catch{}
    }

    private void lblUserAlarms_Click(object sender, System.EventArgs e)
    {
      User_EditAlarms();
    }

    private void cmdUserAlarms_Click(object sender, System.EventArgs e)
    {
      User_EditAlarms();
    }

    /// <summary>
    /// Same dialog as User_EditAlarms but with no roster check. Yes turns GetValue on, No turns it
    /// off, Cancel leaves it.
    /// </summary>
    private void User_EditGetValue()
    {
      try
      {
        // ------------------------------------------------------------
        // Local variables
        // ------------------------------------------------------------
        int intIndex = User_GetIndex();
        // ------------------------------------------------------------
        if(intIndex>-1)
        {
          UserStruct thisUser = (UserStruct)maryUsers[intIndex];
          MessageBoxDefaultButton dbDef = MessageBoxDefaultButton.Button2;
          if(thisUser.bolGetValue)dbDef=MessageBoxDefaultButton.Button1;
          DialogResult iOption = MessageBox.Show("Enable for GetValue","User Setup",MessageBoxButtons.YesNoCancel,
            MessageBoxIcon.Question,dbDef);
          // ------------------------------------------------------------
          if(iOption != DialogResult.Cancel)
          {
            // The copy is written back into maryUsers, because thisUser is an unboxed struct and
            // changing it alone would be lost.
            thisUser.bolGetValue=(iOption == DialogResult.Yes);
            lblUserGetValue.Text = Convert_BoolToString(thisUser.bolGetValue);
            maryUsers[intIndex]=thisUser;
          }
        }
      }
      catch{}
    }

    private void lblUserGetValue_Click(object sender, System.EventArgs e)
    {
      User_EditGetValue();
    }

    private void cmdUserGetValue_Click(object sender, System.EventArgs e)
    {
      User_EditGetValue();
    }

    /// <summary>
    /// Same pattern for SetValue: the default button follows the current value, and Cancel leaves
    /// it.
    /// </summary>
    private void User_EditSetValue()
    {
      try
      {
        // ------------------------------------------------------------
        // Local variables
        // ------------------------------------------------------------
        int intIndex = User_GetIndex();
        // ------------------------------------------------------------
        if(intIndex>-1)
        {
          UserStruct thisUser = (UserStruct)maryUsers[intIndex];
          MessageBoxDefaultButton dbDef = MessageBoxDefaultButton.Button2;
          if(thisUser.bolSetValue)dbDef=MessageBoxDefaultButton.Button1;
          DialogResult iOption = MessageBox.Show("Enable for SetValue","User Setup",MessageBoxButtons.YesNoCancel,
            MessageBoxIcon.Question,dbDef);
          // ------------------------------------------------------------
          if(iOption != DialogResult.Cancel)
          {
            // Yes maps to true and No to false, and the label shows the result as Yes or No.
            thisUser.bolSetValue=(iOption == DialogResult.Yes);
            lblUserSetValue.Text = Convert_BoolToString(thisUser.bolSetValue);
            maryUsers[intIndex]=thisUser;
          }
        }
      }
      catch{}
    }

    private void lblUserSetValue_Click(object sender, System.EventArgs e)
    {
      User_EditSetValue();
    }

    private void cmdUserSetValue_Click(object sender, System.EventArgs e)
    {
      User_EditSetValue();
    }   

    /// <summary>
    /// Same pattern for Logging, with no roster or log check before turning it off.
    /// </summary>
    private void User_EditLogging()
    {
      try
      {
        // ------------------------------------------------------------
        // Local variables
        // ------------------------------------------------------------
        int intIndex = User_GetIndex();
        // ------------------------------------------------------------
        if(intIndex>-1)
        {
          UserStruct thisUser = (UserStruct)maryUsers[intIndex];
          MessageBoxDefaultButton dbDef = MessageBoxDefaultButton.Button2;
          if(thisUser.bolLogging)dbDef=MessageBoxDefaultButton.Button1;

          DialogResult iOption = MessageBox.Show("Enable for Logging","User Setup",MessageBoxButtons.YesNoCancel,
            MessageBoxIcon.Question, dbDef);
          // ------------------------------------------------------------
          if(iOption != DialogResult.Cancel)
          {
            // Written back into maryUsers for the same struct-copy reason as the other flags.
            thisUser.bolLogging=(iOption == DialogResult.Yes);
            lblUserLogging.Text = Convert_BoolToString(thisUser.bolLogging);
            maryUsers[intIndex]=thisUser;
          }
        }
      }
      catch{}
    }

    private void lblUserLogging_Click(object sender, System.EventArgs e)
    {
      User_EditLogging();
    }

    private void cmdUserLogging_Click(object sender, System.EventArgs e)
    {
      User_EditLogging();
    }

    /// <summary>
    /// Also fires when the shift selection is set from code after adds, removes and loads.
    /// </summary>
    private void lstShifts_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      Shift_Update();
    }

    /// <summary>
    /// Adds a shift at the end of maryShifts, both shift lists and every roster, then refreshes all
    /// entries.
    /// </summary>
    private void cmdShiftAdd_Click(object sender, System.EventArgs e)
    {
      try
      {
        frmInputBox.frmInputBox frmInputBox = new frmInputBox.frmInputBox();
        // The suggested name counts the existing shifts; with two shifts it is "Shift 3".
        frmInputBox.Answer="Shift " + (maryShifts.Count+1).ToString();
        frmInputBox.Text="Enter new Shift Name";
        frmInputBox.ShowDialog();
        // ------------------------------------------------------------
        if(frmInputBox.ButtonResult() == DialogResult.OK)
        {
          frmInputBox.Answer=frmInputBox.Answer.Replace(";",",");
          // ------------------------------------------------------------
          // Local variables
          // ------------------------------------------------------------
          ShiftStruct NewShift,PrevShift;
          int intIndex;
          // ------------------------------------------------------------
          NewShift = frm.shifts.GetNewShift();
          NewShift.strName=frmInputBox.Answer;
          // The first shift starts at 00:00 and each later one four hours after the current last.
          // From 08:00 that gives 12:00; from 22:00 the TimeSpan is one day and two hours, shown
          // as 02:00.
          if(maryShifts.Count==0)
          {
            NewShift.tspStart=new TimeSpan(0,0,0);
          }
          else
          {
            PrevShift = (ShiftStruct)maryShifts[maryShifts.Count-1];
            NewShift.tspStart = PrevShift.tspStart.Add(TimeSpan.FromHours(4));
          }
          maryShifts.Add(NewShift);
          intIndex=maryShifts.Count-1;
          lstShifts.Items.Add(Shift_GetListEntry(intIndex));
          // lstAssignShifts gets the same entry, so both lists stay position-aligned with
          // maryShifts.
          lstAssignShifts.Items.Add(Shift_GetListEntry(intIndex));
          NewShift = (ShiftStruct)maryShifts[maryShifts.Count-1];
          lstShifts.SelectedIndex=lstShifts.Items.Count-1;
          lstAssignShifts.SelectedIndex=lstAssignShifts.Items.Count-1;

          // ------------------------------------------------------------
          // Add in the empty ArrayLists
          // ------------------------------------------------------------
          for(int i=0;i<maryRosters.Count;i++)
          {
            // Appending one empty user list per roster keeps aryShifts the same length as
            // maryShifts, so shift index i still finds its users at aryShifts[i].
            RosterStruct r = (RosterStruct)maryRosters[i];
            ArrayList a = new ArrayList();
            r.aryShifts.Add(a);
            maryRosters[i]=r;
          }
          // All entries are rebuilt because the former last shift now ends at the new start
          // instead of wrapping. With 06:00 and 14:00, adding 18:00 turns "14:00 to 06:00" into
          // "14:00 to 18:00".
          Shift_UpdateListBox();
        }
      }
      catch{}
    }

    /// <summary>
    /// Formats hours and minutes with two digits each, so 7 hours 5 minutes gives "07:05". Whole
    /// days are dropped, and the result prefills the start-time dialog.
    /// </summary>
    private String CTimeSpan(TimeSpan ts)
    {
      return ts.Hours.ToString("00") + ":" + ts.Minutes.ToString("00");
    }

    #region "Rosters"

    /// <summary>
    /// Like Users, the getter returns the live list, and the setter copies the given shifts and
    /// refills both shift lists.
    /// </summary>
    public ArrayList Shifts
    {
      get
      {
        return maryShifts;
      }
      set
      {
        try
        {
          // The incoming shifts are copied into a new list, and each shift becomes one row in both
          // lstShifts and lstAssignShifts, which are cleared first.
          maryShifts = new ArrayList();
          lstShifts.Items.Clear();
          lstAssignShifts.Items.Clear();
          ShiftStruct thisShift;
          // ------------------------------------------------------------
          for(int i=0;i<value.Count;i++)
          {
            thisShift = (ShiftStruct)value[i];
            maryShifts.Add(thisShift);
          }
          // ------------------------------------------------------------
          for(int i=0;i<maryShifts.Count;i++)
          {
            // Entries are built only after every shift is in maryShifts, because each one reads
            // the next shift's start. Inside the first loop, each newest entry would wrap to the
            // first shift's start.
            lstShifts.Items.Add(Shift_GetListEntry(i));
            lstAssignShifts.Items.Add(Shift_GetListEntry(i));
          }
          if(lstShifts.Items.Count>0)
          {
            // Both lists select the first shift together, keeping their selections at the same
            // position.
            lstShifts.SelectedIndex=0;
            lstAssignShifts.SelectedIndex=0;
          }
        }
        catch{}
      }
    }

    /// <summary>
    /// Only the name changes here, so just this shift's entry is rebuilt; the time text of the
    /// other shifts is unaffected.
    /// </summary>
    private void Shift_EditName()
    {
      try
      {
        // ------------------------------------------------------------
        // Local variables
        // ------------------------------------------------------------
        int intIndex = lstShifts.SelectedIndex;
        // ------------------------------------------------------------
        if(intIndex>-1)
        {
          // ------------------------------------------------------------
          // Local Variables
          // ------------------------------------------------------------
          ShiftStruct thisShift = (ShiftStruct)maryShifts[intIndex];
          // ------------------------------------------------------------
          frmInputBox.frmInputBox frmInputBox = new frmInputBox.frmInputBox();
          frmInputBox.Answer=thisShift.strName;
          frmInputBox.Text="Enter new Shift Name";
          frmInputBox.ShowDialog();
          // ------------------------------------------------------------
          if(frmInputBox.ButtonResult() == DialogResult.OK)
          {
            // ';' becomes ',', as for user and roster names.
            frmInputBox.Answer=frmInputBox.Answer.Replace(";",",");
            thisShift.strName=frmInputBox.Answer;
            maryShifts[intIndex]=thisShift;
            lblShiftName.Text=frmInputBox.Answer;
            lstShifts.Items[intIndex] = Shift_GetListEntry(intIndex);
            lstAssignShifts.Items[intIndex] = Shift_GetListEntry(intIndex);
          }
        }
      }
      catch{}
    }

    /// <summary>
    /// Copies the seven day check boxes into the selected shift's bolDays, then refreshes the
    /// assign lists through Assign_UpdateUserList.
    /// </summary>
    private void Shift_EditDays()
    {
      try
      {
        // ------------------------------------------------------------
        // Local variables
        // ------------------------------------------------------------
        int intIndex = lstShifts.SelectedIndex;
        // ------------------------------------------------------------
        if(intIndex>-1)
        {
          // ------------------------------------------------------------
          // Local Variables
          // ------------------------------------------------------------
          ShiftStruct thisShift = (ShiftStruct)maryShifts[intIndex];
          // ------------------------------------------------------------
          thisShift.bolDays[0]=chkShift_Sun.Checked;          
          thisShift.bolDays[1]=chkShift_Mon.Checked;          
          thisShift.bolDays[2]=chkShift_Tue.Checked;          
          thisShift.bolDays[3]=chkShift_Wed.Checked;          
          thisShift.bolDays[4]=chkShift_Thu.Checked;          
          thisShift.bolDays[5]=chkShift_Fri.Checked;          
          thisShift.bolDays[6]=chkShift_Sat.Checked;          

          // The struct copy is written back. If bolDays is an array, the element writes above
          // already reach the stored shift through the shared reference.
          maryShifts[intIndex]=thisShift;
          Assign_UpdateUserList();
        }
      }
      catch{}
    }

    private void lblShiftName_Click(object sender, System.EventArgs e)
    {
      Shift_EditName();
    }

    private void cmdShiftName_Click(object sender, System.EventArgs e)
    {
      Shift_EditName();
    }
    #endregion

    /// <summary>
    /// Lets the selected shift's start be retyped, starting from its current time as "HH:mm".
    /// </summary>
    private void Shift_EditStartTime()
    {
      try
      {
        // ------------------------------------------------------------
        // Local variables
        // ------------------------------------------------------------
        int intIndex = lstShifts.SelectedIndex;
        // ------------------------------------------------------------
        if(intIndex>-1)
        {
          ShiftStruct thisShift = (ShiftStruct)maryShifts[intIndex];
          frmInputBox.frmInputBox frmInputBox = new frmInputBox.frmInputBox();
          frmInputBox.Answer=CTimeSpan(thisShift.tspStart);
          frmInputBox.Text="Enter new Shift Start Time";
          frmInputBox.ShowDialog();
          // ------------------------------------------------------------
          if(frmInputBox.ButtonResult() == DialogResult.OK)
          {
            // Information.IsDate accepts many date and time forms, and the ':' test also rejects
            // entries holding only a date. Anything refused gets the message and leaves the shift
            // as it was.
            if(Information.IsDate(frmInputBox.Answer) && frmInputBox.Answer.IndexOf(":") > -1)
            {
              // Parsing, formatting as "HH:mm" and parsing again drops seconds and the date part,
              // so "19:30:45" gives a start of 19:30.
              DateTime dt = DateTime.Parse(frmInputBox.Answer);
              dt = DateTime.Parse(dt.ToString("HH:mm"));
              thisShift.tspStart = new TimeSpan(dt.Hour,dt.Minute,0);
              maryShifts[intIndex]=thisShift;
              // The whole list is rebuilt, because the previous shift's end text is this shift's
              // start. The shift keeps its place in maryShifts whatever the new time.
              Shift_UpdateListBox();
            }
            else
            {
              MessageBox.Show("Must be in Time format of 'HH:mm'",
                  "Error entering Shift Start Time",
                  MessageBoxButtons.OK,
                  MessageBoxIcon.Exclamation);
            }
          }
        }
      }
      catch{}
    }

    /// <summary>
    /// Rebuilds every entry by position, reading maryShifts and writing both list boxes at the same
    /// index. The loop runs to lstShifts' count, so all three must hold the same number of items.
    /// </summary>
    private void Shift_UpdateListBox()
    {
      for(int i=0;i<lstShifts.Items.Count;i++)
      {
        ShiftStruct s = (ShiftStruct)maryShifts[i];
        String strName = Shift_GetListEntry(i);
        lstShifts.Items[i]=strName;
        lstAssignShifts.Items[i]=strName;
      }

    }

    private void lblShiftStart_Click(object sender, System.EventArgs e)
    {
      Shift_EditStartTime();
    }

    private void cmdShiftStart_Click(object sender, System.EventArgs e)
    {
      Shift_EditStartTime();
    }

    /// <summary>
    /// Removes the selected shift after confirmation, but only when Roster_ShiftUsed finds no
    /// roster with users on it.
    /// </summary>
    private void cmdShiftRemove_Click(object sender, System.EventArgs e)
    {
      try
      {
        // ------------------------------------------------------------
        // Local variables
        // ------------------------------------------------------------
        int intIndex = lstShifts.SelectedIndex;
        // ------------------------------------------------------------
        if(intIndex>-1)
        {
          DialogResult iRes = MessageBox.Show("Confirm to remove Shift: " + lstShifts.Text,
              "Remove Shift",
              MessageBoxButtons.OKCancel,
              MessageBoxIcon.Question);
          // ------------------------------------------------------------
          if(iRes == DialogResult.OK)
          {
            // ------------------------------------------------------------
            // Check for Shift in Rosters
            // ------------------------------------------------------------
            bool bolUsed = Roster_ShiftUsed(intIndex);

            // ------------------------------------------------------------
            if(!bolUsed)
            {
              // The same index is removed from both lists and the array, keeping the three
              // aligned.
              lstShifts.Items.RemoveAt(intIndex);
              lstAssignShifts.Items.RemoveAt(intIndex);
              maryShifts.RemoveAt(intIndex);
              // ------------------------------------------------------------
              for(int i=0;i<maryRosters.Count;i++)
              {
                // Each roster drops that shift's user list, so the lists of later shifts move down
                // one place with their shifts. The bound check skips rosters whose aryShifts is
                // shorter.
                RosterStruct r = (RosterStruct)maryRosters[i];
                if(intIndex < r.aryShifts.Count)
                {
                  r.aryShifts.RemoveAt(intIndex);
                  maryRosters[i]=r;
                }
              }
              // ------------------------------------------------------------
              if(lstShifts.Items.Count>0)
              {
                // The selection stays at the same position in both lists, or moves to the new last
                // item when the last was removed.
                if(intIndex<lstShifts.Items.Count)
                {
                  lstShifts.SelectedIndex=intIndex;
                  lstAssignShifts.SelectedIndex=intIndex;
                }
                else
                {
                  lstShifts.SelectedIndex=lstShifts.Items.Count-1;
                  lstAssignShifts.SelectedIndex=lstShifts.Items.Count-1;
                }
              }
            }
            // Runs even when removal is refused. After a removal, the earlier shift's end moves
            // on: removing 14:00 from 06:00, 14:00, 22:00 turns the first entry into "06:00 to
            // 22:00".
            Shift_UpdateListBox();
          }
        }
      }
      catch{}
    }

  #region "Rosters"
    /// <summary>
    /// The getter returns the live list. The setter copies the rosters and lists each roster's name
    /// in both lstRosters and lstAssignRosters.
    /// </summary>
    public ArrayList Rosters
    {
      get
      {
        return maryRosters;
      }
      set
      {
        try
        {
          // lstAssignRosters is cleared and filled along with lstRosters.
          maryRosters = new ArrayList();
          lstRosters.Items.Clear();
          lstAssignRosters.Items.Clear();
          RosterStruct thisRoster;
          // ------------------------------------------------------------
          for(int i=0;i<value.Count;i++)
          {
            thisRoster = (RosterStruct)value[i];
            maryRosters.Add(thisRoster);
            lstRosters.Items.Add(thisRoster.strName);
            lstAssignRosters.Items.Add(thisRoster.strName);
          }
          if(lstRosters.Items.Count>0)
          {
            lstRosters.SelectedIndex=0;
            lstAssignRosters.SelectedIndex=0;
          }
        }
        catch{}
      }
    }

    /// <summary>
    /// Same rule as User_IsNameUnique: names compare case-insensitively, and the warning is shown
    /// here.
    /// </summary>
    private bool Roster_IsNameUnique(string strName)
    {
      // ------------------------------------------------------------
      // Local Variables
      // ------------------------------------------------------------
      bool bolResult = true;
      // ------------------------------------------------------------
      try
      {
        // ------------------------------------------------------------
        // Local variables
        // ------------------------------------------------------------
        RosterStruct thisRoster;
        // ------------------------------------------------------------
        for(int i=0;i<maryRosters.Count;i++)
        {
          thisRoster = (RosterStruct)maryRosters[i];
          if(thisRoster.strName.ToLower()==strName.ToLower())
          {
            bolResult=false;
            i=maryRosters.Count;
          }
        }
        if(!bolResult)MessageBox.Show("Name must be unique!",
                                          "Roster Name",
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Exclamation);
      }
      catch{}
      return bolResult;
    }


    /// <summary>
    /// Returns true when any roster has at least one user on the given shift index. The names of
    /// all such rosters are collected into one message rather than stopping at the first.
    /// </summary>
    private bool Roster_ShiftUsed(int intShiftIndex)
    {
      // ------------------------------------------------------------
      // Local Variables
      // ------------------------------------------------------------
      bool bolResult = false;
      // ------------------------------------------------------------
      try
      {
        // ------------------------------------------------------------
        // Local variables
        // ------------------------------------------------------------
        string strRosters = "";
        RosterStruct thisRoster;
        ArrayList aryUsers;
        // ------------------------------------------------------------
        for(int i=0;i<maryRosters.Count;i++)
        {
          thisRoster=(RosterStruct)maryRosters[i];
          // Include this check as while deleting the last Shift it crashes
          // when in list "Rosters" tab.
          if(intShiftIndex<thisRoster.aryShifts.Count)
          {
            // Each aryShifts entry is that shift's user list for this roster, and a non-empty one
            // marks the shift as used.
            aryUsers=(ArrayList)thisRoster.aryShifts[intShiftIndex];
            if(aryUsers.Count>0)
            {
              bolResult=true;
              // Names are joined with line breaks, one roster per line, under the heading text.
              strRosters = strRosters + thisRoster.strName + "\r\n";
            }
          }
        }

        // ------------------------------------------------------------
        if(strRosters != "")MessageBox.Show("Remove all Users from the \r\nShift in the following Rosters first!\r\n\r\n" + strRosters,
                                  "Shifts used in Rosters");
      }
      catch{}
      return bolResult;
    }

    #endregion

    #region "Rosters: Events"

    /// <summary>
    /// Adds a roster with the typed name, after the uniqueness check, to both roster lists.
    /// </summary>
    private void cmdRosterAdd_Click(object sender, System.EventArgs e)
    {
      try
      {
        frmInputBox.frmInputBox frmInputBox = new frmInputBox.frmInputBox();
        frmInputBox.Answer="";
        frmInputBox.Text="Enter new Roster Name";
        frmInputBox.ShowDialog();
        // ------------------------------------------------------------
        if(frmInputBox.ButtonResult() == DialogResult.OK)
        {
          frmInputBox.Answer=frmInputBox.Answer.Replace(";",",");
          if(Roster_IsNameUnique(frmInputBox.Answer))
          {
            RosterStruct NewRoster;
            NewRoster.strName=frmInputBox.Answer;
            ArrayList aryShifts = new ArrayList();
            // One empty user list per existing shift: three shifts give three lists, the same
            // layout that cmdShiftAdd_Click and cmdShiftRemove_Click keep up to date.
            for(int i=0;i<maryShifts.Count;i++)
            {
              ArrayList aryUsers = new ArrayList();
              aryShifts.Add(aryUsers);
            }
            NewRoster.aryShifts=aryShifts;
            maryRosters.Add(NewRoster);
            lstRosters.Items.Add(frmInputBox.Answer);
            // The new roster is selected at the end of both lists.
            lstRosters.SelectedIndex=lstRosters.Items.Count-1;
            lstAssignRosters.Items.Add(frmInputBox.Answer);
            lstAssignRosters.SelectedIndex=lstAssignRosters.Items.Count-1;
          }
        }
      }
      catch{}
    }

    /// <summary>
    /// Refreshes the roster details through Roster_Update on each selection change.
    /// </summary>
    private void livRosters_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      Roster_Update();
    }
  #endregion 
	}
}
