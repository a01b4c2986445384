/*
 * Ties a music library dataset to a tree view, a playlist grid, an embedded Windows Media Player
 * control, a web browser pane and a karaoke window. Adding a location creates a Location row and
 * hands its path to the scanner. CommitChanges later writes the whole dataset to musiclibrary.xml
 * and re-enables location adding. When the player starts a track, the play-state handler finds the
 * matching playlist row and posts SetNextSong, which shows song information, logs the play in the
 * recent-songs playlist and loads timed lyrics. LoadTree and CommitChanges re-post themselves to
 * the UI thread when called from another thread, and drive insert or remove events re-run
 * VerifyPlaylist.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Media_Organizer.Properties;
using System.IO;
using System.Threading;
using MediaTools;
using JoinView;
using Data;
using wmp = WMPLib;
using Microsoft.Win32;

namespace Media_Organizer
{
	public partial class Form1 : System.Windows.Forms.Form, IMediaListener
	{
		/// <summary>
		/// The play-state handler reads rows by the same index it uses for the player's current
		/// playlist and for dgvPlaylist, so all three must stay in the same order. Column 4 of a
		/// row is passed to SetNextSong as the song ID.
		/// </summary>
		JoinView.JoinView joinView;
        MediaTools.MediaScanner scanner;
		MediaTools.MediaUpdater updater;
		
		int currentPlaylistID;
		
		private System.Drawing.Rectangle dragBoxFromMouseDown;
        private int rowIndexFromMouseDown;
        private int rowIndexOfItemUnderMouseToDrop;

        AdLibrary.AdTools adTools;


        MediaTools.DeviceVolumeMonitor deviceMonitor;

        MediaLibSec.Registration registration;

        private MediaTools.FileCopy fileCopy;

        KaraokeDisplay karaokeDisplay;

        /// <summary>
        /// StringParamDelegate and NoParamDelegate wrap SetNextSong, LoadTree and CommitChanges
        /// when they are posted to the UI thread with BeginInvoke.
        /// </summary>
        public delegate void StringParamDelegate(string strParam);
        public delegate void NoParamDelegate();
        public delegate void FileCopiedDelegate(int maxFiles, bool bFinished);
        public delegate void UpdateFileDelegate(MusicLibraryDS.MusicLibraryRow row, string album, string genre, string year, short status);
        public delegate void AddFileToLibraryDelegate(MusicLibraryDS.LocationRow location, string title, string artist,
            string album, string genre, string year, string path, string lyrics, long size, int length);
        public delegate void RemoveFileFromLibraryDelegate(MusicLibraryDS.MusicLibraryRow row);

        // the Playlist table's GroupID values
        public enum PlaylistTypes { Default = 0, User = 1, RecentSongs = 2, Audiobook = 3 }

        /// <summary>
        /// The handlers look up tree nodes by key (MusicLibrary with Location, Artist, Album, Genre
        /// and Year children, Playlists, AutoPlaylists and the audiobook node), so
        /// InitializeComponent must create nodes with those keys or the lookups return null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.DataGridView dgLibrary;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TreeView tvLibrary;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.DataGridView dgvPlaylist;
        private System.Windows.Forms.ToolStripButton btnScan;
        private AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer2;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ImageList imageListTreeView;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton newToolStripButton;
        private System.Windows.Forms.ToolStripButton saveToolStripButton;
        private System.Windows.Forms.ToolStripButton printToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripButton helpToolStripButton;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelAd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripComboBox tscSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonSearch;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTitle;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemArtist;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAlbum;
        private System.Windows.Forms.ToolStripButton toolStripButtonSearch;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtAlbum;
        private System.Windows.Forms.TextBox txtArtist;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox txtYear;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFindRelated;
        private System.Windows.Forms.ToolStripMenuItem addLocationToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem newPlaylistToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonNewAudiobook;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem savePlaylistAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem findMoreFromTheSameArtistToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem findMoreFromTheSameAlbumToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButtonLyrics;
        private System.Windows.Forms.ToolStripMenuItem viewLyricsToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelLyrics;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton newToolStripButton1;
        private System.Windows.Forms.ToolStripButton openToolStripButton;
        private System.Windows.Forms.ToolStripButton saveToolStripButton1;
        private System.Windows.Forms.ToolStripButton printToolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton cutToolStripButton;
        private System.Windows.Forms.ToolStripButton copyToolStripButton;
        private System.Windows.Forms.ToolStripButton pasteToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripButton toolStripButtonAddAll;
        private System.Windows.Forms.ToolStripButton toolStripButtonClearPlaylist;
        private System.Windows.Forms.ToolStripButton toolStripButtonCancelEdit;
        private System.Windows.Forms.ComboBox cbGenre;
        private System.Windows.Forms.Timer timerSongCount;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem lyricsEditorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem findRelatedMusicToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem createEVRERELAccountToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButtonAutoPlaylist;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1Edit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1Delete;
        private System.Windows.Forms.ToolStripButton toolStripButtonCopyPlaylist;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBarCopy;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ToolStripMenuItem activateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem purchaseFullVersionToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripButton toolStripButtonDelOne;
        private System.Windows.Forms.Timer timerLyrics;
        private System.Windows.Forms.ToolStripButton toolStripButtonSyncLyrics;
        private System.Windows.Forms.ToolStripButton toolStripButtonRemoveSyncLyrics;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.TextBox textBoxLyrics;
        private System.Windows.Forms.ToolStripButton toolStripButtonShowKaraoke;
        private System.Windows.Forms.ToolStripButton toolStripButtonFindLyrics;
        private System.Windows.Forms.DataGridViewTextBoxColumn Title;
        private System.Windows.Forms.DataGridViewTextBoxColumn Artist;
        private System.Windows.Forms.DataGridViewTextBoxColumn Path;
        private System.Windows.Forms.DataGridViewTextBoxColumn Genre;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn SongID;
        private System.Windows.Forms.DataGridViewTextBoxColumn SongTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn SongArtist;
        private System.Windows.Forms.DataGridViewTextBoxColumn SongAlbum;
        private System.Windows.Forms.DataGridViewTextBoxColumn SongGenre;
        private System.Windows.Forms.DataGridViewTextBoxColumn SongYear;
        private System.Windows.Forms.DataGridViewTextBoxColumn SongPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn SongDuration;
        private System.Windows.Forms.DataGridViewTextBoxColumn Location;
        private System.Windows.Forms.DataGridViewTextBoxColumn LocationID;
        private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem swedishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fromPreviousVersionToolStripMenuItem;
        /// <summary>
        /// The one dataset shared by the tree, the grids, FileCopy and SetNextSong; CommitChanges
        /// saves all of its tables together.
        /// </summary>
        private Data.MusicLibraryDS musicLibraryDS;
        private System.Windows.Forms.BindingSource musicLibraryBindingSource;
        private System.Windows.Forms.ToolStripButton toolStripButtonSaveKaraokeAsLrc;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.ListBox listBoxCategories;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.RadioButton radioButtonArtist;
        private System.Windows.Forms.RadioButton radioButtonAlbum;

		public Form1()
		{
			// This must run first because it creates musicLibraryDS, and FileCopy below is given
			// that instance.
			InitializeComponent();

            registration = MediaLibSec.Registration.GetInstance();
            this.adTools = new AdLibrary.AdTools();

            this.fileCopy = new FileCopy(this, musicLibraryDS);

            // Reading this.Handle forces the window handle to be created here, so the monitor has
            // a handle to attach to before the form is shown.
            deviceMonitor = new DeviceVolumeMonitor(this.Handle);
            deviceMonitor.OnVolumeInserted += new DeviceVolumeAction(deviceMonitor_OnVolumeInserted);
            deviceMonitor.OnVolumeRemoved += new DeviceVolumeAction(deviceMonitor_OnVolumeRemoved);


		}		

        /// <summary>
        /// The drive mask is ignored, so removing any volume re-checks the whole playlist.
        /// </summary>
        void deviceMonitor_OnVolumeRemoved(int aMask)
        {
            VerifyPlaylist();
        }

        /// <summary>
        /// As with removal, any inserted volume triggers a full playlist check, whatever its drive
        /// letter.
        /// </summary>
        void deviceMonitor_OnVolumeInserted(int aMask)
        {
            VerifyPlaylist();
        }
        /// <summary>
        /// Lets the user name a new library folder, records it as a Location row and starts a scan
        /// of it. Adding further locations stays disabled until the scan's changes are committed.
        /// </summary>
        private void btnScan_Click(object sender, System.EventArgs e)
        {
            NewLocationDlg dlg = new NewLocationDlg();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                bool bModifiable = false;
                try
                {
                    // The first character of the path is taken as the drive letter, so D:\Music
                    // gives drive D. An empty path makes Substring throw, and any exception here
                    // leaves bModifiable false.
                    DriveInfo driveInfo = new DriveInfo(dlg.LocationPath.Substring(0, 1));

                    // Only fixed and network drives mark the location modifiable. Removable,
                    // optical and unknown drive types stay false.
                    if (driveInfo.DriveType == DriveType.Fixed || driveInfo.DriveType == DriveType.Network)
                    {
                        bModifiable = true;
                    }
                }
                catch
                {
                }

                // The row is added before scanning so the scanner receives the LocationRow that
                // its files will belong to.
                MusicLibraryDS.LocationRow locationRow = musicLibraryDS.Location.AddLocationRow(dlg.LocationName, dlg.LocationPath, bModifiable);
                scanner.AddLocation(dlg.LocationPath, locationRow);
                // CommitChanges re-enables addLocationToolStripMenuItem once the scan's changes
                // are saved.
                btnScan.Enabled = false;
                addLocationToolStripMenuItem.Enabled = false;
            }
		}
		
		/// <summary>
		/// On a change to Playing, finds which playlist entry is now playing and posts SetNextSong
		/// for it. Every other state, and a Playing state with no matching entry, falls through to
		/// stop the lyrics timer and hide the karaoke window. For example, pausing a song hides the
		/// karaoke window.
		/// </summary>
		private void axWindowsMediaPlayer2_PlayStateChange(object sender, AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e)
		{
		    if (e.newState == (int)WMPLib.WMPPlayState.wmppsPlaying)
			{
			    // A linear search that compares each playlist item with currentMedia through
			    // isIdentical. The matching index i is then used directly on joinView and
			    // dgvPlaylist.
			    for (int i = 0; i < axWindowsMediaPlayer2.currentPlaylist.count; i++)
			    {
				    wmp.IWMPMedia media1 = axWindowsMediaPlayer2.currentPlaylist.get_Item(i);
				    wmp.IWMPMedia media2 = axWindowsMediaPlayer2.currentMedia;
				    if (media1.get_isIdentical(media2))
				    {
					    JoinViewRow row = (JoinViewRow)joinView[i];

					    // Highlight Current Song
					    dgvPlaylist.Rows[i].Selected = true;
					    // Scrolls so the highlighted row becomes the first visible row.
					    dgvPlaylist.FirstDisplayedScrollingRowIndex=i;

                        // Posting instead of calling directly lets the player event return before
                        // SetNextSong does its lookups and navigation. Concatenating with "" turns
                        // the cell value into a string.
                        BeginInvoke(new Form1.StringParamDelegate(SetNextSong), new object[]{"" + row[4]});
					    // Returning here skips the karaoke shutdown below, which only applies when
					    // no song was matched.
					    return;
				    }
			    }

			}
            if (karaokeDisplay != null)
            {
                timerLyrics.Stop();
                karaokeDisplay.CurrentLine = "";
                karaokeDisplay.NextLine = "";
                karaokeDisplay.Hide();
            }

		}
		
		private void toolStripButton1_Click(object sender, System.EventArgs e)
		{
			
		}
		
	
		/// <summary>
		/// Looks up the song by ID, then shows cover art or a song information page, sets the ad
		/// text, appends the song to the recent-songs playlist, counts the play and loads the
		/// song's timed lyrics into the karaoke window. Any exception at any step ends the method
		/// silently, so later steps are skipped.
		/// </summary>
		private void SetNextSong( string strSongID)
        {
            try
            {

                // Single quotes in the ID are doubled to fit the filter's string literal. If no
                // row matches, indexing [0] throws and the method ends.
                MusicLibraryDS.MusicLibraryRow songRow = (MusicLibraryDS.MusicLibraryRow)musicLibraryDS.MusicLibrary.Select("ID = '" + strSongID.Replace("'", "''") + "'")[0];


                // A non-empty result is an image address shown directly. An empty string selects
                // the song information page instead.
                string webUrl = MediaTools.Amazon.GetImage(songRow.Artist, songRow.Album);

                string strUser = (string)Media_Organizer.Properties.Settings.Default["UserName"];

                string strPassword = (string)Media_Organizer.Properties.Settings.Default["Password"];

                string strUser_Password = "";

                // Credentials are sent only when both the user name and the password are
                // non-empty.
                if ( strUser != null && strPassword != null && strUser.Length > 0 && strPassword.Length > 0)
                {
                    // Escaping stops characters such as & or = in a password from splitting the
                    // form fields; for example a&b is sent as a%26b.
                    strUser_Password = "User=" + Uri.EscapeDataString(strUser) + "&Password=" + Uri.EscapeDataString(strPassword);
                }

                // With non-null post data, Navigate sends a form-encoded POST. With null post data
                // it sends a plain GET.
                if (webUrl.Length == 0)
                {
                    // The user name and password go in the posted form over HTTPS, never in the address.
                    webBrowser1.Navigate("https://www.songinfo.example/ViewSong.aspx?Title=" + Uri.EscapeDataString(songRow.Title) + "&Artist=" + Uri.EscapeDataString(songRow.Artist), null,
                        strUser_Password.Length > 0 ? System.Text.Encoding.UTF8.GetBytes(strUser_Password) : null, "Content-Type: application/x-www-form-urlencoded\r\n");
                }
                else
                {
                    webBrowser1.Navigate(webUrl);
                }
				
                // The status bar ad is chosen by the song's genre.
                toolStripStatusLabelAd.Text = adTools.GetAdTextFromKeyword(songRow.Genre);

                // Uses the first playlist whose GroupID is RecentSongs. If none exists, indexing
                // throws and the rest of the method is skipped.
                MusicLibraryDS.PlaylistRow row = (MusicLibraryDS.PlaylistRow)musicLibraryDS.Playlist.Select("GroupID = " + (short)PlaylistTypes.RecentSongs)[0]; 

                // Each play appends a new content row, so a song played three times appears three
                // times in the recent list.
                musicLibraryDS.PlaylistContent.AddPlaylistContentRow(row, songRow);
                songRow.TimesPlayed += 1;
                // This relies on the play-state handler having already selected the grid row for
                // the playing song.
                row.CurrentItem = dgvPlaylist.SelectedRows[0].Index;

                // Lyrics for the song are ordered by TimeStamp so the karaoke window can step
                // through them in time order. They are handed over even when karaoke display is
                // switched off.
                MusicLibraryDS.LyricsRow[] lyricRows = (MusicLibraryDS.LyricsRow[])musicLibraryDS.Lyrics.Select("ID = " + songRow.ID, "TimeStamp");
                karaokeDisplay.LyricRows = lyricRows;
                // When the karaoke button is unchecked, the window's visibility and the lyrics
                // timer are left as they are.
                if (toolStripButtonShowKaraoke.Checked)
                {
                    if (lyricRows != null && lyricRows.Length > 0 && karaokeDisplay != null)
                    {
                        karaokeDisplay.Show();
                        timerLyrics.Start();
                    }
                    else
                    {
                        timerLyrics.Stop();
                        karaokeDisplay.CurrentLine = "";
                        karaokeDisplay.NextLine = "";
                        karaokeDisplay.Hide();
                    }
                }

            }
            catch (Exception)
            {
            }
        }
		
		/// <summary>
		/// Rebuilds every section of the library tree from the dataset: locations, artist and album
		/// letter groups, genres, years, playlists, audiobooks and auto playlists. Most nodes carry
		/// a Tag with a filter expression or a playlist identifier for later selection.
		/// </summary>
		private void LoadTree()
		{
			// Called from another thread, it re-posts itself to the UI thread and returns, because
			// tree nodes may only be changed on the thread that owns the control.
			if (this.InvokeRequired)
			{
				BeginInvoke( new Form1.NoParamDelegate( LoadTree ) );
				return;
			}

            tvLibrary.Nodes["MusicLibrary"].Nodes["Location"].Nodes.Clear();
            foreach (MusicLibraryDS.LocationRow row in musicLibraryDS.Location.Rows)
            {
                TreeNode tn = new TreeNode(row.Name);
                // The Tag holds a filter expression in DataColumn expression syntax, for example
                // LocationID = '3'.
                tn.Tag = "LocationID = '" + row.LocationID + "'";
                tn.Name = "Loc";
                tvLibrary.Nodes["MusicLibrary"].Nodes["Location"].Nodes.Add(tn);
            }

            // Artist and Album are grouped under first-letter nodes, while Genre and Year below
            // are listed flat.
            AddTreeCategory("Artist");
            AddTreeCategory("Album");

            DataView viewGenre = new DataView(musicLibraryDS.MusicLibrary);
            viewGenre.Sort = "Genre";
            // ToTable with distinct set to true keeps one row per genre in sorted order; songs
            // tagged Rock, Pop and Rock yield Pop and Rock.
            DataTable GenreTable = viewGenre.ToTable("MusicLibrary", true, "Genre");


			tvLibrary.Nodes["MusicLibrary"].Nodes["Genre"].Nodes.Clear();
            foreach (DataRow row in GenreTable.Rows)
            {
                TreeNode tn = new TreeNode((string)row["Genre"]);
                // Doubling single quotes keeps the literal intact; Rock 'n' Roll becomes Genre =
                // 'Rock ''n'' Roll'.
                tn.Tag = "Genre = '" + ((string)row["Genre"]).Replace("'", "''") + "'";
                tvLibrary.Nodes["MusicLibrary"].Nodes["Genre"].Nodes.Add(tn);
            }

            DataView viewYear = new DataView(musicLibraryDS.MusicLibrary);
            viewYear.Sort = "Year";
            DataTable YearTable = viewYear.ToTable("MusicLibrary", true, "Year");

			tvLibrary.Nodes["MusicLibrary"].Nodes["Year"].Nodes.Clear();
			foreach (DataRow row in YearTable.Rows)
			{
				TreeNode tn = new TreeNode( (string)row["Year"]);
				tn.Tag = "Year = '" + ((string)row["Year"]).Replace("'", "''") + "'";
                tvLibrary.Nodes["MusicLibrary"].Nodes["Year"].Nodes.Add(tn);
			}

            // Playlists and audiobooks are cleared and rebuilt in full. AutoPlaylists is not
            // cleared as a whole, so its recent-songs node survives repeated rebuilds.
            tvLibrary.Nodes["Playlists"].Nodes.Clear();
            tvLibrary.Nodes["AudioBooks"].Nodes.Clear();
            foreach (MusicLibraryDS.PlaylistRow row in musicLibraryDS.Playlist.Rows)
            {
                TreeNode tn;
                // Default and User playlists share the Playlists node, and both are tagged with
                // the integer PlaylistID.
                if (row.GroupID == (short)PlaylistTypes.Default || row.GroupID == (short)PlaylistTypes.User)
                {
                    tn = new TreeNode((string)row["PlaylistName"]);
                    tn.Tag = (int)row["PlaylistID"];
                    tn.Name = "Playlist";
                    tvLibrary.Nodes["Playlists"].Nodes.Add(tn);
                }
                else if (row.GroupID == (short)PlaylistTypes.RecentSongs)
                {
                    // The recent-songs node is added only when it is missing, so rebuilding does
                    // not duplicate it. Its Tag is the ID as a string, unlike the integer Tags of
                    // the other playlists.
                    if (!(tvLibrary.Nodes["AutoPlaylists"].Nodes.ContainsKey("RecentSongs")))
                    {
                        tn = new TreeNode((string)row["PlaylistName"]);
                        tn.Tag = row["PlaylistID"].ToString();
                        tn.Name = "RecentSongs";
                        tvLibrary.Nodes["AutoPlaylists"].Nodes.Add(tn);
                    }
                }
                else if (row.GroupID == (short)PlaylistTypes.Audiobook)
                {
                    tn = new TreeNode((string)row["PlaylistName"]);
                    tn.Tag = (int)row["PlaylistID"];
                    tn.Name = "Playlist";
                    // Key lookups in a TreeNodeCollection ignore case, so this reaches the same
                    // node that was cleared as AudioBooks above.
                    tvLibrary.Nodes["Audiobooks"].Nodes.Add(tn);
                }
            }

            // RemoveByKey removes only the first node with a matching key, so the loop repeats
            // until no AutoPlaylist node is left. The recent-songs node, keyed differently, stays.
            while (tvLibrary.Nodes["AutoPlaylists"].Nodes.ContainsKey("AutoPlaylist"))
                tvLibrary.Nodes["AutoPlaylists"].Nodes.RemoveByKey("AutoPlaylist");
            foreach (MusicLibraryDS.AutoPlaylistRow row in musicLibraryDS.AutoPlaylist)
            {
                TreeNode tn = new TreeNode(row.Name);
                // The Tag holds the AutoPlaylistRow itself rather than a filter string.
                tn.Tag = row;
                tn.Name = "AutoPlaylist";
                tvLibrary.Nodes["AutoPlaylists"].Nodes.Add(tn);

                
            }
		}

        /// <summary>
        /// Lists the distinct values of one MusicLibrary column under upper-case first-letter
        /// nodes. Each value node is tagged with an equality filter for that column.
        /// </summary>
        private void AddTreeCategory(string name)
        {
            DataView viewCat = new DataView(musicLibraryDS.MusicLibrary);
            viewCat.Sort = name;
            DataTable CatTable = viewCat.ToTable("MusicLibrary", true, name);

            tvLibrary.Nodes["MusicLibrary"].Nodes[name].Nodes.Clear();
            foreach (DataRow row in CatTable.Rows)
            {
                // Values whose first letter cannot be taken, such as an empty string, fall into a
                // bucket named None.
                string sKey = "None";
                try
                {
                    // Upper-casing merges cases, so beatles and Bach share the B node. ToUpper
                    // follows the current culture.
                    sKey = ((string)row[name]).Substring(0, 1).ToUpper();
                }
                catch
                {
                }
                // A letter node is created the first time a value with that letter appears.
                // Because the values are sorted, the letter nodes are added in sorted order.
                if (tvLibrary.Nodes["MusicLibrary"].Nodes[name].Nodes[sKey] == null)
                {
                    TreeNode tnKey = new TreeNode(sKey);
                    tnKey.Name = sKey;
                    tvLibrary.Nodes["MusicLibrary"].Nodes[name].Nodes.Add(tnKey);
                }
                TreeNode tn = new TreeNode((string)row[name]);
                // Tags look like Artist = 'Dog''s Day', with quotes doubled as in the genre and
                // year filters.
                tn.Tag = name + " = '" + ((string)row[name]).Replace("'", "''") + "'";
                tvLibrary.Nodes["MusicLibrary"].Nodes[name].Nodes[sKey].Nodes.Add(tn);
            }
        }


        /// <summary>
        /// Saves the whole dataset as XML next to the executable, re-enables adding locations and
        /// shows the library song count in the status bar.
        /// </summary>
        private void CommitChanges()
		{
			// Called from another thread, it re-posts itself to the UI thread, since the menu item
			// and status label must be changed there.
			if (this.InvokeRequired)
			{	
				BeginInvoke( new Form1.NoParamDelegate(CommitChanges) );
				return;
			}
			addLocationToolStripMenuItem.Enabled = true;
            // WriteXml replaces any existing file, so each commit writes out the full current
            // library.
            musicLibraryDS.WriteXml(Application.StartupPath + "\\musiclibrary.xml");
			
            // The row count is shown followed by a localized text from Resources, for example 1200
            // and then that text.
            toolStripStatusLabel1.Text = musicLibraryDS.MusicLibrary.Rows.Count + Resources.FilesInYourLibrary;
		}
		
		private void tvLibrary_Click(object sender, System.EventArgs e)
		{

		}
 
		
		
	}
}
