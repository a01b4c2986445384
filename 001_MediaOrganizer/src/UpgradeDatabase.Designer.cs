namespace Media_Organizer
{
	partial class UpgradeDatabase
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label labelStatus;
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
			this.labelStatus = new System.Windows.Forms.Label();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelStatus
			// 
			this.labelStatus.Location = new System.Drawing.Point(12, 12);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new System.Drawing.Size(360, 60);
			this.labelStatus.Text = "Importing the songs of the previous version...";
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonClose.Location = new System.Drawing.Point(297, 80);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Text = "Close";
			// 
			// UpgradeDatabase
			// 
			this.AcceptButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(384, 115);
			this.Controls.Add(this.labelStatus);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UpgradeDatabase";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Import from the previous version";
			this.Shown += new System.EventHandler(this.UpgradeDatabase_Shown);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
