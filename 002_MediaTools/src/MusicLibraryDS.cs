/*
 * Builds a typed DataSet entirely in code: seven tables whose columns are created in a fixed
 * order, linked by five named relations. A generic Table<TRow> base gives each table typed
 * indexing, enumeration and Select results by telling DataTable which row class to create. Each
 * table's AddXRow helper passes values by column position, with null leaving a column to its
 * auto-increment. Row subclasses read columns through Get<T>, an unboxing cast, so their
 * properties assume the column holds a value.
 */
using System;
using System.Data;
using System.Reflection;

namespace Data
{
	/// <summary>
	/// The music library: locations, songs, playlists, auto playlists and timed lyrics. Saved with
	/// WriteXml and loaded with ReadXml. Every relation deletes its child rows with the parent.
	/// </summary>
	public class MusicLibraryDS : DataSet
	{
		/// <summary>
		/// Each table is created once with the DataSet and exposed through the matching read-only
		/// property. The constructor adds exactly these instances to Tables.
		/// </summary>
		private LocationDataTable tableLocation = new LocationDataTable();
		private MusicLibraryDataTable tableMusicLibrary = new MusicLibraryDataTable();
		private PlaylistDataTable tablePlaylist = new PlaylistDataTable();
		private PlaylistContentDataTable tablePlaylistContent = new PlaylistContentDataTable();
		private AutoPlaylistDataTable tableAutoPlaylist = new AutoPlaylistDataTable();
		private AutoPlaylistContentDataTable tableAutoPlaylistContent = new AutoPlaylistContentDataTable();
		private LyricsDataTable tableLyrics = new LyricsDataTable();

		public MusicLibraryDS()
		{
			DataSetName = "MusicLibraryDS";
			// The tables must belong to this DataSet before Relate runs, because adding a relation
			// between columns of tables outside the same DataSet throws.
			Tables.AddRange(new DataTable[] { tableLocation, tableMusicLibrary, tablePlaylist, tablePlaylistContent,
				tableAutoPlaylist, tableAutoPlaylistContent, tableLyrics });
			// Relation names are looked up elsewhere by string, as in FileCopy's
			// GetParentRow("FK_MusicLibrary_PlaylistContent"), so renaming one breaks those
			// lookups.
			Relate("FK_Location_MusicLibrary", tableLocation, tableMusicLibrary, "LocationID", "LocationID");
			Relate("FK_Playlist_PlaylistContent", tablePlaylist, tablePlaylistContent, "PlaylistID", "PlaylistID");
			Relate("FK_MusicLibrary_PlaylistContent", tableMusicLibrary, tablePlaylistContent, "ID", "ID");
			Relate("FK_AutoPlaylist_AutoPlaylistContent", tableAutoPlaylist, tableAutoPlaylistContent, "PlaylistID", "PlaylistID");
			Relate("FK_MusicLibrary_Lyrics", tableMusicLibrary, tableLyrics, "ID", "ID");
		}

		/// <summary>
		/// Relations.Add here also creates a unique constraint on the parent column and a
		/// foreign-key constraint on the child column. The two columns must share a type, which is
		/// why LocationID is short on both sides.
		/// </summary>
		private void Relate(string name, DataTable parent, DataTable child, string parentColumn, string childColumn)
		{
			DataRelation relation = Relations.Add(name, parent.Columns[parentColumn], child.Columns[childColumn]);
			// With this rule, deleting a Location row takes its songs with it, and through the
			// song relations their playlist entries and lyrics as well.
			relation.ChildKeyConstraint.DeleteRule = Rule.Cascade;
		}

		public LocationDataTable Location { get { return tableLocation; } }
		public MusicLibraryDataTable MusicLibrary { get { return tableMusicLibrary; } }
		public PlaylistDataTable Playlist { get { return tablePlaylist; } }
		public PlaylistContentDataTable PlaylistContent { get { return tablePlaylistContent; } }
		public AutoPlaylistDataTable AutoPlaylist { get { return tableAutoPlaylist; } }
		public AutoPlaylistContentDataTable AutoPlaylistContent { get { return tableAutoPlaylistContent; } }
		public LyricsDataTable Lyrics { get { return tableLyrics; } }

		/// <summary>
		/// A table of typed rows: Select returns TRow[], and foreach gives TRow.
		/// </summary>
		public abstract class Table<TRow> : TypedTableBase<TRow> where TRow : DataRow
		{
			/// <summary>
			/// Only the table name is set here. Each subclass constructor then adds its columns,
			/// and the order they are added in fixes the positions that AddRow relies on.
			/// </summary>
			protected Table(string name)
			{
				TableName = name;
			}

