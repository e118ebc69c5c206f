/*
 * Keeps rosters, each a name plus an ordered list of shifts, where each shift is a list of user
 * names. Rosters are stored one per line in Rosters.set: the name comes first, then one
 * |-separated field per shift, with the users of a shift separated by semicolons. The constructor
 * loads the file. Index or IndexByName selects a roster, and Name and UsersOnDuty then read from
 * it. Assigning Rosters clears the selection and saves.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Collections;

namespace MA5Client
{
    public class cRosters
    {
        private string mstrSetupFolder = "";
        private string mstrSetupFile = "";
        /// <summary>
        /// Holds the loaded rosters in file order; Index positions refer into this list.
        /// </summary>
        public ArrayList maryRosters = new ArrayList();
        /// <summary>
        /// -1 means no roster is selected.
        /// </summary>
        private int mintIndex = -1;
        /// <summary>
        /// Selected roster. When nothing is selected it has an empty name and an empty shift list,
        /// so UsersOnDuty returns an empty list.
        /// </summary>
        private RosterStruct roster = new RosterStruct ();

       
        public cRosters (string strSetupFolder)
        {
            try
            {
                
                mstrSetupFolder = strSetupFolder;
                mstrSetupFile = strSetupFolder + @"\Rosters.set";

                Roster_SetNone();
                Rosters_Load();
            }
            catch { }
        }
        /// <summary>
        /// aryShifts is set to a new empty list so UsersOnDuty can read its Count with no
        /// selection.
        /// </summary>
        private void Roster_SetNone()
        {
            try
            {
                mintIndex = -1;
                roster = new RosterStruct();
                roster.strName = "";
                roster.aryShifts = new ArrayList();
            }
            catch { }
        }
        /// <summary>
        /// Example: "Week|ann;bob|carl" gives roster Week with two shifts, [ann, bob] and [carl].
        /// "Week||carl" keeps an empty first shift, so shift positions stay the same as in the
        /// file.
        /// </summary>
        private void Rosters_Load()
        {
            string[] strLine;
            string strGroup = "";
            RosterStruct uudtRoster;
            string[] strUser;
            ArrayList aryShift;
            ArrayList aryUsers;

            maryRosters.Clear();
            try
            {
                if (File.Exists(mstrSetupFile))
                {
                    using (StreamReader sr = new StreamReader(mstrSetupFile))
                    {
                        while (sr.Peek() >= 0)
                        {
                            strGroup = sr.ReadLine().Trim();
                            if (strGroup != "")
                            {
                                uudtRoster = new RosterStruct();
                                aryShift = new ArrayList();
                                // Field 0 is the name and each later field is one shift, so a line
                                // with no | gives a roster with no shifts.
                                strLine = strGroup.Split('|');
                                uudtRoster.strName = strLine[0];

                                for (int i = 1; i < strLine.Length; i++)
                                {
                                    aryUsers = new ArrayList();
                                    strUser = strLine[i].Split(';');
                                    for (int j = 0; j < strUser.Length; j++)
                                    {
                                        // Empty user fields, such as those left by ";;" or a
                                        // trailing ";", are dropped.
                                        if (strUser[j] != "") aryUsers.Add(strUser[j]);
                                    }
                                    aryShift.Add(aryUsers);
                                }
                                uudtRoster.aryShifts = aryShift;

                                maryRosters.Add(uudtRoster);
                            }
                        }
                    }
                }
            }
            catch { }

            // Loading always ends with no selection, even after an exception.
            Roster_SetNone();
        }
        /// <summary>
        /// Writes the reverse of Rosters_Load: the name, then "|" followed by the users of each
        /// shift joined with ";". In users, semicolons become commas and bars become dashes, so the
        /// separators cannot be confused on reload. For example, user "a|b" is written as "a-b".
        /// </summary>
        public void Save()
        {
            try
            {
                string strGroup = "";
                RosterStruct uudtRoster;
                ArrayList aryUsers;
                using (StreamWriter sw = new StreamWriter(mstrSetupFile, false))
                {
                    for (int i = 0; i < maryRosters.Count; i++)
                    {
                        uudtRoster = (RosterStruct)maryRosters[i];
                        strGroup = uudtRoster.strName.Replace(";", ",").Replace("|", "-");
                        for (int j = 0; j < uudtRoster.aryShifts.Count; j++)
                        {
                            strGroup += "|";
                            aryUsers = (ArrayList)uudtRoster.aryShifts[j];
                            for (int k = 0; k < aryUsers.Count; k++)
                            {
                                if (k > 0) strGroup += ";";
                                strGroup += aryUsers[k].ToString().Replace(";", ",").Replace("|", "-");
                            }
                        }
                        sw.WriteLine(strGroup);
                    }
                    // Adds a final line holding one space. On reload it trims to empty and is
                    // skipped.
                    sw.WriteLine(" ");
                }
            }
            catch { }

        }

        public ArrayList Rosters
        {
            get { return maryRosters; }
            // Assigning the property clears the selection and saves at once.
            set
            {
                // A copy is taken first: the value may be this very list.
                value = new ArrayList(value);
                maryRosters.Clear();
                for (int i = 0; i < value.Count; i++)
                {
                 
                    RosterStruct uudt = (RosterStruct)value[i];
                    maryRosters.Add(uudt);
                }
                this.Roster_SetNone();
                this.Save();
            }
        }
        public int Index
        {
            get { return mintIndex; }

            // An out-of-range value clears the selection instead of throwing.
            set
            {
                if (value > -1 && value < maryRosters.Count)
                {
                    mintIndex = value;
                    roster = (RosterStruct)maryRosters[value];
                }
                else
                {
                    this.Roster_SetNone();
                }
            }
        }
        public string IndexByName
        {
            get { return roster.strName; }

            // Selects the first roster whose name matches exactly, with case counting. If nothing
            // matches, the selection is cleared.
            set
            {
                RosterStruct uudt;
                bool bolFound = false;
                for (int i = 0; i < maryRosters.Count; i++)
                {
                    uudt = (RosterStruct)maryRosters[i];
                    if (uudt.strName == value)
                    {
                        bolFound = true;
                        mintIndex = i;
                        roster = uudt;
                        i = maryRosters.Count;
                    }
                }
                if (!bolFound) this.Roster_SetNone();
            }
        }
        /// <summary>
        /// Returns a new list of the user names in the given shift of the selected roster. An index
        /// outside 0 to shift count - 1, or no selection, gives an empty list. With roster Week
        /// above, shift 1 gives [carl]. The result is built fresh, so changing it does not change
        /// the roster.
        /// </summary>
        public List<string> UsersOnDuty(int intShiftIndex)
        {
            ArrayList aryUsers = new ArrayList ();
            List<string> lstRes = new List<string>();
            if (intShiftIndex > -1 && intShiftIndex < roster.aryShifts.Count)
            {
                aryUsers = (ArrayList)roster.aryShifts[intShiftIndex];
                for (int i = 0; i < aryUsers.Count; i++)
                {
                    lstRes.Add(aryUsers[i].ToString());
                }
            }
            return lstRes;
        }
        public string Name
        {
            get { return roster.strName; }
        }
        public int Count
        {
            get { return maryRosters.Count; }
        }
        /// <summary>
        /// Compares names without regard to case, unlike IndexByName. Returns true when the list is
        /// empty.
        /// </summary>
        public bool IsNameUnique(string strName)
        {
            bool bolRes = true;
            RosterStruct uudt;
            for (int i = 0; i < maryRosters.Count; i++)
            {
                uudt = (RosterStruct)maryRosters[i];
                if (uudt.strName.ToLower() == strName.ToLower())
                {
                    bolRes = false;
                    i = maryRosters.Count;
                }
            }
            return bolRes;
        }
    }
}
