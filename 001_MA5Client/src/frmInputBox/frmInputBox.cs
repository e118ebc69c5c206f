/*
 * A small fixed-size prompt with one text box and OK and Cancel buttons. A caller can preset
 * Answer and PwdChar, then read ButtonResult() and Answer after the form closes. OK or Enter
 * stores the typed text with result OK, while Cancel or Escape clears Answer with result Cancel.
 */
namespace frmInputBox
{
  using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;
  using System.Resources;

  public class frmInputBox : System.Windows.Forms.Form
  {
    private System.Windows.Forms.TextBox txtInputBox;
    private System.Windows.Forms.Button cmdOK;
    private System.Windows.Forms.Button cmdCancel;
    private string mstrAnswer = "";
    /// <summary>
    /// Starts as Cancel, so closing the form by any other route reports Cancel.
    /// </summary>
    private System.Windows.Forms.DialogResult mdrButton = System.Windows.Forms.DialogResult.Cancel;
    private System.ComponentModel.Container components = null;
    // Constructor
    public frmInputBox()
    {
      //
      // Required for Windows Form Designer support...
      //
      this.InitializeComponent();
    }
    // Clean up any running resources
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }
    //* * * * * * * * * * * * * * * * * * * * * * * * * *
    //* Required designer variable...
    //* Visual Studio uses this section to layout the form.
    //* * * * * * * * * * * * * * * * * * * * * * * * * * 
    private void InitializeComponent()
    {
      //* * * W A R N I N G ! ! ! * * *
      //* Do not attempt to change the following code using the code
      //* editor below!  Use VISUAL STUDIO instead to modify this
      //* form, otherwise Visual Studio might not be able to reload the form.
      //* * *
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
      this.Controls.Add(this.cmdCancel);
      this.Controls.Add(this.cmdOK);
      this.Controls.Add(this.txtInputBox);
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
    private void frmInputBox_Load(object sender, System.EventArgs e)
    {
    }

    private void cmdCancel_Click(System.Object sender, System.EventArgs e)
    {
      MyCancelButton();
    }
    public char PwdChar
    {
      set
      {
        txtInputBox.PasswordChar = value;
      }
      get
      {
        return txtInputBox.PasswordChar;
      }
    }
    private void MyCancelButton()
    {
      mdrButton = System.Windows.Forms.DialogResult.Cancel;
      mstrAnswer = "";
      Close();
    }
    private void cmdOK_Click(System.Object sender, System.EventArgs e)
    {
      OKandExit();
    }
    private void OKandExit()
    {
      mdrButton = System.Windows.Forms.DialogResult.OK;
      mstrAnswer = txtInputBox.Text;
      Close();
    }
    private void txtInputBox_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      // Character 13 is Enter and 27 is Escape, mirroring the two buttons.
      if (e.KeyChar == Convert.ToChar(13))
      {
        OKandExit();
      }
      else if (e.KeyChar == Convert.ToChar(27))
      {
        MyCancelButton();
      }
    }
    private void frmInputBox_Resize(object sender, System.EventArgs e)
    {
      if (!WindowState.Equals(System.Windows.Forms.FormWindowState.Minimized))
      {
        // Forces the outer size back to 256 by 104 on any resize that is not a minimize.
        Height = 104;
        Width = 256;
      }
    }
    public string Answer
    {
      set
      {
        // Also fills the text box. Reading Answer returns this stored value, not live typing,
        // until OK updates it.
        mstrAnswer = value;
        txtInputBox.Text = mstrAnswer;
      }
      get
      {
        return mstrAnswer;
      }
    }
    public System.Windows.Forms.DialogResult ButtonResult()
    {
      return mdrButton;
    }
  } // class 
} // namespace