			/// <summary>
			/// Casts the row at that position of Rows, so an index outside 0 to Count-1 throws as
			/// DataRowCollection does.
			/// </summary>
			public TRow this[int index] { get { return (TRow)Rows[index]; } }

			/// <summary>
			/// Every name gets the same column type, so a table with mixed types calls this once
			/// per type, in column order.
			/// </summary>
			protected void AddColumns(Type type, params string[] names)
			{
				foreach (string name in names)
					Columns.Add(name, type);
			}

			/// <summary>
			/// Values are matched to columns by position, and a null entry leaves the column at its
			/// default, which for an auto-increment column is the next number. Rows.Add checks the
			/// constraints, so a child value with no parent row throws there.
			/// </summary>
			protected TRow AddRow(params object[] values)
			{
				DataRow row = NewRow();
				for (int i = 0; i < values.Length; i++)
					if (values[i] != null)
						row[i] = values[i];
				Rows.Add(row);
				return (TRow)row;
			}

			/// <summary>
			/// The counter starts at 1 with the default step of 1, so the first rows added to an
			/// empty table get 1, 2, 3. Passing primaryKey makes this column the table's only key.
			/// </summary>
			protected void AddAutoIncrement(string name, Type type, bool primaryKey)
			{
				DataColumn column = Columns.Add(name, type);
				column.AutoIncrement = true;
				column.AutoIncrementSeed = 1;
				if (primaryKey)
					PrimaryKey = new DataColumn[] { column };
			}

			/// <summary>
			/// DataTable uses this type when it builds row arrays, which is why the result of
			/// Select can be cast to TRow[], as MediaScanner does.
			/// </summary>
			protected override Type GetRowType()
			{
				return typeof(TRow);
			}

			/// <summary>
			/// The row classes have non-public constructors, so the NonPublic flag is needed for
			/// Activator to find the DataRowBuilder constructor. Every row that NewRow creates goes
			/// through here.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return (TRow)Activator.CreateInstance(typeof(TRow), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new object[] { builder }, null);
			}
		}

		public class Row : DataRow
		{
			protected internal Row(DataRowBuilder builder) : base(builder) { }
			/// <summary>
			/// This is an unboxing cast: a column still holding DBNull throws InvalidCastException.
			/// The stored value must also be exactly T, which the typed columns ensure.
			/// </summary>
			protected T Get<T>(string column) { return (T)this[column]; }
		}

		public class LocationDataTable : Table<LocationRow>
		{
			public LocationDataTable() : base("Location")
			{
				AddAutoIncrement("LocationID", typeof(short), true);
				AddColumns(typeof(string), "Name", "Path");
				AddColumns(typeof(bool), "Modifiable");
			}
			/// <summary>
			/// The null in position 0 lets LocationID be assigned from its counter, so the first
			/// location added to an empty table gets 1.
			/// </summary>
			public LocationRow AddLocationRow(string name, string path, bool modifiable) { return AddRow(null, name, path, modifiable); }
			public void RemoveLocationRow(LocationRow row) { Rows.Remove(row); }
		}

		public class LocationRow : Row
		{
			internal LocationRow(DataRowBuilder builder) : base(builder) { }
			public short LocationID { get { return Get<short>("LocationID"); } set { this["LocationID"] = value; } }
			public string Name { get { return Get<string>("Name"); } set { this["Name"] = value; } }
			public string Path { get { return Get<string>("Path"); } set { this["Path"] = value; } }
			public bool Modifiable { get { return Get<bool>("Modifiable"); } set { this["Modifiable"] = value; } }
		}

