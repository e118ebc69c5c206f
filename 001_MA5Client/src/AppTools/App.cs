/*
 * Wraps Win32 calls and file helpers for the running assembly. It finds the assembly's folder and
 * simple name, launches files through the shell, finds and signals top-level windows, loads native
 * libraries, and manages an entry under the Run registry key. A key/value setup table lives in the
 * shared mdsSetup DataSet: LoadSetupData must run first to create its one table, GetSetupValue and
 * SetSetupValue then read and change it in memory, and SaveSetupData writes it back as
 * semicolon-separated lines. Setup and ini paths combine AppPath with mstrSetupFile, while the log
 * and About paths always use AppExe.
 */
using System;
using System.Data;
using System.IO;
using System.Diagnostics;
using System.Text;
using System.Reflection;
using System.Windows.Forms;


namespace AppTools
{ 
	public class App
	{
		[System.Runtime.InteropServices.DllImport("User32", EntryPoint="FindWindow")]
		static extern int FindWindow(string strClassName ,string strWindowName);
		
		[System.Runtime.InteropServices.DllImport("User32", EntryPoint="RegisterWindowMessageA")]
		static extern int RegisterWindowMessageA(string strMsg);

		[System.Runtime.InteropServices.DllImport("User32", EntryPoint="PostMessageA")]
		static extern int PostMessageA(int intApp, int intMsg, int wParam, int lParam);
		
		[System.Runtime.InteropServices.DllImport("kernel32", EntryPoint="GetWindowsDirectory", SetLastError = true)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
		static extern int GetWindowsDirectory(System.Text.StringBuilder lpBuffer, uint uSize);

		[System.Runtime.InteropServices.DllImport("shell32.dll", EntryPoint="ShellExecute")]
		public static extern int ShellExecuteA(int hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, int nShowCmd);
		

		[System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint="LoadLibraryA")]
		static extern IntPtr LoadLibrary(string strFile);
		[System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint="FreeLibrary")]
		static extern int FreeLibrary(IntPtr i);

		/// <summary>
		/// Has no tables until LoadSetupData adds the single "AppSetup" table (Description, Value).
		/// The setup accessors index Tables[0], so calling them earlier throws.
		/// </summary>
		private DataSet mdsSetup = new DataSet("AppSetup");
		/// <summary>
		/// Base name, without extension, of the .set.txt and .ini files. The constructor sets it to
		/// AppExe(), and SetupFileName can replace it.
		/// </summary>
		private string mstrSetupFile = "";

		public App()
		{
			mstrSetupFile = AppExe();
		}

		/// <summary>
		/// Returns IntPtr.Zero when the file is absent, or whatever LoadLibrary gives, which is
		/// also zero if loading fails. A nonzero handle is meant to go back to Dll_Free.
		/// </summary>
		public IntPtr Dll_Load(string strFile)
		{
			IntPtr i = IntPtr.Zero;
			if (File.Exists(strFile))
			{
				i = LoadLibrary(strFile);
			}
			return i;

		}

		public void Dll_Free(IntPtr hWnd)
		{
			int intRet = FreeLibrary(hWnd);

		}


		public string WinDir()
		{
			StringBuilder sbWinDir = new StringBuilder(512, 512);
			// Buffer capacity and the size passed to the API are both 512 characters, so any
			// directory path shorter than that fits.
			int intRet = GetWindowsDirectory(sbWinDir, 512);
			return sbWinDir.ToString();
		}

