/*
 * Declares a Windows Forms setup dialog: an enum of setup modes, the selected mode, list and flag
 * state, a constructor that builds the controls, and a Dispose override.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using MA5SvrSet;
using System.Net.Mail;
using System.Security;

namespace MA5Client
{
    public partial class frmSetup : System.Windows.Forms.Form
    {
        /// <summary>
        /// Explicit values run 0 to 10 with no gaps, so each int in that range casts to exactly one
        /// mode.
        /// </summary>
        public enum eSetupType
        {
            Wizard = 0,
            SvrSetup = 1,
            ShiftSetup = 2,
            RosterSetup = 3,
            ALGroupsSetup = 4,
            UsersSetup = 5,
            ReportsSetup = 6,
            HelpAbout = 7,
			QuickSet = 8,
            Warnings = 9,
            Tabbed = 10
        }

        public cLicence licence;
        public Form1 frm;

        /// <summary>
        /// Starts as Wizard, the zero value, unless a caller sets this public field.
        /// </summary>
        public eSetupType meSetType = eSetupType.Wizard;
        private string mstrDataFolder = "";
        System.Collections.ArrayList maryFrames = new System.Collections.ArrayList();
        string mstrSetupFolder = "";
        /// <summary>
        /// Stays Cancel unless other code assigns a different result.
        /// </summary>
        DialogResult dgrResult = DialogResult.Cancel;
        bool mbolIsMicroscan = false;
        System.Collections.ArrayList maryUsers = new System.Collections.ArrayList();
        System.Collections.ArrayList maryShifts = new System.Collections.ArrayList();
        System.Collections.ArrayList maryRosters = new System.Collections.ArrayList();
        System.Collections.ArrayList maryAlarmGroups = new System.Collections.ArrayList();
        System.Collections.ArrayList maryLoggings = new System.Collections.ArrayList();
        /// <summary>
        /// Public, unlike the other lists, so code outside the form can read or change it.
        /// </summary>
        public System.Collections.ArrayList maryUserNamesChanged = new System.Collections.ArrayList();

        List<Label> mlstAssignDays = new List<Label>();
        List<AlarmFolderStruct> mlstSlaveFolders = new List<AlarmFolderStruct>();
        List<TextBox> mlstQS_UserNames = new List<TextBox>();
        List<TextBox> mlstQS_UserAddresses = new List<TextBox>();
        bool mbolIsFirstQuickSet = false;

        public frmSetup()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose with a non-null container; a
            // finalizer call passes false and skips them.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs in both cases so the base Form frees its own resources.
            base.Dispose(disposing);
        }
    }
}
