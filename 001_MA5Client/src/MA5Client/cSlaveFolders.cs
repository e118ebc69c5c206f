/*
 * Keeps a list of folder entries, each with a name, an enabled flag, a folder path and a
 * network-check-only flag, stored in NonActiveAlarmFolders.set. Each entry also carries a network
 * error flag and time that are held only in memory. Folders_Load reads each line by field position
 * through AppTools.SetupString. Save writes the same four fields separated by semicolons, with
 * flags as 1 or 0. No selected record is cached: Index only stores a position, and every property
 * reads or writes maryFolders at that position, so IsNetErr and NetErr_Time change the list
 * itself.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace MA5Client
{
    public class cSlaveFolders
    {
        private string mstrSetupFile = "";

        /// <summary>
        /// Holds the entries in file order. The network error state set through the properties is
        /// stored in these entries.
        /// </summary>
        public List<AlarmFolderStruct> maryFolders = new List<AlarmFolderStruct>();
        /// <summary>
        /// -1 means no entry is selected. The getters then return "", false or DateTime.MinValue,
        /// and the setters do nothing.
        /// </summary>
        private int mintIndex = -1;
   

        public cSlaveFolders (string strSetupFolder)
        {
            mstrSetupFile = strSetupFolder + @"\NonActiveAlarmFolders.set";
            Folder_SetNone();
            Folders_Load();
        }
        /// <summary>
        /// Only the index is reset, since no record copy is kept here.
        /// </summary>
        private void Folder_SetNone()
        {
            mintIndex = -1;
        }
        /// <summary>
        /// Fields are taken by position: 0 name, 1 enabled, 2 folder, 3 network-check-only. Blank
        /// lines are skipped, and a missing file leaves the list empty.
        /// </summary>
        private void Folders_Load()
        {
            AppTools.SetupString objSetupString = new AppTools.SetupString();
            string strGroup = "";
            AlarmFolderStruct uudtFolder = new AlarmFolderStruct ();
            maryFolders.Clear();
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
                                uudtFolder = new AlarmFolderStruct();
                                uudtFolder.strName = objSetupString.Get(strGroup, 0, "");
                                uudtFolder.bolEnabled = objSetupString.Get(strGroup, 1, false);
                                uudtFolder.strFolder = objSetupString.Get(strGroup, 2, "");
                              
                                uudtFolder.bolNetCheckOnly = objSetupString.Get(strGroup, 3, false);
                                // The error flag and time are not in the file, so every entry
                                // starts with no error and with its error time set to the moment
                                // of loading.
                                uudtFolder.bolNetErr = false;
                                uudtFolder.datNetErr = DateTime.Now;

                                maryFolders.Add(uudtFolder);
                            }
                        }
                    }
                }
            }
            catch { }
            // Loading always ends with no selection, even after an exception.
            Folder_SetNone();
        }
        /// <summary>
        /// Writes name;enabled;folder;netcheck for each entry. Semicolons in text become commas, so
        /// a path such as "C:\a;b" is stored as "C:\a,b". The error flag and time are not written.
        /// </summary>
        public void Save()
        {
            try
            {
                string strGroup = "";
                using (StreamWriter sw = new StreamWriter(mstrSetupFile, false))
                {
                    for (int i = 0; i < maryFolders.Count; i++)
                    {
                        strGroup = maryFolders[i].strName.Replace(";", ",") + ";" +
                                    Convert.ToInt32(maryFolders[i].bolEnabled).ToString() + ";" +
                                    maryFolders[i].strFolder.Replace(";", ",") + ";" +
                                    Convert.ToInt32(maryFolders[i].bolNetCheckOnly).ToString();
                       sw.WriteLine(strGroup);
                    }
                    // Adds a final line holding one space. On reload it trims to empty and is
                    // skipped.
                    sw.WriteLine(" ");
                }
            }
            catch { }

        }

        public List<AlarmFolderStruct> folders
        {
            get { return maryFolders; }
            // Assigning the property clears the selection and saves at once; the error state in
            // the new entries is kept in memory only.
            set
            {
                // A copy is taken first: the value may be this very list.
                value = new List<AlarmFolderStruct>(value);
                maryFolders.Clear();
                for (int i = 0; i < value.Count; i++)
                {
                    AlarmFolderStruct uudt = value[i];
                    maryFolders.Add(uudt);
                }
                this.Folder_SetNone();
                this.Save();
            }
        }
        public int Index
        {
            get { return mintIndex; }

            // Only the range is checked; an out-of-range value clears the selection.
            set
            {
                if (value > -1 && value < maryFolders.Count)
                {
                    mintIndex = value;
                }
                else
                {
                    this.Folder_SetNone();
                }
            }
        }
        public int Count
        {
            get { return maryFolders.Count; }
        }
        public string Name
        {
            get
            {
                string strRes = "";
                if (mintIndex > -1)
                {
                    strRes = maryFolders[mintIndex].strName;
                }
                return strRes;
            }
        }
        public bool Enabled
        {
            get
            {
                bool bolRes = false;
                if (mintIndex > -1)
                {
                    bolRes = maryFolders[mintIndex].bolEnabled;
                }
                return bolRes;
            }
        }
        public bool IsNetCheckOnly
        {
            get
            {
                bool bolRes = false;
                if (mintIndex > -1)
                {
                    bolRes = maryFolders[mintIndex].bolNetCheckOnly;
                }
                return bolRes;
            }
        }
        public DateTime NetErr_Time
        {
            get
            {
                DateTime datRes = DateTime.MinValue;
                if (mintIndex > -1)
                {
                    datRes = maryFolders[mintIndex].datNetErr;
                }
                return datRes;
            }
            // The entry is read out, changed and assigned back to the same position, so the list
            // holds the new time. The change is not saved to the file.
            set
            {
                if (mintIndex > -1)
                {
                    AlarmFolderStruct netfolder = maryFolders[mintIndex];
                    netfolder.datNetErr = value;
                    maryFolders[mintIndex] = netfolder;
                }
            }
        }

        public bool IsNetErr
        {
            get
            {
                bool bolRes = false;
                if (mintIndex > -1)
                {
                    bolRes = maryFolders[mintIndex].bolNetErr;
                }
                return bolRes;
            }
            // Uses the same read, change and store-back step as NetErr_Time. The flag is not saved
            // to the file.
            set
            {
                if (mintIndex > -1)
                {
                    AlarmFolderStruct netfolder = maryFolders[mintIndex];
                    netfolder.bolNetErr = value;
                    maryFolders[mintIndex] = netfolder;
                }
            }
        }
        public string AlarmFolder
        {
            get
            {
                string strRes = "";
                if (mintIndex > -1)
                {
                    strRes = maryFolders[mintIndex].strFolder;
                }
                return strRes;
            }
        }
        /// <summary>
        /// Returns the name of the first entry whose folder path equals strFolder without regard to
        /// case, so "C:\DATA" matches "c:\data". Returns an empty string if none matches. The
        /// selection is not changed.
        /// </summary>
        public string GetName (string strFolder)
        {
            string strRes = "";
            for (int i = 0; i < maryFolders.Count; i++)
            {
                if (maryFolders[i].strFolder.ToLower() == strFolder.ToLower())
                {
                    strRes = maryFolders[i].strName;
                    i = maryFolders.Count;
                }
            }
            return strRes;
        }
    }
}
