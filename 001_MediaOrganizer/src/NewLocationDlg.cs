/*
 * Collects a name and an existing folder for a new library location. The caller reads LocationName
 * and LocationPath, and the dialog gets DialogResult OK only when the name is not empty and the
 * folder exists.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Media_Organizer
{
	/// <summary>
	/// Asks for a name and a folder of music to add to the library.
	/// </summary>
	public partial class NewLocationDlg : Form
	{
		public NewLocationDlg()
		{
			InitializeComponent();
		}

		public string LocationName { get { return textBoxName.Text; } }

		public string LocationPath { get { return textBoxPath.Text; } }

		private void buttonBrowse_Click(object sender, EventArgs e)
		{
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
			{
				textBoxPath.Text = folderBrowserDialog1.SelectedPath;
				// A name the user already typed is kept. An empty name takes the chosen folder's
				// last segment, so D:\Music\Jazz gives Jazz.
				if (textBoxName.Text.Length == 0)
					textBoxName.Text = new DirectoryInfo(folderBrowserDialog1.SelectedPath).Name;
			}
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			if (textBoxName.Text.Length > 0 && Directory.Exists(textBoxPath.Text))
				DialogResult = DialogResult.OK;
			else
				MessageBox.Show("Give the location a name and an existing folder.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}
	}
}
