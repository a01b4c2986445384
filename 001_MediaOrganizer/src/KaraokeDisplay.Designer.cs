namespace Media_Organizer
{
	partial class KaraokeDisplay
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label labelCurrentLine;
		private System.Windows.Forms.Label labelNextLine;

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
			this.labelCurrentLine = new System.Windows.Forms.Label();
			this.labelNextLine = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelCurrentLine
			// 
			this.labelCurrentLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelCurrentLine.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold);
			this.labelCurrentLine.ForeColor = System.Drawing.Color.Yellow;
			this.labelCurrentLine.Name = "labelCurrentLine";
			this.labelCurrentLine.Size = new System.Drawing.Size(700, 60);
			this.labelCurrentLine.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelNextLine
			// 
			this.labelNextLine.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelNextLine.Font = new System.Drawing.Font("Arial", 20F);
			this.labelNextLine.ForeColor = System.Drawing.Color.White;
			this.labelNextLine.Name = "labelNextLine";
			this.labelNextLine.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// KaraokeDisplay
			// 
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(700, 120);
			this.Controls.Add(this.labelNextLine);
			this.Controls.Add(this.labelCurrentLine);
			this.Name = "KaraokeDisplay";
			this.ShowInTaskbar = false;
			this.Text = "Karaoke";
			this.TopMost = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KaraokeDisplay_FormClosing);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
