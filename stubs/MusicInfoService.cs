// Stand-in for the online music library web service (MediaTools.com.selnovel.www): users and
// submitted songs are kept in an XML file under the user's application-data folder (DataFile),
// and looked up from there.
using System;
using System.Data;
using System.IO;

namespace MediaTools.com.selnovel.www
{
	public class MusicInfoService
	{
		public static string DataFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
			"MusicInfoService", "musicinfo.xml");
		private static readonly object fileLock = new object();

		private static DataSet Load()
		{
			DataSet ds = new DataSet("MusicInfo");
			DataTable users = ds.Tables.Add("Users");
			users.Columns.Add("UserName"); users.Columns.Add("Password"); users.Columns.Add("Email");
			users.Columns.Add("AllowContact", typeof(bool));
			DataTable songs = ds.Tables.Add("Songs");
			foreach (string name in new string[] { "Title", "Artist", "Album", "Genre", "Year", "Lyrics", "UserName" })
				songs.Columns.Add(name);
			if (File.Exists(DataFile))
				ds.ReadXml(DataFile);
			return ds;
		}

		private static void Save(DataSet ds)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(DataFile));
			ds.WriteXml(DataFile);
		}

		private static string Quote(string value)
		{
			return "'" + value.Replace("'", "''") + "'";
		}

		private static bool Known(DataSet ds, string username, string password)
		{
			return ds.Tables["Users"].Select("UserName = " + Quote(username ?? "") + " AND Password = " + Quote(password ?? "")).Length > 0;
		}

		public bool CreateUser(string username, string password, string email, bool allowContact)
		{
			lock (fileLock)
			{
				DataSet ds = Load();
				if (string.IsNullOrEmpty(username) || ds.Tables["Users"].Select("UserName = " + Quote(username)).Length > 0)
					return false;
				ds.Tables["Users"].Rows.Add(username, password, email, allowContact);
				Save(ds);
				return true;
			}
		}

		public bool TestConnection(string username, string password)
		{
			lock (fileLock)
				return Known(Load(), username, password);
		}

		public void SubmitSong(string title, string artist, string album, string genre, string year, string lyrics, string username, string password)
		{
			lock (fileLock)
			{
				DataSet ds = Load();
				if (!Known(ds, username, password))
					throw new UnauthorizedAccessException("Unknown user or wrong password");
				ds.Tables["Songs"].Rows.Add(title, artist, album, genre, year, lyrics, username);
				Save(ds);
			}
		}

		public SongInfoDS GetSongDetails(string title, string artist)
		{
			SongInfoDS info = new SongInfoDS();
			lock (fileLock)
			{
				foreach (DataRow row in Load().Tables["Songs"].Select("Title = " + Quote(title) + " AND Artist = " + Quote(artist)))
					info.SongDetails.Rows.Add(row["Title"], row["Artist"], row["Album"], row["Genre"], row["Year"]);
			}
			return info;
		}
	}

	public class SongInfoDS : DataSet
	{
		private SongDetailsDataTable songDetails = new SongDetailsDataTable();

		public SongInfoDS()
		{
			Tables.Add(songDetails);
		}

		public SongDetailsDataTable SongDetails { get { return songDetails; } }

		public class SongDetailsDataTable : TypedTableBase<SongDetailsRow>
		{
			public SongDetailsDataTable()
			{
				TableName = "SongDetails";
				foreach (string name in new string[] { "Title", "Artist", "Album", "Genre", "Year" })
					Columns.Add(name);
			}

			public SongDetailsRow this[int index] { get { return (SongDetailsRow)Rows[index]; } }

			protected override Type GetRowType() { return typeof(SongDetailsRow); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SongDetailsRow(builder); }
		}

		public class SongDetailsRow : DataRow
		{
			internal SongDetailsRow(DataRowBuilder builder) : base(builder) { }
			public string Album { get { return (string)this["Album"]; } }
			public string Genre { get { return (string)this["Genre"]; } }
			public string Year { get { return (string)this["Year"]; } }
			public bool IsAlbumNull() { return IsNull("Album"); }
			public bool IsGenreNull() { return IsNull("Genre"); }
			public bool IsYearNull() { return IsNull("Year"); }
		}
	}
}
