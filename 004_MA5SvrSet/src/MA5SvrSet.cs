/*
 * Keeps server settings in an INI file through the Win32 private-profile calls, and manages a
 * startup entry in the machine-wide Run registry key. All setting properties share one cursor made
 * of FileName, IniAppName and IniKeyName, so each access sets the section and key before it reads
 * or writes IniValue. The constructor first reads an install folder from win.ini. Load_Setup then
 * points FileName at the common application data file and reads each cached setting once while
 * Startup is true. After that, cached getters return their fields, setters write only changed
 * values, and RemoteAction rereads the file on every get.
 */
using System;
using System.Collections ;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using System.IO ;
using System.Reflection ;
using System.Diagnostics ;
using System.Runtime.InteropServices;

namespace MA5SvrSet
{
 public class MA5SvrSet {
  /// <summary>
  /// Stored in the file by name through ToString and matched back by exact, case-sensitive name in
  /// RemoteAction.
  /// </summary>
  public enum eRemoteAction {
   None=0,
   Reload=1,
   Close=2
  } 
  [DllImport("user32.dll", EntryPoint="FindWindow") ]
  public static extern int FindWindow(string lpClassName, string lpWindowName);
  [DllImport("user32.dll", EntryPoint="SendMessage") ]
  public static extern int SendMessage(int hWnd, uint Msg, int wParam, int lParam);

  public const int WM_SYSCOMMAND = 0x112;
  public const int SC_CLOSE = 0xF060;


  // WinApi Function GetPrivateProfileString
  [DllImport("kernel32.dll",SetLastError=true)]
  private static extern int GetPrivateProfileStringA(string strIniAppName, string strIniKeyName, string strDefault, System.Text.StringBuilder stbReturnedString, int nSize, string strFileName);
 
  /// <summary>
  /// Target of every profile call; a bare name such as win.ini is resolved by Windows in the
  /// Windows directory, and Load_Setup replaces it with a full path.
  /// </summary>
  private string mstrFileName = "win.ini";

  // WinApi Funktion: WritePrivateProfileString
  [DllImport("kernel32.dll",SetLastError=true)]
   private static extern int WritePrivateProfileStringA(string strIniAppName, string strIniKeyName, string strValue, string strFileName);

   // property
   internal string FileName {
    get {return mstrFileName;}
    set {mstrFileName = value;}
   }
 
  private string mstrIniAppName = "MyIniAppName";
  
  public string IniAppName {
   get {return mstrIniAppName;}
   set {
	mstrIniAppName = value;
   }
  }

  #region IniKeyName
  /// <summary>
  /// INI-Schlüssel
  /// </summary>
  private string mstrIniKeyName = "MyIniKeyName";

   // property
  public string IniKeyName {
   get {return mstrIniKeyName;}
   set {
	mstrIniKeyName = value;
    }
  }
	#endregion
	#region IniValue
	/// <summary>
	/// INI-Eintrag
	/// </summary>
	public string IniValue {
	 // Reads key IniKeyName from section IniAppName; the "" default makes a missing key or section
	 // return an empty string, and values longer than mintMaxSize - 1 characters come back
	 // truncated.
	 get {
	  string strReturned;
	  // System.Text.StringBuilder for returning strings
	  System.Text .StringBuilder stbReturned = new System.Text.StringBuilder(mintMaxSize,mintMaxSize);
	  try {
	   GetPrivateProfileStringA(mstrIniAppName, mstrIniKeyName, "", stbReturned, mintMaxSize, mstrFileName);
	   strReturned = stbReturned.ToString(); 
	  }
	  catch {
	   strReturned = "";
	  }
	  return strReturned;
	 }
	 // Writes the value and creates the section and key as needed; the API's return value is not
	 // checked and any exception is swallowed.
	 set {
	  try {
	   WritePrivateProfileStringA(mstrIniAppName, mstrIniKeyName, value, mstrFileName);
	  }
	  catch {
	  }
	 }
	} // property Value

