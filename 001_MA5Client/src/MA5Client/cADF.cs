using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Collections;

namespace MA5Client
{
    public struct RosterStruct
    {
        public string _0_strName;
        /// <summary>
        /// Holds the roster's shifts; the element type is not checked here.
        /// </summary>
        public ArrayList aryShifts;
    }

    public struct ShiftStruct
    {
        public string _0_strName;
        public TimeSpan _1_tspStart;
        /// <summary>
        /// One flag per day; the array length is not fixed by this struct.
        /// </summary>
        public bool[] _3_bolDays;
    }

    public struct UserStruct
    {
        public string _0_strName;
        public string _1_strAddress;
        public bool _2_bolAlarms;
        public bool _3_bolGetValue;
        public bool _4_bolSetValue;
        public bool _5_bolLogging;
    }

    public struct AlarmGroupStruct
    {
        public string _0_strName;
        public string _1_strRoster;
        /// <summary>
        /// Wait time for this group, in minutes.
        /// </summary>
        public int _2_intWaitMins;
    }

    public struct AlarmFolderStruct
    {
        public string _0_strName;
        public bool _1_bolEnabled;
        public string _2_strFolder;
        public bool _3_bolNetCheckOnly;
        /// <summary>
        /// The two fields without a numeric prefix hold the state of network errors rather than
        /// settings.
        /// </summary>
        public DateTime datNetErr;
        public bool bolNetErr;
    }

    public struct LicenceStruct
    {
        public DateTime datLicence;
        public bool bolIsLite;
        /// <summary>
        /// Marks whether a licence has been set, so a default datLicence can be told apart from a
        /// real one.
        /// </summary>
        public bool bolIsSet;
    }
}
