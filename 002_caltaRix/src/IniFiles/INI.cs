/*
 * Reads and writes a single INI value through the Windows profile string APIs. FileName, AppName
 * and KeyName are used on every read or write of Value, so set them first; by default they point
 * at win.ini. CommonAppFile builds a per-program file path under the common application data
 * folder.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace IniFiles
{
	/// <summary>
	/// Summary description for INI.
	/// </summary>
	public class INI
	{
		[DllImport("kernel32.dll", EntryPoint="GetPrivateProfileStringA", SetLastError=true)]
		public static extern int GetPrivateProfileStringA(string strAppName, string strKeyName, string strDefault, StringBuilder stbReturnedString, int nSize, string strFileName);
		[DllImport("kernel32.dll", EntryPoint="WritePrivateProfileStringA", SetLastError=true)]
		public static extern int WritePrivateProfileStringA(string strAppName, string strKeyName, string strValue, string strFileName);

		private string mstrFileName = "win.ini";
		private string mstrAppName = "MyAppName";
		private string mstrKeyName = "MyKeyName";
		/// <summary>
		/// Read buffer size in characters; longer stored values come back cut off.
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
			set { mstrAppName = value; }
		}
		public string KeyName
		{
			get { return mstrKeyName; }
			set { mstrKeyName = value; }
		}
		public string Value
		{
			get
			{
				StringBuilder stb = new StringBuilder(mintMaxSize, mintMaxSize);
				string strValue = "";
				try
				{
					// A missing file, section or key returns the empty default, so it looks the
					// same as a stored empty value.
					int i = GetPrivateProfileStringA(mstrAppName, mstrKeyName, "", stb, mintMaxSize, mstrFileName);
					strValue = stb.ToString();
				}
				catch 
				{
					strValue = "";
				}
				return strValue;
			}
			set
			{
				try
				{
					// The API result is ignored, so a failed write is silent.
					int i = WritePrivateProfileStringA(mstrAppName, mstrKeyName, value, mstrFileName);
				}
				catch 
				{
				}
			}
		}

		public int LengthMaxValue
		{
			get { return mintMaxSize; }
			set { mintMaxSize = value; }
		}

		/// <summary>
		/// Returns CommonApplicationData\&lt;process&gt;\&lt;process&gt;.ini and creates the folder
		/// if needed, e.g. process Tool gives ...\Tool\Tool.ini; on error it returns the part built
		/// so far.
		/// </summary>
		public string CommonAppFile
		{
			get
			{
				string strFile = "";
				try
				{ 
					strFile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
					Process p = Process.GetCurrentProcess();
					string strApp = p.ProcessName;
					p.Dispose();
					strFile += @"\" + strApp;
					if(!System.IO.Directory.Exists(strFile)) System.IO.Directory.CreateDirectory(strFile);
					strFile += @"\" + strApp + ".ini";
				}
				catch
				{
				}
				return strFile;
			}
		}

	}
}
