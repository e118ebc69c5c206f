/*
 * Event-argument types for the modem's events. One carries a received text message's date, time,
 * sender number and body. The other carries a status string tied to a caller-supplied message
 * reference.
 */
using System;

namespace GsmModem 
{
	public class GsmNewMsgEventArgs : EventArgs
	{       
		public readonly string GsmDate;
		public readonly string GsmTime;
		public readonly string Number;
		public readonly string Msg;
		public GsmNewMsgEventArgs(string strDate, string strTime, string strNumber, string strMsg)
		{
			GsmDate = strDate;
			GsmTime = strTime;
			Number  = strNumber;
			Msg     = strMsg;
		}
	}

	public class GsmStateEventArgs : EventArgs
	{       
		public readonly string State;
		public readonly string Ref;
		public GsmStateEventArgs(string strRef, string strState)
		{
			State = strState;
			Ref = strRef;
		}
	}
} // End namespace
