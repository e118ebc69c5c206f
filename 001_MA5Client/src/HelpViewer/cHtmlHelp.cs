/*
 * Opens topics in a compiled HTML Help file by calling the native HtmlHelpA entry in hhctrl.ocx
 * with the window handle and help file given to the constructor.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.Win32;

namespace HelpViewer
{
    public class cHtmlHelp
	{
        private IntPtr hwnd;
        public cHtmlHelp(IntPtr handle, string strFile)
		{
            mstrFile = strFile;
            hwnd = handle;
		}
        
        [DllImport("hhctrl.ocx", CharSet=CharSet.Ansi)]  
        private static extern int HtmlHelpA(int hwndCaller, string strFile, int intCmd, string strData);
  
       
        private string mstrFile = "";
        
        public void ShowTopic(string strTopic)
		{
            try
            {
                // Command 0 asks HTML Help to display strTopic from mstrFile. The return value is
                // not used, and any exception is swallowed, so a failed call returns silently.
                int intRes = HtmlHelpA((int)hwnd, mstrFile, 0, strTopic);
            }
            catch { }
        }

    }
}
