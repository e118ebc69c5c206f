/*
 * Shows topics from a compiled HTML Help file through hhctrl.ocx, using the window handle and file
 * path given to the constructor.
 */
using System;
using System.Runtime.InteropServices;

namespace HelpViewer
{
	/// <summary>
	/// Summary description for cHtmlHelp.
	/// </summary>
	public class cHtmlHelp
	{
		[DllImport("hhctrl.ocx", EntryPoint="HtmlHelpA")]
		private static extern int HtmlHelpA(int hwndCaller, string strFile, int intCmd, string strData);

		private IntPtr hwnd;
		private string mstrFile = "";
		public cHtmlHelp(IntPtr handle, string strFile)
		{
			mstrFile = strFile;
			hwnd = handle;
		}
		public void ShowTopic(string strTopic)
		{
			try
			{
				int i = HtmlHelpA((int)hwnd, mstrFile, 0, strTopic);
			}
			catch
			{
			}
		}
	}
}
