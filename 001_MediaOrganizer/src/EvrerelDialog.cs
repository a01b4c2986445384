/*
 * Signs the user up for, or in to, the online music library through EVRERELTools. Only after the
 * service accepts does Store save the name, password and submit choice to the application settings
 * and close with OK. A rejected attempt leaves the dialog open and the settings unchanged.
 */
using System;
using System.Windows.Forms;
using MediaTools;

namespace Media_Organizer
{
	/// <summary>
	/// Creates an account on the online music library or signs in to one. The name and password
	/// are kept in the settings, where the MediaUpdater finds them at the next start.
	/// </summary>
	public partial class EvrerelDialog : Form
	{
		/// <summary>
		/// Prefills the name and the submit choice from the settings; the password field starts
		/// empty.
		/// </summary>
		public EvrerelDialog()
		{
			InitializeComponent();
			textBoxUserName.Text = Properties.Settings.Default.UserName;
			checkBoxSubmit.Checked = Properties.Settings.Default.CreateLibrary;
		}

		private void buttonCreate_Click(object sender, EventArgs e)
		{
			// Creating an account needs all three fields, while signing in below needs only the
			// name and password.
			if (textBoxUserName.Text.Length == 0 || textBoxPassword.Text.Length == 0 || textBoxEmail.Text.Length == 0)
			{
				MessageBox.Show("Fill in your user name, e-mail and password.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			if (EVRERELTools.RegisterUser(textBoxUserName.Text, textBoxEmail.Text, textBoxPassword.Text, checkBoxContact.Checked))
				Store();
			else
				MessageBox.Show("The account could not be created. The user name may be taken.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

		private void buttonSignIn_Click(object sender, EventArgs e)
		{
			if (textBoxUserName.Text.Length == 0 || textBoxPassword.Text.Length == 0)
			{
				MessageBox.Show("Fill in your user name and password.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			if (EVRERELTools.VerifyUser(textBoxUserName.Text, textBoxPassword.Text))
				Store();
			else
				MessageBox.Show("The user name or password is wrong.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

		/// <summary>
		/// Save persists the settings beyond this run, and setting DialogResult closes the modal
		/// dialog.
		/// </summary>
		private void Store()
		{
			Properties.Settings.Default.UserName = textBoxUserName.Text;
			Properties.Settings.Default.Password = textBoxPassword.Text;
			Properties.Settings.Default.CreateLibrary = checkBoxSubmit.Checked;
			Properties.Settings.Default.Save();
			DialogResult = DialogResult.OK;
		}
	}
}
