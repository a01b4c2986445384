/*
 * Tests the non-UI classes directly: catalog and online-account lookups, ID3 tag writing, the
 * background updater, the scanner and the file copier, the device volume monitor and the typed
 * data set. Listener implements IMediaListener and records each callback as a string under a lock.
 * For AddFileToLibrary it also adds the row to its data set, so later scans see those songs. The
 * workers report from other threads, so each test polls with Listener.WaitFor until enough calls
 * have arrived and then compares the whole call list in order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Data;
using MediaTools;
using MediaTools.com.selnovel.www;
using Xunit;

namespace Tests
{
	/// <summary>Records what the MediaTools classes report, adding and removing rows as Form1 does.</summary>
	class Listener : IMediaListener
	{
		/// <summary>
		/// Must be set before a scan adds files, since AddFileToLibrary writes rows into it.
		/// </summary>
		public MusicLibraryDS ds;
		public List<string> calls = new List<string>();

		public void UpdateFile(MusicLibraryDS.MusicLibraryRow row, string album, string genre, string year, short status)
		{
			// Recorded as title:status:album/genre/year, which the updater test compares against.
			lock (calls) calls.Add(row.Title + ":" + status + ":" + album + "/" + genre + "/" + year);
		}

		public void FileCopied(int maxFiles, bool bFinished)
		{
			lock (calls) calls.Add(maxFiles + (bFinished ? " finished" : ""));
		}

		public void AddFileToLibrary(MusicLibraryDS.LocationRow location, string title, string artist, string album, string genre, string year, string path, string lyrics, long size, int length)
		{
			lock (calls) calls.Add("add " + title + "/" + artist + "/" + album + "/" + genre + "/" + year + "/" + length);
			// The lock on the data set is needed because the calls come from the scanner's thread.
			lock (ds) ds.MusicLibrary.AddMusicLibraryRow(location, title, artist, album, genre, year, path, 0, lyrics, size, 0, TimeSpan.FromSeconds(length));
		}

		public void RemoveFileFromLibrary(MusicLibraryDS.MusicLibraryRow row)
		{
			lock (calls) calls.Add("remove " + row.Title);
		}

		public void ScanFinished()
		{
			lock (calls) calls.Add("finished");
		}

		public void WaitFor(int count, int seconds)
		{
			// Polls every 100 ms, up to seconds × 10 times, and the failure message lists every
			// call received so far.
			for (int i = 0; i < seconds * 10 && calls.Count < count; i++)
				Thread.Sleep(100);
			Assert.True(calls.Count >= count, string.Join(", ", calls));
		}
	}

	public class MediaToolsTests
	{
		static MediaToolsTests()
		{
			// sets up the test folder and points the online library stand-in at it
			UI.NewFolder();
		}

		private static MusicLibraryDS.MusicLibraryRow Song(MusicLibraryDS ds, string title, string artist, string album, string genre, string year, string path = "")
		{
			// Reuses the first location and creates one named Music only when the table is empty.
			// Every song gets size 1000, no plays and a length of 100 seconds.
			MusicLibraryDS.LocationRow location = ds.Location.Rows.Count > 0 ? ds.Location[0] : ds.Location.AddLocationRow("Music", UI.Temp, true);
			return ds.MusicLibrary.AddMusicLibraryRow(location, title, artist, album, genre, year, path, 0, "", 1000, 0, TimeSpan.FromSeconds(100));
		}

		[Fact]
		public void CatalogLookups()
		{
			Assert.Equal("http://images.catalog.example/B0001.jpg", Amazon.GetImage("ABBA", "Gold"));
			Assert.Equal("B0003", Amazon.GetItemID("Guns N' Roses", ""));
			ArrayList related = Amazon.FindRelatedMusic("ABBA", "");
			Assert.Equal(new[] { "Nightflight to Venus", "Boney M." }, (string[])related[0]);
			// The apostrophe in a related artist's name is doubled inside the filter string, and
			// an unknown artist gives empty strings instead of throwing.
			Assert.Equal("Artist in ('Boney M.','Guns N'' Roses')", Amazon.GetRelatedArtistString("ABBA"));
			Assert.Equal("", Amazon.GetImage("Nobody", "Nothing"));
			Assert.Equal("", Amazon.GetRelatedArtistString("Nobody"));
		}

		[Fact]
		public void OnlineLibraryAccount()
		{
			// A new name on each run lets the first registration succeed, while a second
			// registration under the same name must fail.
			string name = "user" + Guid.NewGuid().ToString("N");
			Assert.True(EVRERELTools.RegisterUser(name, "me@mail.example", "secret", true));
			Assert.True(EVRERELTools.VerifyUser(name, "secret"));
			Assert.False(EVRERELTools.VerifyUser(name, "wrong"));
			Assert.False(EVRERELTools.RegisterUser(name, "other@mail.example", "other", false));
		}

		[Fact]
		public void UpdateFileWritesEachTag()
		{
			string path = UI.MakeMp3(UI.NewFolder(), "a.mp3", "t", "a", "b", "g", "1990");
			string[] values = { "Title 2", "Artist 2", "Album 2", "Jazz", "2001", "la la la" };
			// The loop uses each code as an index into values, so it relies on the six codes
			// running consecutively from zero in title-to-lyrics order.
			for (int code = FileTools.MEDIA_TITLE; code <= FileTools.MEDIA_LYRICS; code++)
				FileTools.UpdateFile(path, code, values[code]);
			using (MediaBox.ID3.Tag tag = new MediaBox.ID3.Tag(path))
				Assert.Equal(values, new[] { tag.Title, tag.Artist, tag.Album, tag.Genre, tag.Year, tag.Lyrics });
		}

		[Fact]
		public void UpdaterSubmitsAndCompletesSongs()
		{
			string name = "user" + Guid.NewGuid().ToString("N");
			MusicInfoService service = new MusicInfoService();
			service.CreateUser(name, "pw", "me@mail.example", false);
			// Only the Known song exists online, with album, genre and year filled in.
			service.SubmitSong("Known " + name, "Band", "Best of", "Rock", "1999", "", name, "pw");

			MusicLibraryDS ds = new MusicLibraryDS();
			Listener listener = new Listener();
			// The three local songs cover full tags, missing album and year for a known song, and
			// an unknown song.
			Song(ds, "Full " + name, "Band", "Album", "Pop", "2005");
			Song(ds, "Known " + name, "Band", "", "Blues", "");
			Song(ds, "Unknown " + name, "Band", "", "", "");
			// started outside the test's synchronization context, which would wait for the never-ending worker
			ThreadPool.QueueUserWorkItem(state => new MediaUpdater(ds, listener, true, name, "pw"));
			listener.WaitFor(3, 80);

			// The statuses are 2, 1 and 3. Only the known song takes the online album and year,
			// and it keeps its local genre Blues instead of the online Rock.
			Assert.Equal(new[] { "Full " + name + ":2://", "Known " + name + ":1:Best of/Blues/1999", "Unknown " + name + ":3://" }, listener.calls.ToArray());
			// The fully tagged song is submitted online by the updater, so its album can now be
			// read back from the service.
			Assert.Equal("Album", service.GetSongDetails("Full " + name, "Band").SongDetails[0].Album);
		}

		[Fact]
		public void PingLoopback()
		{
			Assert.True(new Ping("127.0.0.1", 1000).PingHost());
		}

		[Fact]
		public void ScannerAddsNewFilesAndRemovesGoneOnes()
		{
			string folder = UI.NewFolder();
			// A subfolder file with an uppercase extension must still be found, and the text file
			// must be skipped.
			Directory.CreateDirectory(Path.Combine(folder, "sub"));
			UI.MakeMp3(folder, "one.mp3", "One", "Abba", "Gold", "Pop", "1992");
			string two = UI.MakeMp3(Path.Combine(folder, "sub"), "two.MP3", "Two", "Queen", "Jazz", "Rock", "1978", 200);
			File.WriteAllText(Path.Combine(folder, "notes.txt"), "not music");
			MusicLibraryDS ds = new MusicLibraryDS();
			Listener listener = new Listener { ds = ds };
			// made before the location, as at the program's start, so only AddLocation scans it
			MediaScanner adder = new MediaScanner(listener, ds);
			MusicLibraryDS.LocationRow location = ds.Location.AddLocationRow("Music", folder, true);
			adder.AddLocation(folder, location);
			listener.WaitFor(3, 20);
			Assert.Equal(new[] { "add One/Abba/Gold/Pop/1992/2", "add Two/Queen/Jazz/Rock/1978/5", "finished" }, listener.calls.ToArray());

			File.Delete(two);
			listener.calls.Clear();
			// This scanner is made after the location exists, so it scans at once and reports that
			// the deleted song is gone.
			MediaScanner scanner = new MediaScanner(listener, ds);
			listener.WaitFor(2, 20);
			Assert.Equal(new[] { "remove Two", "finished" }, listener.calls.ToArray());

			// the location removed and its folder added again: its song is added again
			ds.Location.RemoveLocationRow(location);
			listener.calls.Clear();
			scanner.AddLocation(folder, ds.Location.AddLocationRow("Music", folder, true));
			listener.WaitFor(2, 20);
			Assert.Equal(new[] { "add One/Abba/Gold/Pop/1992/2", "finished" }, listener.calls.ToArray());
		}

		[Fact]
		public void FileCopySkipsMissingFiles()
		{
			string from = UI.NewFolder(), to = UI.NewFolder();
			MusicLibraryDS ds = new MusicLibraryDS();
			MusicLibraryDS.PlaylistRow playlist = ds.Playlist.AddPlaylistRow("List", 1, 0, 0);
			foreach (string name in new[] { "b.mp3", "gone.mp3", "a.mp3" })
			{
				string path = Path.Combine(from, name);
				if (name != "gone.mp3")
					File.WriteAllText(path, name);
				ds.PlaylistContent.AddPlaylistContentRow(playlist, Song(ds, name, "x", "", "", "", path));
			}
			Listener listener = new Listener();
			FileCopy copy = new FileCopy(listener, ds);
			copy.CopyPlaylist(playlist.PlaylistID, to);
			listener.WaitFor(4, 10);
			// The first call reports the total of 3 and each file then reports -1, the last one
			// with finished. The missing file is skipped, so only the other two land in the
			// target.
			Assert.Equal(new[] { "3", "-1", "-1", "-1 finished" }, listener.calls.ToArray());
			Assert.False(copy.IsRunning);
			Assert.Equal(new[] { "a.mp3", "b.mp3" }, new DirectoryInfo(to).GetFiles("*.mp3").Select(f => f.Name).OrderBy(n => n));
		}

		[Fact]
		public void VolumeMessagesRaiseEvents()
		{
			UI.Run(() =>
			{
				Form form = new Form();
				DeviceVolumeMonitor monitor = new DeviceVolumeMonitor(form.Handle);
				List<string> events = new List<string>();
				// Message 0x8000 raises OnVolumeInserted and 0x8004 raises OnVolumeRemoved. The
				// third send, with the extra argument 5, must raise neither.
				monitor.OnVolumeInserted += mask => events.Add("in " + mask);
				monitor.OnVolumeRemoved += mask => events.Add("out " + mask);
				UI.SendVolume(monitor, form.Handle, 0x8000);
				UI.SendVolume(monitor, form.Handle, 0x8004);
				UI.SendVolume(monitor, form.Handle, 0x8000, 5); // not a volume
				Assert.Equal(new[] { "in 16", "out 16" }, events.ToArray());
				form.Dispose();
			});
		}

		[Fact]
		public void DataSetCascadesAndKeepsNumberingAfterReading()
		{
			MusicLibraryDS ds = new MusicLibraryDS();
			MusicLibraryDS.MusicLibraryRow song = Song(ds, "One", "Abba", "Gold", "Pop", "1992");
			Song(ds, "Two", "Abba", "Gold", "Pop", "1992");
			ds.PlaylistContent.AddPlaylistContentRow(ds.Playlist.AddPlaylistRow("List", 1, 0, 0), song);
			ds.Lyrics.AddLyricsRow(song, TimeSpan.FromSeconds(3), "la");
			string file = Path.Combine(UI.NewFolder(), "library.xml");
			ds.WriteXml(file);

			// After writing the file and reading it back, the stored durations survive.
			MusicLibraryDS read = new MusicLibraryDS();
			read.ReadXml(file);
			MusicLibraryDS.MusicLibraryRow[] rows = (MusicLibraryDS.MusicLibraryRow[])read.MusicLibrary.Select("Title = 'One'");
			Assert.Equal(TimeSpan.FromSeconds(100), rows[0].Duration);
			// Two songs were written, and the next one added after reading gets ID 3, so numbering
			// continues past the rows that were read.
			Assert.Equal(3, Song(read, "Three", "x", "", "", "").ID);
			// Removing the location cascades to its songs, and from them to their playlist content
			// and lyrics rows.
			read.Location.RemoveLocationRow(read.Location[0]);
			Assert.Equal(0, read.MusicLibrary.Rows.Count + read.PlaylistContent.Rows.Count + read.Lyrics.Rows.Count);
		}
	}
}
