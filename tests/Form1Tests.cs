/*
 * Drives the main form end to end under xUnit. Each test opens the window through UI.WithWindow,
 * scans a fresh folder of generated MP3 files, then presses buttons, calls private event handlers
 * by name and checks the library data set, grids, tree and status bar. The static helpers at the
 * top are shared by the tests: they build the three-song folder, run a scan and wait for it, walk
 * tree nodes and read grid columns as strings. Two tests open a second window or read the data set
 * back from musiclibrary.xml in the startup folder, so they depend on the form having saved the
 * library there.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Data;
using Media_Organizer;
using Xunit;

namespace Tests
{
	public class Form1Tests
	{
		/// <summary>
		/// Reads the form's data set from its field named musicLibraryDS.
		/// </summary>
		public static MusicLibraryDS Library(Form1 form)
		{
			return UI.Get<MusicLibraryDS>(form, "musicLibraryDS");
		}

		/// <summary>
		/// Songs 1 and 2 share album Gold and year 1999, and songs 2 and 3 share genre Rock, so the
		/// album, genre and year groupings have both shared and single values. The first artist
		/// holds an apostrophe, which exercises quote escaping in searches and row filters.
		/// </summary>
		public static string Songs()
		{
			string folder = UI.NewFolder();
			UI.MakeMp3(folder, "1.mp3", "One", "O'Brien", "Gold", "Pop", "1999");
			UI.MakeMp3(folder, "2.mp3", "Two", "ABBA", "Gold", "Rock", "1999", 150);
			UI.MakeMp3(folder, "3.mp3", "Three", "Boney M.", "Nightflight to Venus", "Rock", "1978", 200);
			return folder;
		}

		/// <summary>Adds a location through the toolbar and waits for its scan to finish.</summary>
		public static MusicLibraryDS Scan(Form1 form, string folder, int songs = 3)
		{
			// This callback fills the location dialog with the name Music and the given folder. It
			// is handed over before the scan button is clicked, and the tests read the location
			// node by that name later on.
			UI.Answer(f =>
			{
				UI.Find<TextBox>(f, "textBoxName").Text = "Music";
				UI.Find<TextBox>(f, "textBoxPath").Text = folder;
				UI.Click(f, "buttonOK");
			});
			ToolStripButton scan = UI.Get<ToolStripButton>(form, "btnScan");
			scan.PerformClick();
			MusicLibraryDS ds = Library(form);
			// The wait checks both conditions because the row count alone can be reached before
			// the scan button is enabled again. The songs argument defaults to 3 to match Songs; a
			// test that adds a fourth file passes 4.
			UI.WaitFor(() => scan.Enabled && ds.MusicLibrary.Rows.Count == songs);
			return ds;
		}

		/// <summary>
		/// Follows the path one tree level at a time and matches a node by Name or by Text, so a
		/// path can mix keys such as MusicLibrary with shown labels such as Music. First throws if
		/// a level has no such node, and an empty path returns null.
		/// </summary>
		public static TreeNode Node(Form1 form, params string[] path)
		{
			TreeNodeCollection nodes = UI.Get<TreeView>(form, "tvLibrary").Nodes;
			TreeNode node = null;
			foreach (string name in path)
			{
				node = nodes.Cast<TreeNode>().First(n => n.Name == name || n.Text == name);
				nodes = node.Nodes;
			}
			return node;
		}

		public static DataGridView Grid(Form1 form, string name = "dgLibrary")
		{
			return UI.Get<DataGridView>(form, name);
		}

		/// <summary>A left click on a tree node.</summary>
		public static void Show(Form1 form, params string[] path)
		{
			// Calls the private handler directly with a null sender and a left single click at 0,0
			// on the node, instead of moving the mouse.
			UI.Call(form, "tvLibrary_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(Node(form, path), MouseButtons.Left, 1, 0, 0));
		}

		public static string[] Column(DataGridView grid, string column)
		{
			// Returns the rows in grid display order. A null cell value would throw at ToString.
			return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value.ToString()).ToArray();
		}

		public static string Status(Form1 form)
		{
			return UI.Get<StatusStrip>(form, "statusStrip1").Items["toolStripStatusLabel1"].Text;
		}

		[Fact]
		public void StartsWithANewLibrary()
		{
			UI.WithWindow(form =>
			{
				MusicLibraryDS ds = Library(form);
				// A new library holds exactly two playlists, the default one in group 0 and the
				// recent songs list in group 2.
				Assert.Equal(new[] { "Default playlist:0", "Recent songs:2" }, ds.Playlist.Select(p => p.PlaylistName + ":" + p.GroupID));
				Assert.Equal(Media_Organizer.Properties.Resources.ClickAdd, Status(form));
				Assert.Equal("Default playlist", Node(form, "Playlists").Nodes[0].Text);
			});
		}

		[Fact]
		public void AddedLocationIsScannedSavedAndReadAtTheNextStart()
		{
			string folder = Songs();
			UI.WithWindow(form =>
			{
				MusicLibraryDS ds = Scan(form, folder);
				// The titles are sorted so the check does not depend on the order in which the
				// scan added the rows.
				Assert.Equal(new[] { "One", "Three", "Two" }, ds.MusicLibrary.Select(r => r.Title).OrderBy(t => t));
				Assert.Equal(new[] { "One", "Three", "Two" }, Column(Grid(form), "SongTitle").OrderBy(t => t));
				Assert.Equal("Music", Node(form, "MusicLibrary", "Location").Nodes[0].Text);
				// Artists are grouped under their first letter, which gives A, B and O for the
				// three songs.
				Assert.Equal(new[] { "A", "B", "O" }, Node(form, "MusicLibrary", "Artist").Nodes.Cast<TreeNode>().Select(n => n.Text));
				Assert.Equal("Boney M.", Node(form, "MusicLibrary", "Artist", "B").Nodes[0].Text);
				// The library file is read while the first window is still open, so the scan must
				// already have written it.
				Assert.Contains("Nightflight to Venus", File.ReadAllText(Path.Combine(Application.StartupPath, "musiclibrary.xml")));
			});
			// The second window must load the three saved songs from the file, show them in a
			// 10-column grid, and put the song count in front of the resource text in the status
			// bar.
			UI.WithWindow(form =>
			{
				Assert.Equal(3, Library(form).MusicLibrary.Rows.Count);
				Assert.Equal(new[] { 3, 10 }, new[] { Grid(form).Rows.Count, Grid(form).Columns.Count });
				Assert.Equal("3" + Media_Organizer.Properties.Resources.FilesInYourLibrary, Status(form));
				Assert.Equal(new[] { "1978", "1999" }, Node(form, "MusicLibrary", "Year").Nodes.Cast<TreeNode>().Select(n => n.Text));
			}, false);
		}

		[Fact]
		public void SearchesTheLibrary()
		{
			string folder = Songs();
			UI.WithWindow(form =>
			{
				Scan(form, folder);
				// The lowercase text with an apostrophe matches only the first artist once the
				// title option is unchecked. This shows that the search ignores case and escapes
				// the quote.
				UI.Get<ToolStripComboBox>(form, "tscSearch").Text = "o'b";
				UI.Get<ToolStripMenuItem>(form, "toolStripMenuItemTitle").Checked = false;
				UI.Get<ToolStripButton>(form, "toolStripButtonSearch").PerformClick();
				Assert.Equal(new[] { "One" }, Column(Grid(form), "SongTitle"));

				UI.Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
				Assert.Equal("Pop", UI.Get<ComboBox>(form, "cbGenre").Text);
				// Album Gold matches songs 1 and 2 and artist Boney matches song 3, so getting all
				// three back shows that the filled fields are combined with OR.
				UI.Get<TextBox>(form, "txtAlbum").Text = "Gold";
				UI.Get<TextBox>(form, "txtArtist").Text = "Boney";
				UI.Get<Button>(form, "btnSearch").PerformClick();
				Assert.Equal(new[] { "One", "Three", "Two" }, Column(Grid(form), "SongTitle").OrderBy(t => t));
				// Once the album box is cleared it no longer matches anything, and only the artist
				// with the apostrophe is found.
				UI.Get<TextBox>(form, "txtAlbum").Text = "";
				UI.Get<TextBox>(form, "txtArtist").Text = "O'Brien";
				UI.Get<Button>(form, "btnSearch").PerformClick();
				Assert.Equal(new[] { "One" }, Column(Grid(form), "SongTitle"));
			});
		}

		[Fact]
		public void CategoriesFilterTheLibrary()
		{
			string folder = Songs();
			UI.WithWindow(form =>
			{
				Scan(form, folder);
				ListBox list = UI.Get<ListBox>(form, "listBoxCategories");
				UI.Get<TabControl>(form, "tabControl1").SelectedIndex = 2;
				// Three items are listed before any radio button is pressed. Choosing albums gives
				// two, because songs 1 and 2 share one album.
				Assert.Equal(3, list.Items.Count);
				UI.Get<RadioButton>(form, "radioButtonAlbum").PerformClick();
				Assert.Equal(2, list.Items.Count);
				// Index 0 is Gold, and index 2 in the artist list is the artist with the
				// apostrophe, so both lists come out in sorted order.
				list.SelectedIndex = 0;
				Assert.Equal(new[] { "Gold", "Gold" }, Column(Grid(form), "SongAlbum"));
				UI.Get<RadioButton>(form, "radioButtonArtist").PerformClick();
				list.SelectedIndex = 2;
				Assert.Equal(new[] { "O'Brien" }, Column(Grid(form), "SongArtist"));
			});
		}

		[Fact]
		public void TreeLeavesFillTheLibraryGrid()
		{
			string folder = Songs();
			// The copy gives a second file with the same tags as song 1, which the Duplicates
			// playlist must pair up.
			File.Copy(Path.Combine(folder, "1.mp3"), Path.Combine(folder, "4.mp3"));
			UI.WithWindow(form =>
			{
				MusicLibraryDS ds = Scan(form, folder, 4);
				DataGridView grid = Grid(form);
				Show(form, "MusicLibrary", "Location", "Music");
				Assert.Equal(4, grid.Rows.Count);
				Show(form, "MusicLibrary", "Genre", "Rock");
				Assert.Equal(new[] { "Three", "Two" }, Column(grid, "SongTitle").OrderBy(t => t));
				Show(form, "AutoPlaylists", "Duplicates");
				Assert.Equal(new[] { "One", "One" }, Column(grid, "SongTitle"));
				Show(form, "AutoPlaylists", "Random");
				// Random gives exactly 100 rows even though the library holds only four songs.
				Assert.Equal(100, grid.Rows.Count);
				// Song Three is given 5 plays and 100 unplayed extras are added, 104 songs in all.
				// Most played must then list Three first and stop at 100 rows.
				ds.MusicLibrary.Select("Title = 'Three'")[0]["TimesPlayed"] = 5;
				for (int i = 0; i < 100; i++)
					ds.MusicLibrary.AddMusicLibraryRow(ds.Location[0], "Extra", "Extra", "Extra", "Rock", "2000", "/extra" + i + ".mp3", 0, "", 1000, 0, TimeSpan.FromSeconds(1));
				Show(form, "AutoPlaylists", "Most played");
				Assert.Equal("Three", grid.Rows[0].Cells["SongTitle"].Value);
				Assert.Equal(100, grid.Rows.Count);
				Show(form, "AutoPlaylists", "AutoRandom");
				// Each artist shown by AutoRandom must appear in the row filter in quotes, with
				// apostrophes doubled as DataView filters need, for example 'O''Brien'.
				string filter = ((DataView)grid.DataSource).RowFilter;
				Assert.StartsWith("Artist in ('", filter);
				Assert.NotEmpty(Column(grid, "SongArtist"));
				Assert.All(Column(grid, "SongArtist"), a => Assert.Contains("'" + a.Replace("'", "''") + "'", filter));
				// The rows are added to the recent songs list in the order library[1], then
				// library[0], and the grid must show them newest first.
				MusicLibraryDS.PlaylistRow recent = (MusicLibraryDS.PlaylistRow)ds.Playlist.Select("GroupID = 2")[0];
				ds.PlaylistContent.AddPlaylistContentRow(recent, ds.MusicLibrary[1]);
				ds.PlaylistContent.AddPlaylistContentRow(recent, ds.MusicLibrary[0]);
				Show(form, "AutoPlaylists", "RecentSongs");
				Assert.Equal(new[] { ds.MusicLibrary[0].Title, ds.MusicLibrary[1].Title }, Column(grid, "SongTitle"));
			});
		}

		/// <summary>
		/// The callback types the name and presses OK in the name dialog that the button brings up.
		/// Both new playlists and new audiobooks are made this way.
		/// </summary>
		public static void NewPlaylist(Form1 form, string button, string name)
		{
			UI.Answer(f => { UI.Find<TextBox>(f, "textBoxValue").Text = name; UI.Click(f, "buttonOK"); });
			UI.Get<ToolStripButton>(form, button).PerformClick();
		}

		/// <summary>
		/// The Music location is shown first so that Add all puts every scanned song into the
		/// current playlist.
		/// </summary>
		public static void AddAll(Form1 form)
		{
			Show(form, "MusicLibrary", "Location", "Music");
			UI.Get<ToolStripButton>(form, "toolStripButtonAddAll").PerformClick();
		}

		public static void Select(DataGridView grid, int row)
		{
			// The selection is cleared first so that the given row is the only one selected.
			grid.ClearSelection();
			grid.Rows[row].Selected = true;
		}

		public static int RowOf(DataGridView grid, string title)
		{
			// Returns -1 for a missing title, and indexing Rows with -1 then throws.
			return Array.IndexOf(Column(grid, "SongTitle"), title);
		}

		public static void MenuClick(Form1 form, string menu, string item)
		{
			// Calls the private handler named after the menu, such as
			// contextMenuStrip1_ItemClicked, with the named item as the clicked one.
			UI.Call(form, menu + "_ItemClicked", null, new ToolStripItemClickedEventArgs(UI.Get<ToolStripItem>(form, item)));
		}

		[Fact]
		public void PlaylistsAreMadeFilledAndRemoved()
		{
			string folder = Songs();
			UI.WithWindow(form =>
			{
				MusicLibraryDS ds = Scan(form, folder);
				DataGridView playlist = Grid(form, "dgvPlaylist");
				NewPlaylist(form, "newToolStripButton", "Party");
				Assert.Equal("Party", Node(form, "Playlists").Nodes[1].Text);
				Show(form, "MusicLibrary", "Location", "Music");
				// A double click on library row 2 adds that song, and its title is then the only
				// one in the playlist.
				UI.Call(form, "dgLibrary_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 2));
				Assert.Equal(new[] { Grid(form).Rows[2].Cells["SongTitle"].Value.ToString() }, Column(playlist, "Title"));
				UI.Get<ToolStripButton>(form, "toolStripButtonAddAll").PerformClick();
				UI.Call(form, "dgvPlaylist_DragDrop", null, new DragEventArgs(new DataObject(Grid(form).Rows[0]), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
				// 1 from the double click, 3 from Add all and 1 from the drag make 5 rows.
				Assert.Equal(5, playlist.Rows.Count);
				Select(playlist, 0);
				UI.Get<ToolStripButton>(form, "toolStripButtonDelOne").PerformClick();
				Assert.Equal(4, playlist.Rows.Count);
				Show(form, "Playlists", "Default playlist");
				Assert.Equal(0, playlist.Rows.Count);
				Show(form, "Playlists", "Party");
				Assert.Equal(4, playlist.Rows.Count);
				UI.Get<ToolStripButton>(form, "toolStripButtonClearPlaylist").PerformClick();
				Assert.Equal(0, playlist.Rows.Count);
				// Three playlists (default, recent and Party) plus the four content rows still
				// held for Party make 7, even though the grid is empty after the clear. Those rows
				// are gone only once Party itself is deleted below.
				Assert.Equal(7, ds.PlaylistContent.Rows.Count + ds.Playlist.Rows.Count);

				TreeView tree = UI.Get<TreeView>(form, "tvLibrary");
				// Pressing Delete with no node selected is given no dialog answer, so it must not
				// ask anything.
				tree.SelectedNode = null;
				UI.Call(form, "tvLibrary_KeyUp", tree, new KeyEventArgs(Keys.Delete));
				// The default playlist is asked about and answered OK, yet it is still listed in
				// the check below.
				tree.SelectedNode = Node(form, "Playlists", "Default playlist");
				UI.Answer(UI.Reply(DialogResult.OK));
				UI.Call(form, "tvLibrary_KeyUp", tree, new KeyEventArgs(Keys.Delete));
				tree.SelectedNode = Node(form, "Playlists", "Party");
				UI.Answer(UI.Reply(DialogResult.Yes));
				// Deleting Party from the context menu, answered Yes, removes the playlist and all
				// its content rows.
				MenuClick(form, "contextMenuStrip2", "toolStripMenuItem1Delete");
				Assert.Equal(new[] { "Default playlist", "Recent songs" }, ds.Playlist.Select(p => p.PlaylistName));
				Assert.Equal(0, ds.PlaylistContent.Rows.Count);

				NewPlaylist(form, "toolStripButtonNewAudiobook", "Book");
				Assert.Equal("Book", Node(form, "AudioBooks").Nodes[0].Text);
			});
		}

		[Fact]
		public void PlaylistIsSavedAndCopied()
		{
			string folder = Songs();
			UI.WithWindow(form =>
			{
				Scan(form, folder);
				AddAll(form);
				string file = Path.Combine(UI.NewFolder(), "list.m3u");
				UI.Get<SaveFileDialog>(form, "saveFileDialog1").FileName = file;
				UI.Answer(UI.Choose(file, "Save"));
				UI.Get<ToolStripButton>(form, "saveToolStripButton").PerformClick();
				// The saved m3u file must hold the playlist's paths one per line, in grid order.
				Assert.Equal(Column(Grid(form, "dgvPlaylist"), "Path"), File.ReadAllLines(file));

				string to = UI.NewFolder();
				UI.Get<FolderBrowserDialog>(form, "folderBrowserDialog1").SelectedPath = to;
				UI.Answer(UI.Choose(to, "OK"));
				UI.Get<ToolStripButton>(form, "toolStripButtonCopyPlaylist").PerformClick();
				ToolStripProgressBar progress = UI.Get<ToolStripProgressBar>(form, "toolStripProgressBarCopy");
				// The copy is done once the target holds all three files and the progress bar has
				// reached 3.
				UI.WaitFor(() => Directory.GetFiles(to).Length == 3 && progress.Value == 3);
			});
		}

		[Fact]
		public void PlayingASongCountsItAndShowsItsPage()
		{
			string folder = UI.NewFolder();
			UI.MakeMp3(folder, "1.mp3", "One", "O'Brien", "Gold", "Pop", "1999", 38);
			UI.MakeMp3(folder, "2.mp3", "Two", "ABBA", "Gold", "Rock", "1999", 38);
			UI.WithWindow(form =>
			{
				MusicLibraryDS ds = Scan(form, folder, 2);
				AddAll(form);
				DataGridView playlist = Grid(form, "dgvPlaylist");
				AxWMPLib.AxWindowsMediaPlayer player = UI.Get<AxWMPLib.AxWindowsMediaPlayer>(form, "axWindowsMediaPlayer2");
				// A double click on row -1, the header, must not start playback.
				UI.Call(form, "dgvPlaylist_CellDoubleClick", null, new DataGridViewCellEventArgs(0, -1));
				Assert.NotEqual(WMPLib.WMPPlayState.wmppsPlaying, player.playState);
				UI.Call(form, "dgvPlaylist_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0));
				MusicLibraryDS.PlaylistRow recent = (MusicLibraryDS.PlaylistRow)ds.Playlist.Select("GroupID = 2")[0];
				// Playing a song adds it to the recent songs list, which is the sign that playback
				// began.
				UI.WaitFor(() => ds.PlaylistContent.Select("PlaylistID = " + recent.PlaylistID).Length == 1);
				MusicLibraryDS.MusicLibraryRow song = ds.MusicLibrary.First(r => r.ID == (int)playlist.Rows[0].Cells["ID"].Value);
				Assert.Equal(1, song.TimesPlayed);
				Assert.True(playlist.Rows[0].Selected);
				Assert.Equal(0, recent.CurrentItem);
				// The ad label in the status bar must mention the genre of the song that is
				// playing.
				Assert.Contains(song.Genre, UI.Get<StatusStrip>(form, "statusStrip1").Items["toolStripStatusLabelAd"].Text);
				// The player's own playlist must hold both grid paths in the same order.
				Assert.Equal(Column(playlist, "Path"), Enumerable.Range(0, 2).Select(i => player.currentPlaylist[i].sourceURL));

				// the first song ends after its second and the next one plays, then the player stops
				UI.WaitFor(() => ds.PlaylistContent.Select("PlaylistID = " + recent.PlaylistID).Length == 2);
				// When the second song starts, the selection and the list's CurrentItem move to
				// it, and its play count also becomes 1.
				Assert.True(playlist.Rows[1].Selected);
				Assert.Equal(1, recent.CurrentItem);
				Assert.Equal(1, ds.MusicLibrary.First(r => r.ID == (int)playlist.Rows[1].Cells["ID"].Value).TimesPlayed);
				UI.WaitFor(() => player.playState == WMPLib.WMPPlayState.wmppsStopped);
			});
		}

		[Fact]
		public void EditedTagIsWrittenIntoTheFile()
		{
			string folder = Songs();
			UI.WithWindow(form =>
			{
				MusicLibraryDS ds = Scan(form, folder);
				Show(form, "MusicLibrary", "Location", "Music");
				DataGridView grid = Grid(form);
				int row = RowOf(grid, "Two");
				// Editing the grid cell must reach both the data row and the file's tag, which is
				// read back with a separate Tag object.
				grid.Rows[row].Cells["SongYear"].Value = "2020";
				Assert.Equal("2020", ds.MusicLibrary.First(r => r.Title == "Two").Year);
				using (MediaBox.ID3.Tag tag = new MediaBox.ID3.Tag(Path.Combine(folder, "2.mp3")))
					Assert.Equal("2020", tag.Year);
			});
		}

		[Fact]
		public void DeletedSongLeavesTheLibrary()
		{
			string folder = Songs();
			UI.WithWindow(form =>
			{
				MusicLibraryDS ds = Scan(form, folder);
				Show(form, "AutoPlaylists", "Most played");
				DataGridView grid = Grid(form);
				DataGridViewRowCancelEventArgs e = new DataGridViewRowCancelEventArgs(grid.Rows[RowOf(grid, "Three")]);
				// Answering No sets Cancel and leaves all three songs in place.
				UI.Answer(UI.Reply(DialogResult.No));
				UI.Call(form, "dgLibrary_UserDeletingRow", grid, e);
				Assert.True(e.Cancel);
				Assert.Equal(3, ds.MusicLibrary.Rows.Count);
				string question = null;
				// Answering Yes lets the delete go on, and the caption is kept to check which
				// question was asked.
				UI.Answer(f => { question = f.Text; f.DialogResult = DialogResult.Yes; });
				e = new DataGridViewRowCancelEventArgs(grid.Rows[RowOf(grid, "Three")]);
				UI.Call(form, "dgLibrary_UserDeletingRow", grid, e);
				Assert.False(e.Cancel);
				Assert.Equal(Media_Organizer.Properties.Resources.RemoveTitle, question);
				Assert.Equal(new[] { "One", "Two" }, ds.MusicLibrary.Select(r => r.Title).OrderBy(t => t));
				// the recycle bin call's structure has the native layout of this process
				if (IntPtr.Size == 8)
					Assert.Equal(56, System.Runtime.InteropServices.Marshal.SizeOf(typeof(MediaTools.FileTools.SHFILEOPSTRUCT)));
			});
		}

		[Fact]
		public void LyricsAreOpenedSavedAndSearched()
		{
			string folder = Songs();
			UI.WithWindow(form =>
			{
				MusicLibraryDS ds = Scan(form, folder);
				Show(form, "MusicLibrary", "Location", "Music");
				DataGridView grid = Grid(form);
				Select(grid, RowOf(grid, "One"));
				UI.Get<ToolStripButton>(form, "toolStripButtonLyrics").PerformClick();
				TextBox lyrics = UI.Get<TextBox>(form, "textBoxLyrics");
				string text = Path.Combine(UI.NewFolder(), "one.txt");
				// The file is written with bare \n line endings, and the text box must show them
				// as \r\n.
				File.WriteAllText(text, "first line\nsecond line\n");
				UI.Get<OpenFileDialog>(form, "openFileDialog1").FileName = text;
				UI.Answer(UI.Choose(text, "Open"));
				UI.Get<ToolStripButton>(form, "openToolStripButton").PerformClick();
				Assert.Equal("first line\r\nsecond line\r\n", lyrics.Text);
				UI.Get<ToolStripButton>(form, "toolStripButtonFindLyrics").PerformClick();
				// Find lyrics opens the browser at an address that holds the artist and title
				// text.
				UI.WaitForBrowser("Brien One lyrics");
				UI.Get<ToolStripButton>(form, "saveToolStripButton1").PerformClick();
				// Saving hides the lyrics panel and stores the text both in the data row and in
				// the file's lyrics tag.
				Assert.False(UI.Get<TableLayoutPanel>(form, "tableLayoutPanelLyrics").Visible);
				Assert.Equal("first line\r\nsecond line\r\n", ds.MusicLibrary.First(r => r.Title == "One").Lyrics);
				using (MediaBox.ID3.Tag tag = new MediaBox.ID3.Tag(Path.Combine(folder, "1.mp3")))
					Assert.Equal("first line\r\nsecond line\r\n", tag.Lyrics);
			});
		}

		[Fact]
		public void FindsRelatedMusicAndMoreFromTheSameArtistAndAlbum()
		{
			string folder = Songs();
			UI.WithWindow(form =>
			{
				Scan(form, folder);
				Show(form, "MusicLibrary", "Location", "Music");
				DataGridView grid = Grid(form);
				Select(grid, RowOf(grid, "Two"));
				// Related music for the artist of song Two leaves only Three in the grid.
				MenuClick(form, "contextMenuStrip1", "toolStripMenuItemFindRelated");
				Assert.Equal(new[] { "Three" }, Column(grid, "SongTitle"));
				Show(form, "MusicLibrary", "Location", "Music");
				Select(grid, RowOf(grid, "One"));
				MenuClick(form, "contextMenuStrip1", "findMoreFromTheSameArtistToolStripMenuItem");
				Assert.Equal(new[] { "One" }, Column(grid, "SongTitle"));
				// No row is selected again before this call; the grid still holds just One, and
				// the same-album search adds Two.
				MenuClick(form, "contextMenuStrip1", "findMoreFromTheSameAlbumToolStripMenuItem");
				Assert.Equal(new[] { "One", "Two" }, Column(grid, "SongTitle").OrderBy(t => t));
			});
		}

		[Fact]
		public void InsertedVolumeMarksMissingFiles()
		{
			string folder = Songs();
			UI.WithWindow(form =>
			{
				Scan(form, folder);
				AddAll(form);
				DataGridView playlist = Grid(form, "dgvPlaylist");
				// Deleting the third song's file makes only that row missing before the volume
				// message is sent.
				File.Delete((string)playlist.Rows[2].Cells["Path"].Value);
				UI.SendVolume(UI.Get<MediaTools.DeviceVolumeMonitor>(form, "deviceMonitor"), form.Handle, 0x8000);
				Assert.Equal("", playlist.Rows[0].ErrorText);
				// The error text is the InsertLocation resource with location replaced by Music,
				// followed by the folder's first three characters, its drive root.
				Assert.Equal(Media_Organizer.Properties.Resources.InsertLocation.Replace("location", "Music") + folder.Substring(0, 3), playlist.Rows[2].ErrorText);
			});
		}

		[Fact]
		public void ExitKeepsTheLast1000RecentSongsAndSaves()
		{
			string folder = Songs();
			int oldest = 0, recentID = 0;
			UI.WithWindow(form =>
			{
				MusicLibraryDS ds = Scan(form, folder);
				MusicLibraryDS.PlaylistRow recent = (MusicLibraryDS.PlaylistRow)ds.Playlist.Select("GroupID = 2")[0];
				recentID = recent.PlaylistID;
				// The first row's SortOrder is kept, and 1004 more rows bring the recent songs
				// list to 1005 entries.
				oldest = ds.PlaylistContent.AddPlaylistContentRow(recent, ds.MusicLibrary[0]).SortOrder;
				for (int i = 1; i < 1005; i++)
					ds.PlaylistContent.AddPlaylistContentRow(recent, ds.MusicLibrary[i % 3]);
				UI.Get<ToolStripMenuItem>(form, "exitToolStripMenuItem").PerformClick();
				// The exit menu item closes and disposes the form, and this saves the library.
				Assert.True(form.IsDisposed);
			});
			MusicLibraryDS saved = new MusicLibraryDS();
			saved.ReadXml(Path.Combine(Application.StartupPath, "musiclibrary.xml"));
			MusicLibraryDS.PlaylistContentRow[] kept = (MusicLibraryDS.PlaylistContentRow[])saved.PlaylistContent.Select("PlaylistID = " + recentID);
			Assert.Equal(1000, kept.Length);
			// 1000 of the 1005 rows are kept and the five oldest are dropped. With consecutive
			// SortOrder values, the lowest one left is oldest + 5.
			Assert.Equal(oldest + 5, kept.Min(r => r.SortOrder));
		}

		[Fact]
		public void LanguageItemsSwitchMessagesAndFilter()
		{
			string folder = Songs();
			UI.WithWindow(form =>
			{
				Scan(form, folder);
				UI.Get<ToolStripMenuItem>(form, "englishToolStripMenuItem").PerformClick();
				// The English item changes the library grid's row filter to an album list.
				Assert.StartsWith("(Album in ('", ((DataView)Grid(form).DataSource).RowFilter);
				// The current cultures are saved because the Swedish item changes them on this
				// thread. The finally block restores them so that later tests run unchanged.
				System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture, uiCulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
				try
				{
					UI.Get<ToolStripMenuItem>(form, "swedishToolStripMenuItem").PerformClick();
					// The timer handler is called directly so the status text is refreshed in the
					// new language.
					UI.Call(form, "timerSongCount_Tick", null, EventArgs.Empty);
					Assert.Equal("3 filer i ditt bibliotek", Status(form));
				}
				finally
				{
					System.Threading.Thread.CurrentThread.CurrentCulture = culture;
					System.Threading.Thread.CurrentThread.CurrentUICulture = uiCulture;
				}
			});
		}

		[Fact]
		public void HelpAboutAndLinksOpen()
		{
			UI.WithWindow(form =>
			{
				UI.Get<ToolStripButton>(form, "helpToolStripButton").PerformClick();
				UI.WaitForBrowser("/org/support.htm");
				UI.Get<ToolStripLabel>(form, "toolStripLabel1").PerformClick();
				UI.WaitForBrowser("www.vendor-site.example\n");
				UI.Get<ToolStripMenuItem>(form, "purchaseFullVersionToolStripMenuItem").PerformClick();
				UI.WaitForBrowser("/org/purchase.htm");
				UI.Get<StatusStrip>(form, "statusStrip1").Items["toolStripStatusLabelAd"].PerformClick();
				UI.WaitForBrowser("http://ads.example/search?q=");
				string product = null;
				// The about box is answered before the menu click. Its product label is captured
				// and the box is closed with its OK button.
				UI.Answer(f => { product = UI.Find<Label>(f, "labelProductName").Text; UI.Click(f, "okButton"); });
				UI.Get<ToolStripMenuItem>(form, "aboutToolStripMenuItem").PerformClick();
				Assert.Equal("MP3 CD Organizer", product);
			});
		}

		[Fact]
		public void ActivationRefusesEveryKey()
		{
			UI.WithWindow(form =>
			{
				string trial = null, answer = null;
				// The first callback handles the activation window: it records the trial label,
				// enters a key, presses Activate and then Close. The second callback records the
				// caption of the message that follows.
				UI.Answer(f =>
				{
					trial = UI.Find<Label>(f, "labelTrial").Text;
					UI.Find<TextBox>(f, "textBoxKey").Text = "AAAA-BBBB-CCCC-DDDD";
					UI.Click(f, "buttonActivate");
					UI.Click(f, "buttonClose");
				});
				UI.Answer(f => { answer = f.Text; f.DialogResult = DialogResult.OK; });
				UI.Get<ToolStripMenuItem>(form, "activateToolStripMenuItem").PerformClick();
				Assert.Equal("You have used 0 of 45 trial days.", trial);
				Assert.Equal("Activate MP3 CD Organizer", answer);
				// The registration must still be off after that key.
				Assert.False(MediaLibSec.Registration.GetInstance().IsRegistered);
			});
		}

		[Fact]
		public void UnhandledErrorShowsTheMessage()
		{
			UI.WithWindow(form =>
			{
				string caption = null;
				UI.Answer(f => { caption = f.Text; f.DialogResult = DialogResult.OK; });
				// Program's handler is private and static, so it is found by reflection and
				// invoked with a null sender.
				Type program = typeof(Form1).Assembly.GetType("Media_Organizer.Program");
				program.GetMethod("Application_ThreadException", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)
					.Invoke(null, new object[] { null, new System.Threading.ThreadExceptionEventArgs(new Exception("boom")) });
				Assert.Equal("Unhandled exception occured", caption);
			});
		}

		[Fact]
		public void UpdateCheckOffersTheDownload()
		{
			// A nonzero newest version makes the check at startup offer the download, which is
			// answered Yes. The value is static, so the finally block resets it to 0 for other
			// tests.
			Media_Organizer.com.selnovel.www.Activation.NewestVersion = 101;
			try
			{
				UI.WithWindow(form =>
				{
					UI.WaitForBrowser("/org/download.htm");
					UI.WaitFor(() => !Media_Organizer.Properties.Settings.Default.FirstUse);
				}, true, UI.Reply(DialogResult.Yes));
			}
			finally
			{
				Media_Organizer.com.selnovel.www.Activation.NewestVersion = 0;
			}
		}
	}
}
