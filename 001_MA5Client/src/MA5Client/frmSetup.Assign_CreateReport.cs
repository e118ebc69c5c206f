/*
 * Builds an HTML report of user assignments for every roster and, on request, emails it to an
 * address the user types. Assign_CreateReport walks maryRosters and writes a title table for each
 * roster, then one row per shift. Each row pairs the shift's name, times and days with the users
 * it notifies, split into those sent immediately and those sent later as escalation. The email
 * handler keeps the typed address in frm.Report_LastEmail and passes the generated HTML as the
 * body to frm.MA5Server_SendEmail.
 */
using System;
using System.Drawing;
using System.Collections;

using HtmlReports;

namespace MA5Client
{
    public partial class frmSetup
    {
        /// <summary>
        /// Returns the whole HTML page as a string. Any exception while building it is caught, and
        /// the method then returns an empty string, because strRev is only set after PageEnd.
        /// </summary>
        private string Assign_CreateReport()
        {
            string strRev = "";
            string strHtml;
            string strBetween;
            string strHeader;
            int[] aryWidth;
            string[] aryData;
            Color aryBack;
            HtmlReports.cHtml objHtml;

            int intRoster;
            int intShift;

            int intSlave;
            int intUser;

            int intDay;
            string strData;

            DayOfWeek iDay;
            RosterStruct rosData;
            ShiftStruct shfData;
            UserStruct usrData;
            ArrayList arySlaves;
            ArrayList aryUnassigned;
            bool bolFound;

            try
            {
                // Header
                strBetween = "";
                objHtml = new cHtml();
                objHtml.PageStart("MA5 User Assignment Report");

                strHeader = "MA5 User Assignment Report for <br>" + frm.Company_Name;
                objHtml.Table.CellVertAlign = cHtml.clsTable.eCellVertAlign.top;
                // The page heading is a single-cell table 600 wide on a SteelBlue background. An
                // empty text line after it separates it from the first roster.
                objHtml.Table.BackColor.color = System.Drawing.Color.SteelBlue;

                objHtml.Add_TableStart(false);
                objHtml.Table.RowStart();
                objHtml.Table.CellStart(600);
                objHtml.Add_Text(strHeader, true, 2, Color.Black);
                objHtml.Table.CellEnd();
                objHtml.Table.RowEnd();
                objHtml.Add_TableEnd();

                objHtml.Add_Text("", false, 0, Color.Black);

                // Create a table for each Roster/Shift/Assignment
                for (intRoster = 0; intRoster < maryRosters.Count; intRoster++)
                {
                    rosData = (RosterStruct)maryRosters[intRoster];

                    strHeader = "Roster " + (intRoster + 1).ToString() + ": " + rosData.strName;
                    objHtml.Table.BackColor.color = System.Drawing.Color.SteelBlue;
                    objHtml.Add_TableStart(false);
                    objHtml.Table.RowStart();
                    objHtml.Table.CellStart(600);
                    objHtml.Add_Text(strHeader, true, 0, Color.Black);
                    objHtml.Table.CellEnd();
                    objHtml.Table.RowEnd();
                    objHtml.Add_TableEnd();

                    // Below each roster title, a transparent table holds a bold header row with
                    // columns 200 and 400 wide, followed by one row per shift.
                    objHtml.Table.BackColor.color = Color.Transparent;
                    objHtml.Add_TableStart(false);

                    aryWidth = new int[] { 200, 400 };
                    aryData = new string[] { "Shift", "User Assignment" };
                    objHtml.Add_TableRow(aryData, aryWidth, true, 0, Color.Black, Color.SteelBlue);

                    // The row colour starts at LightGray and is flipped before each row, so the
                    // first shift row is White, the second LightGray, and so on.
                    objHtml.Table.BackColor.color = Color.LightGray;
                    aryBack = Color.Black;
                    for (intShift = 0; intShift < rosData.aryShifts.Count; intShift++)
                    {
                        // The shift's definition is taken from maryShifts at the same position the
                        // shift has within this roster's aryShifts list.
                        shfData = (ShiftStruct)maryShifts[intShift];

                        if (objHtml.Table.BackColor.color == System.Drawing.Color.White)
                        {
                            objHtml.Table.BackColor.color = System.Drawing.Color.LightGray;
                        }
                        else
                        {
                            objHtml.Table.BackColor.color = System.Drawing.Color.White;
                        }

                        objHtml.Table.RowStart();

                        // First cell has the Shift name, times and days
                        objHtml.Table.CellStart();
                        objHtml.Add_Text(shfData.strName, true, 0, Color.Black);
                        strBetween = Shift_TimeText(intShift) + " starting <br>";
                        for (intDay = 0; intDay < shfData.bolDays.Length; intDay++)
                        {
                            if (shfData.bolDays[intDay])
                            {
                                // Each true flag in bolDays adds the first three letters of the
                                // DayOfWeek name for that index. Index 0 gives Sun and 1 gives
                                // Mon, so with only Mon and Wed set the text ends in ' starting
                                // <br> Mon Wed'.
                                iDay = (DayOfWeek)intDay;
                                strBetween = strBetween + " " + iDay.ToString().Substring(0, 3);
                            }
                        }

                        objHtml.Add_Text(strBetween, false, 0, Color.Black);
                        objHtml.Table.CellEnd();
                        // First cell Done

                        // Second cell has the immediate assignments
                        objHtml.Table.CellStart();
                        strBetween = "... send immediately on alarm to<br>";
                        arySlaves = (ArrayList)rosData.aryShifts[intShift];
                        // The names are copied into aryUnassigned as strings. They can then be
                        // blanked as they are placed without touching the roster's own list.
                        aryUnassigned = new ArrayList();
                        for (intUser = 0; intUser < arySlaves.Count; intUser++)
                        {
                            aryUnassigned.Add(arySlaves[intUser].ToString());
                        }

                        for (intUser = 0; intUser < aryUnassigned.Count; intUser++)
                        {
                            strData = aryUnassigned[intUser].ToString();
                            bolFound = false;
                            // A name is an immediate recipient when a user with exactly that name
                            // has an address containing '@'. Setting intSlave to the count ends
                            // the search at the first such user.
                            for (intSlave = 0; intSlave < maryUsers.Count; intSlave++)
                            {
                                usrData = (UserStruct)maryUsers[intSlave];
                                if (strData == usrData.strName)
                                {
                                    if (usrData.strAddress.IndexOf('@') > -1)
                                    {
                                        bolFound = true;
                                        intSlave = maryUsers.Count;
                                    }
                                }
                            }
                            if (bolFound)
                            {
                                strBetween = strBetween + strData + "<br>";
                                aryUnassigned[intUser] = "";
                            }
                        }

                        // After the '@' pass, the first name still left is also sent immediately.
                        // Setting intUser to the count stops this loop after that one name.
                        for (intUser = 0; intUser < aryUnassigned.Count; intUser++)
                        {
                            strData = aryUnassigned[intUser].ToString();
                            if (strData != "")
                            {
                                strBetween = strBetween + strData + "<br>";
                                aryUnassigned[intUser] = "";
                                intUser = aryUnassigned.Count;
                            }
                        }
                        // Not found so send as an escalation
                        for (intUser = 0; intUser < aryUnassigned.Count; intUser++)
                        {
                            // Every remaining name is listed with its own 'Wait Mins' line in
                            // front of it. For example, user A (address with '@') and users B and
                            // C (without) give A and B immediately and C as the escalation.
                            strData = aryUnassigned[intUser].ToString();
                            if (strData != "")
                            {
                                strBetween = strBetween + "... then send after Alarm Group 'Wait Mins' if no response to<br>";
                                strBetween = strBetween + strData + "<br>";
                            }
                        }
                        objHtml.Add_Text(strBetween, false, 0, Color.Black);

                        objHtml.Table.CellEnd();

                        objHtml.Table.RowEnd();
                    }

                    objHtml.Add_TableEnd();
                    objHtml.Add_Text("", false, 0, Color.Black);
                }

                objHtml.PageEnd();
                strRev = objHtml.Source;
            }
            catch
            {
            }

            strHtml = strRev;
            return strHtml;
        }

