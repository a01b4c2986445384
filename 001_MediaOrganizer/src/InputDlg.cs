using System;
using System.Windows.Forms;

namespace Media_Organizer
{
	/// <summary>
	/// Asks for one line of text, such as the name of a new playlist.
	/// </summary>
	public partial class InputDlg : Form
	{
		public InputDlg()
		{
			InitializeComponent();
		}

		public string CustomText
		{
			get { return labelText.Text; }
			set { labelText.Text = value; Text = value; }
		}

		public string Value
		{
			get { return textBoxValue.Text; }
			set { textBoxValue.Text = value; }
		}
	}
}
