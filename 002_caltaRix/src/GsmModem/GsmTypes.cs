using System.Windows.Forms;

namespace caltaRix
{
	/// <summary>
	/// Fields carry a numeric prefix that fixes their order when listed by name.
	/// </summary>
	public struct GsmMsgStruct
	{
		public string _0_Date;
		public string _1_Time;
		public string _2_Number;
		public string _3_Msg;
		public string _4_Ref;
	}

	/// <summary>
	/// The argument types are declared elsewhere.
	/// </summary>
	public delegate void GsmNewMsgEventHandler( GsmNewMsgEventArgs e );
	public delegate void GsmStateEventHandler( GsmStateEventArgs e );
}
