// Stand-in for the SCADA's API, csoMicroscan.Microscan (the host SCADA is not on this machine).
// Only the members MA5 calls. The job INI is found through win.ini [mscanv5] in the Windows
// folder ($WINDIR); the instruments live in a plain text file, IO.txt, in the job's setup folder
// (jobsetupdir), one per line: Reference;Name;Units;Value;AlarmEnabled;Alarm1Setpoint;
// Alarm2Setpoint;Alarm1Delay;Alarm2Delay;Alarm (Alarm: the source text of the active alarm, or
// empty). Audit entries go to Audit.log and restarts to Restart.log in the same folder.
namespace csoMicroscan
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Text;

    public class Microscan
    {
        public IO _IO = new IO();

        /// <summary>The job INI: win.ini in the job's setup folder, as win.ini [mscanv5] names it.</summary>
        public static void GetJobINIFile(StringBuilder lpBuffer, int nSize)
        {
            string strDir = JobSetupDir();
            string strFile = strDir == "" ? "" : strDir + "\\win.ini";
            if (strFile.Length >= nSize) strFile = strFile.Substring(0, nSize - 1);
            lpBuffer.Length = 0;
            lpBuffer.Append(strFile);
        }

        public void MicroscanReStart()
        {
            Append("Restart.log", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " restart requested");
        }

        public void SaveToLog(string strType, string strUser, string strRef, string strAction, string strValue, string strName)
        {
            Append("Audit.log", string.Join(";", new[] { DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), strType, strUser, strRef, strAction, strValue, strName }));
        }

        internal static string JobSetupDir()
        {
            string strWin = Environment.GetEnvironmentVariable("WINDIR");
            if (string.IsNullOrEmpty(strWin)) return "";
            string strIni = Local(strWin) + "/win.ini";
            if (!File.Exists(strIni)) return "";
            bool bolIn = false;
            foreach (string strLine in File.ReadAllLines(strIni))
            {
                string s = strLine.Trim();
                if (s.StartsWith("[")) bolIn = string.Equals(s.Trim('[', ']').Trim(), "mscanv5", StringComparison.OrdinalIgnoreCase);
                else if (bolIn && s.IndexOf('=') > 0 && string.Equals(s.Substring(0, s.IndexOf('=')).Trim(), "jobsetupdir", StringComparison.OrdinalIgnoreCase))
                    return s.Substring(s.IndexOf('=') + 1).Trim();
            }
            return "";
        }

        internal static string Local(string strPath) { return strPath.Replace('\\', '/'); }

        private static void Append(string strName, string strLine)
        {
            string strDir = JobSetupDir();
            if (strDir != "") File.AppendAllText(Local(strDir) + "/" + strName, strLine + Environment.NewLine);
        }
    }

    /// <summary>One instrument of the job, selected by setting Reference.</summary>
    public class IO
    {
        private const int NAME = 1, UNITS = 2, VALUE = 3, ALON = 4, AL1SP = 5, AL2SP = 6, AL1DLY = 7, AL2DLY = 8, ALARM = 9;
        private string mstrRef = "";

        /// <summary>Setting it selects the instrument; Index is 0 when none matches.</summary>
        public string Reference
        {
            get { return mstrRef; }
            set { mstrRef = value ?? ""; }
        }

        public int Index
        {
            get
            {
                List<string[]> rows = Load();
                for (int i = 0; i < rows.Count; i++)
                    if (string.Equals(rows[i][0], mstrRef, StringComparison.OrdinalIgnoreCase)) return i + 1;
                return 0;
            }
        }

        public string Name { get { return Field(NAME); } }
        public string Units { get { return Field(UNITS); } }
        public float Value { get { return Number(VALUE); } set { Set(VALUE, Text(value)); } }
        public bool AlarmEnabled { get { return Field(ALON) == "1"; } set { Set(ALON, value ? "1" : "0"); } }
        public float Alarm1Setpoint { get { return Number(AL1SP); } set { Set(AL1SP, Text(value)); } }
        public float Alarm2Setpoint { get { return Number(AL2SP); } set { Set(AL2SP, Text(value)); } }
        public float Alarm1Delay { get { return Number(AL1DLY); } set { Set(AL1DLY, Text(value)); } }
        public float Alarm2Delay { get { return Number(AL2DLY); } set { Set(AL2DLY, Text(value)); } }

        /// <summary>Clears the active alarm whose source text is strSource; false when none has it.</summary>
        public bool Clear_Alarm(string strSource, string strUser)
        {
            List<string[]> rows = Load();
            foreach (string[] row in rows)
            {
                if (row[ALARM] != "" && string.Equals(row[ALARM], (strSource ?? "").Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    row[ALARM] = "";
                    Save(rows);
                    new Microscan().SaveToLog("Alarm", strUser, row[0], "Alarm Cleared", strSource, row[NAME]);
                    return true;
                }
            }
            return false;
        }

        private static string Text(float f) { return f.ToString(CultureInfo.InvariantCulture); }

        private float Number(int intField)
        {
            float f;
            float.TryParse(Field(intField), NumberStyles.Float, CultureInfo.InvariantCulture, out f);
            return f;
        }

        private string Field(int intField)
        {
            int i = Index;
            return i == 0 ? "" : Load()[i - 1][intField];
        }

        private void Set(int intField, string strValue)
        {
            int i = Index;
            if (i == 0) return;
            List<string[]> rows = Load();
            rows[i - 1][intField] = strValue;
            Save(rows);
        }

        private static string FileName()
        {
            string strDir = Microscan.JobSetupDir();
            return strDir == "" ? "" : Microscan.Local(strDir) + "/IO.txt";
        }

        private static List<string[]> Load()
        {
            List<string[]> rows = new List<string[]>();
            string strFile = FileName();
            if (strFile == "" || !File.Exists(strFile)) return rows;
            foreach (string strLine in File.ReadAllLines(strFile))
            {
                if (strLine.Trim() == "") continue;
                string[] row = new string[ALARM + 1];
                string[] parts = strLine.Split(';');
                for (int i = 0; i < row.Length; i++) row[i] = i < parts.Length ? parts[i].Trim() : "";
                rows.Add(row);
            }
            return rows;
        }

        private static void Save(List<string[]> rows)
        {
            List<string> lines = new List<string>();
            foreach (string[] row in rows) lines.Add(string.Join(";", row));
            File.WriteAllLines(FileName(), lines);
        }
    }
}
