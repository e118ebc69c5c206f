/*
 * Drives a GSM modem over a serial port as a polled state machine. Each call to Updating advances
 * mintMode one step: it opens or resets the port, sends queued text messages, and periodically
 * lists and deletes received ones. Every command goes through OutputToPort, which clears the
 * shared reply buffer mstrComm and stamps mdatOutput. The serial receive handler appends to
 * mstrComm, and the Update* methods search it for an OK, ERROR or prompt reply, or give up once
 * TimeOutSecs have passed. Outgoing messages wait in maryMsgs, head first; received ones are
 * parsed and raised through OnNewMsg, and progress is reported as text through OnState.
 */
using System;
using System.IO.Ports;
using System.Collections;

namespace GsmModem
{
    public class cMC35
    {
        public ErrorLog.cErrorLog ErrLog;
        public MA5SvrSet.MA5SvrSet mySet;

        public event GsmStateEventHandler OnState;

        public event GsmNewMsgEventHandler OnNewMsg;

        /// <summary>
        /// The single modem connection. PortName is set on each open from CommPort, so the port
        /// must be closed and reopened to switch ports.
        /// </summary>
        SerialPort MyComm = new SerialPort();

        /// <summary>
        /// Steps of the modem conversation. The current step is held as an int in mintMode, and
        /// Updating dispatches on it.
        /// </summary>
        enum MyMode
        {
            mStartup  = 0,
            mIdle  = 1,
            mSendingPhNo  = 2,
            mSendingMsg  = 3,
            mRetryingPhNo  = 4,
            mRetryingMsg  = 5,
            mReadingMsgs  = 6,
            mDeletingMsgs  = 7,
            mClosingComm  = 8
        }

        /// <summary>
        /// Reply buffer: the receive handler appends to it and OutputToPort clears it, so it holds
        /// only what arrived since the last command was written.
        /// </summary>
        public string mstrComm = "";
        /// <summary>
        /// Command and reply strings, all empty until the constructor calls SetConstants.
        /// </summary>
        string
            SET_TEXT_MODE = "",
            MC35_OK = "",
            MC35_ERROR = "",

            SEND1_NUMBER_PREFIX = "",
            SEND1_NUMBER_SUFFIX = "",
            SEND1_NUMBER_RESPONSE = "",

            SEND2_MSG_SUFFIX = "",

            READ_ALL = "",
            DELETE_MSG_PREFIX = "",
            DELETE_MSG_SUFFIX = "";

        /// <summary>
        /// maryMsgs is the outgoing queue, whose item 0 is the message being sent. ReadMsgs holds
        /// the storage indices, as strings, of messages listed by the last read.
        /// </summary>
        ArrayList
            InboxDirs = new ArrayList(),
            ReadMsgs  = new ArrayList(),
            maryMsgs = new ArrayList();

        bool
            mbolIsRegistered = false;

        /// <summary>
        /// mintLastMode is copied from mintMode at the end of each Updating pass; the idle
        /// read-scan check uses it.
        /// </summary>
        int
            mintMode      = (int)MyMode.mStartup,
            mintLastMode  = (int)MyMode.mStartup;

        /// <summary>
        /// mdatOutput is when the last command was written (the base for timeouts); mdatLastReadAll
        /// is when the last list-all command was sent (the base for the scan interval).
        /// </summary>
        DateTime
            mdatOutput = DateTime.Now,
            mdatLastReadAll = DateTime.Now;

        public cMC35(ErrorLog.cErrorLog errLog, MA5SvrSet.MA5SvrSet mySetup)
        {
            mySet = mySetup;
            ErrLog = errLog;
            try
            {
                MyComm.DataReceived += new SerialDataReceivedEventHandler(MyComm_CommEvent);

                SetConstants();

                // Starting in mClosingComm while the port is still closed makes the first Updating
                // pass call MyOpenComm.
                mintMode = (int)MyMode.mClosingComm;
            }
            catch (Exception e)
            {
                ErrLog.Add(e);
            }
        }

