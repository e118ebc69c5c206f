/*
 * Wraps Win32 and framework calls for everyday application chores: raising an already open window
 * by its caption, loading and freeing native libraries, launching files through the shell, finding
 * the Windows and program folders, and keeping a description/value setup table. App takes its
 * setup file base name from the executing assembly once, in the constructor. LoadSetupData must
 * run before GetSetupValue, SetSetupValue or SaveSetupData, because those use Tables[0]. Most
 * methods catch every exception and return an empty or default result instead of throwing.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Text;
using System.Diagnostics;
using Microsoft.Win32;
using System.Data;

namespace AppTools
{
	public class StartUp
	{
		const int SW_HIDE	= 0;
		const int SW_RESTORE = 9;
		//Get the handle of a window by its caption.
		//If the handle is zero it means the window was not found.
		[DllImport("User32")]
		private static extern int FindWindow(string strClassName, string strWindowName);
		//Pass the handle to SetForegroundWindow, bringing the window to the top.
		[DllImport("User32")]
		private static extern int SetForegroundWindow(int hwnd);
		[DllImport("User32")]
		private static extern int ShowWindow(int hwnd, int nCmdShow);

		[DllImport("User32")]
		private static extern int IsWindowVisible(int hwnd);


		/// <summary>
		/// This class uses WIN32 API calls to manage the startup of an application.
		/// </summary>
		public StartUp()
		{
		}
		/// <summary>
		/// Returns true when a window with this caption exists, and then also restores it if
		/// minimized and brings it to the front; the results of those two calls are not checked, so
		/// true only means the window was found.
		/// </summary>
		public bool IsAppRunning(string strCaption)
		{
			bool status = false;
			int iRet = 0;
			//Get the handle of the window by its caption.
			//If the handle is zero it means the window was not found.
			int hwnd= FindWindow(null, strCaption);
			if (hwnd > 0)  
			{
				status = true;
				//If the window is found, if it was minimized, restore it.
				iRet = ShowWindow(hwnd, SW_RESTORE);
				//Now pass the handle to SetForegroundWindow, bringing the window to the top.
				iRet = SetForegroundWindow(hwnd);
			}
			return(status);
		}

	}
	public class App
	{
		[DllImport("kernel32", EntryPoint="GetWindowsDirectory", SetLastError=true)]
		private static extern int GetWindowsDirectory(StringBuilder lpBuffer, uint uSize);
		[DllImport("shell32.dll", EntryPoint="ShellExecute")]
		public static extern int ShellExecuteA(int hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, int nShowCmd);
		[DllImport("kernel32.dll", EntryPoint="LoadLibraryA")]
		private static extern IntPtr LoadLibrary(string strFile);
		[DllImport("kernel32.dll", EntryPoint="FreeLibrary")]
		private static extern int FreeLibrary(IntPtr i);

		private DataSet mdsSetup = new DataSet("AppSetup");
		/// <summary>
		/// Base name for the setup and ini files; SetupFileName can replace it, which affects only
		/// names built afterwards.
		/// </summary>
		private string mstrSetupFile = "";

		public App()
		{
			mstrSetupFile = AppExe();
		}

		/// <summary>
		/// Returns IntPtr.Zero when the file does not exist, when LoadLibrary fails, or on any
		/// exception; a nonzero handle belongs in a later Dll_Free call.
		/// </summary>
		public IntPtr Dll_Load(string strFile)
		{
			IntPtr result = IntPtr.Zero;
			try
			{
				if(System.IO.File.Exists(strFile))
				{
					result = LoadLibrary(strFile);
				}
			}
			catch
			{
			}
			return result;
		}
		public void Dll_Free(IntPtr hWnd)
		{
			try
			{
				int iRet = FreeLibrary(hWnd);
			}
			catch
			{
			}
		}

		public string WinDir()
		{
			// The builder's capacity and maximum are both 512 and the API is given the same size;
			// if the call fails the empty builder yields an empty string.
			StringBuilder stb = new StringBuilder(512,512);
			try
			{
				int i = GetWindowsDirectory(stb, 512);
			}
			catch
			{
			}
			return stb.ToString();
		}
		public string AppPath()
		{
			string strPath = "";
			try
			{
				strPath = Assembly.GetExecutingAssembly().GetName().CodeBase;
				strPath = System.IO.Path.GetDirectoryName(new Uri(strPath).LocalPath);
				if(strPath.StartsWith(@"file:\")) //Remove file protocol from string
				{
					strPath = strPath.Substring(6, strPath.Length-6);
				}
			}
			catch
			{
			}
			return strPath;
		}


		public string RunApp(string strFile)
		{
			return RunApp(strFile, null);
		}
		/// <summary>
		/// Opens the file with the shell's open verb in a normal window, without waiting for it,
		/// and returns an empty string on success or an error message. ShellExecute reports success
		/// with a value above 32, so the known low codes get their own messages and any other value
		/// of 32 or less is unspecified. Any exception also comes back as message text rather than
		/// being thrown.
		/// </summary>
		public string RunApp(string strFile, string strCmdLine)
		{
			string strRetMsg = "";
			try
			{
				int iRet = ShellExecuteA(0, "open", strFile, strCmdLine, null, 1);  //SW_NORMAL=1
				if(iRet==31)
				{
					strRetMsg = "Error ShellExecute - No association exists: " + strFile;
				}
				else if(iRet==0)
				{
					strRetMsg = "Error ShellExecute - System is out of memory";
				}
				else if(iRet==2)
				{
					strRetMsg = "Error ShellExecute - File NOT found: " + strFile;
				}
				else if(iRet==3)
				{
					strRetMsg = "Error ShellExecute - Path NOT found: " + strFile;
				}
				else if(iRet==11)
				{
					strRetMsg = "Error ShellExecute - Bad Format: " + strFile;
					if(strCmdLine!=null)
					{
						strRetMsg += " " + strCmdLine;
					}
				}
				else if(iRet<=32) //Greater than 32 is good - MSDN reference
				{
					strRetMsg = "Error ShellExecute - Unspecified error(" + iRet.ToString() + "): " + strFile;
					if(strCmdLine!=null)
					{
						strRetMsg += " " + strCmdLine;
					}
				}
			}
			catch(Exception ex)
			{
				strRetMsg = ex.Message;
			}
			return strRetMsg;
		}

		public string AppExe()
		{ 
			string strApp = "";
			try
			{
				strApp = Assembly.GetExecutingAssembly().GetName().ToString();
				int i = strApp.IndexOf(",", 0);
				if(i>-1)
				{
					strApp = strApp.Substring(0,i);
				}
			}
			catch
			{
			}
			return strApp;
		}
		public string AppSetupFile()
		{
			// Example: folder C:\Tools and base MyApp give C:\Tools\MyApp.set.txt here and
			// C:\Tools\MyApp.ini below.
			string strFile = AppPath() + @"\" + mstrSetupFile + ".set.txt";
			return strFile;
		}
		public string AppIniFile()
		{
			string strFile = AppPath() + @"\" + mstrSetupFile + ".ini";
			return strFile; 
		}

		public DataSet GetSetupDataSet()
		{
			return mdsSetup;
		}
		/// <summary>
		/// Exact, case-sensitive search for the first matching description; returns an empty string
		/// when nothing matches or the table is not loaded.
		/// </summary>
		public string GetSetupValue(string strDescription)
		{
			string strReturn = "";
			try
			{
				foreach(DataRow dr in mdsSetup.Tables[0].Rows)
				{
					if(strDescription==dr[0].ToString())
					{
						strReturn = dr[1].ToString();
						break;
					}
				}
			}
			catch
			{
			}
			return strReturn;
		}
		public void SetSetupValue(string strDescription, string strValue)
		{
			try
			{
				bool blnFound = false;
				// ';' separates description from value in the saved file, so both become commas,
				// e.g. a;b with c;d is stored as a,b and c,d.
				strDescription = strDescription.Replace(";",",");
				strValue = strValue.Replace(";",",");
				// An existing row is updated in place, otherwise a row is appended; a null
				// argument throws at Replace and the call does nothing.
				foreach(DataRow drTest in mdsSetup.Tables[0].Rows)
				{
					if(strDescription==drTest[0].ToString())
					{
						drTest.BeginEdit();
						drTest[1] = strValue;
						drTest.EndEdit();
						blnFound = true;
						break;
					}
				}
				if(!blnFound)
				{
					DataRow drNew = mdsSetup.Tables[0].NewRow();
					drNew[0] = strDescription;
					drNew[1] = strValue;
					mdsSetup.Tables[0].Rows.Add(drNew);
				} 
			}
			catch
			{
			}
		}
		/// <summary>
		/// Builds the table only when none exists, so a second call does not reread the file.
		/// Description is non-null and unique, so a duplicate description in the file throws at
		/// Rows.Add and the table is never added.
		/// </summary>
		public void LoadSetupData()
		{
			try
			{
				if(mdsSetup.Tables.Count==0)
				{
					DataTable dt = new DataTable("AppSetup");
					DataColumn dc = dt.Columns.Add("Description", typeof(string));
					dc.AllowDBNull = false;
					dc.Unique = true;
					dt.Columns.Add("Value", typeof(string));
					string strFile = AppSetupFile();
					string strLine = "";
					string strDes = "";
					string strValue = "";
					int i = -1;
					if(System.IO.File.Exists(strFile))
					{
						using(StreamReader sr = new StreamReader(strFile))
						{
							while(sr.Peek()>=0)
							{
								strLine = sr.ReadLine();
								// Skips lines of two or fewer characters and lines whose first ';'
								// is at index 0 or absent. Example: Port;25 splits at index 4 into
								// Port and 25; Port; gives an empty value.
								if(strLine.Length>2)
								{
									i = strLine.IndexOf(";");
									if(i>0)
									{
										if(i<strLine.Length)
										{
											strDes = strLine.Substring(0,i);
											strValue = strLine.Substring(i+1,(strLine.Length-i-1));
											DataRow drNew = dt.NewRow();
											drNew[0] = strDes;
											drNew[1] = strValue;
											dt.Rows.Add(drNew);
										}
									}
								}
							}
						}
					}
					// Added even when the file is missing, giving an empty table that
					// SetSetupValue can fill.
					mdsSetup.Tables.Add(dt);
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Overwrites the file with one description;value line per row; before LoadSetupData,
		/// Tables[0] throws and nothing is written.
		/// </summary>
		public void SaveSetupData()
		{
			try
			{
				DataTable dt = mdsSetup.Tables[0];
				string strFile = AppSetupFile();
				string strDes = "";
				string strValue = "";
				using(StreamWriter sw = new StreamWriter(strFile))
				{
					foreach(DataRow dr in dt.Rows)
					{
						strDes = dr[0].ToString();
						strValue = dr[1].ToString();
						sw.WriteLine(strDes + ";" + strValue);
					}
				}
			}
			catch
			{
			}
		}
		public string SetupFileName
		{
			get { return mstrSetupFile; }
			set { mstrSetupFile = value; }
		}

		/// <summary>
		/// Lists the executable's process name, file name, folder, write time, version and size,
		/// then the notes and web site; if the file built from AppPath and AppExe is missing, only
		/// the notes and web site appear.
		/// </summary>
		public void ShowAbout(string ProjectName, string Notes, string WebSite)
		{
			try
			{
				Process p = Process.GetCurrentProcess();
				string strFile = AppPath() + @"\" + AppExe() + ".exe";
				string strAbout = "";
				try
				{
					if(System.IO.File.Exists(strFile))
					{
						System.IO.FileInfo fi = new System.IO.FileInfo(strFile);
						FileVersionInfo fv = FileVersionInfo.GetVersionInfo(strFile);
						strAbout += "Process Name =" + p.ProcessName + "\r\n";
						strAbout += "\r\n";
						strAbout += "PROGRAM INFORMATION:" + "\r\n";
						strAbout += "Name = " + fi.Name + "\r\n";
						strAbout += "Folder = " + fi.DirectoryName + "\r\n";
						strAbout += "Date = " + fi.LastWriteTime.ToString("MMM dd, yyyy HH:mm:ss") + "\r\n";
						strAbout += "Version = " + fv.FileVersion + "\r\n";
						// Integer division rounds down, e.g. 45,678 bytes shows as 45KB.
						long i = (int)fi.Length/1000; //Bytes / 1000 = Kilobytes
						strAbout += "Size = " + i.ToString() + "KB\r\n";
					}
					strAbout += "\r\n";
					strAbout += Notes + "\r\n";
					strAbout += "Wed Site = " + WebSite;
				}
				catch
				{
				}
				MessageBox.Show(strAbout,"About " + ProjectName ,MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Uses the HKLM Run entry named after the current process, holding the executable path.
		/// The getter is true only when that entry exists and matches this path ignoring case; a
		/// missing key or denied access gives false.
		/// </summary>
		public bool AutoStartWithWindows
		{
			get
			{
				bool blnIsTrue = false;
				try
				{
					Process p = Process.GetCurrentProcess();
					string strApp = p.ProcessName;
					string strExe = AppPath() + @"\" + AppExe() + ".exe";
					string strValue = "";
					RegistryKey key;
					//SOFTWARE\Microsoft\Windows\CurrentVersion\Run
					key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
					string[] strValueNames = key.GetValueNames();
					for(int i=0; i<strValueNames.Length; i++)
					{
						if(strValueNames[i]==strApp)
						{
							strValue = key.GetValue(strValueNames[i]).ToString();
							if(strValue.ToLower() == strExe.ToLower())
							{
								blnIsTrue = true;
								i = strValueNames.Length;
							}
						}
					}
					key.Close();
				}
				catch
				{
				}
				return blnIsTrue;
			}
			// False deletes the entry if present; true adds it, or rewrites it when the stored
			// path differs. Failures, such as lacking rights to HKLM, are swallowed, so read the
			// property back to confirm.
			set
			{
				try
				{
					bool blnFound = false;
					Process p = Process.GetCurrentProcess();
					string strApp = p.ProcessName;
					string strExe = AppPath() + @"\" + AppExe() + ".exe";
					string strValue = "";
					RegistryKey key;

					//SOFTWARE\Microsoft\Windows\CurrentVersion\Run
					key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
					string[] strValueNames = key.GetValueNames();
					for(int i=0; i<strValueNames.Length; i++)
					{
						if(strValueNames[i]==strApp)
						{
							blnFound = true;
							strValue = key.GetValue(strValueNames[i]).ToString();
							if(value==false)
							{
								key.DeleteValue(strApp);
							}
							else if(strValue.ToLower() != strExe.ToLower())
							{
								key.SetValue(strApp, strExe);
							}
							i = strValueNames.Length;
						}
					}
					if((value==true)&&(blnFound==false))
					{
						key.SetValue(strApp, strExe);
					}
					key.Close();
				}
				catch
				{
				}
			}
		}
	}
}
