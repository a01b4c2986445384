/*
 * Plays the song in the embedded player once the form loads, and each Mark press stamps the next
 * unstamped line with the player's position. Stamps are taken strictly in list order, so index i
 * in lines, timeStamps and the list box refers to one line. Callers read results through Length,
 * GetTimeSpan and GetLine. Closing the form stops playback.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Data;

namespace Media_Organizer
{
	/// <summary>
	/// Plays the song and stamps each line of its lyrics with the player's position when Mark is
	/// pressed. OK is possible once every line is stamped.
	/// </summary>
	public partial class LyricsSyncronizer : Form
	{
		private MusicLibraryDS.MusicLibraryRow song;
		private List<string> lines = new List<string>();
		private List<TimeSpan> timeStamps = new List<TimeSpan>();

		public LyricsSyncronizer(string lyrics, MusicLibraryDS.MusicLibraryRow song)
		{
			InitializeComponent();
			this.song = song;
			Text = "Synchronize: " + song.Title;
			// Lines that are empty or whitespace-only are dropped here, so they never need a
			// stamp.
			foreach (string line in lyrics.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None))
			{
				if (line.Trim().Length > 0)
				{
					lines.Add(line);
					listBoxLines.Items.Add(line);
				}
			}
			if (lines.Count > 0)
				listBoxLines.SelectedIndex = 0;
		}

		public int Length { get { return timeStamps.Count; } }

		public TimeSpan GetTimeSpan(int i) { return timeStamps[i]; }

		public string GetLine(int i) { return lines[i]; }

		private void LyricsSyncronizer_Load(object sender, EventArgs e)
		{
			axWindowsMediaPlayer1.currentPlaylist.appendItem(axWindowsMediaPlayer1.newMedia(song.Path));
			axWindowsMediaPlayer1.Ctlcontrols.play();
		}

		private void buttonMark_Click(object sender, EventArgs e)
		{
			// The stamp count is the index of the next line to mark; once every line is stamped,
			// further presses do nothing.
			int i = timeStamps.Count;
			if (i >= lines.Count)
				return;
			TimeSpan position = TimeSpan.FromSeconds(axWindowsMediaPlayer1.Ctlcontrols.currentPosition);
			timeStamps.Add(position);
			// For example, 75.4 seconds shows as [1:15]: TotalMinutes truncates to 1 and Seconds
			// is 15.
			listBoxLines.Items[i] = "[" + (int)position.TotalMinutes + ":" + position.Seconds.ToString("00") + "] " + lines[i];
			if (i + 1 < lines.Count)
				listBoxLines.SelectedIndex = i + 1;
			else
				buttonOK.Enabled = true;
		}

		private void LyricsSyncronizer_FormClosing(object sender, FormClosingEventArgs e)
		{
			axWindowsMediaPlayer1.Ctlcontrols.stop();
		}
	}
}
