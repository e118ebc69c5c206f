/*
 * Keeps a list of alarm mail records in memory, backed by a semicolon-separated text file named
 * AlarmsToSend.txt in the given data folder. The constructor loads the file, keeping only records
 * newer than two hours. Add appends to both the list and the file, while Delete, RemoveAllAlarmRef
 * and UpdateChangedUserNames change the list and then rewrite the whole file. Reading a record is
 * cursor-based: setting Index copies one record into a private field that Date, AlarmRef, To, Msg
 * and Result read from. Every error is swallowed, so a failed load or write just leaves the list
 * or file as it was.
 */
using System;
using System.Collections;
using System.IO;
using Microsoft.VisualBasic;

namespace MA5Client
{
    ///*******************************************************
    ///          Alarms to be sent by mail
    ///*******************************************************

    public class cAlarmsToSend
    {
        /// <summary>
        /// Holds boxed AlarmStruct values, in file order followed by any appended with Add.
        /// </summary>
        private ArrayList maryAlarms = new ArrayList();
        private string mstrDataFile = "";
        /// <summary>
        /// Cursor into maryAlarms; -1 means no record is selected.
        /// </summary>
        private int mintIndex = -1;
        /// <summary>
        /// Copy of the selected record, so later changes to maryAlarms do not show through the
        /// getters until Index is set again.
        /// </summary>
        private AlarmStruct alarm = new AlarmStruct();

        public cAlarmsToSend(string strDataFolder)
        {
            try
            {
                mstrDataFile = strDataFolder + "\\AlarmsToSend.txt";
                Load();
                Reset();
            }
            catch
            {
            }
        }