	#endregion
	#region LengthMaxValue
	/// <summary>
	/// Buffer
	/// </summary>
	private int mintMaxSize = 256;
	/// <summary>
	/// Used both as the read buffer's capacity limit and as the size passed to the API, so it caps
	/// the length of every value IniValue can return; set it before reading longer entries.
	/// </summary>
	public int LengthMaxValue {
	 get {
	  return mintMaxSize;
	 }
	 set {
	  mintMaxSize = value;
	 }
	}
	#endregion  
	/// <summary>
	/// Builds the settings file path under the all-users application data folder, creating the
	/// subfolder on first use so the file has a folder to be written in.
	/// </summary>
	public string CommonAppFile {
	 get {
	  string strCommonAppFile = "" ;
	  try {
	   strCommonAppFile = System.Environment.GetFolderPath (System.Environment.SpecialFolder.CommonApplicationData );
	   strCommonAppFile += "\\MA5Server";
	   if (!System.IO.Directory.Exists (strCommonAppFile)) System.IO.Directory.CreateDirectory(strCommonAppFile); 

	   strCommonAppFile += "\\MA5Server.ini";
              
	  }
	  catch {
	  }
	  return strCommonAppFile;
	 }
	}

	public string AppPath() 
	{
	  string strAppPath = "";
	 try {
	  strAppPath = Assembly.GetExecutingAssembly().GetName().CodeBase;
			
	  strAppPath =Path.GetDirectoryName(new Uri(strAppPath).LocalPath);
			
	  if (strAppPath.StartsWith("file:\\")) // webserver installed apps!
	   strAppPath = strAppPath.Substring(6,strAppPath.Length-6);
	 }
	 catch {
	 }
			
	  return strAppPath ;

	} 
   /// <summary>
   /// FileName must still be win.ini when the install folder is read from the section and key set
   /// here, because Load_Setup switches FileName to the settings file right after.
   /// </summary>
   public MA5SvrSet() 
	{
	 FileName = "win.ini";
	 IniAppName = "mscanv5";
       IniKeyName = "directory";
       // an absent key keeps the default folder
       string strFolder = IniValue;
       if (strFolder != "") mstrMicroscanFolder = strFolder; 
	 Load_Setup();
   } 
   /// <summary>
   /// Loads all cached settings in one pass: with Startup true, each getter reads its key from the
   /// file, repairs invalid entries and stores the result in its field. The temporary variables
   /// exist only to trigger those getters, and setting Startup false at the end makes later gets
   /// return the cached values.
   /// </summary>
   public void Load_Setup()
   {
     string strTemp = "";
     bool bolTemp = false;
     int intTemp = 0;
     DateTime datTemp = DateTime.MinValue ;
     ArrayList aryTemp = new ArrayList();
    
     Startup = true;

     // Must come before the getters, otherwise they would read from win.ini as left by the
     // constructor.
     FileName = CommonAppFile;
 
     bolTemp = AutoCloseWithWindows;
     intTemp = AutoDeleteMonths;
     strTemp = Pwd;
     strTemp = PwdToClose;
     strTemp = Company_Name;
     strTemp = SendErrorsTo;
     strTemp = Company_Contact;
     intTemp = ScanSecs;
     strTemp = Report_LastEmail;
     datTemp = Report_LastDateSent;
     aryTemp = Report_EmailDailyTo ;    
     intTemp = LastMsgRef ;
     intTemp = MC35_ScanSecs ;
     intTemp = MC35_TimeOutSecs ;
     intTemp = CommPort ;

     Startup = false;
     // Clears any remote request stored in the file, so a Reload or Close written before this load
     // no longer reads back.
     RemoteAction = eRemoteAction.None;
   }      

   #region AutoLogOffAfterScanning 

   #region AutoCloseWithWindows

   private bool mbolAutoCloseWithWindows = true;

   /// <summary>
   /// Stored as "1" or "0"; any other text or a missing key reads as false, and the setter writes
   /// true as "1" because Convert.ToInt32(true) gives 1.
   /// </summary>
   public bool AutoCloseWithWindows {
    get {
     try {
      if (mbolStartup) {
       IniAppName = "General";
       IniKeyName = "AutoCloseWithWindows";
       mbolAutoCloseWithWindows = (IniValue == "1");
      } 
     }
     catch (Exception objError)  {
      string strError = objError.Message;
     }
    return  mbolAutoCloseWithWindows;} 
    set {
     if (value != mbolAutoCloseWithWindows) {
      try {
       IniAppName = "General";
       IniKeyName = "AutoCloseWithWindows";
       IniValue = Convert.ToInt32(value).ToString();
       mbolAutoCloseWithWindows = value;
      }
      catch (Exception objError)
      {
       string strError = objError.Message;
      }
     }
    }
   }
   #endregion
   #region RemoteAction

