/*
 * Wraps the Windows private-profile (INI) API for one file, section and key at a time. FileName,
 * AppName and KeyName hold the target, and the Value, Section and SectionNames properties read or
 * write through kernel32 on each access, so the target must be set before each get or set. Section
 * and SectionNames copy the API's null-separated output from unmanaged memory into an ArrayList.
 * Errors are swallowed: reads return empty results and writes are dropped. Unrelated helpers
 * convert between delimited strings, string arrays and string lists.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace IniFiles
{
    public class INI
    {
        /// <summary>
        /// One key/value entry of a section; Section returns these and its setter expects an
        /// ArrayList of them.
        /// </summary>
        public struct IniStruct
        {
            public string strKey;
            public string strValue;
        }

        /// <summary>
        /// The ANSI entry points are bound explicitly, so strings are marshalled as single-byte
        /// text.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint="GetPrivateProfileStringA", SetLastError=true)]
        public static extern int GetPrivateProfileStringA(
            string strAppName, 
            string strKeyName, 
            string strDefault,
            StringBuilder stbReturnedString, 
            int nSize, 
            string strFileName);

        [DllImport("kernel32.dll", EntryPoint = "WritePrivateProfileStringA", SetLastError = true)]
        public static extern int WritePrivateProfileStringA(
            string strAppName,
            string strKeyName,
            string strValue,
            string strFileName);

        [DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileSectionA", SetLastError = true)]
        public static extern int GetPrivateProfileSectionA(
            string strAppName, 
            IntPtr ptrReturn, 
            int nSize, 
            string strFileName);

        [DllImport("kernel32.dll", EntryPoint = "WritePrivateProfileSectionA", SetLastError = true)]
        public static extern int WritePrivateProfileSectionA(
            string strAppName, 
            string strData, 
            string strFileName);

        /// <summary>
        /// With the default ANSI char set, the runtime resolves this name to the ANSI entry point,
        /// which matches the byte-per-character reading in SectionNames.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileSectionNames")]
        private static extern int GetPrivateProfileSectionNames(
            IntPtr lpszReturnBuffer,
            int nSize, 
            string lpFileName);

        /// <summary>
        /// The profile API resolves a bare file name in the Windows directory, so a full path (such
        /// as CommonAppFile) is needed to target a specific file.
        /// </summary>
        private string mstrFileName = "win.ini";
        private string mstrAppName = "MyAppName";
        private string mstrKeyName = "MyKeyName";
        /// <summary>
        /// Buffer size in characters for Value reads; longer values come back cut to this size
        /// minus the terminator.
        /// </summary>
        private int mintMaxSize = 256;

        public INI()
        {
        }

        internal string FileName
        {
            get { return mstrFileName; }
            set { mstrFileName = value; }
        }

        public string AppName
        {
            get { return mstrAppName; }
            set { mstrAppName = value;}
        }

        public string KeyName
        {
            get { return mstrKeyName; }
            set { mstrKeyName = value; }
        }

        
        public ArrayList Section
        {
            get
            {
                // Starts empty and is returned as is when the section is missing or any step
                // throws.
                ArrayList Response = new ArrayList();
                try {
                    int intMaxSize = 32767;
                    // 32767 bytes are enough for the section text, since the ANSI API writes one
                    // byte per character.
                    IntPtr ptrReturn = Marshal.AllocCoTaskMem(intMaxSize);
                    int intRetCode = GetPrivateProfileSectionA(mstrAppName, ptrReturn, intMaxSize, mstrFileName);
                    if(intRetCode > 0)
                    {
                        StringBuilder strSection = new StringBuilder(intRetCode);
                        int Index = 0;
                        // Each byte becomes one char, so non-ASCII bytes map straight to code
                        // points 128 to 255 rather than being decoded.
                        while(Index < (intRetCode -1))
                        {
                            strSection.Append((char)Marshal.ReadByte((IntPtr)((long)ptrReturn + Index)));
                            Index ++;
                        }
                        // Splitting on the nulls yields one "key=value" string per entry.
                        string[] aryStr = strSection.ToString().Split("\0".ToCharArray());
                        int intTest = -1;
                        IniStruct Items;
                        for (Index=0; Index < aryStr.Length; Index++)
                        {
                            Items = new IniStruct();
                            // Only the first '=' splits, so the value may itself contain '='; for
                            // "a=b=c" the key is "a" and the value "b=c".
                            intTest = aryStr[Index].IndexOf("=");
                            if (intTest > -1)
                            {
                                Items.strKey = aryStr[Index].Substring(0, intTest);
                                aryStr[Index] = aryStr[Index].Remove(0, intTest + 1);
                                Items.strValue = aryStr[Index];
                            }
                            else
                            {
                                // A line with no '=' becomes a key with an empty value; for
                                // "a=1\0b" the result is {a, "1"} and {b, ""}.
                                Items.strKey = aryStr[Index];
                                Items.strValue = "";
                            }
                            Response.Add(Items);
                        }
                    }
                    Marshal.FreeCoTaskMem(ptrReturn);
                }
                catch{}
                return Response;
            }
            set
            {
                try{
                    string strSection = "";
                    IniStruct Items;
                    // Each element must be an IniStruct; a cast failure jumps to the empty catch
                    // before the write call, so nothing is written.
                    for (int Index=0; Index < value.Count; Index++)
                    {
                        // Entries are joined with single nulls; after the loop one more null and
                        // the string marshalled to the API end the list with a double null.
                        if (Index > 0) strSection += "\0";
                            
                        Items = (IniStruct) value[Index];
                        strSection += Items.strKey + "=" + Items.strValue;
                    }
                    strSection += "\0";
                    // The profile API replaces the whole section with these entries, so keys left
                    // out of the list are removed.
                    int intResult = WritePrivateProfileSectionA(mstrAppName, strSection, mstrFileName);
                } catch {}
            }
        }

        public ArrayList SectionNames
        {
            get
            {
                ArrayList Response = new ArrayList();
                try{
                    // The names are read only when the file exists.
                    if (File.Exists(mstrFileName))
                    {
                        int intMaxSize = 32767;
                        IntPtr ptrReturn = Marshal.AllocCoTaskMem(intMaxSize);
                        int intRetCode = GetPrivateProfileSectionNames(ptrReturn, intMaxSize, mstrFileName);
                        if(intRetCode > 0)
                        {
                            StringBuilder strSection = new StringBuilder(intRetCode);
                            int Index = 0;
                            while(Index < (intRetCode -1))
                            {
                                strSection.Append((char)Marshal.ReadByte((IntPtr)((long)ptrReturn + Index)));
                                Index ++;
                            }
                            // The section names arrive as a null-separated list, in the same
                            // layout as Section's output.
                            string[] astrSections = strSection.ToString().Split("\0".ToCharArray());
                            for(Index=0; Index< astrSections.Length; Index++)
                                Response.Add(astrSections[Index]);
                            // ArrayList.Sort uses the default comparer, so the names are ordered
                            // by culture-sensitive string comparison rather than file order.
                            Response.Sort();
                        }
                        Marshal.FreeCoTaskMem(ptrReturn);
                    }
                } catch {}
                return Response;
            }
        }
        
        public string Value
        {
            get
            {
                // mintMaxSize sets both capacity and maximum; a value below 1 makes this
                // constructor throw, and because it sits outside the try, the exception reaches
                // the caller.
                StringBuilder stbReturn = new StringBuilder(mintMaxSize, mintMaxSize);
                string strResult = "";
                try
                {
                    // The empty default means a missing key or section reads as "", just as a
                    // caught exception does.
                    int intRetCode = GetPrivateProfileStringA(mstrAppName, mstrKeyName, "", stbReturn, mintMaxSize, mstrFileName);
                    strResult = stbReturn.ToString();
                }
                catch
                {
                    strResult = "";
                }
                return strResult;
            }
            set
            {
                try
                {
                    // The profile API treats a null value as a request to delete the key.
                    int intResult = WritePrivateProfileStringA(mstrAppName, mstrKeyName, value, mstrFileName);
                }
                catch {}
            }
        }

        public int LengthMaxValue
        {
            get { return mintMaxSize; }
            set { mintMaxSize = value;}
        }
        /// <summary>
        /// Builds "&lt;CommonApplicationData&gt;\&lt;process name&gt;\&lt;process name&gt;.ini" and
        /// creates the folder if needed; for a process named App it ends in "\App\App.ini". It does
        /// not assign FileName, and on an exception it returns whatever partial path was built.
        /// </summary>
        public string CommonAppFile
        {
            get
            {
                string strFile = "";
                try{
                    strFile = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData); 
                    System.Diagnostics.Process p = System.Diagnostics.Process.GetCurrentProcess();
                    string strProcess = p.ProcessName;
                    strFile = strFile + "\\" + strProcess;
                    if (!Directory.Exists(strFile)) Directory.CreateDirectory(strFile);
                    strFile = strFile + "\\" + strProcess + ".ini";
                } catch {}
                return strFile;
            }
        }
        
        /// <summary>
        /// Splits on ';' by default.
        /// </summary>
        public List<string> ToStrList(string strCSV)
        {
            return ToStrList(strCSV, ';');
        }

        /// <summary>
        /// Trims each piece and drops blank ones; "a; ;b;" gives ["a", "b"].
        /// </summary>
        public List<string> ToStrList(string strCSV, char chrSep)
        {
            List<string> lstStr = new List<string>();
            string[] aryStr = strCSV.Split(chrSep);
            for (int index = 0; index < aryStr.Length; index++)
            {
                if (aryStr[index].Trim() != "")
                {
                    lstStr.Add(aryStr[index].Trim());
                }
            }
            return lstStr;
        }

        /// <summary>
        /// Copies the array without trimming or dropping empty strings, unlike the string overload.
        /// </summary>
        public List<string> ToStrList(string[] aryStr)
        {
            List<string> lstStr = new List<string>();
            for (int index = 0; index < aryStr.Length; index++)
            {
                lstStr.Add(aryStr[index]);
            }
            return lstStr;
        }

        public string[] ToStrArray(string strCSV)
        {
            return ToStrArray(strCSV, ';');
        }

        /// <summary>
        /// Goes through ToStrList, so it gets the same trimming and blank-dropping; a blank input
        /// gives a zero-length array, not null.
        /// </summary>
        public string[] ToStrArray(string strCSV, char chrSep)
        {
            string[] aryStr;
            List<string> lstStr = ToStrList(strCSV, chrSep);
            if (lstStr.Count > 0)
            {
                aryStr = new string[lstStr.Count];
                for (int index = 0; index < lstStr.Count; index++)
                {
                    aryStr[index] = lstStr[index];
                }
            }
            else
            {
                aryStr = new string[0];
            }
            return aryStr;
        }

        public string[] ToStrArray(List<string> lstStr)
        {
            string[] aryStr;
            if (lstStr.Count > 0)
            {
                aryStr = new string[lstStr.Count];
                for (int index = 0; index < lstStr.Count; index++)
                {
                    aryStr[index] = lstStr[index];
                }
            }
            else
            {
                aryStr = new string[0];
            }
            return aryStr;
        }

        /// <summary>
        /// Uses ";" as the default separator.
        /// </summary>
        public string ToStrCSV(List<string> lstStr)
        {
            return ToStrCSV(lstStr, ";");
        }

        /// <summary>
        /// Adds the separator after every item, including the last; ["a", "b"] gives "a;b;".
        /// ToStrList drops that trailing empty piece when splitting it back.
        /// </summary>
        public string ToStrCSV(List<string> lstStr, string strSep)
        {
            string strCSV = "";
            for (int index = 0; index < lstStr.Count; index++)
            {
                strCSV = strCSV + lstStr[index] + strSep;
            }
            return strCSV;
        }

        public string ToStrCSV(string[] aryStr)
        {
            return ToStrCSV(aryStr, ';');
        }

        /// <summary>
        /// Same output shape as the list overload, with a char separator.
        /// </summary>
        public string ToStrCSV(string[] aryStr, char chrSep)
        {
            string strCSV = "";
            for (int index = 0; index < aryStr.Length; index++)
            {
                strCSV = strCSV + aryStr[index] + chrSep;
            }
            return strCSV;
        }

		/// <summary>
		/// Passes a 256-character buffer and its size to the Microscan call and returns whatever
		/// text that call leaves in the buffer.
		/// </summary>
		public string GetJobINIFile()
		{
			StringBuilder strBuf = new StringBuilder();
			strBuf.Length = 256;
			csoMicroscan.Microscan.GetJobINIFile(strBuf, 256);
			return strBuf.ToString();
		}

    }

}
