using System;
using System.Windows.Forms;
using System.Collections;

namespace BlatMail
{
	/// <summary>
	/// Summary description for cBlat.
	/// </summary>
	public class cBlat
	{
		public cBlat()
		{
		}
		/// <summary>
		/// Returns "" once BlatConfig.exe in the System folder is launched. Otherwise returns the
		/// error text.
		/// </summary>
		public string RunConfig()
		{
			string strRetMsg = "";
			string strFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.System);
			string strFile = strFolder + @"\BlatConfig.exe";
			try
			{
				if(System.IO.File.Exists(strFile))
				{
					AppTools.App mApp = new AppTools.App();
					mApp.RunApp(strFile);
				}
				else
				{
					strRetMsg = "Error - File NOT found: " + strFile;
				}
			}
			catch(Exception ex)
			{
				strRetMsg = ex.Message;
			}
			return strRetMsg;
		}
		/// <summary>
		/// Sends through Blat.exe in the System folder. Returns "" on success, or an error text.
		/// Entries without a usable "@" are removed from the caller's aryTo list itself.
		/// </summary>
		public string SendTextEmail(ArrayList aryTo, string strSubject, string strBody)
		{
			string strRetMsg = "";
			string strRecip = "";
			string strFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.System);
			string strFile = strFolder + @"\Blat.exe";
			// The cleanup loop runs backwards so that RemoveAt never shifts an index that has not
			// been checked yet.
			try
			{
				//Clean up list to ensure only good email addresses
				for(int i=(aryTo.Count-1); i>-1; i--)
				{
					strRecip = aryTo[i].ToString();
					// -1 (no "@") and 0 (a leading "@") are both rejected.
					if(strRecip.IndexOf("@")<1)  //Works with messed up addresses
					{
						aryTo.RemoveAt(i);
						//Bad Email address
					}
				}
				if(!System.IO.File.Exists(strFile))
				{
					strRetMsg = "Error - File NOT found: " + strFile;
				}
				else if(aryTo.Count==0)
				{
					strRetMsg = "Error - NO email addresses found";
				}
				else if(strSubject=="")
				{
					strRetMsg = "Error - Subject is NOT set";
				}
				else
				{
					// Line breaks become spaces and each text is one quoted argument (see Quote).
					// Example: He said "hi"<CRLF>Bye becomes -body "He said 'hi' Bye".
					string strParms = @"-body " + Quote(strBody.Replace("\r\n"," ")) + @" -Subject " + Quote(strSubject ?? "") + @" -To ";
					for(int i=0; i<aryTo.Count; i++)
					{
						if(i>0) strParms += ",";
						// Each address is quoted on its own, as in "Ann <a@b.com>","c@d.com".
						strParms += Quote(aryTo[i].ToString());
					}
					AppTools.App mApp = new AppTools.App();
					strRetMsg = mApp.RunApp(strFile, strParms);
				}
			}
			catch(Exception ex)
			{
				strRetMsg = ex.Message;
			}
			return strRetMsg;
		}
		/// <summary>
		/// The body is read from a file. aryEmbedFiles and aryAttachFiles must be non-null, since
		/// their Count is read; they may be empty. The aryTo cleanup is the same as in
		/// SendTextEmail.
		/// </summary>
		public string SendEmail(ArrayList aryTo, string strSubject, string strBodyFile, ArrayList aryEmbedFiles, ArrayList aryAttachFiles)
		{
			string strRetMsg = "";
			string strRecip = "";
			string strFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.System);
			string strFile = strFolder + @"\Blat.exe";
			try
			{
				//Clean up list to ensure only good email addresses
				for(int i=(aryTo.Count-1); i>-1; i--)
				{
					strRecip = aryTo[i].ToString();
					if(strRecip.IndexOf("@")<1)  //Works with messed up addresses
					{
						aryTo.RemoveAt(i);
						//Bad Email address
					}
				}
				if(!System.IO.File.Exists(strFile))
				{
					strRetMsg = "Error - File NOT found: " + strFile;
				}
				else if(aryTo.Count==0)
				{
					strRetMsg = "Error - NO email addresses found";
				}
				else if(strSubject=="")
				{
					strRetMsg = "Error - Subject is NOT set";
				}
				else if(!System.IO.File.Exists(strBodyFile))
				{
					strRetMsg = "Error - Body File NOT found: " + strBodyFile;
				}
				else
				{
					// The body file path is the first, quoted argument, ahead of the switches.
					string strParms = Quote(strBodyFile) + @" -Subject " + Quote(strSubject ?? "") + @" -To ";
					for(int i=0; i<aryTo.Count; i++)
					{
						if(i>0) strParms += ",";
						strParms += Quote(aryTo[i].ToString());
					}
					//Add file to embed
					if(aryEmbedFiles.Count>0)
					{
						strParms += " -embed ";
						for(int i=0; i<aryEmbedFiles.Count; i++)
						{
							if(i>0) strParms += ",";
							// Each embed or attach path is quoted on its own and joined with
							// commas, as in "a.png","b.png".
							strParms += Quote(aryEmbedFiles[i].ToString());
						}
					}
					//Add file to attach
					if(aryAttachFiles.Count>0)
					{
						strParms += " -attach ";
						for(int i=0; i<aryAttachFiles.Count; i++)
						{
							if(i>0) strParms += ",";
							strParms += Quote(aryAttachFiles[i].ToString());
						}
					}
					//Run blat
					AppTools.App mApp = new AppTools.App();
					strRetMsg = mApp.RunApp(strFile, strParms);
				}
			}
			catch(Exception ex)
			{
				strRetMsg = ex.Message;
			}
			return strRetMsg;
		}
		/// <summary>
		/// One text as one quoted command-line argument: double quotes become single quotes and
		/// the backslashes before the closing quote are doubled, so the text cannot end the quoting
		/// and add switches. Example: a@b.com\ becomes "a@b.com\\".
		/// </summary>
		private static string Quote(string strText)
		{
			strText = strText.Replace("\"","'");
			return @"""" + strText + strText.Substring(strText.TrimEnd('\\').Length) + @"""";
		}
	}
}