   /// <summary>
   /// Unlike the other settings, reads the file on every get regardless of Startup, so a value
   /// written to the file after loading is seen. "Close" returns Close, while "close", "2" or an
   /// empty entry return None.
   /// </summary>
   public eRemoteAction RemoteAction {
    get {
     eRemoteAction myReturnValue = eRemoteAction.None;
     try {
      IniAppName = "General";
      IniKeyName = "RemoteAction";
      string strAction = IniValue;
      foreach (string strName in Enum.GetNames(typeof(eRemoteAction))) {
       if (strName == strAction) {
        myReturnValue = (eRemoteAction)Enum.Parse(typeof(eRemoteAction),strName) ;
       }
      } 
     }
     catch (Exception objError) {
      string strError = objError.Message;
     }
    return myReturnValue ;} 
    set {
     try {
        IniAppName = "General";
       IniKeyName = "RemoteAction";
         IniValue = value.ToString ();
     }
     catch (Exception objError) {
      string strError = objError.Message;
     }
    }
   }

   #endregion
   #region AutoDeleteMonths

   /// <summary>
   /// Only numeric text replaces the default of 12: "2.7" gives 2.7 from Val and 2 after the cast,
   /// "-3" is clamped to 0 and 0 is written back, and "abc" keeps the cached value.
   /// </summary>
   private   int mintAutoDeleteMonths = 12;
   public   int AutoDeleteMonths {
    get {
     try {
      if (mbolStartup) {
       IniAppName = "General";
       IniKeyName = "AutoDeleteMonths";
       string strValue = IniValue;
       if (Information.IsNumeric(strValue))
        mintAutoDeleteMonths = (int)Microsoft.VisualBasic.Conversion.Val(strValue) ;  
       if (mintAutoDeleteMonths < 0) {
        mintAutoDeleteMonths = 0;
        IniValue = mintAutoDeleteMonths.ToString ();
       }
      }   
     }
     catch (Exception objError){
      string strError = objError.Message;
     }
    return mintAutoDeleteMonths;} 
    set {
     try {
      // The comparison uses the raw value before clamping, so setting -5 while the field is 0
      // still writes "0" (-5 differs from 0, becomes 0 after clamping and is saved).
      if (value !=mintAutoDeleteMonths ) {
	  IniAppName = "General";
	  IniKeyName = "AutoDeleteMonths";
	  mintAutoDeleteMonths = value;
	  if (mintAutoDeleteMonths < 0) mintAutoDeleteMonths = 0;
	  IniValue = mintAutoDeleteMonths.ToString ();
      }
     }
     catch (Exception objError){
      string strError = objError.Message;
     }
    }
   }

   #endregion

   #endregion
   #region Pwd

   private string mstrPwd = "";
   /// <summary>
   /// Read from the file only while Startup is true; later edits made directly to the file are not
   /// seen until Startup is set true again and the getter is called.
   /// </summary>
   public string Pwd {
    get {
     if (mbolStartup )  {
      try {
       IniAppName = "General";
       IniKeyName = "Pwd";
       mstrPwd = IniValue;
      }
      catch (Exception objError){
       string strError = objError.Message;
      }
     }
     return mstrPwd;
    } 
    set {
     try {
      if (value != mstrPwd) {
	  IniAppName = "General";
	  IniKeyName = "Pwd";
	  IniValue = value;
	  mstrPwd = value;
      }
     }
     catch (Exception objError){
      string strError = objError.Message;
     }
    }
   }
   #endregion
   #region PwdToClose
   private string mstrPwdToClose = "";