		/// <summary>
		/// Returns the folder of the assembly containing this class, which need not be the entry
		/// executable. The path has no trailing separator, so callers append "\\" themselves.
		/// </summary>
		public string AppPath() 
		{
			string strPath = Assembly.GetExecutingAssembly().GetName().CodeBase;
			strPath = Path.GetDirectoryName(new Uri(strPath).LocalPath);
			// CodeBase is a file URI; its LocalPath is the plain path on Windows and under mono, so
			// the "file:\" prefix below is only cut where a path still carries it.
			if (strPath.StartsWith(@"file:\"))
			{
				// The prefix is six characters, so "file:\C:\Prog" becomes "C:\Prog".
				strPath = strPath.Substring(6, strPath.Length - 6);
			}
			return strPath;

		}

		public string RunApp(string strFile)
		{
			return RunApp(strFile, null);
		}

		/// <summary>
		/// Empty strings become null so that FindWindow ignores that criterion. With both null, any
		/// top-level window matches. Only a positive handle counts as running.
		/// </summary>
		public bool AppRunning(string strClassName, string strCaption)
		{
			if (strClassName == "")
			{
				strClassName = null;
			}
			if (strCaption == "")
			{
				strCaption = null;
			}

			return (App.FindWindow(strClassName, strCaption) > 0);
		}

		/// <summary>
		/// RegisterWindowMessage gives the same message number to every process that registers the
		/// same string. That message is posted, with both parameters zero, to the first window
		/// matching the class and caption, and empty strings act as wildcards here too.
		/// </summary>
		public void App_SendMsg(string strClassName, string strCaption, string strMsg)
		{
			int intApp;
			int intMsg;
			int intRet;

			if (strClassName == "")
			{
				strClassName = null;
			}
			if (strCaption == "")
			{
				strCaption = null;
			}

			// If no window matches, the handle is 0, and nothing is posted.
			intApp = App.FindWindow(strClassName, strCaption);
			intMsg = App.RegisterWindowMessageA(strMsg); 
			if (intApp > 0) intRet = App.PostMessageA(intApp, intMsg, 0, 0);

		}

		/// <summary>
		/// Opens the file with its associated program in a normal window (show command 1). Returns
		/// "" on success and an error text otherwise, and any exception from the call is returned
		/// as its message.
		/// </summary>
		public string RunApp(string strFile, string strCmdLine)
		{
			string strRes = "";
			try
			{
				int intRet = ShellExecuteA(0, "open", strFile, strCmdLine, null, 1);
				// ShellExecute returns a value above 32 on success, so codes up to 32 produce an
				// error text and success returns an empty string.
				if (intRet == 31)
				{
					strRes = "Error ShellExecute - No association exists: " + strFile;
				}
				else if (intRet == 0)
				{
					strRes = "Error ShellExecute - System is out of memory";
				}
				else if (intRet == 2)
				{
					strRes = "Error ShellExecute - File NOT found: " + strFile;
				}
				else if (intRet == 3)
				{
					strRes = "Error ShellExecute - Path NOT found: " + strFile;
				}
				else if (intRet == 11)
				{
					strRes = "Error ShellExecute - Bad Format: " + strFile;
					if (strCmdLine != null)
					{
						strRes = strRes + " " + strCmdLine;
					}
				}
				else if (intRet <= 32)
				{
					strRes = "Error ShellExecute - Unspecified error(" + intRet.ToString() + "): " + strFile;
					if (strCmdLine != null)
					{
						strRes = strRes + " " + strCmdLine;
					}
				}

			}
			catch(System.Exception ex)
			{
				strRes = ex.Message;
			}
			return strRes;
		}

		public string AppExe()
		{
			// The display name reads "Name, Version=..., Culture=..., PublicKeyToken=...", so the
			// text before the first comma is the simple name. "MyApp, Version=..." yields "MyApp",
			// and a name with no comma is returned whole.
			string strExeName = Assembly.GetExecutingAssembly().GetName().ToString();
			int intPosn = strExeName.IndexOf(",", 0);
			if (intPosn > -1)
			{
				strExeName = strExeName.Substring(0, intPosn);
			}
			return strExeName;
		}

		public string AppSetupFile()
		{
			// With AppPath "C:\Prog" and setup name "MyApp", this gives "C:\Prog\MyApp.set.txt".
			// AppIniFile builds the same path ending in ".ini".
			string strSetupFile = AppPath() + "\\" + mstrSetupFile + ".set.txt";
			return strSetupFile;
		}

		public string AppIniFile()
		{
			string strIniFile = AppPath() + "\\" + mstrSetupFile + ".ini";
			return strIniFile;

		}

		public DataSet GetSetupDataSet()
		{

			// The live DataSet is returned, so rows the caller changes are what SaveSetupData
			// later writes.
			return mdsSetup;
		}

		/// <summary>
		/// Linear, case-sensitive search on Description. Returns "" both for a missing key and for
		/// a stored empty value.
		/// </summary>
		public string GetSetupValue(string strDescription)
		{
			string strValue = "";
			foreach (DataRow drw in mdsSetup.Tables[0].Rows)
			{
				if (strDescription == drw[0].ToString())
				{
					strValue = drw[1].ToString();
					break;
				}
			}
			return strValue;
		}

		public void SetSetupValue(string strDescription, string strValue)
		{
			bool bolFound = false;
			// The file format splits each line at its first ';', so a ';' inside a description
			// would push part of it into the value on reload. Both strings get commas instead.
			strDescription = strDescription.Replace(";", ",");
			strValue = strValue.Replace(";", ",");
			foreach (DataRow drw in mdsSetup.Tables[0].Rows)
			{
				if (strDescription == drw[0].ToString())
				{
					drw.BeginEdit();
					drw[1] = strValue;
					drw.EndEdit();
					bolFound = true;
					break;
				}
			}

			
			// The loop found no row with this description, so adding one cannot break the Unique
			// constraint on Description.
			if (!bolFound)
			{
				DataRow drw = mdsSetup.Tables[0].NewRow();
				drw[0] = strDescription;
				drw[1] = strValue;
				mdsSetup.Tables[0].Rows.Add(drw);
			}

		}


		public void LoadSetupData()
		{
			// Only the first call reads the file. Later calls return at once, so the file is never
			// reread while the table exists. A missing file still leaves an empty table in place.
			if (mdsSetup.Tables.Count == 0)
			{
				DataTable tblGSetup = new DataTable("AppSetup");

				DataColumn mycols = tblGSetup.Columns.Add("Description", typeof(System.String));
				mycols.AllowDBNull = false;
				// If a description repeats in the file, the second Rows.Add throws
				// ConstraintException. The exception leaves this method before the table is added
				// to mdsSetup.
				mycols.Unique = true;

				tblGSetup.Columns.Add("Value", typeof(System.String));

				string strFile = AppSetupFile();
				string strLine = "";
				string strDesc = "";
				string strValue = "";
				int intPos = -1;
				if (File.Exists(strFile))
				{
					using (StreamReader sr = new System.IO.StreamReader(strFile))
					{
						while(sr.Peek() >= 0)
						{
							strLine = sr.ReadLine();
							if (strLine.Length > 2)
							{
								intPos = strLine.IndexOf(";");
								// intPos > 0 rejects lines with no ';' (-1) and lines starting
								// with ';' (0).
								if (intPos > 0)
								{
									if (intPos < strLine.Length)
									{
										// For "Port;8080", intPos is 4, giving "Port" and "8080".
										// For "Key;", the value is empty.
										strDesc = strLine.Substring(0, intPos);
										strValue = strLine.Substring(intPos+1, strLine.Length - (intPos+1));
										DataRow drw = tblGSetup.NewRow();
										drw[0] = strDesc;
										drw[1] = strValue;
										tblGSetup.Rows.Add(drw);
									}
								}
							}
						}
					}
				}
            
				mdsSetup.Tables.Add(tblGSetup);

			}

		}

		/// <summary>
		/// Overwrites the setup file with one "description;value" line per row, in table order. The
		/// table must already exist.
		/// </summary>
		public void SaveSetupData()
		{
			DataTable tbl = mdsSetup.Tables[0];
			string strFile = AppSetupFile();
			string strDesc = "";
			string strValue = "";
			using (StreamWriter sw = new StreamWriter(strFile))
			{
				foreach (DataRow drw in tbl.Rows)
				{
					strDesc = drw[0].ToString();
					strValue = drw[1].ToString();
                    
					sw.WriteLine(strDesc + ";" + strValue);
				}
			}

		}

		/// <summary>
		/// Changes the base name used by AppSetupFile and AppIniFile. Data already loaded stays as
		/// it is.
		/// </summary>
		public string SetupFileName
		{
			get
			{
				return mstrSetupFile;
			}

			set
			{
				mstrSetupFile = value;
			}
		}

		/// <summary>
		/// The program section appears only if &lt;AppPath&gt;\&lt;AppExe&gt;.exe exists. Any
		/// exception while building the text is swallowed, and the box shows whatever was gathered
		/// before it.
		/// </summary>
		public void ShowAbout(string ProjectName, string Notes, string WebSite)
		{
			System.Diagnostics.Process thisProc = System.Diagnostics.Process.GetCurrentProcess(); 
			string strFile = AppPath() + "\\" + AppExe() + ".exe";

			string strInfo = "";
			try
			{
				if (File.Exists(strFile))
				{
					FileInfo fi = new FileInfo(strFile);

					FileVersionInfo fv = FileVersionInfo.GetVersionInfo(strFile);
					strInfo = strInfo + "Process Name =" + thisProc.ProcessName + "\r\n";

					strInfo = strInfo + "\r\n";
					strInfo = strInfo + "PROGRAM INFORMATION:" + "\r\n";
					strInfo = strInfo + "Name = " + fi.Name + "\r\n";
					strInfo = strInfo + "Folder = " + fi.DirectoryName + "\r\n";
					strInfo = strInfo + "Date = " + fi.LastWriteTime.ToString("MMM dd, yyyy HH:mm:ss") + "\r\n";
					strInfo = strInfo + "Version = " + fv.FileVersion + "\r\n";
					// Size is truncated in units of 1000 bytes, so 2,345,678 bytes shows as
					// "2345KB".
					long lngInt = (int)fi.Length/1000;
					strInfo = strInfo + "Size = " + lngInt.ToString() + "KB" + "\r\n";

				}
        
				IniFiles.INI mINI = new IniFiles.INI();
				strInfo = strInfo + mINI.GetJobINIFile() + "\r\n";
        
				strInfo = strInfo + "\r\n";

				strInfo = strInfo + Notes + "\r\n";
				strInfo = strInfo + "Web Site = " + WebSite;

			}
			catch
			{
			}
			MessageBox.Show(strInfo, "About " + ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Information);

		}


		public bool AutoStartWithWindows
		{
			// True only when the HKLM Run key holds a value named after the current process whose
			// data equals this assembly's .exe path, compared case-insensitively.
			get
			{
				Process thisProc = System.Diagnostics.Process.GetCurrentProcess(); 
				bool bolYes = false;
				string strProcessName = thisProc.ProcessName;
				string strPath = AppPath() + "\\" + AppExe() + ".exe";
				string strValue = "";

				// This opens the machine-wide Run key under HKLM for reading only; a missing key
				// holds no entry.
				Microsoft.Win32.RegistryKey mykey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
				string[] strNames = mykey == null ? new string[0] : mykey.GetValueNames();
				for (int i=0; i<strNames.Length; i++)
				{
					if (strNames[i] == strProcessName)
					{
						strValue = mykey.GetValue(strNames[i]).ToString();
						if (strValue.ToLower() == strPath.ToLower())
						{
							bolYes = true;
							// Assigning Length ends the loop after the first match.
							i = strNames.Length;
						}
					}
				}
				if (mykey != null) mykey.Close();
				return bolYes;
			}

			// CreateSubKey opens the key writable, creating it if absent. Writing under HKLM
			// normally needs administrative rights, and failures propagate to the caller. With
			// false, an existing entry named after the process is deleted. With true, the entry is
			// added, or rewritten when its path differs.
			set
			{
				bool bolRegKeyExisted = false;
				Process thisProc = System.Diagnostics.Process.GetCurrentProcess(); 
				string strProcessName = thisProc.ProcessName;
				string strPath = AppPath() + "\\" + AppExe() + ".exe";
				string strValue = "";

				Microsoft.Win32.RegistryKey mykey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
				string[] strNames = mykey.GetValueNames();
				for (int i=0; i<strNames.Length; i++)
				{
					if (strNames[i] == strProcessName)
					{
						bolRegKeyExisted = true;
						strValue = mykey.GetValue(strNames[i]).ToString();
						if (value == false)
						{
							mykey.DeleteValue(strProcessName);
						}
						else if (strValue.ToLower() != strPath.ToLower())
						{
							mykey.SetValue(strProcessName, strPath);
						}
						i = strNames.Length;
					}
				}
				if ((value == true) && (bolRegKeyExisted == false))
				{
					mykey.SetValue(strProcessName, strPath);
				}
				mykey.Close();
			}
		}

		/// <summary>
		/// Before writing, a log file over 1,000,000 bytes is deleted, so the log restarts instead
		/// of growing without bound. Any error, including on the write, is ignored.
		/// </summary>
		public void Log(string strRef, string strMsg)
		{
			try
			{
				string strLog = AppPath() + "\\" + AppExe() + "-Log.txt";
				if (System.IO.File.Exists(strLog))
				{
					System.IO.FileInfo fInfo = new System.IO.FileInfo(AppPath() + "\\" + AppExe() + "-Log.txt");
					if (fInfo.Length > 1000000)
					{
						fInfo.Delete();
					}
				}

				// Open the file for appending.
				strMsg = System.DateTime.Now.ToString("dd-MMM-yyyy, hh:mm:ss") + ", " + strRef + ", " + strMsg;
				using (StreamWriter sw = new StreamWriter(strLog, true))
				{
					sw.WriteLine(strMsg); 
				}
			}
			catch
			{
			}

		}

	}

	/// <summary>
	/// Treats a string as a list of ';'-separated fields addressed by zero-based index.
	/// </summary>
	public class SetupString
	{
		/// <summary>
		/// Get("a;b;c", 1, "x") returns "b", and Get("a;b", 5, "x") returns "x". A negative index
		/// passes the length check and makes the array access throw.
		/// </summary>
		public string Get(string strLine, int intIndex, string strDefault)
		{
			string strValue = strDefault;
			string[] strW;
			strW = strLine.Split(new char[] {';'});
			if (intIndex < strW.Length)
			{
				strValue = strW[intIndex];
			}

			return strValue;
		}

		/// <summary>
		/// Booleans are stored as "1" or "0". The default is converted the same way, so an absent
		/// field yields bolDefault, and any field other than "1" reads as false.
		/// </summary>
		public bool Get(string strLine, int intIndex, bool bolDefault)
		{
			string strDefault = Convert.ToInt32(bolDefault).ToString();
			return (Get(strLine, intIndex, strDefault) == "1");
		}

		/// <summary>
		/// When the index is past the end, the array grows with null entries, which Join writes as
		/// empty. So Set("a", 2, "z") gives "a;;z". A ';' inside strValue adds extra fields.
		/// </summary>
		public string Set(string strLine, int intIndex, string strValue) 
		{
			string[] strW;
			strW = strLine.Split(new char[] {';'});
			if (intIndex >= strW.Length)
			{
				Array.Resize(ref strW, intIndex + 1);
			}
			strW[intIndex] = strValue;
			strLine = string.Join(";", strW);

			return strLine;

		}

		public string Set(string strLine, int intIndex, bool bolValue) 
		{
			string strValue = Convert.ToInt32(bolValue).ToString();
			return Set(strLine, intIndex, strValue);

		}

	}
}