		public class MusicLibraryDataTable : Table<MusicLibraryRow>
		{
			public MusicLibraryDataTable() : base("MusicLibrary")
			{
				// These are the column positions used by AddMusicLibraryRow: ID 0, LocationID 1,
				// Title to Path 2 through 7, TimesPlayed 8, Lyrics 9, Size 10, Syncronized 11,
				// Duration 12.
				AddAutoIncrement("ID", typeof(int), true);
				AddColumns(typeof(short), "LocationID");
				AddColumns(typeof(string), "Title", "Artist", "Album", "Genre", "Year", "Path");
				AddColumns(typeof(int), "TimesPlayed");
				AddColumns(typeof(string), "Lyrics");
				AddColumns(typeof(long), "Size");
				AddColumns(typeof(short), "Syncronized");
				AddColumns(typeof(TimeSpan), "Duration");
			}
			public MusicLibraryRow AddMusicLibraryRow(LocationRow location, string title, string artist, string album, string genre, string year,
				string path, int timesPlayed, string lyrics, long size, short syncronized, TimeSpan duration)
			{
				// Passes thirteen values in column order, with null for ID. The location row must
				// already be in the Location table, or the foreign-key check in Rows.Add throws.
				return AddRow(null, location.LocationID, title, artist, album, genre, year, path, timesPlayed, lyrics, size, syncronized, duration);
			}
			public void RemoveMusicLibraryRow(MusicLibraryRow row) { Rows.Remove(row); }
		}

		public class MusicLibraryRow : Row
		{
			internal MusicLibraryRow(DataRowBuilder builder) : base(builder) { }
			public int ID { get { return Get<int>("ID"); } set { this["ID"] = value; } }
			public short LocationID { get { return Get<short>("LocationID"); } set { this["LocationID"] = value; } }
			public string Title { get { return Get<string>("Title"); } set { this["Title"] = value; } }
			public string Artist { get { return Get<string>("Artist"); } set { this["Artist"] = value; } }
			public string Album { get { return Get<string>("Album"); } set { this["Album"] = value; } }
			public string Genre { get { return Get<string>("Genre"); } set { this["Genre"] = value; } }
			public string Year { get { return Get<string>("Year"); } set { this["Year"] = value; } }
			public string Path { get { return Get<string>("Path"); } set { this["Path"] = value; } }
			public int TimesPlayed { get { return Get<int>("TimesPlayed"); } set { this["TimesPlayed"] = value; } }
			public string Lyrics { get { return Get<string>("Lyrics"); } set { this["Lyrics"] = value; } }
			public long Size { get { return Get<long>("Size"); } set { this["Size"] = value; } }
			public short Syncronized { get { return Get<short>("Syncronized"); } set { this["Syncronized"] = value; } }
			public TimeSpan Duration { get { return Get<TimeSpan>("Duration"); } set { this["Duration"] = value; } }
		}

		public class PlaylistDataTable : Table<PlaylistRow>
		{
			public PlaylistDataTable() : base("Playlist")
			{
				AddAutoIncrement("PlaylistID", typeof(int), true);
				AddColumns(typeof(string), "PlaylistName");
				AddColumns(typeof(short), "GroupID");
				AddColumns(typeof(int), "CurrentItem", "CurrentPosition");
			}
			public PlaylistRow AddPlaylistRow(string playlistName, short groupID, int currentItem, int currentPosition)
			{
				return AddRow(null, playlistName, groupID, currentItem, currentPosition);
			}
			public void RemovePlaylistRow(PlaylistRow row) { Rows.Remove(row); }
		}

		public class PlaylistRow : Row
		{
			internal PlaylistRow(DataRowBuilder builder) : base(builder) { }
			public int PlaylistID { get { return Get<int>("PlaylistID"); } set { this["PlaylistID"] = value; } }
			public string PlaylistName { get { return Get<string>("PlaylistName"); } set { this["PlaylistName"] = value; } }
			public short GroupID { get { return Get<short>("GroupID"); } set { this["GroupID"] = value; } }
			public int CurrentItem { get { return Get<int>("CurrentItem"); } set { this["CurrentItem"] = value; } }
			public int CurrentPosition { get { return Get<int>("CurrentPosition"); } set { this["CurrentPosition"] = value; } }
		}

		public class PlaylistContentDataTable : Table<PlaylistContentRow>
		{
			public PlaylistContentDataTable() : base("PlaylistContent")
			{
				AddColumns(typeof(int), "PlaylistID", "ID");
				// SortOrder is the third column but not a key. Its single counter grows across all
				// playlists, so entries keep their insertion order, and FileCopy reads a playlist
				// by selecting its PlaylistID sorted on SortOrder.
				AddAutoIncrement("SortOrder", typeof(int), false);
			}
			public PlaylistContentRow AddPlaylistContentRow(PlaylistRow playlist, MusicLibraryRow song)
			{
				// Only PlaylistID and ID are passed, so SortOrder takes the next counter value;
				// adding three songs to an empty table gives SortOrder 1, 2 and 3.
				return AddRow(playlist.PlaylistID, song.ID);
			}
			public void RemovePlaylistContentRow(PlaylistContentRow row) { Rows.Remove(row); }
		}