   /// <summary>
   /// Same pattern as Pwd, but it checks the Startup property rather than the field, which holds
   /// the same value.
   /// </summary>
   public string PwdToClose {
    get {
     if (Startup) {
      try {
       IniAppName = "General";
       IniKeyName = "PwdToClose";
       mstrPwdToClose = IniValue;
      }
      catch (Exception objError){
       string strError = objError.Message;
      }
     }
     return mstrPwdToClose;
    }
    set {
     try {
      if (value != mstrPwdToClose) {
	  IniAppName = "General";
	  IniKeyName = "PwdToClose";
	  IniValue = value;
	  mstrPwdToClose = value;
      }
     }
     catch (Exception objError){
      string strError = objError.Message;
     }
    }
   }
   #endregion
   #region Company_Name
   private string mstrCompanyName = "";
   /// <summary>
   /// An empty or missing entry is replaced by the placeholder text, which is written back, so
   /// after loading the file holds a company name.
   /// </summary>
   public string Company_Name {
    get {
     try {
      if (mbolStartup){
	  IniAppName = "General";
	  IniKeyName = "CompanyName";
	  mstrCompanyName = IniValue;
	  if (mstrCompanyName =="") {
	   mstrCompanyName = "MA5 Server Company Name";
	   IniValue = mstrCompanyName;
	  }
      }
     }
     catch (Exception objError){
      string strError = objError.Message;
     }
     return mstrCompanyName;
    }
    set {
     try {
      if (value !=mstrCompanyName) {
       IniAppName = "General";
       IniKeyName = "CompanyName";
       IniValue = value;
       mstrCompanyName = value;
      }
     }
     catch (Exception objError){
      string strError = objError.Message;
     }
    }
   }
   #endregion
   #region SendErrorsTo
   private string mstrSendErrorsTo = "";
   public string SendErrorsTo {
    get {
     try {
      if (mbolStartup) {
	  IniAppName = "General";
	  IniKeyName = "SendErrorsTo";
	  mstrSendErrorsTo = IniValue;
      }
     }
     catch (Exception objError){
      string strError = objError.Message;
     }
     return mstrSendErrorsTo;
    }
    set {
     try {
      if (value != mstrSendErrorsTo) {
	  IniAppName = "General";
	  IniKeyName = "SendErrorsTo";
	  IniValue = value;
	  mstrSendErrorsTo = value;
      }
     }
     catch (Exception objError){
      string strError = objError.Message;
     }
    }
   }
   #endregion
   #region Company_Contact
   private string mstrCompanyContact = "";
   /// <summary>
   /// Fills in an empty entry with its own placeholder in the same way as Company_Name.
   /// </summary>
   public string Company_Contact {
    get {
     try {
      if (mbolStartup) {
	  IniAppName = "General";
	  IniKeyName = "CompanyContact";
	  mstrCompanyContact = IniValue ;
	  if (mstrCompanyContact == "") {
	   mstrCompanyContact = "MA5 Server Company Contact";
	   IniValue = mstrCompanyContact ;
	  }
	 } 
     }
     catch (Exception objError){
      string strError = objError.Message;
     }
     return mstrCompanyContact;
    }
    set {
     try {
      if ( value !=mstrCompanyContact) {
	  IniAppName = "General";
	  IniKeyName = "CompanyContact";
	  IniValue = value;
	  mstrCompanyContact = value;
	 }
     }
     catch (Exception objError){
      string strError = objError.Message;
     }
    }
   }
   #endregion
   #region ScanSecs

   private int mintScanSecs = 10;
   /// <summary>
   /// Val reads the leading number of the text and gives 0 for text without one. A missing key or
   /// "abc" therefore becomes 0, fails the 1..3600 range and is reset to 10 and written back;
   /// "7200" is reset the same way, while "30" is kept. The setter does no range check, so an
   /// out-of-range value is corrected only on the next load.
   /// </summary>
   public int ScanSecs {
    get {
     try {
      if (mbolStartup) {
       IniAppName = "General";
       IniKeyName = "ScanSecs";
       mintScanSecs = (int)Microsoft.VisualBasic.Conversion.Val (IniValue);
       if (mintScanSecs < 1 || mintScanSecs > (60 * 60)) {
        mintScanSecs = 10;
        IniValue = mintScanSecs.ToString ();
       }
      }   
     }
     catch (Exception objError)  {
      string strError = objError.Message;
     }
    return mintScanSecs;
    }
    set {
     try {
      if (value != mintScanSecs ) {
	  IniAppName = "General";
	  IniKeyName = "ScanSecs";
	  IniValue = value.ToString ();
	  mintScanSecs = value;
      }
     }
     catch (Exception objError){
      string strError = objError.Message;
     }
    }
   }

