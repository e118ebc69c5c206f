/*
 * Holds the list of alarm groups read from AlarmGroups.set in a setup folder, one group per line
 * as name;roster;wait minutes. It also copies the group names into the Pager slots of the win.ini
 * in Microscan's job setup directory. The constructor loads the file and pushes the names to
 * Microscan at once. Callers read one group at a time by setting Index or IndexByName and then
 * reading Name, Roster and WaitMins, which return empty values while nothing is selected.
 * Assigning AlarmGroups replaces the list and rewrites the file through Save.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections;
using System.Windows.Forms;
using MA5Client;

namespace MA5Slave
{
    public class cAlarmGroups
    {
        // ---------------------------------------------------------
        // Module-Level Declarations
        // ---------------------------------------------------------
        // Errors handled internally
        string mstrSetupFolder = "";
        /// <summary>
        /// Path of the AlarmGroups.set file, used both for loading and for saving.
        /// </summary>
        string mstrSetupFile = "";
        /// <summary>
        /// AlarmGroupStruct items in file order; since the list is public, callers can change it
        /// directly without it being saved.
        /// </summary>
        public ArrayList maryAlarmGroups = new ArrayList();
        /// <summary>
        /// Position of the selected group, or -1 when nothing is selected.
        /// </summary>
        int mintIndex = -1;

        /// <summary>
        /// The selected group, read by Name, Roster and WaitMins; its name and roster are empty
        /// when nothing is selected.
        /// </summary>
        AlarmGroupStruct alarm_group = new AlarmGroupStruct();

        public cAlarmGroups(string strSetupFolder)
        {
            // --------------------------------------------------------
            // This sub is the Constructor for the class to declare the instance
            // --------------------------------------------------------
            try
            {
                // --------------------------------------------------------
                // Save any parameters 4/7/10
                // --------------------------------------------------------
                mstrSetupFolder = strSetupFolder;
                mstrSetupFile = strSetupFolder + "\\AlarmGroups.set";
                // --------------------------------------------------------
                // Initialse any variables 2/7/10
                // --------------------------------------------------------
                AlarmGroup_SetNone();
                // --------------------------------------------------------
                // Load any settings 4/7/10
                // --------------------------------------------------------
                AlarmGroups_Load();
                // Microscan's Pager slots are updated as soon as the object is built, before any
                // caller uses it.
                UpdateMicroscan();
            }
            catch { }
        }

        /// <summary>
        /// Clears the selection: Index becomes -1, and Name and Roster return empty strings.
        /// </summary>
        void AlarmGroup_SetNone()
        {
            try
            {
                alarm_group = new AlarmGroupStruct();
                alarm_group.strName = "";
                alarm_group.strRoster = "";
                mintIndex = -1;
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds the list from the setup file. A missing or unreadable file leaves the list
        /// empty, and the selection is cleared either way.
        /// </summary>
        private void AlarmGroups_Load()
        {
            string[] strParams;
            string strLine = "";
            AlarmGroupStruct item = new AlarmGroupStruct();

            maryAlarmGroups.Clear();
            try
            {
                if (System.IO.File.Exists(mstrSetupFile) == true)
                {
                    using (System.IO.StreamReader oSR = new System.IO.StreamReader(mstrSetupFile))
                    {
                        while (oSR.Peek() >= 0)
                        {
                            strLine = oSR.ReadLine().Trim();
                            // Split always yields at least one field, so every line, even a blank
                            // one, adds a group; missing roster and wait fields default to empty
                            // and 0.
                            strParams = strLine.Split(';');
                            if (strParams.Length > 0)
                            {
                                item = new AlarmGroupStruct();
                                item.strName = strParams[0];
                                if (strParams.Length > 1)
                                {
                                    item.strRoster = strParams[1];
                                }
                                else
                                {
                                    item.strRoster = "";
                                }
                                if (strParams.Length > 2)
                                {
                                    // Val reads the leading number, so "15 mins" gives 15 and
                                    // plain text gives 0.
                                    item.intWaitMins = (int)Conversion.Val(strParams[2]);
                                }
                                else
                                {
                                    item.intWaitMins = 0;
                                }
                                maryAlarmGroups.Add(item);
                            }
                        }
                    }
                }
            }
            catch { }
            AlarmGroup_SetNone();
        }

        /// <summary>
        /// Overwrites the setup file with one line per group, in list order.
        /// </summary>
        public void Save()
        {
            // --------------------------------------------------------
            // Save data to disk
            // --------------------------------------------------------
            try
            {
                string strValue = "";
                AlarmGroupStruct item;

                using (System.IO.StreamWriter oSW = new System.IO.StreamWriter(mstrSetupFile, false))
                {
                    for (int intLoop = 0; intLoop < maryAlarmGroups.Count; intLoop++)
                    {
                        item = (AlarmGroupStruct)maryAlarmGroups[intLoop];

                        // Semicolons inside name and roster become commas, so each line reloads as
                        // three fields: name "A;B", roster "R" and 10 minutes are written as
                        // "A,B;R;10".
                        strValue = item.strName.Replace(";", ",") + ";" + item.strRoster.Replace(";", ",") + ";" + item.intWaitMins.ToString();
                        oSW.WriteLine(strValue);
                    }
                }
            }
            catch { }
        }

        //---------------------------------------------------------
        // Declare Properties methods
        //---------------------------------------------------------
        public ArrayList AlarmGroups
        {
            get
            {
                return maryAlarmGroups;
            }

            set
            {
                // A copy is taken first: the value may be this very list.
                value = new ArrayList(value);
                maryAlarmGroups.Clear();
                for (int intLoop = 0; intLoop < value.Count; intLoop++)
                {
                    AlarmGroupStruct item = (AlarmGroupStruct)value[intLoop];

                    maryAlarmGroups.Add(item);
                }

                // Any previous selection is cleared, then the new list is written to disk.
                AlarmGroup_SetNone();
                Save();
            }
        }

        public int Index
        {
            get
            {
                return mintIndex;
            }
            set
            {
                // Out-of-range values, including -1, clear the selection instead of throwing.
                if (value > -1 && value < maryAlarmGroups.Count)
                {
                    mintIndex = value;
                    alarm_group = (AlarmGroupStruct)maryAlarmGroups[value];
                }
                else
                {
                    AlarmGroup_SetNone();
                }
            }
        }

        public string IndexByName
        {
            get
            {
                return alarm_group.strName;
            }
            set
            {
                try
                {
                    bool bolFound = false;
                    AlarmGroupStruct item;
                    for (int iCnt = 0; iCnt < maryAlarmGroups.Count; iCnt++)
                    {
                        item = (AlarmGroupStruct)maryAlarmGroups[iCnt];
                        // Matching is exact and case-sensitive and stops at the first match; an
                        // unknown name clears the selection.
                        if (item.strName == value)
                        {
                            bolFound = true;
                            mintIndex = iCnt;
                            alarm_group = item;
                            iCnt = maryAlarmGroups.Count;
                        }
                    }
                    if ((bolFound == false))
                        AlarmGroup_SetNone();
                }
                catch { }
            }
        }


        public int Count
        {
            get
            {
                return maryAlarmGroups.Count;
            }
        }

        public string Name
        {
            get
            {
                return alarm_group.strName;
            }
        }

        public int WaitMins
        {
            get
            {
                return alarm_group.intWaitMins;
            }
        }

        public string Roster
        {
            get
            {
                return alarm_group.strRoster;
            }
        }


        /// <summary>
        /// Writes up to 16 group names into the job setup win.ini under the key PagerN, in both the
        /// Pager and Pager.Name sections. Nothing is written if that file does not exist.
        /// </summary>
        public void UpdateMicroscan()
        {
            try
            {
                IniFiles.INI MicroscanINI = new IniFiles.INI();
                MicroscanINI.FileName = "win.ini";
                MicroscanINI.AppName = "mscanv5";
                MicroscanINI.KeyName = "jobsetupdir";
                string strFile = MicroscanINI.Value + "\\win.ini";
                string strValue = "";
                if (System.IO.File.Exists(strFile) == true)
                {
                    MicroscanINI.FileName = strFile;
                    // Slots past the end of the list are blanked: with 3 groups, Pager0 to Pager2
                    // get names and Pager3 to Pager15 are cleared. Groups after the 16th are not
                    // written.
                    for (int intLoop = 0; intLoop < 16; intLoop++)
                    {
                        if (intLoop < maryAlarmGroups.Count)
                        {
                            AlarmGroupStruct item = (AlarmGroupStruct)maryAlarmGroups[intLoop];
                            strValue = item.strName;
                        }
                        else
                        {
                            strValue = "";
                        }
                        MicroscanINI.AppName = "Pager";
                        MicroscanINI.KeyName = "Pager" + intLoop.ToString();
                        MicroscanINI.Value = strValue;
                        MicroscanINI.AppName = "Pager.Name";
                        MicroscanINI.Value = strValue;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Compares against every group's name ignoring case, so "North" clashes with "north"; any
        /// error leaves the result true.
        /// </summary>
        public bool IsNameUnique(string strName)
        {
            bool bolValue = true;
            try
            {
                AlarmGroupStruct item;
                for (int iCnt = 0; iCnt < maryAlarmGroups.Count; iCnt++)
                {
                    item = (AlarmGroupStruct)maryAlarmGroups[iCnt];
                    if (item.strName.ToLower() == strName.ToLower())
                    {
                        bolValue = false;
                        iCnt = maryAlarmGroups.Count;
                    }
                }
            }
            catch { }
            return bolValue;
        }

        public string SetupFile
        {
            get
            {
                return mstrSetupFile;
            }
        }
    }
}
