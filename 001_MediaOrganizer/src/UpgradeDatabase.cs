/*
 * When the dialog is first shown, reads every row of the songs table of an older OLE DB database
 * and adds each one to the shared library. All of them go under one new, non-modifiable location.
 * The status label then shows either the import count or the error that stopped the database from
 * opening.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using Data;

namespace Media_Organizer
{
	/// <summary>
	/// Imports the songs of the previous version's database (songs3.mdb, through
	/// Settings.songs3ConnectionString) into the library, under a location of their own.
	/// </summary>
	public partial class UpgradeDatabase : Form
	{
		private MusicLibraryDS musicDS;

		public UpgradeDatabase(MusicLibraryDS ds)
		{
			InitializeComponent();
			this.musicDS = ds;
		}

		/// <summary>
		/// Turns a null column into an empty string, so a missing tag or path reaches the typed row
		/// as text rather than DBNull.
		/// </summary>
		private static string Value(DataRow row, string column)
		{
			return row.IsNull(column) ? "" : row[column].ToString();
		}

		private void UpgradeDatabase_Shown(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			DataTable songs = new DataTable();
			try
			{
				using (OleDbConnection connection = new OleDbConnection(Properties.Settings.Default.songs3ConnectionString))
				{
					connection.Open();
					OleDbCommand command = new OleDbCommand("SELECT Title, Artist, Album, Genre, [Year], Path FROM songs", connection);
					new OleDbDataAdapter(command).Fill(songs);
				}
			}
			catch (Exception ex)
			{
				labelStatus.Text = "The database of the previous version could not be opened.\r\n" + ex.Message;
				Cursor = Cursors.Default;
				return;
			}

			if (songs.Rows.Count > 0)
			{
				// The location's path is the folder of the first song only. Every imported row is
				// attached to this one location, whatever its own folder.
				MusicLibraryDS.LocationRow location = musicDS.Location.AddLocationRow("Previous version", Path.GetDirectoryName(Value(songs.Rows[0], "Path")), false);
				foreach (DataRow row in songs.Rows)
				{
					string path = Value(row, "Path");
					// A song whose file is missing is still imported, with a size of 0.
					long size = File.Exists(path) ? new FileInfo(path).Length : 0;
					musicDS.MusicLibrary.AddMusicLibraryRow(location, Value(row, "Title"), Value(row, "Artist"), Value(row, "Album"), Value(row, "Genre"),
						Value(row, "Year"), path, 0, "", size, 0, TimeSpan.Zero);
				}
			}
			labelStatus.Text = songs.Rows.Count + " songs were imported from the previous version.";
			Cursor = Cursors.Default;
		}
	}
}