   #endregion
   #region Report_LastEmail
   private string mstrReportLastEmail = "";
   /// <summary>
   /// Stored in the Report section, unlike the General settings above.
   /// </summary>
   public string Report_LastEmail {
    get {
    try {
     if (mbolStartup){
	 IniAppName = "Report";
	 IniKeyName = "LastEmail";
	 mstrReportLastEmail = IniValue ;
	}
    }
    catch (Exception objError){
     string strError = objError.Message;
    }
    return mstrReportLastEmail;
    }
    set {
     try {
      if (value !=mstrReportLastEmail ) {
	  IniAppName = "Report";
	  IniKeyName = "LastEmail";
	  IniValue = value;
	  mstrReportLastEmail = value;
      }
     }
    catch (Exception objError){
     string strError = objError.Message;
    }
    }
   }
   #endregion
   #region Report_LastDateSent
   private DateTime mdatReportLastSent = DateTime.MinValue;
   /// <summary>
   /// Only text accepted by Information.IsDate is parsed, so a missing or unreadable entry keeps
   /// DateTime.MinValue. The setter writes ToShortDateString, which drops the time of day and uses
   /// the current culture's date format.
   /// </summary>
   public DateTime Report_LastDateSent {
    get {
     try {
      if (mbolStartup){
	  IniAppName = "Report";
	  IniKeyName = "LastDateSent";
	  string strTemp = IniValue;
	  if (Information.IsDate(strTemp)) {
	   mdatReportLastSent = DateTime.Parse (strTemp);    
	  }
      }
     }
     catch (Exception objError){
      string strError = objError.Message;
     }
     return mdatReportLastSent;
    }
    set {
     try {
      if (value != mdatReportLastSent){
	  IniAppName = "Report";
	  IniKeyName = "LastDateSent";
	  IniValue = value.ToShortDateString ();
	  mdatReportLastSent = value;
      }
     }
     catch (Exception objError){
      string strError = objError.Message;
     }
    }
   }
   #endregion
   #region Report_EmailDailyTo

