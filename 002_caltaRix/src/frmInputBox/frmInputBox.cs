/*
 * A fixed-size dialog that asks for one line of text. OK or Enter records the typed text; Cancel
 * or Escape clears it; each then closes the form. After it closes, Answer and ButtonResult give
 * the outcome. Setting Answer beforehand fills the text box, and PwdChar masks the input.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace frmInputBox
{
	/// <summary>
	/// Summary description for frmInputBox.
	/// </summary>
	public class frmInputBox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txtInputBox;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;
		private string mstrAnswer = "";
		/// <summary>
		/// Starts as Cancel, so closing by the title bar reports Cancel.
		/// </summary>
		private System.Windows.Forms.DialogResult mdrButton = DialogResult.Cancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#region Form Control Default Code
		public frmInputBox()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmInputBox));
			this.txtInputBox = new System.Windows.Forms.TextBox();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txtInputBox
			// 
			this.txtInputBox.Location = new System.Drawing.Point(8, 16);
			this.txtInputBox.Name = "txtInputBox";
			this.txtInputBox.Size = new System.Drawing.Size(232, 20);
			this.txtInputBox.TabIndex = 0;
			this.txtInputBox.Text = "";
			this.txtInputBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInputBox_KeyPress);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(24, 48);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.TabIndex = 1;
			this.cmdOK.Text = "OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(144, 48);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.TabIndex = 2;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// frmInputBox
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(248, 77);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.cmdCancel,
																		  this.cmdOK,
																		  this.txtInputBox});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmInputBox";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Input Box";
			this.Resize += new System.EventHandler(this.frmInputBox_Resize);
			this.Load += new System.EventHandler(this.frmInputBox_Load);
			this.ResumeLayout(false);
		}
		#endregion
		#endregion

		private void frmInputBox_Load(object sender, System.EventArgs e)
		{
		
		}

		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			MyCancelButton();
		}
		/// <summary>
		/// A character such as '*' hides the typed text; the null character shows it.
		/// </summary>
		public char PwdChar
		{
			get { return txtInputBox.PasswordChar; }
			set { txtInputBox.PasswordChar = value; }
		}
		private void MyCancelButton()
		{
			mdrButton = DialogResult.Cancel;
			mstrAnswer = "";
			Close();
		}
		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			OKandExit();
		}
		private void OKandExit()
		{
			mdrButton = DialogResult.OK;
			mstrAnswer = txtInputBox.Text;
			Close();
		}
		public string Answer
		{
			get { return mstrAnswer; }
			set
			{
				mstrAnswer = value;
				txtInputBox.Text = mstrAnswer;
			}
		}
		public DialogResult ButtonResult()
		{
			return mdrButton;
		}

		/// <summary>
		/// Enter accepts and character 27 (Escape) cancels, as the buttons do.
		/// </summary>
		private void txtInputBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar=='\r')
			{
				OKandExit();
			}
			else if(e.KeyChar==(char)27)
			{
				MyCancelButton();
			}
		}

		/// <summary>
		/// Restores the designed outer size after every resize except minimizing.
		/// </summary>
		private void frmInputBox_Resize(object sender, System.EventArgs e)
		{
			if(!WindowState.Equals(FormWindowState.Minimized))
			{
				this.Height = 104;
				this.Width = 256;
			}
		}
	}
}
