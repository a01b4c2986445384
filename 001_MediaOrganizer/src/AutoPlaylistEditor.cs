/*
 * Edits one auto playlist row in a typed data set. The constructor loads its condition rows, sort
 * string and length into the controls, Add and Remove change only a working list, and OK writes
 * everything back. Nothing touches the data set before OK, so Cancel needs no undo.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Data;

namespace Media_Organizer
{
	/// <summary>
	/// Edits an auto playlist: its conditions, its sort and its length. OK keeps the changes,
	/// Cancel leaves the playlist as it was.
	/// </summary>
	public partial class AutoPlaylistEditor : Form
	{
		private MusicLibraryDS musicDS;
		private MusicLibraryDS.AutoPlaylistRow playlist;
		/// <summary>
		/// Holds property, condition and expression triples in the same order as the list box
		/// items, so one index removes both.
		/// </summary>
		private List<string[]> conditions = new List<string[]>();

		public AutoPlaylistEditor(MusicLibraryDS ds, MusicLibraryDS.AutoPlaylistRow playlist)
		{
			InitializeComponent();
			this.musicDS = ds;
			this.playlist = playlist;
			Text = "Auto playlist: " + playlist.Name;
			comboBoxProperty.SelectedIndex = 0;
			comboBoxCondition.SelectedIndex = 0;

			foreach (MusicLibraryDS.AutoPlaylistContentRow row in musicDS.AutoPlaylistContent.Select("PlaylistID = " + playlist.PlaylistID))
				AddCondition(row.Property, row.Condition, row.Expression);

			string sort = playlist.Sort;
			// The stored sort is a combo item, optionally followed by " DESC". For example,
			// "Artist DESC" checks Descending and selects Artist, while an unknown value gives
			// IndexOf -1, which Math.Max turns into (none).
			checkBoxDescending.Checked = sort.EndsWith(" DESC");
			sort = sort.Replace(" DESC", "");
			comboBoxSort.SelectedIndex = Math.Max(0, comboBoxSort.Items.IndexOf(sort));
			comboBoxLengthType.SelectedIndex = playlist.LengthType;
			// Clamped because assigning a Value above Maximum throws.
			numericUpDownLength.Value = Math.Min(numericUpDownLength.Maximum, playlist.LengthVal);
		}

		private void AddCondition(string property, string condition, string expression)
		{
			conditions.Add(new string[] { property, condition, expression });
			listBoxConditions.Items.Add(property + " " + condition + " " + expression);
		}

		private void buttonAdd_Click(object sender, EventArgs e)
		{
			if (textBoxExpression.Text.Length == 0)
				return;
			AddCondition((string)comboBoxProperty.SelectedItem, (string)comboBoxCondition.SelectedItem, textBoxExpression.Text);
			textBoxExpression.Text = "";
		}

		private void buttonRemove_Click(object sender, EventArgs e)
		{
			int index = listBoxConditions.SelectedIndex;
			if (index >= 0)
			{
				conditions.RemoveAt(index);
				listBoxConditions.Items.RemoveAt(index);
			}
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Replaces rather than merges: every stored condition of this playlist is removed,
			// then the working list is written back in its order.
			foreach (MusicLibraryDS.AutoPlaylistContentRow row in musicDS.AutoPlaylistContent.Select("PlaylistID = " + playlist.PlaylistID))
				musicDS.AutoPlaylistContent.Rows.Remove(row);
			foreach (string[] c in conditions)
				musicDS.AutoPlaylistContent.AddAutoPlaylistContentRow(playlist, c[0], c[1], c[2]);

			string sort = comboBoxSort.SelectedIndex <= 0 ? "" : (string)comboBoxSort.SelectedItem;
			// Index 0, (none), saves an empty string, and Random never gets DESC.
			if (sort.Length > 0 && sort != "Random" && checkBoxDescending.Checked)
				sort += " DESC";
			playlist.Sort = sort;
			playlist.LengthType = (short)comboBoxLengthType.SelectedIndex;
			playlist.LengthVal = (int)numericUpDownLength.Value;
			DialogResult = DialogResult.OK;
		}
	}
}
