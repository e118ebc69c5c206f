/*
 * A dialog for picking one string from a list. LoadList fills it from an ArrayList, and setting
 * Answer selects a matching item. OK, Enter or a double-click accept the selection; Cancel or
 * Escape reject it. After it closes, Answer holds the chosen text with ButtonResult OK, or is
 * empty with Cancel.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace frmListBox
{
	/// <summary>
	/// Summary description for frmListBox.
	/// </summary>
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
		private System.Windows.Forms.DialogResult mdrButton = DialogResult.Cancel;
		
		#region Form Control Default Code
		public frmListBox()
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
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.cmdCancel,
																		  this.cmdOK,
																		  this.listBox1});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmListBox";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "frmListBox";
			this.ResumeLayout(false);
		}
		#endregion
		#endregion

		#region Button Clicks
		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			MyCancelButton();
		}

		/// <summary>
		/// Accepting with nothing selected acts as Cancel, so an OK result always comes with a
		/// selected item's text.
		/// </summary>
		private void OKandExit()
		{
			mstrAnswer = "";
			if(listBox1.SelectedIndex>-1)
			{
				mstrAnswer = listBox1.Text;
				mdrButton = DialogResult.OK;
				this.Close();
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
			mdrButton = DialogResult.Cancel;
			this.Close();
		}
		#endregion
		private void listBox1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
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
		/// Selects each item equal to the value, so with duplicates the last match stays selected
		/// and no match leaves the selection unchanged; call LoadList first.
		/// </summary>
		public string Answer
		{
			get { return mstrAnswer; }
			set
			{
				mstrAnswer = value;
				for(int i=0; i<listBox1.Items.Count; i++)
				{
					if(listBox1.Items[i].ToString().Equals(mstrAnswer))
					{
						listBox1.SelectedIndex = i;
					}
				}
			}
		}
		public DialogResult ButtonResult()
		{
			return mdrButton;
		}
		/// <summary>
		/// Clears the list and adds each element's ToString text, dropping any earlier selection.
		/// </summary>
		public void LoadList(ArrayList ar)
		{
			listBox1.Items.Clear();
			for(int i=0; i<ar.Count; i++)
			{
				listBox1.Items.Add(ar[i].ToString());
			}
		}

		private void listBox1_DoubleClick(object sender, System.EventArgs e)
		{
			OKandExit();
		}
		/// <summary>
		/// Returns -1 when nothing is selected.
		/// </summary>
		public int SelectedIndex
		{
			get { return listBox1.SelectedIndex; }
		}

	}
}