        /// <summary>
        /// Raises OnState with a reference (empty for modem-wide status) and a status text; with no
        /// subscribers it does nothing.
        /// </summary>
        public void State(string strRef, string strState)
        {
            try
            {
                if (OnState != null)
                {
                    GsmStateEventArgs myState = new GsmStateEventArgs(strRef, strState);
                    OnState(myState);
                    // Pumps queued Windows Forms messages so that anything a handler updates on
                    // screen can refresh in the middle of a pass.
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            catch (Exception e)
            {
                ErrLog.Add(e);
            }
        }

        public string ServiceName
        {
            get { return "GSM"; }
        }
        public bool Registered
        {
            get { return mbolIsRegistered; }
            set { mbolIsRegistered = value; }
        }
        /// <summary>
        /// Commands end with a carriage return (13). Replies are matched with their
        /// carriage-return/line-feed (13, 10) framing so that OK or ERROR inside other text does
        /// not count.
        /// </summary>
        private void SetConstants()
        {
            SET_TEXT_MODE = "AT+CMGF=1" + (char)13;
            MC35_OK = ((char)13).ToString() + (char)10 + "OK" + (char)13 + (char)10;
            MC35_ERROR = ((char)13).ToString() + (char)10 + "ERROR" + (char)13 + (char)10;

            // Builds the first half of a send: the number is wrapped in double quotes (34) between
            // this prefix and the suffix.
            SEND1_NUMBER_PREFIX = "AT+CMGS=" + ((char)34).ToString();
            SEND1_NUMBER_SUFFIX = (char)34 + ",129" + (char)13;
            // The prompt the modem shows when ready for message text: CR, LF, '>' (62) and a space
            // (32).
            SEND1_NUMBER_RESPONSE = ((char)13).ToString() + (char)10 + (char)62 + (char)32;

            // Character 26 (Ctrl-Z) ends the message text and makes the modem send it.
            SEND2_MSG_SUFFIX = ((char)26).ToString();

            READ_ALL = "AT+CMGL=ALL" + (char)13;
            DELETE_MSG_PREFIX = "AT+CMGD=";
            DELETE_MSG_SUFFIX = ((char)13).ToString();
        }

        public int ScanSecs
        {
            get { return mySet.MC35_ScanSecs; }
            set
            {
                try
                {
                    int intScanSecs = value;
                    // Values below 10 are raised to 10, so a setting of 3 is stored as 10.
                    if (intScanSecs < 10) intScanSecs = 10;
                    mySet.MC35_ScanSecs = intScanSecs;
                }
                catch (Exception e)
                {
                    ErrLog.Add(e);
                }
            }
        }
        public int TimeOutSecs
        {
            get { return mySet.MC35_TimeOutSecs; }
            set
            {
                try
                {
                    int intTimeOutSecs = value;
                    // Same floor of 10 seconds as ScanSecs. TimeOutSecsLeft reads the stored value
                    // on every check, so a change applies to the command already in flight.
                    if (intTimeOutSecs < 10) intTimeOutSecs = 10;
                    mySet.MC35_TimeOutSecs = intTimeOutSecs;
                }
                catch (Exception e)
                {
                    ErrLog.Add(e);
                }
            }
        }
        /// <summary>
        /// Sets mClosingComm after closing, so the next Updating pass finds the port closed and
        /// reopens it. A close therefore takes one pass and the reopen the next.
        /// </summary>
        private void MyCloseComm()
        {
            try
            {
                if (MyComm.IsOpen)
                {
                    State("", "Closing Comm Port");
                    MyComm.Close();
                    mintMode = (int)MyMode.mClosingComm;
                }
            }
            catch (Exception e)
            {
                ErrLog.Add(e);
            }
        }
        private void MyOpenComm()
        {
            try
            {
                if (MyComm.IsOpen == false)
                {
                    try
                    {
                        State("", "Opening Comm Port");

                        // The mode is set before Open. If Open throws, the mode stays mStartup,
                        // UpdateStartup eventually times out and returns to mClosingComm, and the
                        // open is retried.
                        mintMode = (int)MyMode.mStartup;
                        MyComm.BaudRate = 9600;
                        MyComm.Parity = Parity.None;
                        MyComm.StopBits = StopBits.One;
                        MyComm.DataBits = 8;
                        MyComm.PortName = "COM" + CommPort.ToString();
                        MyComm.Open();
                        State("", "Setting GSM Modem to text mode");
                        // The OK reply to this command is what UpdateStartup waits for before the
                        // modem is treated as idle.
                        OutputToPort(SET_TEXT_MODE);
                    }
                    catch (Exception e)
                    {
                        State("", "Error Opening Comm Port - " + e.Message);
                    }
                }
                else
                {
                    // Reached only when the port is already open.
                    State("", "Error - Comm Port" + CommPort.ToString() + " is NOT available!");
                }
            }
            catch (Exception e)
            {
                ErrLog.Add(e);
            }
        }
        public void ResetCommPort()
        {
            mintMode = (int)MyMode.mClosingComm;
        }
        public int CommPort
        {
            get { return mySet.CommPort; }
            set
            {
                try
                {
                    if (value.Equals(mySet.CommPort) == false)
                    {
                        mySet.CommPort = value;
                        // Only a real change forces a reset. The open port is closed on the next
                        // pass and the new port opened on the pass after that.
                        mintMode = (int)MyMode.mClosingComm;
                    }
                }
                catch (Exception e)
                {
                    ErrLog.Add(e);
                }

            }
        }

        private void OutputToPort(string strTxt)
        {
            try
            {
                // Clearing before the write ensures a later match of OK, ERROR or the prompt
                // belongs to this command and not to an earlier one.
                mstrComm = "";
                MyComm.Write(strTxt);
                // Restarts the timeout clock that TimeOutSecsLeft measures against.
                mdatOutput = DateTime.Now;
            }
            catch (Exception e)
            {
                ErrLog.Add(e);
            }
        }
        /// <summary>
        /// Appends whatever bytes are available. Replies can arrive in several pieces, so the
        /// checks search the accumulated text rather than a single chunk.
        /// </summary>
        private void MyComm_CommEvent(object sender, EventArgs e)
        {
            try
            {
                mstrComm += MyComm.ReadExisting();
            }
            catch (Exception f)
            {
                ErrLog.Add(f);
            }
        }
        /// <summary>
        /// Gives up on the message at the head of the queue: it is removed without retry and its
        /// Ref is reported with the error. The port is then reset through mClosingComm.
        /// </summary>
        private void SetMsgError(string strError)
        {
            try
            {
                string strRef = "";
                if (maryMsgs.Count > 0)
                {
                    strRef = ((GsmMsgStruct)(maryMsgs[0])).Ref;
                    maryMsgs.RemoveAt(0);
                }
                State(strRef, "Error - " + strError);
                mintMode = (int)MyMode.mClosingComm;
            }
            catch (Exception e)
            {
                ErrLog.Add(e);
            }
        }
        /// <summary>
        /// Waits for the reply to the text-mode command. OK means idle, ERROR resets the port, and
        /// otherwise the remaining seconds are reported until they reach zero and the port is
        /// reset.
        /// </summary>
        private void UpdateStartup()
        {
            try
            {
                int intTimeOutSecsLeft = TimeOutSecsLeft();
                if (IsMC35_OK() == true)
                {
                    mintMode = (int)MyMode.mIdle;
                    State("", "GSM Modem Initialized");
                }
                else
                {
                    if (IsMC35_ERROR() == true)
                    {
                        State("", "Error Initializing MC35 modem - retry next scan.");
                        mintMode = (int)MyMode.mClosingComm;
                    }
                    else
                    {
                        if (intTimeOutSecsLeft < 1)
                        {
                            State("", "Timeout Error Initializing MC35 modem - retry.");
                            mintMode = (int)MyMode.mClosingComm;
                        }
                        else
                        {
                            State("", "GSM Modem Re-Initialize in " + intTimeOutSecsLeft.ToString() + " secs");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ErrLog.Add(e);
            }
        }
        private void UpdateSendingPhNo()
        {
            try
            {
                int intTimeOutSecsLeft = TimeOutSecsLeft();
                // The '>' prompt means the modem accepted the number and expects the message text
                // next.
                if (IsMC35_Phone_OK() == true)
                {
                    if (maryMsgs.Count > 0)
                    {
                        // Coming from mSendingPhNo moves to mSendingMsg, which Updating dispatches
                        // to UpdateSendingMsg.
                        if (mintMode.Equals((int)MyMode.mSendingPhNo))
                            mintMode = (int)MyMode.mSendingMsg;
                        else
                            mintMode = (int)MyMode.mRetryingMsg;

                        GsmMsgStruct myMsg = (GsmMsgStruct)maryMsgs[0];
                        State(myMsg.Ref, "Gsm sending txt msg");
                        // The body followed by Ctrl-Z; the modem answers with OK once the message
                        // is sent.
                        OutputToPort(myMsg.Msg + SEND2_MSG_SUFFIX);
                    }

                }
                else if (IsMC35_ERROR() == true)
                {
                    SetMsgError("GSM Modem Error");
                }
                else if (intTimeOutSecsLeft < 1)
                {
                    SetMsgError("GSM Modem timed out");
                }
                else
                {
                    if (maryMsgs.Count > 0)
                    {
                        GsmMsgStruct myMsg = (GsmMsgStruct)maryMsgs[0];
                        State(myMsg.Ref, "Gsm setting number (" + intTimeOutSecsLeft.ToString() + ")");
                    }
                }
            }
            catch (Exception e)
            {
                ErrLog.Add(e);
            }
        }
        private void UpdateSendingMsg()
        {
            try
            {
                int intTimeOutSecsLeft = TimeOutSecsLeft();
                if (IsMC35_OK() == true)
                {

                    if (maryMsgs.Count > 0)
                    {
                        GsmMsgStruct myMsg = (GsmMsgStruct)maryMsgs[0];
                        State(myMsg.Ref, "Gsm sent OK");
                        // Only a confirmed send removes the message from the queue. Errors and
                        // timeouts drop it through SetMsgError instead.
                        maryMsgs.RemoveAt(0);
                        mintMode = (int)MyMode.mIdle;
                    }
                    // With the mode now idle, this starts the next queued message at once; with an
                    // empty queue it leaves the mode idle.
                    SendNextMsg();
                }
                else if (IsMC35_ERROR() == true)
                {
                    SetMsgError("GSM Modem Error");
                }
                else if (intTimeOutSecsLeft < 1)
                {
                    SetMsgError("GSM Modem timed Out");
                }
                else
                {
                    if (maryMsgs.Count > 0)
                    {
                        GsmMsgStruct myMsg = (GsmMsgStruct)maryMsgs[0];
                        State(myMsg.Ref, "Gsm sending txt msg (" + intTimeOutSecsLeft.ToString() + ")");
                    }
                }
            }
            catch (Exception e)
            {
                ErrLog.Add(e);
            }
        }
        /// <summary>
        /// Waits for the OK that ends the list-all reply. At that point mstrComm holds the whole
        /// listing, which ProcessReadMessages parses.
        /// </summary>
        private void UpdateReadingMsgs()
        {
            try
            {
                int intTimeOutSecsLeft = TimeOutSecsLeft();
                if (IsMC35_OK() == true)
                {
                    ProcessReadMessages();
                }
                else if (IsMC35_ERROR() == true)
                {
                    State("", "Error Reading Incoming Text Messages - Re-initializing MC35 modem");
                    mintMode = (int)MyMode.mClosingComm;
                }
                else if (intTimeOutSecsLeft < 1)
                {
                    State("", "Timeout Error Reading Incoming Text Messages - Re-initializing MC35 modem");
                    mintMode = (int)MyMode.mClosingComm;
                }
                else
                {
                    State("", "Checking for new txt msgs ( Time out in " + intTimeOutSecsLeft.ToString() + " secs)");
                }
            }
            catch (Exception e)
            {
                ErrLog.Add(e);
            }
        }
        private void UpdateDeletingMgs()
        {
            try
            {
                int intTimeOutSecsLeft = TimeOutSecsLeft();
                if (IsMC35_OK() == true)
                {
                    // The OK confirms the previous delete, so the next stored index is deleted.
                    // DeleteReadMsgs returns to idle once ReadMsgs is empty.
                    DeleteReadMsgs();
                }
                else if (IsMC35_ERROR() == true)
                {
                    State("", "Error Deleting Incoming Text Messages - Re-initializing MC35 modem");
                    mintMode = (int)MyMode.mClosingComm;
                }
                else if (intTimeOutSecsLeft < 1)
                {
                    State("", "Timeout Error Deleting Incoming Text Messages - Re-initializing MC35 modem");
                    mintMode = (int)MyMode.mClosingComm;
                }
                else
                {
                    // Do nothing while we wait.
                }
            }
            catch (Exception e)
            {
                ErrLog.Add(e);
            }
        }

        DateTime
                mdatLastConnected = DateTime.Now;

        public DateTime LastTimeConnected
        {
            get { return mdatLastConnected; }
            set { mdatLastConnected = value; }
        }

        bool mbolLastConnected = false;

        public bool LastConnected
        {
            get { return mbolLastConnected; }
            set { mbolLastConnected = value; }
        }

        /// <summary>
        /// False while the port is being reset or the modem has not yet answered the text-mode
        /// command; true in every other mode.
        /// </summary>
        public bool Connected
        {
            get
            {
                bool bolConnected = true;
                if (mintMode == (int)MyMode.mClosingComm || mintMode == (int)MyMode.mStartup)
                    bolConnected = false;
                if (mintMode == (int)MyMode.mClosingComm)
                    bolConnected = false;
                return bolConnected;
            }
        }
        bool mbolUpdating = false;


        /// <summary>
        /// One step of the state machine, meant to be called repeatedly. Each call handles port
        /// state first, then the active conversation step, then idle work, so a mode set early in a
        /// pass can be acted on later in the same pass.
        /// </summary>
        public void Updating()
        {
            try
            {
                int intSecsLeft;

                // Stops a nested call from running a second pass while one is in progress, for
                // instance a call reached through the Application.DoEvents calls in State.
                if (mbolUpdating == false)
                {
                    mbolUpdating = true;
                    // Mono never raises DataReceived, so each pass takes in what has arrived.
                    try { if (MyComm.IsOpen && MyComm.BytesToRead > 0) MyComm_CommEvent(MyComm, EventArgs.Empty); } catch (Exception f) { ErrLog.Add(f); }

                    // A port number of 0 takes the modem off line: the port is closed and only the
                    // off-line status is reported.
                    if (CommPort == 0)
                    {
                        if (MyComm.IsOpen == true)
                            MyCloseComm();
                        State("", "Gsm Modem is OFF Line.");

                    }
                    else
                    {

                        // In mClosingComm an open port is closed on this pass and a closed one is
                        // opened. UpdateStartup sets mClosingComm again on failure, so this loop
                        // keeps retrying.
                        if (mintMode.Equals((int)MyMode.mClosingComm))
                        {
                            if (MyComm.IsOpen == true)
                                MyCloseComm();
                            else
                                MyOpenComm();
                        }
                        else if (mintMode.Equals((int)MyMode.mStartup))
                        {
                            UpdateStartup();
                        }
                    }

                    // Handles the send, read and delete steps. This can run in the same pass that
                    // set the mode, for example right after SendNextMsg or a read was started.
                    if (mintMode.Equals((int)MyMode.mSendingPhNo))
                    {
                        UpdateSendingPhNo();
                    }
                    else if (mintMode.Equals((int)MyMode.mSendingMsg))
                    {
                        UpdateSendingMsg();
                    }
                    else if (mintMode.Equals((int)MyMode.mReadingMsgs))
                    {
                        UpdateReadingMsgs();
                    }
                    else if (mintMode.Equals((int)MyMode.mDeletingMsgs))
                    {
                        UpdateDeletingMgs();
                    }

                    // Reached in the same pass that UpdateStartup, UpdateSendingMsg or a finished
                    // delete set idle, so queued sends start without waiting a cycle.
                    if (mintMode.Equals((int)MyMode.mIdle))
                    {
                        State("", "GSM Modem is ready on Comm Port " + CommPort.ToString());
                        SendNextMsg();
                        // Starts the scan check, while still idle (no send just started), when the
                        // previous pass was not reading, or was deleting. The pass right after a
                        // read that found nothing therefore waits
                        // a cycle before checking the timer again.
                        if (mintMode.Equals((int)MyMode.mIdle) &&
                            (!mintLastMode.Equals((int)MyMode.mReadingMsgs) ||
                            mintLastMode.Equals((int)MyMode.mDeletingMsgs)))
                        {
                            intSecsLeft = GetSecsLeft(mdatLastReadAll, mySet.MC35_ScanSecs);
                            // A value above ScanSecs means the last read time lies in the future
                            // (the clock went back), which also triggers a read. With ScanSecs 60
                            // and 61 seconds elapsed, the value is -1 and a read starts.
                            if (intSecsLeft < 1 ||
                                intSecsLeft > mySet.MC35_ScanSecs)
                            {
                                State("", "GSM Modem is ready on Comm Port " + CommPort.ToString() + " - Checking for new txt msgs");
                                mintMode = (int)MyMode.mReadingMsgs;
                                OutputToPort(READ_ALL);
                                // Stamped when the command is sent, so the next interval counts
                                // from the start of this read, not from its end.
                                mdatLastReadAll = DateTime.Now;
                            }
                            else
                            {
                                State("", "GSM Modem is ready on Comm Port " + CommPort.ToString() + " - Check for new txt msgs in " + intSecsLeft.ToString() + " secs");
                            }
                        }
                    }
                    // Recorded after all of this pass's changes, so the next pass compares against
                    // the mode this pass ended in.
                    mintLastMode = mintMode;
                    mbolUpdating = false;
                }
            }
            catch (Exception e)
            {
                ErrLog.Add(e);
            }

        }

        /// <summary>
        /// Seconds remaining until intScanSecs have passed since datLast; the result is negative
        /// once overdue, and 0 if the calculation throws.
        /// </summary>
        private int GetSecsLeft(DateTime datLast, int intScanSecs)
        {
            int intSecsLeft = 0;
            try
            {
                long lngTimeNowTicks = System.DateTime.Now.Ticks;
                long lngLastRefTicks = datLast.Ticks;

                // Tick difference divided by TicksPerSecond gives whole elapsed seconds, truncated.
                // With a scan of 30 seconds and 12.9 seconds elapsed, this returns 30 - 12 = 18.
                lngTimeNowTicks = (lngTimeNowTicks - lngLastRefTicks) / TimeSpan.TicksPerSecond;
                intSecsLeft = intScanSecs - (int)lngTimeNowTicks;
            }
            catch (Exception e)
            {
                // A result of 0 makes the caller start a read.
                intSecsLeft = 0;
                ErrLog.Add(e);
            }
            return intSecsLeft;

        }
        /// <summary>
        /// Seconds remaining before the last command times out, truncated to whole seconds. With
        /// TimeOutSecs 30 and 31.5 seconds since the write, this is 30 - 31 = -1. Every caller
        /// treats a value below 1 as a timeout, including the 0 returned on an exception.
        /// </summary>
        private int TimeOutSecsLeft()
        {
            int intTimeLeft = 0;
            try
            {
                TimeSpan dif = System.DateTime.Now.Subtract(mdatOutput);
                long lngSecs = dif.Ticks / TimeSpan.TicksPerSecond;
                intTimeLeft = mySet.MC35_TimeOutSecs - (int)lngSecs;
            }
            catch (Exception e)
            {
                ErrLog.Add(e);
            }
            return intTimeLeft;
        }
        private bool IsMC35_OK()
        {
            bool bolRetCode = false;
            try
            {
                int intStart = -1;
                if (mstrComm.Length > 0)
                {
                    // Searches the whole buffer, because the OK can follow echoed command text or
                    // listed messages.
                    intStart = mstrComm.IndexOf(MC35_OK, 0);
                    if (intStart > -1)
                    {
                        bolRetCode = true;
                    }
                }
            }
            catch (Exception e)
            {
                ErrLog.Add(e);
            }
            return bolRetCode;
        }
        /// <summary>
        /// True once the send prompt appears after the number was written.
        /// </summary>
        private bool IsMC35_Phone_OK()
        {
            bool bolRetCode = false;
            try
            {
                int intStart = -1;
                if (mstrComm.Length > 0)
                {
                    intStart = mstrComm.IndexOf(SEND1_NUMBER_RESPONSE, 0);
                    if (intStart > -1)
                    {
                        bolRetCode = true;
                    }
                }
            }
            catch (Exception e)
            {
                ErrLog.Add(e);
            }
            return bolRetCode;
        }
        /// <summary>
        /// True once an ERROR reply line appears anywhere in the buffer since the last command.
        /// </summary>
        private bool IsMC35_ERROR()
        {
            bool bolRetCode = false;
            try
            {
                int intStart = -1;
                if (mstrComm.Length > 0)
                {
                    intStart = mstrComm.IndexOf(MC35_ERROR, 0);
                    if (intStart > -1)
                    {
                        bolRetCode = true;
                    }
                }
            }
            catch (Exception e)
            {
                ErrLog.Add(e);
            }
            return bolRetCode;
        }
        private bool CheckForInputOK()
        {
            bool CheckForInputOK = false;
            try
            {
                int intOK = -1;
                intOK = mstrComm.IndexOf(MC35_OK, 0);
                if (intOK > -1)
                {
                    CheckForInputOK = true;
                }
            }
            catch (Exception e)
            {
                ErrLog.Add(e);
            }
            return CheckForInputOK;
        }
        /// <summary>
        /// Queues a message only when the port is open and the modem has answered initialization;
        /// otherwise only an error state with the message's Ref is raised. The message goes out on
        /// a later Updating pass once the modem is idle.
        /// </summary>
        public void AddMsgToSend(GsmMsgStruct msg)
        {
            try
            {
                if (MyComm.IsOpen == false)
                {
                    State(msg.Ref, "Error - Gsm Modem Comm Port is NOT open!");
                }
                else
                {
                    if (mintMode == (int)MyMode.mStartup)
                    {
                        State(msg.Ref, "Error - Gsm Modem is NOT initialized!");
                    }
                    else
                    {
                        // A '|' in the text becomes a line feed (10), the reverse of the mapping
                        // applied to received messages.
                        msg.Msg = msg.Msg.Replace("|", ((char)10).ToString());
                        // The double backslash must be removed before single backslashes are
                        // replaced; otherwise each backslash of the pair would become " - ".
                        msg.Msg = msg.Msg.Replace("\\\\", "");
                        msg.Msg = msg.Msg.Replace("\\", " - ");
                        msg.Msg = msg.Msg.Replace(((char)176).ToString(), "");
                        maryMsgs.Add(msg);
                    }
                }
            }
            catch (Exception e)
            {
                ErrLog.Add(e);
            }

        }
        /// <summary>
        /// Starts sending the head of the queue only from idle. Any other call falls to the else
        /// branch and forces the mode to idle.
        /// </summary>
        private void SendNextMsg()
        {
            try
            {
                if (maryMsgs.Count > 0 &&
                    mintMode == (int)MyMode.mIdle)
                {
                    GsmMsgStruct myMsg = (GsmMsgStruct)maryMsgs[0];
                    mintMode = (int)MyMode.mSendingPhNo;
                    State(myMsg.Ref, "Gsm setting number");
                    // Produces AT+CMGS="<number>",129 followed by CR; UpdateSendingPhNo then waits
                    // for the '>' prompt.
                    OutputToPort(SEND1_NUMBER_PREFIX + myMsg.Number + SEND1_NUMBER_SUFFIX);
                }
                else
                {
                    mintMode = (int)MyMode.mIdle;
                }
            }
            catch (Exception e)
            {
                ErrLog.Add(e);
            }
        }
        /// <summary>
        /// Parses the list-all reply in mstrComm, consuming it from the front one "CMGL: " entry at
        /// a time. Each entry adds its storage index to ReadMsgs and raises OnNewMsg, and the
        /// stored messages are deleted afterwards. When a delimiter is missing its field is skipped
        /// and the rest of the entry is still parsed.
        /// </summary>
        private void ProcessReadMessages()
        {
            try
            {
                // Indices from an earlier read are dropped, so only messages listed now are
                // deleted.
                ReadMsgs.Clear();
                bool bolLoop = true;
                int intStart = -1;
                string strNo = "";
                while (bolLoop == true)
                {
                    if (mstrComm.Length > 0)
                    {
                        intStart = mstrComm.IndexOf("CMGL: ", 0);
                        if (intStart > -1)
                        {
                            GsmMsgStruct myMsg = new GsmMsgStruct();
                            // Cuts the buffer up to just after "CMGL: " (6 characters), so the
                            // next search finds the following entry and the loop ends when no
                            // entries are left.
                            mstrComm = mstrComm.Remove(0, intStart + 6);

                            // The text before the first comma is the storage index, kept as a
                            // string and later passed to the delete command.
                            intStart = mstrComm.IndexOf(",");
                            if (intStart > -1)
                            {
                                strNo = mstrComm.Substring(0, intStart);
                                ReadMsgs.Add(strNo);
                                mstrComm = mstrComm.Remove(0, intStart + 1);
                            }

                            // Skips past the quote-comma-quote that closes the status field and
                            // opens the sender's number (3 characters removed).
                            intStart = mstrComm.IndexOf((char)34 + "," + (char)34, 0);
                            if (intStart > -1)
                            {
                                mstrComm = mstrComm.Remove(0, intStart + 3);
                            }

                            // The number runs up to a closing quote, two commas and an opening
                            // quote, which leaves an empty field between the number and the
                            // timestamp.
                            intStart = mstrComm.IndexOf((char)34 + "," + "," + (char)34, 0);
                            if (intStart > -1)
                            {
                                myMsg.Number = mstrComm.Substring(0, intStart);
                                mstrComm = mstrComm.Remove(0, intStart + 4);
                            }

                            intStart = mstrComm.IndexOf(((char)34).ToString() + (char)13 + (char)10, 0);
                            if (intStart > -1)
                            {
                                string strDTime = mstrComm.Substring(0, intStart);
                                // The timestamp is cut at '+' to drop the zone suffix, then split
                                // at its comma into Date and Time. Without a '+' or a comma, Date
                                // and Time stay unset.
                                if (strDTime.IndexOf("+", 0) > -1)
                                {
                                    strDTime = strDTime.Substring(0, strDTime.IndexOf("+", 0));
                                    if (strDTime.IndexOf(",", 0) > -1)
                                    {
                                        myMsg.Date = strDTime.Substring(0, strDTime.IndexOf(",", 0));
                                        myMsg.Time = strDTime.Remove(0, strDTime.IndexOf(",", 0) + 1);
                                    }
                                }
                                // Removes the closing quote plus CR LF, so the buffer now starts
                                // at the message body.
                                mstrComm = mstrComm.Remove(0, intStart + 3);
                            }

                            // The body runs to the next CR LF. Any line feed left inside it after
                            // Trim becomes '|'.
                            intStart = mstrComm.IndexOf(((char)13).ToString() + (char)10, 0);
                            if (intStart > -1)
                            {
                                myMsg.Msg = mstrComm.Substring(0, intStart).Trim();
                                myMsg.Msg = myMsg.Msg.Replace(((char)10).ToString(),"|");
                                mstrComm = mstrComm.Remove(0, intStart + 2);
                            }

                            // The index was already added to ReadMsgs above, so the message is
                            // deleted from the modem whether or not anyone handles OnNewMsg.
                            if (OnNewMsg != null)
                            {
                                State("", "Reading new msg from GSM Modem (" + strNo + ")");

                                GsmNewMsgEventArgs myNewMsg = new GsmNewMsgEventArgs(myMsg.Date, myMsg.Time, myMsg.Number, myMsg.Msg);
                                OnNewMsg(myNewMsg);
                                System.Windows.Forms.Application.DoEvents();
                            }

                        }
                        else
                        {
                            bolLoop = false;
                        }
                    }
                    else
                    {
                        bolLoop = false;
                    }
                }
                // Deletion starts here only when at least one entry was listed; an empty listing
                // goes straight back to idle.
                if (ReadMsgs.Count > 0)
                {
                    DeleteReadMsgs();
                }
                else
                {
                    mintMode = (int)MyMode.mIdle;
                }
            }
            catch (Exception e)
            {
                ErrLog.Add(e);
            }
        }
        /// <summary>
        /// Deletes one stored message per call, taking ReadMsgs from the end. For indices read as
        /// 1, 2, 3, the deletes go out for 3, then 2, then 1.
        /// </summary>
        private void DeleteReadMsgs()
        {
            try
            {
                int intLast = ReadMsgs.Count;
                if (intLast > 0)
                {
                    State("", "Deleting msg from GSM Modem (" + ReadMsgs[intLast - 1].ToString() + ")");
                    OutputToPort(DELETE_MSG_PREFIX + ReadMsgs[intLast - 1].ToString() + DELETE_MSG_SUFFIX);
                    ReadMsgs.RemoveAt(intLast - 1);
                    // UpdateDeletingMgs calls back here after each OK, so the deletes are issued
                    // one at a time and each waits for its own reply.
                    mintMode = (int)MyMode.mDeletingMsgs;
                }
                else
                {
                    mintMode = (int)MyMode.mIdle;
                }
            }
            catch (Exception e)
            {
                ErrLog.Add(e);
            }
        }
    }
}