   private ArrayList maryEmailDailyTo = new ArrayList();
   public ArrayList Report_EmailDailyTo{
    get {
     try {
      if (mbolStartup) {
       maryEmailDailyTo.Clear ();
	  IniAppName = "Report";
	  IniKeyName = "EmailDailyReportTo";
	  string [] aryTemp =IniValue .Split (';');
	  for(int intIndex=0;intIndex < aryTemp.Length;++intIndex) {
	   if (aryTemp[intIndex] !="") {
	    if (aryTemp[intIndex].IndexOf("@") > 0) {
	     maryEmailDailyTo.Add (aryTemp[intIndex]);
	    }
	   }
	  }
      }
     }
     catch (Exception objError){
      string strError = objError.Message;
     }
     return maryEmailDailyTo;
    }
    set {
     try {
      // The field keeps the list exactly as passed, while the file receives only the entries that
      // pass the getter's filter, joined with ";".
      maryEmailDailyTo =value;
	  IniAppName = "Report";
	  IniKeyName = "EmailDailyReportTo";
	  string strTemp = "";
	  for (int intIndex=0;intIndex < value.Count ;++intIndex) {
	   if (value [intIndex].ToString() != "") {
	    if (value [intIndex].ToString().IndexOf("@") > 0) {
	     if (strTemp !="") {
	      strTemp += ";";
	     }  
	     strTemp += value [intIndex].ToString();
	    }
	   }  
	  } 
	  IniValue = strTemp;
     }
     catch (Exception objError){
      string strError = objError.Message;
     }
    }

   }
  #endregion
   #region LastMsgRef
   private int mintLastMsgRef = -1;
   /// <summary>
   /// Stays at -1 until Load_Setup reads it; Val turns a missing entry into 0.
   /// </summary>
   public int LastMsgRef{
    get {
     try {
      if (mbolStartup) {
       IniAppName = "General";
       IniKeyName = "MsgRef";
       mintLastMsgRef = (int)Microsoft.VisualBasic.Conversion.Val(IniValue) ;
      }
     }
     catch (Exception objError){
      string strError = objError.Message;
     }
     return mintLastMsgRef;
  }
    set {
     try {
      if (value != mintLastMsgRef ) {
       IniAppName = "General";
       IniKeyName = "MsgRef";
       IniValue = value.ToString ();
       mintLastMsgRef = value;
      }
     }
     catch (Exception objError){
      string strError = objError.Message;
     }
    }
   }
   #endregion
   #region NewMsgRef
   /// <summary>
   /// Each get advances and saves the counter, so two reads use two numbers. The counter runs from
   /// 1 to 9999 and wraps: a last value of 41 gives "0042", and 9999 gives 10000, which wraps to 1
   /// and returns "0001".
   /// </summary>
   public string NewMsgRef{
    get {
     string strNewRef ="";
     try {
      int intLastRef = LastMsgRef  + 1;
      if (intLastRef > 9999) intLastRef =1;
      LastMsgRef = intLastRef;
      strNewRef = intLastRef.ToString ("0000") ;
     }
     catch (Exception objError){
      string strError = objError.Message;
     }
     return strNewRef ;
    }
   }
   #endregion
   #region MC35_ScanSecs
   private int mintMC35_ScanSecs = 10;
   /// <summary>
   /// Same range rule and reset to 10 as ScanSecs, stored in the MC35 section.
   /// </summary>
   public int MC35_ScanSecs {
    get {
     try {
      if (mbolStartup) {
       IniAppName = "MC35";
       IniKeyName = "ScanSecs";
       mintMC35_ScanSecs = (int)Microsoft.VisualBasic.Conversion.Val (IniValue);
       if (mintMC35_ScanSecs < 1 || mintMC35_ScanSecs > (60 * 60)) {
        mintMC35_ScanSecs = 10;
        IniValue = mintMC35_ScanSecs.ToString ();
       }
      }   
     }
     catch (Exception objError)  {
      string strError = objError.Message;
     }
    return mintMC35_ScanSecs;
    }
    set {
     try {
      if (value != mintMC35_ScanSecs ) {
	  IniAppName = "MC35";
	  IniKeyName = "ScanSecs";
	  IniValue = value.ToString ();
	  mintMC35_ScanSecs = value;
      }
     }
     catch (Exception objError){
      string strError = objError.Message;
     }
    }
   }

   #endregion
   #region MC35_TimeOutSecs
   private int mintMC35_TimeOutSecs = 10;
   /// <summary>
   /// Out-of-range values reset to 30 rather than the initial 10, so a missing key reads as 10
   /// before loading and as 30 after (Val gives 0, which is below 1).
   /// </summary>
   public int MC35_TimeOutSecs {
    get {
     try {
      if (mbolStartup) {
       IniAppName = "MC35";
       IniKeyName = "TimeOutSecs";
       mintMC35_TimeOutSecs = (int)Microsoft.VisualBasic.Conversion.Val (IniValue);
       if (mintMC35_TimeOutSecs < 1 || mintMC35_TimeOutSecs > (60 * 60)) {
        mintMC35_TimeOutSecs = 30;
        IniValue = mintMC35_TimeOutSecs.ToString ();
       }
      }   
     }
     catch (Exception objError)  {
      string strError = objError.Message;
     }
    return mintMC35_TimeOutSecs;
    }
    set {
     try {
      if (value != mintMC35_TimeOutSecs ) {
	  IniAppName = "MC35";
	  IniKeyName = "TimeOutSecs";
	  IniValue = value.ToString ();
	  mintMC35_TimeOutSecs = value;
      }
     }
     catch (Exception objError){
      string strError = objError.Message;
     }
    }
   }

