namespace Media_Organizer
{
	partial class LyricsSyncronizer
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ListBox listBoxLines;
		private AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;
		private System.Windows.Forms.Button buttonMark;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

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
			this.listBoxLines = new System.Windows.Forms.ListBox();
			this.axWindowsMediaPlayer1 = new AxWMPLib.AxWindowsMediaPlayer();
			this.buttonMark = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listBoxLines
			// 
			this.listBoxLines.Location = new System.Drawing.Point(12, 12);
			this.listBoxLines.Name = "listBoxLines";
			this.listBoxLines.Size = new System.Drawing.Size(400, 238);
			// 
			// axWindowsMediaPlayer1
			// 
			this.axWindowsMediaPlayer1.Location = new System.Drawing.Point(12, 258);
			this.axWindowsMediaPlayer1.Name = "axWindowsMediaPlayer1";
			this.axWindowsMediaPlayer1.Size = new System.Drawing.Size(400, 45);
			// 
			// buttonMark
			// 
			this.buttonMark.Location = new System.Drawing.Point(12, 312);
			this.buttonMark.Name = "buttonMark";
			this.buttonMark.Size = new System.Drawing.Size(120, 23);
			this.buttonMark.Text = "Mark line";
			this.buttonMark.Click += new System.EventHandler(this.buttonMark_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Enabled = false;
			this.buttonOK.Location = new System.Drawing.Point(256, 312);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Text = "OK";
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(337, 312);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Text = "Cancel";
			// 
			// LyricsSyncronizer
			// 
			this.AcceptButton = this.buttonMark;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(424, 347);
			this.Controls.Add(this.listBoxLines);
			this.Controls.Add(this.axWindowsMediaPlayer1);
			this.Controls.Add(this.buttonMark);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LyricsSyncronizer";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LyricsSyncronizer_FormClosing);
			this.Load += new System.EventHandler(this.LyricsSyncronizer_Load);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
