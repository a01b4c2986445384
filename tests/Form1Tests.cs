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
		public static MusicLibraryDS Library(Form1 form)
		{
			return UI.Get<MusicLibraryDS>(form, "musicLibraryDS");
		}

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
			UI.Answer(f =>
			{
				UI.Find<TextBox>(f, "textBoxName").Text = "Music";
				UI.Find<TextBox>(f, "textBoxPath").Text = folder;
				UI.Click(f, "buttonOK");
			});
			ToolStripButton scan = UI.Get<ToolStripButton>(form, "btnScan");
			scan.PerformClick();
			MusicLibraryDS ds = Library(form);
			UI.WaitFor(() => scan.Enabled && ds.MusicLibrary.Rows.Count == songs);
			return ds;
		}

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
			UI.Call(form, "tvLibrary_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(Node(form, path), MouseButtons.Left, 1, 0, 0));
		}

		public static string[] Column(DataGridView grid, string column)
		{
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
				Assert.Equal(new[] { "One", "Three", "Two" }, ds.MusicLibrary.Select(r => r.Title).OrderBy(t => t));
				Assert.Equal("Music", Node(form, "MusicLibrary", "Location").Nodes[0].Text);
				Assert.Equal(new[] { "A", "B", "O" }, Node(form, "MusicLibrary", "Artist").Nodes.Cast<TreeNode>().Select(n => n.Text));
				Assert.Equal("Boney M.", Node(form, "MusicLibrary", "Artist", "B").Nodes[0].Text);
				Assert.Contains("Nightflight to Venus", File.ReadAllText(Path.Combine(Application.StartupPath, "musiclibrary.xml")));
			});
			UI.WithWindow(form =>
			{
				Assert.Equal(3, Library(form).MusicLibrary.Rows.Count);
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
				UI.Get<ToolStripComboBox>(form, "tscSearch").Text = "o'b";
				UI.Get<ToolStripMenuItem>(form, "toolStripMenuItemTitle").Checked = false;
				UI.Get<ToolStripButton>(form, "toolStripButtonSearch").PerformClick();
				Assert.Equal(new[] { "One" }, Column(Grid(form), "SongTitle"));

				UI.Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
				Assert.Equal("Pop", UI.Get<ComboBox>(form, "cbGenre").Text);
				UI.Get<TextBox>(form, "txtAlbum").Text = "Gold";
				UI.Get<TextBox>(form, "txtArtist").Text = "Boney";
				UI.Get<Button>(form, "btnSearch").PerformClick();
				Assert.Equal(new[] { "One", "Three", "Two" }, Column(Grid(form), "SongTitle").OrderBy(t => t));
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
				Assert.Equal(3, list.Items.Count);
				UI.Get<RadioButton>(form, "radioButtonAlbum").PerformClick();
				Assert.Equal(2, list.Items.Count);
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
				Assert.Equal(100, grid.Rows.Count);
				ds.MusicLibrary.Select("Title = 'Three'")[0]["TimesPlayed"] = 5;
				Show(form, "AutoPlaylists", "Most played");
				Assert.Equal("Three", grid.Rows[0].Cells["SongTitle"].Value);
				Show(form, "AutoPlaylists", "AutoRandom");
				Assert.Equal(((DataView)grid.DataSource).Cast<DataRowView>().Select(r => (string)r["Artist"]).Distinct().Count(), grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["SongArtist"].Value).Distinct().Count());
				Assert.NotEqual("", ((DataView)grid.DataSource).RowFilter);
				MusicLibraryDS.PlaylistRow recent = (MusicLibraryDS.PlaylistRow)ds.Playlist.Select("GroupID = 2")[0];
				ds.PlaylistContent.AddPlaylistContentRow(recent, ds.MusicLibrary[1]);
				ds.PlaylistContent.AddPlaylistContentRow(recent, ds.MusicLibrary[0]);
				Show(form, "AutoPlaylists", "RecentSongs");
				Assert.Equal(new[] { ds.MusicLibrary[0].Title, ds.MusicLibrary[1].Title }, Column(grid, "SongTitle"));
			});
		}
	}
}
