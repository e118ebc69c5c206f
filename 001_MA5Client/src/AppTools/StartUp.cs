/*
 * Treats a window whose caption exactly matches as an already-running instance, restores it and
 * brings it to the front. The caller gets true in that case.
 */
namespace AppTools
{ 
	public class StartUp
	{
		[System.Runtime.InteropServices.DllImport("User32", EntryPoint="FindWindow")]
		static extern int FindWindow(string strClassName ,string strWindowName);

		[System.Runtime.InteropServices.DllImport("User32", EntryPoint="SetForegroundWindow")]
		static extern int SetForegroundWindow(int hwnd);

		[System.Runtime.InteropServices.DllImport("User32", EntryPoint="ShowWindow")]
		static extern int ShowWindow(int hwnd, int nCmdShow);

		[System.Runtime.InteropServices.DllImport("User32", EntryPoint="IsWindowVisible")]
		static extern int IsWindowVisible(int hwnd);

		const int SW_HIDE = 0;
		const int SW_RESTORE = 9;

		public StartUp()
		{
		}
		public bool IsAppRunning(string strCaption) 
		{
			bool bolRunning = false;
			int intWnd = 0;
			int intRet = FindWindow(null, strCaption);
			if (intRet > 0)
			{
				bolRunning = true;
				// Restoring first un-minimizes the window so that making it foreground shows it.
				intWnd = ShowWindow(intRet, SW_RESTORE);
				intWnd = SetForegroundWindow(intRet);
			}
			
			return bolRunning;
		}

	}
}
