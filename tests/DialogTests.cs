/*
 * Drives the main window's dialogs end to end: creating an online library account, building and
 * editing an auto playlist, synchronising lyrics and saving them as LRC, and importing a previous
 * database. Each test runs inside UI.WithWindow. Before the click that opens a modal dialog, it
 * registers with UI.Answer a handler that fills that dialog in and closes it. A handler may itself
 * click a button that opens a further dialog, and the test answers that one with a second handler
 * registered right after. Song folders, scanning and grid reading come from Form1Tests helpers.
 * Settings.Default is shared, saved state, which the account test resets when done.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Data;
using Media_Organizer;
using Media_Organizer.Properties;
using Xunit;

namespace Tests
{
	public class DialogTests
	{
		/// <summary>
		/// Builds an answer for the account dialog. It fills in the name, a fixed e-mail and the
		/// password, ticks the submit box, then clicks the given buttons in order, so a refused
		/// Create can be followed by Cancel.
		/// </summary>
		private static Action<Form> Account(string name, string password, params string[] buttons)
		{
			return f =>
			{
				UI.Find<TextBox>(f, "textBoxUserName").Text = name;
				UI.Find<TextBox>(f, "textBoxEmail").Text = "me@mail.example";
				UI.Find<TextBox>(f, "textBoxPassword").Text = password;
				UI.Find<CheckBox>(f, "checkBoxSubmit").Checked = true;
				foreach (string button in buttons)
					UI.Click(f, button);
			};
		}

		[Fact]
		public void AccountIsCreatedAndATakenNameRefused()
		{
			// A fresh name each run, since accounts created by earlier runs stay in the service's
			// store and a repeated name would be refused on the first try too.
			string name = "user" + Guid.NewGuid().ToString("N");
			try
			{
				UI.WithWindow(form =>
				{
					ToolStripMenuItem menu = UI.Get<ToolStripMenuItem>(form, "createEVRERELAccountToolStripMenuItem");
					UI.Answer(Account(name, "secret", "buttonCreate"));
					menu.PerformClick();
					Assert.Equal(new object[] { name, "secret", true }, new object[] { Settings.Default.UserName, Settings.Default.Password, Settings.Default.CreateLibrary });

					string refusal = null;
					// Same name with another password: Create is refused and opens a message box,
					// which the next handler closes with OK. Cancel then closes the account
					// dialog, and the saved password must still be "secret".
					UI.Answer(Account(name, "other", "buttonCreate", "buttonCancel"));
					UI.Answer(f => { refusal = f.Text; f.DialogResult = DialogResult.OK; });
					menu.PerformClick();
					Assert.Equal("Online music library account", refusal);
					Assert.Equal("secret", Settings.Default.Password);
				});
			}
			finally
			{
				// Clears the saved account so later tests and runs don't start with this user and
				// CreateLibrary set.
				Settings.Default.UserName = Settings.Default.Password = "";
				Settings.Default.CreateLibrary = false;
				Settings.Default.Save();
			}
		}

		private static void Condition(Form f, string property, string condition, string expression)
		{
			UI.Find<ComboBox>(f, "comboBoxProperty").SelectedItem = property;
			UI.Find<ComboBox>(f, "comboBoxCondition").SelectedItem = condition;
			UI.Find<TextBox>(f, "textBoxExpression").Text = expression;
			UI.Click(f, "buttonAdd");
		}

		/// <summary>
		/// Empties the condition list by removing its first entry until none are left, then adds
		/// the single given condition. The loop ends only if each Remove click takes the selected
		/// entry out.
		/// </summary>
		private static void Only(Form f, string property, string condition, string expression)
		{
			ListBox conditions = UI.Find<ListBox>(f, "listBoxConditions");
			while (conditions.Items.Count > 0)
			{
				conditions.SelectedIndex = 0;
				UI.Click(f, "buttonRemove");
			}
			Condition(f, property, condition, expression);
		}

		[Fact]
		public void AutoPlaylistShowsMatchingSongs()
		{
			string folder = Form1Tests.Songs();
			UI.MakeMp3(folder, "4.mp3", "Four", "ABBA", "Arrival", "Pop", "1999");
			UI.MakeMp3(folder, "5.mp3", "Five", "ABBA", "Arrival", "Jazz", "1999", 30);
			UI.WithWindow(form =>
			{
				Form1Tests.Scan(form, folder, 5);
				// The first dialog asks for the playlist's name. The second asks for its rules:
				// three conditions, title order and a length of 3.
				UI.Answer(f => { UI.Find<TextBox>(f, "textBoxValue").Text = "Best"; UI.Click(f, "buttonOK"); });
				UI.Answer(f =>
				{
					Condition(f, "Genre", "=", "Rock");
					Condition(f, "Genre", "=", "Pop");
					Condition(f, "Year", "=", "1999");
					UI.Find<ComboBox>(f, "comboBoxSort").SelectedItem = "Title";
					UI.Find<NumericUpDown>(f, "numericUpDownLength").Value = 3;
					UI.Click(f, "buttonOK");
				});
				UI.Get<ToolStripButton>(form, "toolStripButtonAutoPlaylist").PerformClick();
				UI.Call(form, "LoadTree");
				Assert.Single(Form1Tests.Node(form, "AutoPlaylists").Nodes.Cast<TreeNode>(), n => n.Text == "Best");
				Form1Tests.Show(form, "AutoPlaylists", "Best");
				string[] titles = Form1Tests.Column(Form1Tests.Grid(form), "SongTitle");
				// Only the count, the title order and membership in One, Two and Four are checked,
				// not which three songs the length limit keeps. Five, the Jazz song, must not
				// appear.
				Assert.Equal(3, titles.Length);
				Assert.Equal(titles.OrderBy(t => t), titles);
				Assert.All(titles, t => Assert.Contains(t, new[] { "One", "Two", "Four" }));

				UI.Get<TreeView>(form, "tvLibrary").SelectedNode = Form1Tests.Node(form, "AutoPlaylists", "Best");
				// Cancel must leave the playlist as saved, whatever the dialog was changed to, so
				// there are still three content rows.
				UI.Answer(f =>
				{
					Only(f, "Artist", "Related", "ABBA");
					UI.Find<ComboBox>(f, "comboBoxLengthType").SelectedItem = "minutes";
					UI.Find<NumericUpDown>(f, "numericUpDownLength").Value = 0;
					UI.Click(f, "buttonCancel");
				});
				Form1Tests.MenuClick(form, "contextMenuStrip2", "toolStripMenuItem1Edit");
				Assert.Equal(3, Form1Tests.Library(form).AutoPlaylistContent.Rows.Count);
				// an artist the catalog doesn't know is related to no song: the grid is left as it was
				UI.Answer(f =>
				{
					Only(f, "Artist", "Related", "ZZ Top");
					UI.Click(f, "buttonOK");
				});
				Form1Tests.MenuClick(form, "contextMenuStrip2", "toolStripMenuItem1Edit");
				Form1Tests.Show(form, "AutoPlaylists", "Best");
				Assert.Equal(titles, Form1Tests.Column(Form1Tests.Grid(form), "SongTitle"));
				UI.Answer(f =>
				{
					Only(f, "Artist", "Related", "ABBA");
					UI.Click(f, "buttonOK");
				});
				Form1Tests.MenuClick(form, "contextMenuStrip2", "toolStripMenuItem1Edit");
				Form1Tests.Show(form, "AutoPlaylists", "Best");
				// With the ABBA rule, the grid holds the single title Three three times, as many
				// rows as the length of 3 from the first setup.
				Assert.Equal(new[] { "Three", "Three", "Three" }, Form1Tests.Column(Form1Tests.Grid(form), "SongTitle"));
				// songs of no length never fill minutes: the grid is left as it was
				UI.Answer(f =>
				{
					Only(f, "Genre", "=", "Jazz");
					UI.Find<ComboBox>(f, "comboBoxLengthType").SelectedItem = "minutes";
					UI.Click(f, "buttonOK");
				});
				Form1Tests.MenuClick(form, "contextMenuStrip2", "toolStripMenuItem1Edit");
				Form1Tests.Show(form, "AutoPlaylists", "Best");
				Assert.Equal(new[] { "Three", "Three", "Three" }, Form1Tests.Column(Form1Tests.Grid(form), "SongTitle"));

				// Deleting goes through the tree's key handler with the Delete key, after a Yes to
				// the confirmation. The playlist row, its content rows and its tree node must all
				// be gone.
				TreeView tree = UI.Get<TreeView>(form, "tvLibrary");
				tree.SelectedNode = Form1Tests.Node(form, "AutoPlaylists", "Best");
				UI.Answer(UI.Reply(DialogResult.Yes));
				UI.Call(form, "tvLibrary_KeyUp", tree, new KeyEventArgs(Keys.Delete));
				Assert.Equal(0, Form1Tests.Library(form).AutoPlaylist.Rows.Count + Form1Tests.Library(form).AutoPlaylistContent.Rows.Count);
				Assert.DoesNotContain("Best", Form1Tests.Node(form, "AutoPlaylists").Nodes.Cast<TreeNode>().Select(n => n.Text));
			});
		}

		[Fact]
		public void LyricsAreSynchronizedSavedAsLrcAndFollowedByTheKaraokeWindow()
		{
			string folder = Form1Tests.Songs();
			UI.WithWindow(form =>
			{
				MusicLibraryDS ds = Form1Tests.Scan(form, folder);
				Form1Tests.AddAll(form);
				DataGridView grid = Form1Tests.Grid(form);
				Form1Tests.Select(grid, Form1Tests.RowOf(grid, "One"));
				UI.Get<ToolStripButton>(form, "toolStripButtonLyrics").PerformClick();
				UI.Get<TextBox>(form, "textBoxLyrics").Text = "line one\r\n\r\nline two\r\nline three";
				UI.Answer(f =>
				{
					// Three marks 20 ms apart give each line its own time stamp, each later than
					// the one before. The empty second line of the text is not stored, as the
					// assertion below shows.
					for (int i = 0; i < 3; i++)
					{
						Thread.Sleep(20);
						UI.Click(f, "buttonMark");
					}
					UI.Click(f, "buttonOK");
				});
				UI.Get<ToolStripButton>(form, "toolStripButtonSyncLyrics").PerformClick();
				MusicLibraryDS.MusicLibraryRow song = ds.MusicLibrary.First(r => r.Title == "One");
				MusicLibraryDS.LyricsRow[] rows = (MusicLibraryDS.LyricsRow[])ds.Lyrics.Select("ID = " + song.ID);
				Assert.Equal(new[] { "line one", "line two", "line three" }, rows.Select(r => r.Line));
				Assert.True(rows[0].TimeStamp < rows[1].TimeStamp && rows[1].TimeStamp < rows[2].TimeStamp);
				Form1Tests.Show(form, "AutoPlaylists", "Karaoke");
				Assert.Equal(new[] { "One" }, Form1Tests.Column(grid, "SongTitle"));

				string lrc = Path.Combine(UI.NewFolder(), "one.lrc");
				TimeSpan first = rows[0].TimeStamp;
				// A time stamp of 1 h 1 min 5 s 250 ms is written as [61:05.25]: minutes run past
				// 60 and the fraction is in hundredths. Moved past the others, this line also
				// comes last in the file, after lines two and three, whose clicked times are
				// matched by pattern at indexes 4 and 5.
				rows[0].TimeStamp = new TimeSpan(0, 1, 1, 5, 250);
				UI.Answer(UI.Choose(lrc, "Save"));
				UI.Get<ToolStripButton>(form, "toolStripButtonSaveKaraokeAsLrc").PerformClick();
				// Restores the real time stamp so the karaoke check below plays the marks as they
				// were made.
				rows[0].TimeStamp = first;
				string[] saved = File.ReadAllLines(lrc);
				Assert.Equal(new[] { "[ti:One]", "[ar:O'Brien]", "[al:Gold]", "[by:MP3 CD Organizer]", "[61:05.25]line one" }, saved.Take(4).Concat(saved.Skip(6)));
				Assert.Matches(@"^\[00:\d\d\.\d\d\]line two$", saved[4]);
				Assert.Matches(@"^\[00:\d\d\.\d\d\]line three$", saved[5]);

				UI.Get<ToolStripButton>(form, "toolStripButtonShowKaraoke").Checked = true;
				DataGridView playlist = Form1Tests.Grid(form, "dgvPlaylist");
				UI.Call(form, "dgvPlaylist_CellDoubleClick", null, new DataGridViewCellEventArgs(0, Array.IndexOf(Form1Tests.Column(playlist, "Title"), "One")));
				KaraokeDisplay karaoke = UI.Get<KaraokeDisplay>(form, "karaokeDisplay");
				// The marks lie within a few tens of milliseconds of the start, so playback
				// reaches the last line almost at once.
				UI.WaitFor(() => karaoke.Visible && karaoke.CurrentLine == "line three");

				UI.Answer(UI.Reply(DialogResult.Yes));
				UI.Get<ToolStripButton>(form, "toolStripButtonRemoveSyncLyrics").PerformClick();
				Assert.Equal(0, ds.Lyrics.Rows.Count);
				// With the lyric rows gone, a timer tick must clear the shown line.
				UI.Call(form, "timerLyrics_Tick", null, EventArgs.Empty);
				Assert.Equal("", karaoke.CurrentLine);
			});
		}

		[Fact]
		public void ImportOfAFileThatIsNoDatabaseChangesNothing()
		{
			string file = Path.Combine(UI.NewFolder(), "songs3.mdb");
			File.WriteAllText(file, "not a database");
			UI.WithWindow(form =>
			{
				string status = null;
				UI.Answer(UI.Choose(file, "Open"));
				// Import dialog handler: it waits until the status no longer starts with
				// "Importing", keeps that message, then closes the dialog.
				UI.Answer(f =>
				{
					Label label = UI.Find<Label>(f, "labelStatus");
					UI.WaitFor(() => !label.Text.StartsWith("Importing"));
					status = label.Text;
					UI.Click(f, "buttonClose");
				});
				UI.Get<ToolStripMenuItem>(form, "fromPreviousVersionToolStripMenuItem").PerformClick();
				Assert.StartsWith("The database of the previous version could not be opened.", status);
				// The chosen path is kept in the connection string setting even though the import
				// failed, while the library and location tables stay empty.
				Assert.Contains(file, Settings.Default.songs3ConnectionString);
				Assert.Equal(0, Form1Tests.Library(form).MusicLibrary.Rows.Count + Form1Tests.Library(form).Location.Rows.Count);
			});
		}
	}
}