		public class PlaylistContentRow : Row
		{
			internal PlaylistContentRow(DataRowBuilder builder) : base(builder) { }
			public int PlaylistID { get { return Get<int>("PlaylistID"); } set { this["PlaylistID"] = value; } }
			public int ID { get { return Get<int>("ID"); } set { this["ID"] = value; } }
			public int SortOrder { get { return Get<int>("SortOrder"); } set { this["SortOrder"] = value; } }
		}

		public class AutoPlaylistDataTable : Table<AutoPlaylistRow>
		{
			public AutoPlaylistDataTable() : base("AutoPlaylist")
			{
				// AutoPlaylist has its own PlaylistID counter, separate from Playlist's, so the
				// same number can name one playlist of each kind.
				AddAutoIncrement("PlaylistID", typeof(int), true);
				AddColumns(typeof(string), "Name", "Sort");
				AddColumns(typeof(short), "LengthType");
				AddColumns(typeof(int), "LengthVal");
			}
			public AutoPlaylistRow AddAutoPlaylistRow(string name, string sort, short lengthType, int lengthVal)
			{
				return AddRow(null, name, sort, lengthType, lengthVal);
			}
			public void RemoveAutoPlaylistRow(AutoPlaylistRow row) { Rows.Remove(row); }
		}

		public class AutoPlaylistRow : Row
		{
			internal AutoPlaylistRow(DataRowBuilder builder) : base(builder) { }
			public int PlaylistID { get { return Get<int>("PlaylistID"); } set { this["PlaylistID"] = value; } }
			public string Name { get { return Get<string>("Name"); } set { this["Name"] = value; } }
			public string Sort { get { return Get<string>("Sort"); } set { this["Sort"] = value; } }
			public short LengthType { get { return Get<short>("LengthType"); } set { this["LengthType"] = value; } }
			public int LengthVal { get { return Get<int>("LengthVal"); } set { this["LengthVal"] = value; } }
		}

		public class AutoPlaylistContentDataTable : Table<AutoPlaylistContentRow>
		{
			public AutoPlaylistContentDataTable() : base("AutoPlaylistContent")
			{
				// Several condition rows can share a PlaylistID, and the table has no key of its
				// own.
				AddColumns(typeof(int), "PlaylistID");
				AddColumns(typeof(string), "Property", "Condition", "Expression");
			}
			public AutoPlaylistContentRow AddAutoPlaylistContentRow(AutoPlaylistRow playlist, string property, string condition, string expression)
			{
				return AddRow(playlist.PlaylistID, property, condition, expression);
			}
		}

		public class AutoPlaylistContentRow : Row
		{
			internal AutoPlaylistContentRow(DataRowBuilder builder) : base(builder) { }
			public int PlaylistID { get { return Get<int>("PlaylistID"); } set { this["PlaylistID"] = value; } }
			public string Property { get { return Get<string>("Property"); } set { this["Property"] = value; } }
			public string Condition { get { return Get<string>("Condition"); } set { this["Condition"] = value; } }
			public string Expression { get { return Get<string>("Expression"); } set { this["Expression"] = value; } }
		}

		public class LyricsDataTable : Table<LyricsRow>
		{
			public LyricsDataTable() : base("Lyrics")
			{
				// ID is not a key here, so one song can have many rows, one per timed line.
				AddColumns(typeof(int), "ID");
				AddColumns(typeof(TimeSpan), "TimeStamp");
				AddColumns(typeof(string), "Line");
			}
			public LyricsRow AddLyricsRow(MusicLibraryRow song, TimeSpan timeStamp, string line)
			{
				// The song must already be in MusicLibrary, since the relation's foreign key
				// rejects an ID with no parent row.
				return AddRow(song.ID, timeStamp, line);
			}
			public void RemoveLyricsRow(LyricsRow row) { Rows.Remove(row); }
		}

		public class LyricsRow : Row
		{
			internal LyricsRow(DataRowBuilder builder) : base(builder) { }
			public int ID { get { return Get<int>("ID"); } set { this["ID"] = value; } }
			public TimeSpan TimeStamp { get { return Get<TimeSpan>("TimeStamp"); } set { this["TimeStamp"] = value; } }
			public string Line { get { return Get<string>("Line"); } set { this["Line"] = value; } }
		}
	}
}