        private void lblAssign_EmailReport_Click(object sender, EventArgs e)
        {
            string strFile;

            frmInputBox.frmInputBox objBox;

            try
            {
                objBox = new frmInputBox.frmInputBox();
                objBox.Answer = frm.Report_LastEmail;
                objBox.Text = "Enter Email Address";
                objBox.ShowDialog();

                if (objBox.ButtonResult() == System.Windows.Forms.DialogResult.OK)
                {
                    strFile = frm.mstrDataTempFolder + "\\MA5_User_Assignments.html";

                    // The typed address is kept in frm.Report_LastEmail, so the box opens with it
                    // the next time.
                    frm.Report_LastEmail = objBox.Answer;
                    System.Collections.Generic.List<string> lstEmail = new System.Collections.Generic.List<string>();
                    lstEmail.Add(objBox.Answer);
                    string strSubj = "MA5 Client Activity Report for " + this.Company_Name + " for ";
                    // The report HTML becomes the email body, sent to the single address entered
                    // under the subject MA5 User Assignments. A cancelled box sends nothing, and
                    // exceptions are swallowed.
                    string strBody = Assign_CreateReport();

                    frm.MA5Server_SendEmail(lstEmail, "MA5 User Assignments", strBody);

                }
            }
            catch
            {
            }
        }
    }
}
