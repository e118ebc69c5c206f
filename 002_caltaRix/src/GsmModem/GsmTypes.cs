using System.Windows.Forms;

namespace GsmModem
{
	public struct GsmMsgStruct
	{
		public string Date;
		public string Time;
		public string Number;
		public string Msg;
		public string Ref;
	}

	/// <summary>
	/// The argument types are declared in GsmMsg.cs.
	/// </summary>
	public delegate void GsmNewMsgEventHandler( GsmNewMsgEventArgs e );
	public delegate void GsmStateEventHandler( GsmStateEventArgs e );
}
