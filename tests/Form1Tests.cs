using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Data;
using Media_Organizer;
using Xunit;

namespace Tests
{
	public class Form1Tests
	{
		[Fact]
		public void StartsWithANewLibrary()
		{
			UI.NewLibrary();
			UI.WithWindow(form =>
			{
				MusicLibraryDS ds = UI.Get<MusicLibraryDS>(form, "musicLibraryDS");
				Assert.Equal(2, ds.Playlist.Rows.Count);
				Assert.Equal("Default playlist", ((MusicLibraryDS.PlaylistRow)ds.Playlist.Select("GroupID = 0")[0]).PlaylistName);
				Assert.Single(ds.Playlist.Select("GroupID = 2"));
				Assert.Equal(Media_Organizer.Properties.Resources.ClickAdd, UI.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text);
			});
		}
	}
}
