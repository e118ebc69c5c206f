/*
 * Lets the user maintain the non-active alarm folders held in mlstSlaveFolders, whose entries line
 * up by index with the items of the lstSlaveFolders list box. Adding a folder appends to both at
 * once. The name, enabled flag and folder path of the selected entry are each edited by reading
 * the entry, changing one field and storing it back at the same index. Clicking the text box or
 * the button for a field opens the same editor.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace MA5Client
{
    public partial class frmSetup
    {
        private void lstAlarmFolders_SelectedIndexChanged(object sender, EventArgs e)
        {
            AlarmFolders_Update();
        }

        private void cmdAlarmFoldersAdd_Click(object sender, EventArgs e)
        {
            frmInputBox.frmInputBox objBox;
            string strData;
            AlarmFolderStruct data;

            objBox = new frmInputBox.frmInputBox();
            // The suggested name counts the existing folders, so with two folders already present
            // the box opens with PC3.
            objBox.Answer = "PC" + (mlstSlaveFolders.Count + 1).ToString();
            objBox.Text = "Add a new Non-Active Folder";
            objBox.ShowDialog();
            if (objBox.ButtonResult() == DialogResult.OK)
            {
                // Semicolons are removed from the typed name. The new folder starts disabled with
                // no path, and it is appended to the list and the list box together so their
                // indexes stay equal.
                strData = objBox.Answer.Replace(";", "");
                data = new AlarmFolderStruct();
                data.strName = strData;
                data.bolEnabled = false;
                data.strFolder = "";
                mlstSlaveFolders.Add(data);
                lstSlaveFolders.Items.Add(strData);
                // Selecting the last item makes the folder just added the current one.
                lstSlaveFolders.SelectedIndex = lstSlaveFolders.Items.Count - 1;
            }

        }
        private void AlarmFolders_EditName()
        {
            int intIndex;
            frmInputBox.frmInputBox objBox;
            string strData;
            AlarmFolderStruct data;

            intIndex = lstSlaveFolders.SelectedIndex;
            // With nothing selected (index -1) there is no entry to rename, so the dialog is not
            // shown.
            if (intIndex > -1)
            {
                objBox = new frmInputBox.frmInputBox();
                objBox.Answer = txtAlarmFoldersName.Text;
                objBox.Text = "Edit Non-Active Folder Ref Name";
                objBox.ShowDialog();
                if (objBox.ButtonResult() == DialogResult.OK)
                {
                    strData = objBox.Answer.Replace(";", "");
                    // The entry is read out, renamed and written back at the same index. The list
                    // box item and the name box are then updated, so all three show the same text.
                    data = mlstSlaveFolders[intIndex];
                    data.strName = strData;
                    mlstSlaveFolders[intIndex] = data;
                    lstSlaveFolders.Items[intIndex] = strData;
                    txtAlarmFoldersName.Text = strData;
                }
            }
        }
        private void txtAlarmFoldersName_Click(object sender, EventArgs e)
        {
            AlarmFolders_EditName();
        }

        private void cmdAlarmFoldersName_Click(object sender, EventArgs e)
        {
            AlarmFolders_EditName();
        }

        private void chkAlarmFoldersEnable_CheckedChanged(object sender, EventArgs e)
        {
            int intIndex;
            AlarmFolderStruct data;
            intIndex = lstSlaveFolders.SelectedIndex;
            if ((intIndex > -1))
            {
                // The change is stored only while the check box's Tag holds true; otherwise
                // toggling the box leaves the folder's enabled flag as it was.
                if (((bool)chkAlarmFoldersEnable.Tag) == true)
                {
                    data = mlstSlaveFolders[intIndex];
                    data.bolEnabled = chkAlarmFoldersEnable.Checked;
                    mlstSlaveFolders[intIndex] = data;
                }
            }
        }

        private void AlarmFolders_EditFolder()
        {
            int intIndex;
            string strFldr;
            AlarmFolderStruct data;

            try
            {

                intIndex = lstSlaveFolders.SelectedIndex;
                if (intIndex > -1)
                {
                    folderBrowserDialog1.Description = "Select Non-Active Alarm Folder";
                    // The browser opens at the folder already shown for the entry. Any exception
                    // from the dialog or the list update is swallowed by the empty catch.
                    folderBrowserDialog1.SelectedPath = txtAlarmFoldersFolder.Text;
                    folderBrowserDialog1.ShowNewFolderButton = true;
                    if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                    {
                        strFldr = folderBrowserDialog1.SelectedPath;
                        txtAlarmFoldersFolder.Text= strFldr;
                        data = mlstSlaveFolders[intIndex];
                        data.strFolder = strFldr;
                        mlstSlaveFolders[intIndex] = data;
                    }
                }
            }
            catch
            {
            }

        }
        private void txtAlarmFoldersFolder_Click(object sender, EventArgs e)
        {
            AlarmFolders_EditFolder();
        }

        private void cmdAlarmFoldersFolder_Click(object sender, EventArgs e)
        {
            AlarmFolders_EditFolder();
        }
    }
}
