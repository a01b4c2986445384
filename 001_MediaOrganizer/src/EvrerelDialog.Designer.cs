namespace Media_Organizer
{
	partial class EvrerelDialog
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label labelUserName;
		private System.Windows.Forms.TextBox textBoxUserName;
		private System.Windows.Forms.Label labelEmail;
		private System.Windows.Forms.TextBox textBoxEmail;
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.TextBox textBoxPassword;
		private System.Windows.Forms.CheckBox checkBoxContact;
		private System.Windows.Forms.CheckBox checkBoxSubmit;
		private System.Windows.Forms.Button buttonCreate;
		private System.Windows.Forms.Button buttonSignIn;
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
			this.labelUserName = new System.Windows.Forms.Label();
			this.textBoxUserName = new System.Windows.Forms.TextBox();
			this.labelEmail = new System.Windows.Forms.Label();
			this.textBoxEmail = new System.Windows.Forms.TextBox();
			this.labelPassword = new System.Windows.Forms.Label();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.checkBoxContact = new System.Windows.Forms.CheckBox();
			this.checkBoxSubmit = new System.Windows.Forms.CheckBox();
			this.buttonCreate = new System.Windows.Forms.Button();
			this.buttonSignIn = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelUserName
			// 
			this.labelUserName.AutoSize = true;
			this.labelUserName.Location = new System.Drawing.Point(12, 15);
			this.labelUserName.Name = "labelUserName";
			this.labelUserName.Text = "User name";
			// 
			// textBoxUserName
			// 
			this.textBoxUserName.Location = new System.Drawing.Point(100, 12);
			this.textBoxUserName.Name = "textBoxUserName";
			this.textBoxUserName.Size = new System.Drawing.Size(220, 20);
			// 
			// labelEmail
			// 
			this.labelEmail.AutoSize = true;
			this.labelEmail.Location = new System.Drawing.Point(12, 41);
			this.labelEmail.Name = "labelEmail";
			this.labelEmail.Text = "E-mail";
			// 
			// textBoxEmail
			// 
			this.textBoxEmail.Location = new System.Drawing.Point(100, 38);
			this.textBoxEmail.Name = "textBoxEmail";
			this.textBoxEmail.Size = new System.Drawing.Size(220, 20);
			// 
			// labelPassword
			// 
			this.labelPassword.AutoSize = true;
			this.labelPassword.Location = new System.Drawing.Point(12, 67);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Text = "Password";
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.Location = new System.Drawing.Point(100, 64);
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.Size = new System.Drawing.Size(220, 20);
			this.textBoxPassword.UseSystemPasswordChar = true;
			// 
			// checkBoxContact
			// 
			this.checkBoxContact.AutoSize = true;
			this.checkBoxContact.Location = new System.Drawing.Point(100, 90);
			this.checkBoxContact.Name = "checkBoxContact";
			this.checkBoxContact.Text = "You may contact me by e-mail";
			// 
			// checkBoxSubmit
			// 
			this.checkBoxSubmit.AutoSize = true;
			this.checkBoxSubmit.Location = new System.Drawing.Point(100, 114);
			this.checkBoxSubmit.Name = "checkBoxSubmit";
			this.checkBoxSubmit.Text = "Submit my fully tagged songs to the online library";
			// 
			// buttonCreate
			// 
			this.buttonCreate.Location = new System.Drawing.Point(100, 146);
			this.buttonCreate.Name = "buttonCreate";
			this.buttonCreate.Size = new System.Drawing.Size(80, 23);
			this.buttonCreate.Text = "Create account";
			this.buttonCreate.Click += new System.EventHandler(this.buttonCreate_Click);
			// 
			// buttonSignIn
			// 
			this.buttonSignIn.Location = new System.Drawing.Point(185, 146);
			this.buttonSignIn.Name = "buttonSignIn";
			this.buttonSignIn.Size = new System.Drawing.Size(80, 23);
			this.buttonSignIn.Text = "Sign in";
			this.buttonSignIn.Click += new System.EventHandler(this.buttonSignIn_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(270, 146);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(80, 23);
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			// 
			// EvrerelDialog
			// 
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(370, 181);
			this.Controls.Add(this.labelUserName);
			this.Controls.Add(this.textBoxUserName);
			this.Controls.Add(this.labelEmail);
			this.Controls.Add(this.textBoxEmail);
			this.Controls.Add(this.labelPassword);
			this.Controls.Add(this.textBoxPassword);
			this.Controls.Add(this.checkBoxContact);
			this.Controls.Add(this.checkBoxSubmit);
			this.Controls.Add(this.buttonCreate);
			this.Controls.Add(this.buttonSignIn);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EvrerelDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Online music library account";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
