/*
 * Keeps a list of alarm groups, each a name, a roster name and a wait time in minutes, stored as
 * one semicolon-separated line per group in AlarmGroups.set inside the setup folder. The
 * constructor loads that file and then passes the group names to the Pager sections of the job INI
 * file. Index or IndexByName selects one group, and Name, Roster and WaitMins then read that
 * group. An out-of-range index or an unknown name falls back to an empty record with index -1.
 * Assigning AlarmGroups replaces the whole list, clears the selection and rewrites the file at
 * once.
 */
using System;
using System.IO;
using System.Collections;
using Microsoft.VisualBasic ;

namespace MA5Client
{
    public class cAlarmGroups
    {
        private string mstrSetupFolder = "";
        private string mstrSetupFile = "";

        /// <summary>
        /// Holds the loaded groups in file order. Index positions and the selected record below
        /// refer into this list.
        /// </summary>
        public ArrayList maryAlarmGroups = new ArrayList();
        /// <summary>
        /// -1 means no group is selected; any other value is a valid position in maryAlarmGroups.
        /// </summary>
        private int mintIndex = -1;
        /// <summary>
        /// Record for the selected group, returned by Name, Roster and WaitMins; it has an empty
        /// name and roster when nothing is selected.
        /// </summary>
        private AlarmGroupStruct alarm_group = new AlarmGroupStruct ();

        
        /// <summary>
        /// The order matters: the file path must be set before loading, and UpdateMicroscan must
        /// run after loading so that it sees the loaded names. An exception at any step skips the
        /// rest of the steps silently.
        /// </summary>
        public cAlarmGroups (string strSetupFolder)
        {
            try
            {
                
                mstrSetupFolder = strSetupFolder;
                mstrSetupFile = strSetupFolder + @"\AlarmGroups.set";

                AlarmGroup_SetNone();
                AlarmGroups_Load();
                this.UpdateMicroscan();
            }
            catch { }
        }

        private void AlarmGroup_SetNone()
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
        /// Rebuilds maryAlarmGroups from the setup file, and a missing file leaves the list empty.
        /// For example, "Night;Team A;15" gives name Night, roster Team A and 15 minutes, while
        /// "Night" alone gives an empty roster and 0 minutes. If a read error happens part way, the
        /// groups added before it are kept.
        /// </summary>
        private void AlarmGroups_Load()
        {
            string[] strLine;
            string strGroup = "";
            AlarmGroupStruct uudtGroup;

            maryAlarmGroups.Clear();
            uudtGroup = new AlarmGroupStruct();
            try
            {
                if (File.Exists(mstrSetupFile))
                {
                    using (StreamReader sr = new StreamReader(mstrSetupFile))
                    {
                        while (sr.Peek() >= 0)
                        {
                            strGroup = sr.ReadLine().Trim();
                            // Blank lines are skipped, so no group has an empty name.
                            strLine = strGroup.Split(';');
                            if (strGroup != "")
                            {
                                uudtGroup = new AlarmGroupStruct();
                                uudtGroup.strName = strLine[0];

                                if (strLine.Length > 1)
                                {
                                    uudtGroup.strRoster = strLine[1];
                                }
                                else
                                {
                                    uudtGroup.strRoster = "";
                                }

                                if (strLine.Length > 2)
                                {
                                    // Val reads the leading number and ignores trailing text, so
                                    // "15min" gives 15 and "abc" gives 0.
                                    uudtGroup.intWaitMins = (int)Microsoft.VisualBasic.Conversion.Val(strLine[2]);
                                }
                                else
                                {
                                    uudtGroup.intWaitMins = 0;
                                }

                                maryAlarmGroups.Add(uudtGroup);
                            }
                        }
                    }
                }
            }
            catch { }
            // Loading always ends with no selection, even after an exception.
            AlarmGroup_SetNone();
        }
        /// <summary>
        /// Overwrites the file with one name;roster;minutes line per group, in list order.
        /// Semicolons inside a name or roster become commas, so a reload splits each line into the
        /// same three fields. For example, roster "A;B" is written as "A,B". Any exception is
        /// swallowed.
        /// </summary>
        public void Save()
        {
            try
            {
                string strGroup = "";
                AlarmGroupStruct uudtGroup;
                using (StreamWriter sw = new StreamWriter(mstrSetupFile, false))
                {
                    for (int i = 0; i < maryAlarmGroups.Count; i++)
                    {
                        uudtGroup = (AlarmGroupStruct)maryAlarmGroups[i];
                        strGroup = uudtGroup.strName.Replace(";", ",") + ";" +
                                   uudtGroup.strRoster.Replace(";", ",") + ";" + uudtGroup.intWaitMins.ToString();
                        sw.WriteLine(strGroup);
                    }
                }
            }
            catch { }

        }

