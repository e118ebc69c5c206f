using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using IniFiles;
using AppTools;

namespace MA5Client
{
    /// <summary>
    /// Reads the hardware-key licence through the licence-manager DLLs, which are loaded from a
    /// folder found in the constructor.
    /// </summary>
    public class cSentinel
    {
        public const string mstrFEATURE = "mscanv5";
        public const string mstrVERSION = "5.0";

        [DllImport("lm.dll")]
        static extern int LM_GetFeatureModuleString(string feature, string Version, StringBuilder stbModule100);
        [DllImport("lm.dll")]
        static extern int LM_IsFeatureInstalled(string feature, string Version);
        [DllImport("lm.dll")]
        static extern int LM_GetFeatureTimeLeft(string feature, string Version);
        [DllImport("lm.dll")]
        static extern int LM_GetLockingCode(int lockcriteria);
         [DllImport("lm.dll")]
        static extern int LM_GetLastError();
         [DllImport("lm.dll")]
         static extern int LM_Restart();
         [DllImport("lm.dll")]
         static extern int LM_GetFeatureVersions(string feature, StringBuilder stbVersions80, int stringlen);
         [DllImport("lm.dll")]
         static extern int LM_GetLMVersion(StringBuilder stbLmVersion80);
        [DllImport("kernel32.dll")]
        private static extern IntPtr LoadLibraryA(string strLibFileName);
        [DllImport("kernel32.dll")]
        private static extern int FreeLibrary(IntPtr hLibModule);

        private IntPtr mhLMDll = IntPtr.Zero;
        private IntPtr mhlsapiw32 = IntPtr.Zero;
        private bool mbolLoaded = false;

        public cSentinel(cScadaData.ScadaBrandEnum scada)
        {
            //The first thing any well-behaved FLEXlm application does when starting is look for the lsapiw32.dll in the same
            //directory as the win.ini file as defined in the Windows\win.ini file under the header [flexlm] - DIRECTORY=<directory name>
            string strLocation = "";
            string strLibFile = "";
            INI iniWin;
            App appMricoscan;
            
            // For Microscan the DLL folder comes from the "directory" key under [mscanv5] in
            // win.ini; for other brands it is the application's own folder.
            if (scada == cScadaData.ScadaBrandEnum.Microscan)
            {
                iniWin = new INI();
                iniWin.FileName = "win.ini";
                iniWin.AppName = mstrFEATURE;
                iniWin.KeyName = "directory";
                /*"directory" indicates to the program's LSAPI where to look for the lsapiw32.dll file will tell the Lm*.dll
                * file to look in specific directory for the lm*.dll files.*/
                strLocation = iniWin.Value;
            }
            else
            {
                appMricoscan = new App();
                strLocation = appMricoscan.AppPath();
            }

            try
            {
                /*The most reliable way to load the application's lm*.dll and lsapiw32.dll would be to have the App load them
                * using the LoadLibrary() api.*/
                strLibFile = strLocation + @"\lsapiw32.dll";
                if (System.IO.File.Exists(strLibFile))
                {
                    mhlsapiw32 = LoadLibraryA(strLibFile);
                }
            }
            catch { }

            try
            {
                /*The most reliable way to load the application's lm*.dll and lsapiw32.dll would be to have the App load them
                * using the LoadLibrary() api.*/
                strLibFile = strLocation + @"\LM.dll";
                // LM.dll is loaded only after lsapiw32.dll loaded, as it needs that library in
                // memory first.
                if (System.IO.File.Exists(strLibFile) && (int)mhlsapiw32 > 0)
                {
                    mhLMDll = LoadLibraryA(strLibFile);
                }
            }
            catch { }

            // Both handles must be non-zero for the licence to count as loaded; the casts to int
            // read only the low part of the handle.
            mbolLoaded = ((int)mhLMDll > 0 && (int)mhlsapiw32 > 0);
        }
        public string LicenceModules()
        {
            string strRes = "";

            try
            {
                // Restarts the licence manager before each query, so every call reads the key
                // again.
                LM_Restart();

                int intResult = LM_IsFeatureInstalled(cSentinel.mstrFEATURE, cSentinel.mstrVERSION);

                // A result of zero or less, or any exception, leaves the result empty.
                if (intResult > 0)
                {
                    //The Microscan5 ADPs are free,therefore the feature counts returned come only from the sentinel key.
                    //<module name> will be composed of any combination of following literals:
                    //L, D, T and M, indicating that the key is a LAN, DEMO, TIME or MACH key.
                    //<count> indicates the count (or, how many copies you are allowed) on the key.
                    //In case of a node-locked LAN licence <count> indicates how many other LAN licences you are allowed to use.
                    //The <count> might not be there if the feature is locked TIME (for which is non-sensical).
                    StringBuilder stbModule = new StringBuilder(100, 100);
                    intResult = LM_GetFeatureModuleString(mstrFEATURE, mstrVERSION, stbModule);
                    if (intResult > 0) strRes = stbModule.ToString();
                }
            }
            catch { }

            return strRes;
        }
        public int LicenceQty(string strModule)
        {
            int inRes = 0;
            string strCode;
            string[] strCodes;
            string strValue;

            try
            {
                strCode = LicenceModules();

                // An empty module or no licence string gives 0.
                if (strModule != "" && strCode != "")
                {
                    if (strModule.Length > 1)
                    {
                        //search the request module string in the licence module string (L, M, T or D requested only...no number restriction)
                        inRes = Convert.ToInt32(strCode.IndexOf(strModule) > -1);
                    }
                    else if (strModule.Length == 1)
                    {
                        //if the licence only contains a qty for T, above will return 1 but most be a Qty
                        strValue = "";
                        
                        // For a one-letter module each comma entry is checked; e.g. with "L, T5"
                        // and "T" the entry "T5" gives 5.
                        strCodes = strCode.Split(',');
                        if (strCodes.Length > 0)
                        {
                            for (int i = 0; i < strCodes.Length; i++)
                            {
                                strCodes[i] = strCodes[i].Trim();
                                if (strCodes[i].StartsWith(strModule))
                                {
                                    strValue = strCodes[i].Remove(0, 1);
                                    // An entry with no number after the letter, such as a bare
                                    // "L", is skipped and the search goes on; the first numeric
                                    // match wins.
                                    if (Information.IsNumeric(strValue))
                                    {
                                        // Converted through double so a value such as "5.0" still
                                        // gives 5.
                                        inRes = (int)Convert.ToDouble(strValue);
                                        i = strCodes.Length;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }
            return inRes;
        }
    }
}
