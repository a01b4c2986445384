using System;
using System.Data;
using System.Windows.Forms;
using Data;

namespace Media_Organizer
{
	/// <summary>
	/// Shows the line of the lyrics being sung and the one after it, following the player's position.
	/// </summary>
	public partial class KaraokeDisplay : Form
	{
		private MusicLibraryDS.LyricsRow[] lyricRows;

		public KaraokeDisplay()
		{
			InitializeComponent();
		}

		public string CurrentLine
		{
			get { return labelCurrentLine.Text; }
			set { labelCurrentLine.Text = value; }
		}

		public string NextLine
		{
			get { return labelNextLine.Text; }
			set { labelNextLine.Text = value; }
		}

		/// <summary>The timed lines of the playing song, sorted by TimeStamp.</summary>
		public MusicLibraryDS.LyricsRow[] LyricRows
		{
			get { return lyricRows; }
			set { lyricRows = value; }
		}

		/// <summary>
		/// The player's position in seconds: the last line stamped at or before it becomes the
		/// current line, and the one after it the next line. Rows no longer in the table are passed over.
		/// </summary>
		public int Position
		{
			set
			{
				if (lyricRows == null)
					return;
				lyricRows = Array.FindAll(lyricRows, r => r.RowState != DataRowState.Detached && r.RowState != DataRowState.Deleted);
				int current = -1;
				for (int i = 0; i < lyricRows.Length; i++)
				{
					if (lyricRows[i].TimeStamp.TotalSeconds <= value)
						current = i;
				}
				CurrentLine = current >= 0 ? lyricRows[current].Line : "";
				NextLine = current + 1 < lyricRows.Length ? lyricRows[current + 1].Line : "";
			}
		}

		private void KaraokeDisplay_FormClosing(object sender, FormClosingEventArgs e)
		{
			// the window is kept for the next song
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				Hide();
			}
		}
	}
}