   #endregion
   #region CommPort
   private int mintCommPort = 0;
   /// <summary>
   /// Only negative numbers are corrected to 0; a missing or non-numeric entry reads as 0 through
   /// Val, and no upper limit applies.
   /// </summary>
   public int CommPort {
    get {
     try {
      if (mbolStartup) {
       IniAppName = "General";
       IniKeyName = "CommPort";
       mintCommPort = (int)Microsoft.VisualBasic.Conversion.Val (IniValue);
       if (mintCommPort < 0) {
        mintCommPort = 0;
        IniValue = mintCommPort.ToString ();
       }
      }   
     }
     catch (Exception objError)  {
      string strError = objError.Message;
     }
    return mintCommPort;
    }
    set {
     try {
      if (value != mintCommPort ) {
	  IniAppName = "General";
	  IniKeyName = "CommPort";
	  IniValue = value.ToString ();
	  mintCommPort = value;
      }
     }
     catch (Exception objError){
      string strError = objError.Message;
     }
    }
   }

   #endregion
   #region InstallFolder
   /// <summary>
   /// Default install folder, replaced in the constructor when win.ini holds a non-empty entry;
   /// both the registry entry and Run_MA5Server build their paths from it.
   /// </summary>
   private string mstrMicroscanFolder = "C:\\Microscan";
  #endregion
  private bool mbolStartup = true;
  /// <summary>
  /// Gate for every cached getter except RemoteAction: while true, each get rereads its key from
  /// the file; while false, it returns the field. Setting it true again and calling the getters
  /// reloads the values.
  /// </summary>
  public bool Startup {
   get {return mbolStartup;} 
   set {mbolStartup = value;}
  }

  #region AutoStartWithWindows

  /// <summary>
  /// True only when the Run key under HKEY_LOCAL_MACHINE has a value with the handle name whose
  /// path equals the install folder path, compared case-insensitively. If the key is absent,
  /// OpenSubKey gives null, GetValueNames throws, the exception is swallowed and false is returned.
  /// </summary>
  public bool AutoStartWithWindows {
   get {
    bool bolReturnValue = false ;
    try {
     string strAppHandle = "MA5Server";
     string strPath = mstrMicroscanFolder + "\\" + strAppHandle + ".exe";
     string strValue = "";
     // read only: reading needs no write access
     RegistryKey rk = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
     string[] Keys = rk.GetValueNames();
     for(int intIndex=0;intIndex < Keys.Length;++intIndex) {
		if (Keys[intIndex] == strAppHandle) {
         strValue = rk.GetValue(Keys[intIndex]).ToString();
         if (strValue.ToLower() == strPath.ToLower()) {
		   bolReturnValue = true ;
  		   // Setting the index to the length ends the loop after the first match.
  		   intIndex = Keys.Length ;
         }
        }
       }
     rk.Close();
    }
    catch  {
    }
    return bolReturnValue;
   } 
   // CreateSubKey opens the key for writing and creates it if absent. True adds the entry or
   // corrects a differing path; false deletes an existing entry and does nothing when there is
   // none. Any exception is swallowed.
   set {
    try {
     bool blnExist = false;
     string strAppHandle = "MA5Server";
     string strPath = mstrMicroscanFolder + "\\" + strAppHandle + ".exe";
     string strValue ="";
     RegistryKey rk = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
     string[] Keys = rk.GetValueNames();
     for(int i=0;i < Keys.Length;i=i+1 ) {
      if (Keys[i] == strAppHandle) {
       blnExist = true;
       strValue = rk.GetValue(Keys[i]).ToString();      
       if (!value) {
        rk.DeleteValue(strAppHandle);
       }
       else {
        if (strValue.ToLower() != strPath.ToLower()) {
         rk.SetValue(strAppHandle, strPath);
        }
       }
       i = Keys.Length;
      }
     }
     if ((value) && (!blnExist)) {
      rk.SetValue(strAppHandle, strPath);
     }
     rk.Close();
    }
    catch  {
    }
   }
  }	
  #endregion

  /// <summary>
  /// Starts the executable from the install folder only if the file exists, returning silently
  /// otherwise; the started process is not waited on.
  /// </summary>
  public void  Run_MA5Server () 
  {
   string strAppPath = mstrMicroscanFolder + "\\MA5Server.exe";
   if (File.Exists (strAppPath)){
    System.Diagnostics.Process.Start (strAppPath);
   }
  }

 }
}
