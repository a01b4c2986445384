/*
 * Shows how far the trial has run against a fixed 45-day limit and passes the typed key, trimmed,
 * to the registration singleton. An accepted key closes the dialog with OK; a rejected one leaves
 * it open.
 */
using System;
using System.Windows.Forms;

namespace Media_Organizer
{
	/// <summary>
	/// Shows the trial days used and takes an activation key, which the licence library checks.
	/// </summary>
	public partial class ActivateDlg : Form
	{
		private const int TRIAL_DAYS = 45;
		private MediaLibSec.Registration registration = MediaLibSec.Registration.GetInstance();

		public ActivateDlg(bool fromMenu)
		{
			InitializeComponent();
			int days = registration.TrialDays;
			if (days > TRIAL_DAYS)
				labelTrial.Text = "Your " + TRIAL_DAYS + " day trial has expired. Please purchase and activate MP3 CD Organizer.";
			else
				labelTrial.Text = "You have used " + days + " of " + TRIAL_DAYS + " trial days.";
			// Day 45 still counts as within the trial; day 46 gets the expired text. Past the
			// limit the button always reads Close, and otherwise it reads Continue trial only when
			// the dialog was not opened from the menu.
			buttonClose.Text = fromMenu || days > TRIAL_DAYS ? "Close" : "Continue trial";
		}

		private void buttonActivate_Click(object sender, EventArgs e)
		{
			if (registration.Activate(textBoxKey.Text.Trim()))
			{
				MessageBox.Show("Thank you. MP3 CD Organizer is activated.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				DialogResult = DialogResult.OK;
			}
			else
				MessageBox.Show("The activation key was not accepted.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}
	}
}
