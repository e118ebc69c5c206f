/*
 * Declares six plain value types that bundle the client's settings for rosters, shifts, users,
 * alarm groups, alarm folders and the licence. None of them has methods, and any checks on the
 * values live with the code that fills the fields.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Collections;

namespace MA5Client
{
    public struct RosterStruct
    {
        public string strName;
        /// <summary>
        /// This is an untyped ArrayList, so nothing here limits what the roster's shift entries
        /// are; readers must cast each element themselves.
        /// </summary>
        public ArrayList aryShifts;
    }

    public struct ShiftStruct
    {
        public string strName;
        public TimeSpan tspStart;
        /// <summary>
        /// The array's length is not set here; whoever creates a shift must allocate it before
        /// indexing.
        /// </summary>
        public bool[] bolDays;
    }

    public struct UserStruct
    {
        public string strName;
        public string strAddress;
        public bool bolAlarms;
        public bool bolGetValue;
        public bool bolSetValue;
        public bool bolLogging;
    }

    public struct AlarmGroupStruct
    {
        public string strName;
        public string strRoster;
        public int intWaitMins;
    }

    public struct AlarmFolderStruct
    {
        public string strName;
        public bool bolEnabled;
        public string strFolder;
        public bool bolNetCheckOnly;
        /// <summary>
        /// The last two fields hold the state of network errors rather than settings.
        /// </summary>
        public DateTime datNetErr;
        public bool bolNetErr;
    }

    public struct LicenceStruct
    {
        public DateTime datLicence;
        public bool bolIsLite;
        public bool bolIsSet;
    }
}