        private void Load()
        {
            try
            {
                // Clearing first makes a reload replace the list rather than add duplicate
                // records.
                maryAlarms.Clear();
                if (File.Exists(mstrDataFile))
                {
                    string strLine;
                    string[] aryLine;
                    DateTime datDate;
                    AlarmStruct alarm;
                    TimeSpan span;

                    strLine = "";
                    using (StreamReader sr = new StreamReader(mstrDataFile))
                    {
                        while (sr.Peek() >= 0)
                        {
                            strLine = sr.ReadLine().Trim();

                            if (strLine != "")
                            {
                                aryLine = strLine.Split(';');
                                // A line holds at least six fields; a ';' inside the message gives
                                // more, and the fields between the recipient and the last (the
                                // result) are the message.
                                if (aryLine.Length >= 6)
                                {
                                    try
                                    {
                                        // A date field that fails IsDate leaves MinValue, so the
                                        // record ends up far in the past and the two-hour check
                                        // below drops it.
                                        datDate = DateTime.MinValue;

                                        if (Information.IsDate(aryLine[0]))
                                        {
                                            datDate = DateTime.Parse(aryLine[0]);
                                        }

                                        // The second field is the time of day as written by Save,
                                        // e.g. "14:05:00" parses to a 14h05m span added to the
                                        // date's midnight.
                                        if (Information.IsDate(aryLine[1]))
                                        {
                                            span = TimeSpan.Parse(aryLine[1]);
                                            datDate = datDate.Add(span);
                                        }

                                        // Only records from the last two hours are kept; older
                                        // lines stay in the file until the next Save rewrites it
                                        // from the list.
                                        if (datDate > DateTime.Now.AddHours(-2))
                                        {
                                            alarm = new AlarmStruct();
                                            alarm.datDate = datDate;
                                            alarm.strAlarmRef = aryLine[2];
                                            alarm.strTo = aryLine[3];
                                            // The count Length - 5 covers indexes 4 to Length - 2,
                                            // e.g. 7 fields "d;t;r;u;a;b;ok" give message "a;b"
                                            // and result "ok".
                                            alarm.strMsg = string.Join(";", aryLine, 4, aryLine.Length - 5);
                                            alarm.strResult = aryLine[aryLine.Length - 1];

                                            maryAlarms.Add(alarm);
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Overwrites the file with the current list in the same six-field layout that Load reads
        /// back.
        /// </summary>
        private void Save()
        {
            try
            {
                using (StreamWriter sw = new StreamWriter(mstrDataFile, false))
                {
                    string strLine;
                    AlarmStruct alarm;
                
                    strLine = "";
                    for(int a = 0; a < maryAlarms.Count; a++)
                    {
                        alarm = (AlarmStruct) maryAlarms[a];
                        strLine = alarm.datDate.ToShortDateString() + ";" +
                                  alarm.datDate.ToString("HH:mm:ss") + ";" + 
                                  alarm.strAlarmRef + ";" +
                                  alarm.strTo + ";" +
                                  alarm.strMsg + ";" +
                                  alarm.strResult;

                        sw.WriteLine(strLine);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The record is kept even if older than two hours, and the cursor is left unchanged.
        /// </summary>
        public void Add(DateTime datDate, string strAlarmRef, string strTo, string strMsg, string strResult)
        {
            try
            {
                AlarmStruct alarm;

                alarm = new AlarmStruct();
                alarm.datDate = datDate;
                alarm.strAlarmRef = strAlarmRef;
                alarm.strTo = strTo;
                alarm.strMsg = strMsg;
                alarm.strResult = strResult;

                maryAlarms.Add(alarm);
                // Appending one line avoids rewriting the whole file on each new alarm.
                using (StreamWriter sw = new StreamWriter(mstrDataFile, true))
                {
                    string strLine;
                    strLine = datDate.ToShortDateString() + ";" +
                              datDate.ToString("HH:mm:ss") + ";" +
                              strAlarmRef + ";" +
                              strTo + ";" +
                              strMsg + ";" +
                              strResult;

                    sw.WriteLine(strLine);
                }
            }
            catch
            {
            }
        }

        public int Count
        {
            get { return maryAlarms.Count; }
        }

        /// <summary>
        /// Deselects the cursor; DateTime.MaxValue and empty strings are what the getters return
        /// while nothing is selected.
        /// </summary>
        private void Reset()
        {
            try
            {
                mintIndex = -1;
                alarm.datDate = DateTime.MaxValue;
                alarm.strAlarmRef = "";
                alarm.strTo = "";
                alarm.strMsg = "";
                alarm.strResult = "";
            }
            catch
            {
            }
        }

        /// <summary>
        /// Any value outside 0..Count-1, e.g. -1 or Count, deselects instead of throwing.
        /// </summary>
        public int Index
        {
            get { return mintIndex; }
            set 
            {
                try
                {
                    if (value > -1 && value < maryAlarms.Count)
                    {
                        mintIndex = value;
                        alarm = (AlarmStruct)maryAlarms[value];
                    }
                    else
                    {
                        Reset();
                    }
                }
                catch
                {
                }
            
            }
        
        }

        /// <summary>
        /// Reads the copy taken when Index was last set, not the live list entry.
        /// </summary>
        public DateTime Date
        {
            get { return alarm.datDate; }
        }

        public string AlarmRef
        {
            get { return alarm.strAlarmRef; }
        }

        public string To
        {
            get { return alarm.strTo; }
        }

        public string Msg
        {
            get { return alarm.strMsg; }
        }

        public string Result
        {
            get { return alarm.strResult; }
        }

        /// <summary>
        /// Removes the selected record, or nothing when none is selected, then always deselects and
        /// rewrites the file; callers must set Index again before the next read or Delete.
        /// </summary>
        public void Delete()
        {
            try
            {
                if(mintIndex > -1)
                {
                    maryAlarms.RemoveAt(mintIndex);
                }
                Reset();
                Save();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Walking from the end keeps RemoveAt from shifting the records not yet checked; the file
        /// is rewritten only if something was removed.
        /// </summary>
        public void RemoveAllAlarmRef(string strAlarmRef)
        {
            try
            {
                AlarmStruct alarm;
                bool bolFound;

                bolFound = false;
                for(int a = maryAlarms.Count - 1; a > -1; a--)
                {
                    alarm = (AlarmStruct)maryAlarms[a];
                    if (alarm.strAlarmRef == strAlarmRef)
                    {
                        bolFound = true;
                        maryAlarms.RemoveAt(a);
                    }
                }
                if (bolFound)
                {
                    Save();
                    Reset();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each entry is "old;new"; every alarm addressed to old is readdressed to new, and entries
        /// that do not split into exactly two fields are skipped.
        /// </summary>
        public void UpdateChangedUserNames(ArrayList aryUserNamesChanged)
        {
            try
            {
                AlarmStruct alarm;
                bool bolFound;
                string[] aryData;

                bolFound = false;
                if (aryUserNamesChanged.Count > 0)
                {
                    // Entries apply in order, so with "a;b" then "b;c" an alarm to a ends up
                    // addressed to c.
                    for (int a = 0; a < aryUserNamesChanged.Count; a++)
                    {
                        aryData = aryUserNamesChanged[a].ToString().Split(';');
                        if (aryData.Length == 2)
                        {
                            for (int b = maryAlarms.Count - 1; b > -1; b--)
                            {
                                alarm = (AlarmStruct)maryAlarms[b];
                                if (alarm.strTo == aryData[0])
                                {
                                    alarm.strTo = aryData[1];
                                    // AlarmStruct is a value type, so the changed copy must be
                                    // stored back into the list.
                                    maryAlarms[b] = alarm;
                                    bolFound = true;
                                }
                            }
                        }
                    }
                }

                // The cursor is cleared after a change, so a previously selected copy is not read
                // with its old recipient.
                if (bolFound)
                {
                    Save();
                    Reset();
                }
            }
            catch
            {
            }
        }

        ///*******************************************************
        ///           class data
        ///*******************************************************

        private struct AlarmStruct
        {
            /// <summary>
            /// Holds the date with time of day, since Save writes both and Load adds them back
            /// together.
            /// </summary>
            public DateTime datDate;
            public string   strAlarmRef;
            public string   strTo;
            public string   strMsg;
            public string   strResult;
        }
    }
}
