/*
 * Dialog that lets the user pick one string from a list. The caller fills it with LoadList, may
 * preselect an entry through Answer, and shows the form. OK, Enter and double-click confirm the
 * current selection; Cancel and Esc dismiss the dialog. The form's DialogResult is never set; the
 * outcome is kept in its own fields, so after closing the caller reads ButtonResult() and Answer.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace frmListBox
{
	public class frmListBox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private string mstrAnswer = "";
		/// <summary>
		/// Starts as Cancel, so closing through the window's close box, which bypasses every
		/// handler here, reports Cancel while Answer keeps any preset value.
		/// </summary>
		private System.Windows.Forms.DialogResult mdrButton = System.Windows.Forms.DialogResult.Cancel; 
						
		public frmListBox()
		{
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmListBox));
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listBox1
			// 
			this.listBox1.Location = new System.Drawing.Point(8, 8);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(232, 134);
			this.listBox1.TabIndex = 0;
			this.listBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listBox1_KeyPress);
			this.listBox1.DoubleClick += new System.EventHandler(this.listBox1_DoubleClick);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(16, 144);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(80, 24);
			this.cmdOK.TabIndex = 1;
			this.cmdOK.Text = "OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(152, 144);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(80, 24);
			this.cmdCancel.TabIndex = 2;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// frmListBox
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(248, 170);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.listBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmListBox";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "frmListBox";
			this.ResumeLayout(false);

		}
		#endregion

		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			MyCancelButton();
		}
		/// <summary>
		/// With nothing selected, confirming behaves exactly like cancelling, so an OK result
		/// always comes with a non-empty choice from the list.
		/// </summary>
		private void OKandExit()
		{
			mstrAnswer = "";
			if (listBox1.SelectedIndex > -1)
			{
				mstrAnswer = listBox1.Text;
				mdrButton = System.Windows.Forms.DialogResult.OK;
				Close();
			}
			else
			{
				MyCancelButton();
			}
		}
		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			OKandExit();
		}
		private void MyCancelButton()
		{
			mstrAnswer = "";
			mdrButton = System.Windows.Forms.DialogResult.Cancel;
			Close();
		}
		private void listBox1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)(13)) //Enter
			{
				OKandExit();
			}
			else if (e.KeyChar == (char) (27)) //Esc
			{
				MyCancelButton();
			}
		}
		public string Answer
		{
			get{return mstrAnswer;}
			// Call after LoadList, since it selects only items already in the list; the last
			// matching item wins, and with no match the selection is unchanged but the text is
			// still stored.
			set
			{
				mstrAnswer = value;	
				for (int i = 0; i < listBox1.Items.Count; i++) 
				{
					if (listBox1.Items[i].ToString().Equals(mstrAnswer)) 
					{ 
						listBox1.SelectedIndex = i;
					}
				}
			}
		}
		public System.Windows.Forms.DialogResult ButtonResult()
		{
			return mdrButton;
		}
		/// <summary>
		/// Items are stored as their ToString() text, which is what Answer compares against and
		/// returns.
		/// </summary>
		public void LoadList(ArrayList ar)
		{
			listBox1.Items.Clear();
			for (Int32 i = 0; i < ar.Count; i ++)
			{
				listBox1.Items.Add (ar[i].ToString());
			}
		}

		private void listBox1_DoubleClick(object sender, System.EventArgs e)
		{
			OKandExit();		
		}

		public Int32 SelectedIndex
		{
			get { return listBox1.SelectedIndex; }
		}

	}
}