        public ArrayList AlarmGroups
        {
            get { return maryAlarmGroups; }
            // Assigning the property clears the selection and saves at once, so the new list is
            // persisted. UpdateMicroscan is not called here.
            set
            {
                // A copy is taken first: the value may be this very list.
                value = new ArrayList(value);
                maryAlarmGroups.Clear();
                for (int i = 0; i < value.Count; i++)
                {
                    AlarmGroupStruct uudt = (AlarmGroupStruct)value[i];
                    maryAlarmGroups.Add(uudt);
                }
                this.AlarmGroup_SetNone();
                this.Save();
            }
        }
        public int Index
        {
            get { return mintIndex; }

            // An out-of-range value, such as -1 or Count, clears the selection instead of
            // throwing.
            set
            {
                if (value > -1 && value < maryAlarmGroups.Count)
                {
                    mintIndex = value;
                    alarm_group = (AlarmGroupStruct)maryAlarmGroups[value];
                }
                else
                {
                    this.AlarmGroup_SetNone();
                }
            }
        }
        public string IndexByName
        {
            get { return alarm_group.strName; }

            // Selects the first group whose name matches exactly, with case counting. Setting i to
            // Count ends the loop at that first match. If nothing matches, the selection is
            // cleared.
            set
            {
                try
                {
                    AlarmGroupStruct uudt;
                    bool bolFound = false;
                    for (int i = 0; i < maryAlarmGroups.Count; i++)
                    {
                        uudt = (AlarmGroupStruct)maryAlarmGroups[i];
                        if (uudt.strName == value)
                        {
                            bolFound = true;
                            mintIndex = i;
                            alarm_group = uudt;
                            i = maryAlarmGroups.Count;
                        }
                    }
                    if (!bolFound) this.AlarmGroup_SetNone();
                }
                catch { }
            }
        }
        public int Count
        {
            get { return maryAlarmGroups.Count; }
        }
        public string Name
        {
            get { return alarm_group.strName; }
        }
        public int WaitMins
        {
            get { return alarm_group.intWaitMins; }
        }
        public string Roster
        {
            get { return alarm_group.strRoster; }
        }
        /// <summary>
        /// Finds the job INI file through ini.GetJobINIFile and fills 16 slots, 0 to 15. Slot i
        /// gets the name of group i, or an empty string when there are fewer groups, so with 3
        /// groups slots 3 to 15 are blanked. Groups after the 16th are not passed on. Nothing is
        /// done if the job file does not exist.
        /// </summary>
        public void UpdateMicroscan()
        {
            try
            {
                IniFiles.INI ini = new IniFiles.INI();
                ini.FileName = "win.ini";
                ini.AppName = "mscanv5";
                ini.KeyName = "jobsetupdir";
                string strName = ini.Value + @"\win.ini";

                strName = ini.GetJobINIFile();
                string strGroup = "";

                if (File.Exists(strName))
                {
                    ini.FileName = strName;

                    for (int i = 0; i < 16; i++)
                    {
                        if (i < maryAlarmGroups.Count)
                        {
                            AlarmGroupStruct alg = (AlarmGroupStruct)maryAlarmGroups[i];
                            strGroup = alg.strName;
                        }
                        else
                        {
                            strGroup = "";
                        }
                        // Each name is assigned twice under the same key Pager<i>: first in
                        // section Pager, then in section Pager.Name.
                        ini.AppName = "Pager";
                        ini.KeyName = "Pager" + i.ToString();
                        ini.Value = strGroup;

                        ini.AppName = "Pager.Name";
                        ini.Value = strGroup;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Compares names without regard to case, so "Night" and "night" clash, while IndexByName
        /// matches case exactly. Returns true when the list is empty.
        /// </summary>
        public bool IsNameUnique(string strName)
        {
            bool bolRes = true;
            try
            {
                AlarmGroupStruct uudt;
                for (int i = 0; i < maryAlarmGroups.Count; i++)
                {
                    uudt = (AlarmGroupStruct)maryAlarmGroups[i];
                    if (uudt.strName.ToLower() == strName.ToLower())
                    {
                        bolRes = false;
                        i = maryAlarmGroups.Count;
                    }
                }
            }
            catch { }
            return bolRes;
        }

        public string SetupFile
        {
            get { return mstrSetupFile; }
        }

    }
}
