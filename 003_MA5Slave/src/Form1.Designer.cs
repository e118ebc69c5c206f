namespace MA5Slave
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuF_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuH_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuH_About = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblStatusBarTimer = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblFileCopy = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblStatusBarTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.lstInfo = new System.Windows.Forms.ListBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuHelp});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(292, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuF_Exit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(35, 20);
            this.mnuFile.Text = "File";
            // 
            // mnuF_Exit
            // 
            this.mnuF_Exit.Name = "mnuF_Exit";
            this.mnuF_Exit.Size = new System.Drawing.Size(103, 22);
            this.mnuF_Exit.Text = "Exit";
            this.mnuF_Exit.Click += new System.EventHandler(this.mnuF_Exit_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuH_Help,
            this.toolStripMenuItem1,
            this.mnuH_About});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(40, 20);
            this.mnuHelp.Text = "Help";
            // 
            // mnuH_Help
            // 
            this.mnuH_Help.Name = "mnuH_Help";
            this.mnuH_Help.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.mnuH_Help.Size = new System.Drawing.Size(125, 22);
            this.mnuH_Help.Text = "Help";
            this.mnuH_Help.Click += new System.EventHandler(this.mnuH_Help_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(122, 6);
            // 
            // mnuH_About
            // 
            this.mnuH_About.Name = "mnuH_About";
            this.mnuH_About.Size = new System.Drawing.Size(125, 22);
            this.mnuH_About.Text = "About";
            this.mnuH_About.Click += new System.EventHandler(this.mnuH_About_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatusBarTimer,
            this.lblFileCopy,
            this.lblStatusBarTime});
            this.statusStrip1.Location = new System.Drawing.Point(0, 251);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(292, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lblStatusBarTimer
            // 
            this.lblStatusBarTimer.AutoSize = false;
            this.lblStatusBarTimer.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.lblStatusBarTimer.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.lblStatusBarTimer.Name = "lblStatusBarTimer";
            this.lblStatusBarTimer.Size = new System.Drawing.Size(100, 17);
            this.lblStatusBarTimer.Text = "Scan in 10 secs";
            this.lblStatusBarTimer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFileCopy
            // 
            this.lblFileCopy.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.lblFileCopy.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.lblFileCopy.Name = "lblFileCopy";
            this.lblFileCopy.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblFileCopy.Size = new System.Drawing.Size(102, 17);
            this.lblFileCopy.Spring = true;
            // 
            // lblStatusBarTime
            // 
            this.lblStatusBarTime.AutoSize = false;
            this.lblStatusBarTime.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.lblStatusBarTime.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.lblStatusBarTime.Name = "lblStatusBarTime";
            this.lblStatusBarTime.Size = new System.Drawing.Size(75, 17);
            this.lblStatusBarTime.Text = "00:00:00";
            // 
            // lstInfo
            // 
            this.lstInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstInfo.FormattingEnabled = true;
            this.lstInfo.Location = new System.Drawing.Point(0, 24);
            this.lstInfo.Name = "lstInfo";
            this.lstInfo.Size = new System.Drawing.Size(292, 225);
            this.lstInfo.TabIndex = 2;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Controls.Add(this.lstInfo);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "MA5 Slave";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuF_Exit;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuH_Help;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblStatusBarTimer;
        private System.Windows.Forms.ToolStripStatusLabel lblFileCopy;
        private System.Windows.Forms.ListBox lstInfo;
        private System.Windows.Forms.ToolStripStatusLabel lblStatusBarTime;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuH_About;
    }
}
