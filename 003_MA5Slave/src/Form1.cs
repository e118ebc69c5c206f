/*
 * Runs alongside Microscan and keeps its alarm setup in step. On load, Startup reads and corrects
 * Microscan's INI settings, registers this program as a Microscan accessory, works out the log
 * file and the source and target alarm folders, and restarts Microscan if the pager mma setting
 * had to be switched on. A one-second timer then drives everything else: it updates the clock,
 * closes the form once Microscan is gone, and every ten seconds pushes pending alarm group changes
 * into Microscan and moves alarm text files to the target folder. Events go through AddLog, which
 * keeps the list box and the log file in step, newest first.
 */
using AppTools;
using IniFiles;
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using HelpViewer;
using csoMicroscan;
using System.Diagnostics;

namespace MA5Slave
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Time of the last scan. Dividing the difference in ticks by TimeSpan.TicksPerSecond
        /// gives whole seconds for the 10-second countdown.
        /// </summary>
        DateTime mdatLastScan = DateTime.Now;
        /// <summary>
        /// Folder checked for an AlarmGroups.set file on each scan; Startup sets it to the
        /// Microscan directory plus Alarms\Setup.
        /// </summary>
        string mstrSlaveSetupFolder = "";
        /// <summary>
        /// Full path of the log file, empty until Startup sets it; before that, AddLog still adds
        /// to the list but its file write fails and the error is swallowed.
        /// </summary>
        string mstrLogFile = "";
        App MyApp = new App();
        /// <summary>
        /// True when running under the Visual Studio hosting process; it stops the form from
        /// closing itself when Microscan is absent and from cancelling its close when Microscan is
        /// present.
        /// </summary>
        bool mbolDebugging = false;
        /// <summary>
        /// Folder that Microscan's pager writes alarm files to (Microscan directory plus Alarms);
        /// it is the source of the moves.
        /// </summary>
        string mstrMicroscanAlarmsFolder = "";
        /// <summary>
        /// Target folder for moved alarm files, read from MA5Slave.ini; it defaults to the source
        /// folder when that setting is empty.
        /// </summary>
        string mstrAlarmsFolder = "";
        /// <summary>
        /// True only when the target differs from the source ignoring case, so files are never
        /// moved into their own folder.
        /// </summary>
        bool mbolCopy = false;

        public Form1()
        {
            InitializeComponent();
        }

        [STAThread]
        static void Main()
        {
            // The form is started only when IsAppRunning reports no instance under this name;
            // otherwise Main returns and the process ends.
            if (!new AppTools.StartUp().IsAppRunning("MA5 Slave"))
                Application.Run(new Form1());
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                Process MyProcess = Process.GetCurrentProcess();
                // A process name containing .vshost marks a run under the debugger host.
                mbolDebugging = MyProcess.ProcessName.IndexOf(".vshost") > -1;

                // Startup must run before the log is read because it fills in mstrLogFile.
                bool bolExit = Startup();

                if (File.Exists(mstrLogFile))
                {
                    // Lines are read in file order, which is newest first, so the list is rebuilt
                    // in the order it had when it was saved.
                    using (StreamReader oSR = new StreamReader(mstrLogFile))
                    {
                        while (oSR.Peek() >= 0)
                        {
                            lstInfo.Items.Add(oSR.ReadLine());
                        }
                    }
                }
                // This is written after the reload, so the start message lands above the old
                // history.
                AddLog("MA5 Slave starting...");

                // Startup returns true when it had to switch the pager mma setting on, and
                // Microscan is then restarted.
                if (bolExit == true)
                {
                    Microscan MS = new Microscan();
                    MS.MicroscanReStart();
                }
            }
            catch { }
        }

        /// <summary>
        /// Inserts a timestamped entry at the top of the list, trims the oldest entries from the
        /// bottom, then rewrites the whole log file from the list so that file and list match. Any
        /// error is swallowed, including the one raised by an empty log path before Startup has set
        /// it.
        /// </summary>
        private void AddLog(string strLog)
        {
            try
            {
                string strMsg = DateTime.Now.ToString("dd-MMM-yy HH:mm:ss");
                // Index 0 always holds the newest entry; the stamp is day, abbreviated month and
                // two-digit year, then 24-hour time.
                lstInfo.Items.Insert(0, strMsg + " - " + strLog);

                // ------------------------------------------------------
                // Make sure that we only have a maximum of 100 items in the log file
                // 23/12/07
                // ------------------------------------------------------
                int iCnt = lstInfo.Items.Count - 1;

                // Removes from the last index downwards, so each removal never shifts an entry
                // that is still to be checked.
                while (iCnt > 100)
                {
                    lstInfo.Items.RemoveAt(iCnt);
                    iCnt = iCnt - 1;
                }

                // ------------------------------------------------------
                // Save to the log file
                // ------------------------------------------------------
                using (System.IO.StreamWriter oSW = new System.IO.StreamWriter(mstrLogFile, false))
                {
                    // The file is overwritten, not appended, with the list in display order.
                    for (iCnt = 0; iCnt < lstInfo.Items.Count; iCnt++)
                    {
                        oSW.WriteLine(lstInfo.Items[iCnt].ToString());
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Fires every second. It first updates the clock, then either closes the form because
        /// Microscan has gone or counts down to the next scan. A scan runs once ten or more seconds
        /// have passed since mdatLastScan.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // ----------------------------------------------------
                // Check to see if Microscan is closing & so we need to close
                // ----------------------------------------------------
                bool bolClose = false;
                lblStatusBarTime.Text = DateTime.Now.ToString("HH:mm:ss");

                // ----------------------------------------------------
                // Check to see if Microscan is running
                // ----------------------------------------------------
                if (MyApp.AppRunning("MicroScanV5", "") == false)
                {
                    if (!mbolDebugging)
                    {
                        bolClose = true;
                        // Close raises Form1_FormClosing, which now lets the form close because
                        // Microscan is no longer running.
                        Close();
                    }
                }

                if (bolClose == true)
                {
                    lblStatusBarTimer.Text = "Closing...";
                }
                else
                {
                    // Seconds left until the next scan. With 3.7 s elapsed, the integer division
                    // gives 3, so i is 7 and the label shows "Scan in 7 secs".
                    int i = (int)(10 - ((DateTime.Now.Ticks - mdatLastScan.Ticks) / TimeSpan.TicksPerSecond));
                    // An i below 1 means ten seconds have passed. An i above 10 means the clock
                    // moved backwards. Either case starts a scan and resets the countdown.
                    if (i < 1 || i > 10)
                    {
                        mdatLastScan = DateTime.Now;

                        lblStatusBarTimer.Text = "Scanning now...";
                        // 1. Update any alarm group messages 9/4/10
                        if (System.IO.File.Exists(mstrSlaveSetupFolder + "\\AlarmGroups.set") == true)
                        {
                            // The constructor already loads the file and updates Microscan; the
                            // loop below only builds a log line of the names, so groups A and B
                            // give "A;B".
                            cAlarmGroups AG = new cAlarmGroups(mstrSlaveSetupFolder);
                            string strValue = "";
                            for (int iCnt = 0; iCnt < AG.Count; iCnt++)
                            {
                                AG.Index = iCnt;
                                if (iCnt > 0)
                                {
                                    strValue = strValue + ";";
                                }
                                strValue = strValue + AG.Name;
                            }
                            AddLog(strValue);
                            AG.UpdateMicroscan();
                            // Deleting the file means each change is applied once; the next update
                            // happens only when a new .set file appears.
                            System.IO.File.Delete(mstrSlaveSetupFolder + "\\AlarmGroups.set");
                        }

                        //
                        // 2. Move any alarm files to the network so Slave devices can see them 9/4/10
                        //

                        if (mbolCopy == true)
                        {
                            // Only *.txt files directly inside the source folder are moved.
                            DirectoryInfo path = new DirectoryInfo(mstrMicroscanAlarmsFolder);
                            FileInfo[] alarms = path.GetFiles("*.txt");
                            if (alarms.Length > 0)
                            {
                                for (int iFile = 0; iFile < alarms.Length; iFile++)
                                {
                                    // 3. Move the alarm files 23/2/10
                                    // If we get an error then it means File.Move will fail because the file is already there,
                                    // so do nothing
                                    try
                                    {
                                        // Shows a one-based count of the file being moved.
                                        lblFileCopy.Text = "Moving alarm file ... " + (iFile + 1).ToString();

                                        string strSource = alarms[iFile].FullName;
                                        string strDest = mstrAlarmsFolder + "\\Alarm";
                                        int iFileNum = 0;
                                        // Takes the first free number counting up from 0, so with
                                        // Alarm0.txt and Alarm1.txt present the file becomes
                                        // Alarm2.txt.
                                        while (System.IO.File.Exists(strDest + iFileNum.ToString() + ".txt"))
                                        {
                                            iFileNum++;
                                        }
                                        strDest = strDest + iFileNum.ToString() + ".txt";
                                        // If a move fails, the error is swallowed and the file
                                        // stays in the source folder, so it is tried again on the
                                        // next scan.
                                        System.IO.File.Move(strSource, strDest);
                                    }
                                    catch { }
                                }
                                // Clears the progress text once every file has been tried.
                                lblFileCopy.Text = "";
                            }
                        }
                    }
                    else
                    {
                        // Between scans the label counts down from 10 to 1.
                        lblStatusBarTimer.Text = "Scan in " + i.ToString() + " secs";
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Reads Microscan's directory and its job setup and data directories from win.ini, and
        /// enforces minimum timings in Microscan.ini. It then registers this program as a Microscan
        /// accessory, turns on the pager with its alarm folder, and reads the alarm folders from
        /// MA5Slave.ini. Returns true when the pager mma key was not already "1". Any exception
        /// skips the remaining steps and is swallowed, leaving later fields at their defaults.
        /// </summary>
        private bool Startup()
        {
            // ---------------------------------------------
            // Startup MA5 Slave
            // ---------------------------------------------
            // 1. Setup the alarm accessory program 9/11/08
            // 2. Check the Microscan Alarm Folder to check for alarms
            // 3. Move any Microscan message files to the network so Slave devices can read them 9/4/10
            //
            bool bolExit = false;

            try
            {
                string strValue = "";
                int iTime = 0;
                // One INI object is reused throughout: each Value read or write acts on the
                // FileName, AppName and KeyName assigned just before, so the order of the
                // assignments matters.
                INI MicroscanIni = new INI();
                MicroscanIni.FileName = "win.ini";
                MicroscanIni.AppName = "mscanv5";
                MicroscanIni.KeyName = "directory";
                string strDir = MicroscanIni.Value;
                string strFileName = strDir + "\\Microscan.ini";
                MicroscanIni.FileName = strFileName;
                // Check that the accessory close time is more than 30 seconds 28/10/09
                MicroscanIni.AppName = "setup";
                MicroscanIni.KeyName = "accessoryclosetime";
                strValue = MicroscanIni.Value;
                // A missing or non-numeric value counts as 0. Val keeps the leading number, so
                // "45.7" becomes 45 after the cast.
                if (!Information.IsNumeric(strValue))
                {
                    strValue = "0";
                }
                iTime = (int)Conversion.Val(strValue);
                // Values under 30 are raised to 30 and written back; 20 becomes 30, while 45 is
                // left as it is.
                if (iTime < 30)
                {
                    iTime = 30;
                    MicroscanIni.Value = iTime.ToString();
                }

                // Check that the restart delay time is greater than 15 seconds 16/11/09
                MicroscanIni.FileName = strFileName;
                MicroscanIni.AppName = "setup";
                MicroscanIni.KeyName = "restartdelaytime";
                strValue = MicroscanIni.Value;
                if (!Information.IsNumeric(strValue))
                {
                    strValue = "0";
                }
                iTime = (int)Conversion.Val(strValue);
                // Same rule with a floor of 15.
                if (iTime < 15)
                {
                    iTime = 15;
                    MicroscanIni.Value = iTime.ToString();
                }

                MicroscanIni.FileName = "win.ini";
                MicroscanIni.AppName = "mscanv5";
                MicroscanIni.KeyName = "jobsetupdir";
                string strSetupDir = MicroscanIni.Value;
                // The accessory and pager settings below live in a win.ini inside the job setup
                // directory.
                strFileName = MicroscanIni.Value + "\\win.ini";

                MicroscanIni.FileName = "win.ini";
                MicroscanIni.AppName = "mscanv5";
                MicroscanIni.KeyName = "jobdatadir";
                // The log goes in jobdatadir\MA5Slave, and the folder is created if it does not
                // exist.
                mstrLogFile = MicroscanIni.Value + "\\MA5Slave";
                if ((System.IO.Directory.Exists(mstrLogFile) == false))
                {
                    System.IO.Directory.CreateDirectory(mstrLogFile);
                }
                mstrLogFile = mstrLogFile + "\\MA5Slave.log";

                // -------------------------------------------------------------
                // 1. Setup the alarm accessory program 9/11/08
                // -------------------------------------------------------------
                MicroscanIni.FileName = strFileName;
                MicroscanIni.AppName = "Accessory_Setup";
                // Each entry's value is searched for this program's exe name, ignoring case; the
                // key of the first match becomes the slot to reuse.
                System.Collections.ArrayList colList = MicroscanIni.Section;
                string strFile = MyApp.AppExe() + ".exe";
                int iItem = -1;
                for (int iCnt = 0; iCnt < colList.Count; iCnt++)
                {
                    INI.IniStruct iniItem = (INI.IniStruct)colList[iCnt];
                    if ((iniItem.strValue.ToLower().IndexOf(strFile.ToLower()) > -1))
                    {
                        iItem = (int)Conversion.Val(iniItem.strKey);
                        // Ends the loop after the first match.
                        iCnt = colList.Count;
                    }
                }

                bool bolFound = true;
                // When there is no existing entry, the lowest free numeric key is taken, so keys
                // 0, 1 and 3 give 2.
                if (iItem == -1)
                {
                    while (bolFound == true)
                    {
                        bolFound = false;
                        iItem = iItem + 1;
                        for (int iCnt = 0; iCnt < colList.Count; iCnt++)
                        {
                            INI.IniStruct iniItem = (INI.IniStruct)colList[iCnt];
                            if ((iniItem.strKey == iItem.ToString()))
                            {
                                bolFound = true;
                            }
                        }
                    }
                }
                // KeyName is kept across the AppName change, so Accessory_Setup gets the exe path
                // and Accessory_Run gets "1", both under the same numbered key.
                MicroscanIni.KeyName = iItem.ToString();
                MicroscanIni.Value = MyApp.AppPath() + "\\" + strFile + ",MA5 Slave";
                MicroscanIni.AppName = "Accessory_Run";
                MicroscanIni.Value = "1";

                MicroscanIni.AppName = "Pager";
                MicroscanIni.KeyName = "Protocol";
                MicroscanIni.Value = "2";

                mstrMicroscanAlarmsFolder = strDir + "\\Alarms";
                MicroscanIni.AppName = "Pager";
                MicroscanIni.KeyName = "Dir";
                // Points the pager's Dir at the source alarm folder, which the timer later
                // empties.
                MicroscanIni.Value = mstrMicroscanAlarmsFolder;
                if ((System.IO.Directory.Exists(mstrMicroscanAlarmsFolder) == false))
                {
                    System.IO.Directory.CreateDirectory(mstrMicroscanAlarmsFolder);
                }

                // A new AlarmGroups.set is looked for in this setup subfolder on each scan.
                mstrSlaveSetupFolder = strDir + "\\Alarms\\Setup";
                if ((System.IO.Directory.Exists(mstrSlaveSetupFolder) == false))
                {
                    System.IO.Directory.CreateDirectory(mstrSlaveSetupFolder);
                }

                MicroscanIni.AppName = "Pager";
                MicroscanIni.KeyName = "Enable";
                MicroscanIni.Value = "1";

                MicroscanIni.AppName = "Pager";
                MicroscanIni.KeyName = "mma";
                // bolExit is true only if mma held anything other than "1" before it is set to "1"
                // here.
                bolExit = !(MicroscanIni.Value == "1");
                MicroscanIni.Value = "1";

                // -------------------------------------------------------------
                // 3. Move the Microscan messages (alarms) to the network so that Slave devices can see them & acknowledge
                // -------------------------------------------------------------
                MicroscanIni.FileName = strSetupDir + "\\MA5Slave.ini";
                MicroscanIni.AppName = "General";
                MicroscanIni.KeyName = "SourceAlarmFolder";
                // SourceAlarmFolder is rewritten on every start. TargetAlarmFolder is then read,
                // and if it is empty it is set to the source folder.
                MicroscanIni.Value = mstrMicroscanAlarmsFolder;
                MicroscanIni.KeyName = "TargetAlarmFolder";
                mstrAlarmsFolder = MicroscanIni.Value;
                if ((mstrAlarmsFolder == ""))
                {
                    mstrAlarmsFolder = mstrMicroscanAlarmsFolder;
                    MicroscanIni.Value = mstrAlarmsFolder;
                }
                mbolCopy = (mstrAlarmsFolder.ToLower() != mstrMicroscanAlarmsFolder.ToLower());
            }
            catch { }
            // Also false when an exception happened before mma was read.
            return bolExit;
        }

        /// <summary>
        /// While Microscan is running and the program is not being debugged, closing is cancelled
        /// and Microscan is asked to close. The timer then sees that it has gone and calls Close
        /// again, which this handler allows and logs.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ------------------------------------------------------
            // If Microscan is still running then we need to let it close before MA5 Slave closes
            // ------------------------------------------------------
            try
            {
                if ((MyApp.AppRunning("MicroScanV5", "") == true && !mbolDebugging))
                {
                    e.Cancel = true;
                    MyApp.App_SendMsg("Tray32WndClass", "", "APPCLOSE");
                }
                else
                {
                    e.Cancel = false;
                    AddLog("MA5 Slave closing...");
                }
            }
            catch { }
        }


        #region " Menu Routines "

        private void mnuF_Exit_Click(object sender, EventArgs e)
        {
            // Goes through Form1_FormClosing like any other close.
            Close();
        }

        private void mnuH_Help_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens MA5.chm from the program folder at the Slave overview topic; errors such
                // as a missing file are ignored.
                cHtmlHelp Help = new cHtmlHelp(Handle, MyApp.AppPath() + "\\MA5.chm");
                Help.ShowTopic("Slave-Overview.html");
            }
            catch { }
        }

        private void mnuH_About_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows the configured source and target alarm folders along with the licence
                // line.
                string strDetails = "Licence Type = Not required." + "\r\n" + "Author = Sam Example (support@vendor.example)" + "\r\n" + "Source Alarms Folder = " + mstrMicroscanAlarmsFolder + "\r\n" + "Target Alarms Folder = " + mstrAlarmsFolder;
                MyApp.ShowAbout("MA5 Slave", strDetails, "www.vendor.example");
            }
            catch { }
        }
        #endregion
    }
}
