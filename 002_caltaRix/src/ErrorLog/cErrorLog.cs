using System;
using System.IO;

namespace ErrorLog
{
	/// <summary>
	/// Error log that rolls over between two files: Err0 is current and Err1 holds the previous one.
	/// </summary>
	public class cErrorLog
	{
        private string mstrFile0 = "";
		private string mstrFile1 = "";

		public cErrorLog(string strFolder)
		{
			System.Diagnostics.Process objProcess = System.Diagnostics.Process.GetCurrentProcess();

			mstrFile0 = strFolder + "\\" + objProcess.ProcessName + "Err0.log";
			mstrFile1 = strFolder + "\\" + objProcess.ProcessName + "Err1.log";
		}

		public void Add(Exception ex)
		{
			try
			{
				// To avoid large log files...

				if(File.Exists(mstrFile0))
				{
					FileInfo objFile = new FileInfo(mstrFile0);

					// Once the current file passes about 1 MB it becomes Err1, replacing any older
					// Err1, so at most two files are kept.
					if(objFile.Length > 1000000)
					{
						if(File.Exists(mstrFile1))
						{
							File.Delete(mstrFile1);
						}
						
						File.Move(mstrFile0, mstrFile1);
					}
				}

				using(StreamWriter objLog = new StreamWriter(mstrFile0, true))
				{
					// Fields are separated by ';', so any ';' in the message or stack trace
					// becomes ',' to keep four fields per line.
					objLog.WriteLine(DateTime.Now.ToShortDateString()
						+ ";" + DateTime.Now.ToString("HH:mm:ss")
						+ ";" + ex.Message.Replace(";", ",").Trim()
						+ ";" + (ex.StackTrace ?? "").Replace(";", ",").Trim());
				}
			}
			catch
			{
			}
		}
     }
}
