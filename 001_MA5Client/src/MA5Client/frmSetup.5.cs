using System.Windows.Forms;

namespace MA5Client
{
    public partial class frmSetup : System.Windows.Forms.Form
    {
        /// <summary>
        /// The ways the setup window can be presented.
        /// </summary>
        public enum eSetupType
        {
            QuickSet, Tabbed, Wizard
        }
    }
}
