/*
 * Keeps the users who can be contacted, each with a name, an address and four permission flags
 * (alarms, get value, set value, logging). Each user is stored in Users.set as one line of six
 * semicolon-separated fields. The constructor loads the file. Index, IndexByName or IndexByAddress
 * selects a user into a cached record that the read-only properties return, and a failed lookup
 * falls back to an empty record with index -1. Assigning users replaces the list, clears the
 * selection and saves. IsEmail and IsGsm sort the selected user's address into e-mail or phone
 * number.
 */
using System;
using System.IO;
using System.Collections;
using Microsoft.VisualBasic;

namespace MA5Client
{
    public class cUsers
    {
        private string mstrSetupFile = "";

        /// <summary>
        /// Holds the loaded users in file order; Index positions refer into this list.
        /// </summary>
        public ArrayList maryUsers = new ArrayList();
        /// <summary>
        /// -1 means no user is selected.
        /// </summary>
        private int mintIndex = -1;
        /// <summary>
        /// Selected user's record, returned by the read-only properties.
        /// </summary>
        private UserStruct user = new UserStruct ();

       
        public cUsers (string strSetupFolder)
        {
            mstrSetupFile = strSetupFolder + @"\Users.set";
            User_SetNone();
            Users_Load();
        }
        /// <summary>
        /// The address is set to an empty string so that IsEmail and IsGsm can run with no
        /// selection; IsEmail is then false.
        /// </summary>
        private void User_SetNone()
        {
            mintIndex = -1;
            user = new UserStruct ();
            user.strName = "";
            user.strAddress = "";
            user.bolAlarms = false;
            user.bolGetValue = false;
            user.bolSetValue = false;
            user.bolLogging = false;
        }
        /// <summary>
        /// Rebuilds maryUsers from the setup file, and a missing file leaves the list empty. Blank
        /// lines are skipped.
        /// </summary>
        private void Users_Load()
        {
            string[] strLine;
            string strGroup = "";
            UserStruct uudtUser = new UserStruct();
            maryUsers.Clear();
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
                                strLine = strGroup.Split(';');
                                // Only lines with exactly six fields are loaded. A line with five
                                // or seven fields is dropped silently. Save replaces semicolons
                                // inside names and addresses, so the lines it writes always have
                                // six fields.
                                if (strLine.Length == 6)
                                {
                                    uudtUser = new UserStruct();
                                    uudtUser.strName = strLine[0];
                                    uudtUser.strAddress = strLine[1];
                                    // Only "1" counts as true; "0", "true" or any other text gives
                                    // false.
                                    uudtUser.bolAlarms = (strLine[2] == "1");
                                    uudtUser.bolGetValue = (strLine[3] == "1");
                                    uudtUser.bolSetValue = (strLine[4] == "1");
                                    uudtUser.bolLogging = (strLine[5] == "1");
                                    maryUsers.Add(uudtUser);
                                }
                            }
                        }
                    }
                }
            }
            catch { }

            // Loading always ends with no selection, even after an exception.
            User_SetNone();
        }
        /// <summary>
        /// Writes six fields per user, with flags written as 1 or 0 through Convert.ToInt32,
        /// matching the "1" test in Users_Load. Semicolons in the name or address become commas. A
        /// final line holding one space is skipped on reload.
        /// </summary>
        public void Save()
        {
            try
            {
                string strGroup = "";
                UserStruct uudtUser;
                using (StreamWriter sw = new StreamWriter(mstrSetupFile, false))
                {
                    for (int i = 0; i < maryUsers.Count; i++)
                    {
                        uudtUser = (UserStruct)maryUsers[i];
                        strGroup = uudtUser.strName.Replace(";", ",") + ";" +
                                    uudtUser.strAddress.Replace(";", ",") + ";" +
                                    Convert.ToInt32(uudtUser.bolAlarms).ToString() + ";" +
                                    Convert.ToInt32(uudtUser.bolGetValue).ToString() + ";" +
                                    Convert.ToInt32(uudtUser.bolSetValue).ToString() + ";" +
                                    Convert.ToInt32(uudtUser.bolLogging).ToString(); 
                        sw.WriteLine(strGroup);
                    }
                    sw.WriteLine(" ");
                }
            }
            catch { }

        }

        public ArrayList users
        {
            get { return maryUsers; }
            // Assigning the property clears the selection and saves at once.
            set
            {
                // A copy is taken first: the value may be this very list.
                value = new ArrayList(value);
                maryUsers.Clear();
                for (int i = 0; i < value.Count; i++)
                {
                    UserStruct uudt = (UserStruct)value[i];
                    maryUsers.Add(uudt);
                }
                this.User_SetNone();
                this.Save();
            }
        }
        public int Index
        {
            get { return mintIndex; }

            // An out-of-range value clears the selection instead of throwing.
            set
            {
                if (value > -1 && value < maryUsers.Count)
                {
                    mintIndex = value;
                    user = (UserStruct)maryUsers[value];
                }
                else
                {
                    this.User_SetNone();
                }
            }
        }
        public string IndexByName
        {
            get { return user.strName; }

            // Selects the first user whose name matches exactly, with case counting. If nothing
            // matches, the selection is cleared.
            set
            {
                UserStruct uudt;
                bool bolFound = false;
                for (int i = 0; i < maryUsers.Count; i++)
                {
                    uudt = (UserStruct)maryUsers[i];
                    if (uudt.strName == value)
                    {
                        bolFound = true;
                        mintIndex = i;
                        user = uudt;
                        i = maryUsers.Count;
                    }
                }
                if (!bolFound) this.User_SetNone();
            }
        }
        public string IndexByAddress
        {
            get { return user.strAddress; }

            // Works like IndexByName but matches the address exactly. If two users share an
            // address, the first in the list is chosen.
            set
            {
                UserStruct uudt;
                bool bolFound = false;
                for (int i = 0; i < maryUsers.Count; i++)
                {
                    uudt = (UserStruct)maryUsers[i];
                    if (uudt.strAddress == value)
                    {
                        bolFound = true;
                        mintIndex = i;
                        user = uudt;
                        i = maryUsers.Count;
                    }
                }
                if (!bolFound) this.User_SetNone();
            }
        }
        public int Count
        {
            get { return maryUsers.Count; }
        }
        public string Name
        {
            get { return user.strName; }
        }
        public string Address
        {
            get { return user.strAddress; }
        }
        public bool Enabled_for_Alarms
        {
            get { return user.bolAlarms; }
        }
        public bool Enabled_for_GetValue
        {
            get { return user.bolGetValue; }
        }
        public bool Enabled_for_SetValue
        {
            get { return user.bolSetValue; }
        }
        public bool Enabled_for_Logging
        {
            get { return user.bolLogging; }
        }

        public bool IsEmail
        {
            // Any address containing "@" counts as e-mail.
            get { return user.strAddress.IndexOf("@") > -1; }
        }
        public bool IsGsm
        {
            get {
                // An address counts as a phone number when Information.IsNumeric accepts it, so
                // "0712345678" qualifies and an e-mail address does not. Both this and IsEmail can
                // be false for the same address.
                return Information.IsNumeric(user.strAddress);
            }
        }
        /// <summary>
        /// Compares names without regard to case, unlike IndexByName. Returns true when the list is
        /// empty.
        /// </summary>
        public bool IsNameUnique(string strName)
        {
            bool bolRes = true;
            UserStruct uudt;
            for (int i = 0; i < maryUsers.Count; i++)
            {
                uudt = (UserStruct)maryUsers[i];
                if (strName.ToLower() == uudt.strName.ToLower())
                {
                    bolRes = false;
                    i = maryUsers.Count;
                }
            }
            return bolRes;
        }
    }
}
