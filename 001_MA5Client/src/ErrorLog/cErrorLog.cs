/*
 * Appends timestamped, semicolon-separated lines to a log named after the running process. Once
 * that log passes 1,000,000 bytes it is moved aside to a second file, so only two files are kept.
 * Any failure while logging is swallowed.
 */
namespace ErrorLog
{
  using System;
  using System.Windows.Forms;
  using System.IO;
  using System.Diagnostics;

  public class cErrorLog
  {
    private string mstrFile0 = "";
    private string mstrFile1 = "";

    public cErrorLog(string strFolder)
    {
      // Private
      Process proc = Process.GetCurrentProcess();
      mstrFile0 = strFolder + "\\" + proc.ProcessName + "Err0.log";
      mstrFile1 = strFolder + "\\" + proc.ProcessName + "Err1.log";
    }

    //***************************************************
    // Public
    //***************************************************
    public void Add(Exception e)
    {
      try
      {
        // Semicolons inside the message and stack trace become commas, so the only semicolons
        // separate fields. An exception that was never thrown has a null stack trace, which is
        // written as empty.
        string msg = e.Message.Replace(";", ",").Trim() + ";" + (e.StackTrace ?? "").Replace(";", ",").Trim();

        Add(msg);
      }
      catch { }
    }
    public void Add(string strMsg)
    {
      try
      {
        // If file .log is over 1 meg cut it off !
        if (File.Exists(mstrFile0))
        {
          FileInfo fi = new FileInfo(mstrFile0);

          // Rotation is checked before writing, so the current file can end up one line past the
          // limit. The older copy is replaced.
          if (fi.Length > 1000000)  // 1 MB + = 2 meg max
          {
            if (File.Exists(mstrFile1))
            {
              File.Delete(mstrFile1);
            }

            File.Move(mstrFile0, mstrFile1);
          }
        }


        using (StreamWriter sw = new StreamWriter(mstrFile0, true))
        {
          string str = DateTime.Now.ToShortDateString() + ";" + DateTime.Now.ToString("HH:mm:ss") + ";" + strMsg;

          sw.WriteLine(str);
          sw.Flush();
        }
      }
      catch
      {
      }
    }

  } // class
} // namespace
