namespace Media_Organizer
{
	partial class ActivateDlg
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label labelTrial;
		private System.Windows.Forms.Label labelKey;
		private System.Windows.Forms.TextBox textBoxKey;
		private System.Windows.Forms.Button buttonActivate;
		private System.Windows.Forms.Button buttonClose;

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
			this.labelTrial = new System.Windows.Forms.Label();
			this.labelKey = new System.Windows.Forms.Label();
			this.textBoxKey = new System.Windows.Forms.TextBox();
			this.buttonActivate = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelTrial
			// 
			this.labelTrial.Location = new System.Drawing.Point(12, 9);
			this.labelTrial.Name = "labelTrial";
			this.labelTrial.Size = new System.Drawing.Size(360, 40);
			// 
			// labelKey
			// 
			this.labelKey.AutoSize = true;
			this.labelKey.Location = new System.Drawing.Point(12, 58);
			this.labelKey.Name = "labelKey";
			this.labelKey.Text = "Activation key";
			// 
			// textBoxKey
			// 
			this.textBoxKey.Location = new System.Drawing.Point(100, 55);
			this.textBoxKey.Name = "textBoxKey";
			this.textBoxKey.Size = new System.Drawing.Size(272, 20);
			// 
			// buttonActivate
			// 
			this.buttonActivate.Location = new System.Drawing.Point(176, 90);
			this.buttonActivate.Name = "buttonActivate";
			this.buttonActivate.Size = new System.Drawing.Size(90, 23);
			this.buttonActivate.Text = "Activate";
			this.buttonActivate.Click += new System.EventHandler(this.buttonActivate_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(272, 90);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(100, 23);
			// 
			// ActivateDlg
			// 
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(384, 125);
			this.Controls.Add(this.labelTrial);
			this.Controls.Add(this.labelKey);
			this.Controls.Add(this.textBoxKey);
			this.Controls.Add(this.buttonActivate);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ActivateDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Activate MP3 CD Organizer";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
