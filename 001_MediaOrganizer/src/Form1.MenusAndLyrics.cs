/*
 * Form1 event handlers that edit and display the music library held in the typed dataset
 * musicLibraryDS. They cover the library tree's context menu, playlist copying and entry removal,
 * timed lyrics, export of lyrics as an LRC file, grid filters by artist, album or random picks,
 * database import and a culture switch. The handlers share state through fields and control
 * properties: currentPlaylistID names the playlist being shown, textBoxLyrics.Tag holds the
 * MusicLibraryRow of the current song, and each tree node's Name gives its kind while its Tag
 * carries that kind's key. After a table changes, LoadTree and LoadPlaylist are called to rebuild
 * the views from the dataset.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using MediaTools;
using WMPLib;
using Data;
using System.Data.OleDb;


namespace Media_Organizer
{
    public partial class Form1 : Form, IMediaListener
    {
        #region TreeLibrary
        /// <summary>
        /// Branches on the clicked item's visible Text, so only an item whose text is exactly
        /// "Remove" deletes anything. Every other item opens the auto playlist editor on the
        /// selected node.
        /// </summary>
        private void contextMenuStrip2_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if(e.ClickedItem.Text == "Remove")
            {
                // The kind of node decides how its Tag is read: for "Loc" it is a filter
                // expression, for "Playlist" a PlaylistID, and for "AutoPlaylist" the row itself.
                if(tvLibrary.SelectedNode.Name == "Loc")
                {
                    
                    if(MessageBox.Show(Media_Organizer.Properties.Resources.Remove + tvLibrary.SelectedNode.Text + "?",
                                        Media_Organizer.Properties.Resources.RemoveTitle,
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The scan is stopped before the location row is removed, and the tree and
                        // playlist are rebuilt only after the removal.
                        scanner.StopScan();
                        // Only the first match of the Tag's filter is removed. If nothing matches,
                        // rows[0] throws.
                        DataRow[] rows = musicLibraryDS.Location.Select((string)tvLibrary.SelectedNode.Tag);
                        musicLibraryDS.Location.RemoveLocationRow((MusicLibraryDS.LocationRow)rows[0]);
                        LoadTree();
                        LoadPlaylist(false);

                    }
                }
                else if (tvLibrary.SelectedNode.Name == "Playlist")
                {
                    MusicLibraryDS.PlaylistRow prow = (MusicLibraryDS.PlaylistRow)musicLibraryDS.Playlist.Select("PlaylistID = " + tvLibrary.SelectedNode.Tag)[0];
                    // Default-group playlists cannot be deleted. The warning returns before any
                    // confirmation is asked.
                    if (prow.GroupID == (short)PlaylistTypes.Default)
                    {
                        MessageBox.Show(Media_Organizer.Properties.Resources.DefaultPlaylistError,
                                        Media_Organizer.Properties.Resources.Error,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                        return;
                    }
                    if (MessageBox.Show(Media_Organizer.Properties.Resources.Remove + tvLibrary.SelectedNode.Text + "?",
                                        Media_Organizer.Properties.Resources.RemoveTitle,
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        musicLibraryDS.Playlist.RemovePlaylistRow(prow);
                        LoadTree();
                        // Switches to the first default-group playlist so that LoadPlaylist does
                        // not show the deleted one. This branch never removes a default playlist,
                        // so the lookup finds one as long as one existed before.
                        currentPlaylistID = ((MusicLibraryDS.PlaylistRow)musicLibraryDS.Playlist.Select("GroupID = " + (short)PlaylistTypes.Default)[0]).PlaylistID;
                        LoadPlaylist(false);
                    }

                }
                else if (tvLibrary.SelectedNode.Name == "AutoPlaylist")
                {
                    if (MessageBox.Show(Media_Organizer.Properties.Resources.Remove + tvLibrary.SelectedNode.Text + "?",
                                        Media_Organizer.Properties.Resources.RemoveTitle,
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        MusicLibraryDS.AutoPlaylistRow autorow = (MusicLibraryDS.AutoPlaylistRow)tvLibrary.SelectedNode.Tag;
                        musicLibraryDS.AutoPlaylist.RemoveAutoPlaylistRow(autorow);
                        // Drops only the tree node instead of calling LoadTree, so the rest of the
                        // tree stays as it is.
                        tvLibrary.SelectedNode.Remove();
                    }
                }
            }
            else
            {
                // Expects the selected node's Tag to be an AutoPlaylistRow. Any other Tag type
                // makes the cast throw.
                AutoPlaylistEditor ape = new AutoPlaylistEditor(musicLibraryDS, (MusicLibraryDS.AutoPlaylistRow)tvLibrary.SelectedNode.Tag);
                ape.ShowDialog();
            }

            
        }
        #endregion
        #region PlaylistButtons
        private void toolStripButtonCopyPlaylist_Click(object sender, EventArgs e)
        {
            // A new copy starts only when fileCopy is idle. Clicks made while a copy is running
            // are ignored without a message.
            if (!fileCopy.IsRunning)
            {

                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Resets and shows the progress bar before the copy of currentPlaylistID to
                    // the chosen folder begins.
                    toolStripProgressBarCopy.Value = 0;
                    toolStripProgressBarCopy.Visible = true;
                    fileCopy.CopyPlaylist(currentPlaylistID, folderBrowserDialog1.SelectedPath);
                }
            }
        }
        #endregion

        #region LicenseManager

        private void activateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActivateDlg ad = new ActivateDlg(true);
            ad.ShowDialog();
        }

        /// <summary>
        /// Starts a browser process on the purchase page, with its working directory set to the
        /// drive root.
        /// </summary>
        private void purchaseFullVersionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo("iexplore", "http://www.store.example/org/purchase.htm");
            psi.WorkingDirectory = @"C:\";
            System.Diagnostics.Process.Start(psi);
        }

        #endregion

        #region AdminGUI

        /// <summary>
        /// Removes the song in the first selected grid row from the current playlist only. The row
        /// is found by its ID together with currentPlaylistID.
        /// </summary>
        private void toolStripButtonDelOne_Click(object sender, EventArgs e)
        {
            if (dgvPlaylist.SelectedRows.Count > 0)
            {
                int ID = (int)dgvPlaylist.SelectedRows[0].Cells["ID"].Value;

                DataRow[] rows = musicLibraryDS.PlaylistContent.Select("PlaylistID = " + currentPlaylistID + " AND ID = " + ID);
                if (rows.Length > 0)
                {
                    // When the same ID appears more than once in the playlist, only the first
                    // match is removed per click.
                    musicLibraryDS.PlaylistContent.RemovePlaylistContentRow((MusicLibraryDS.PlaylistContentRow)rows[0]);
                    LoadPlaylist(false);
                }
            }
        }
        #endregion
        #region WMPEVENTS

        private void axWindowsMediaPlayer2_PositionChange(object sender, AxWMPLib._WMPOCXEvents_PositionChangeEvent e)
        {
        }


        #endregion

        private void timerLyrics_Tick(object sender, EventArgs e)
        {
            if (karaokeDisplay != null)
            {
                // The cast drops the fraction of a second, so a player position of 12.9 s is sent
                // as 12.
                karaokeDisplay.Position = (int)axWindowsMediaPlayer2.Ctlcontrols.currentPosition;
            }
        }

        private void textBoxLyrics_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The song text must not be empty. Playback is stopped before the synchronizer dialog
        /// opens, and textBoxLyrics.Tag must hold the current MusicLibraryRow.
        /// </summary>
        private void toolStripButtonSyncLyrics_Click(object sender, EventArgs e)
        {
            if (textBoxLyrics.Text.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show(Media_Organizer.Properties.Resources.NoLyricsText);
                return;
            }
            axWindowsMediaPlayer2.Ctlcontrols.stop();
            MusicLibraryDS.MusicLibraryRow mlrow = (MusicLibraryDS.MusicLibraryRow)textBoxLyrics.Tag;

            LyricsSyncronizer ls = new LyricsSyncronizer(textBoxLyrics.Text,mlrow);
            if (ls.ShowDialog() == DialogResult.OK)
            {
                // On OK, all timed lines stored for this song are deleted first, then rebuilt from
                // the dialog. Cancelling leaves the stored lines unchanged.
                MusicLibraryDS.LyricsRow[] rows = (MusicLibraryDS.LyricsRow[])musicLibraryDS.Lyrics.Select("ID = " + mlrow.ID);
                foreach (MusicLibraryDS.LyricsRow row in rows)
                {
                    musicLibraryDS.Lyrics.RemoveLyricsRow(row);
                }


                for (int i = 0; i < ls.Length; i++)
                {
                    // Each index i from 0 to ls.Length - 1 gives one row that pairs the i-th time
                    // span with the i-th line.
                    musicLibraryDS.Lyrics.AddLyricsRow(mlrow,ls.GetTimeSpan(i),ls.GetLine(i));
                }
            }
        }

        private void toolStripButtonRemoveSyncLyrics_Click(object sender, EventArgs e)
        {
            MusicLibraryDS.MusicLibraryRow mlrow = (MusicLibraryDS.MusicLibraryRow)textBoxLyrics.Tag;

            // Confirmation is asked only when the song has timed lines, so clicking with none
            // stored does nothing.
            MusicLibraryDS.LyricsRow[] rows = (MusicLibraryDS.LyricsRow[])musicLibraryDS.Lyrics.Select("ID = " + mlrow.ID);
            if (rows != null && rows.Length > 0)
            {
                if (MessageBox.Show(Media_Organizer.Properties.Resources.RemoveKaraoke, Media_Organizer.Properties.Resources.RemoveTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    foreach (MusicLibraryDS.LyricsRow row in rows)
                    {
                        musicLibraryDS.Lyrics.RemoveLyricsRow(row);
                    }
                }
            }

        }

        private void toolStripButtonShowKaraoke_Click(object sender, EventArgs e)
        {

            // The display opens only once playback has moved past position 0. Checking the button
            // at position 0 shows nothing and starts no timer.
            if (toolStripButtonShowKaraoke.Checked)
            {
                if (axWindowsMediaPlayer2.Ctlcontrols.currentPosition > 0.0)
                {
                    // The window is shown while fully transparent, the position timer is started,
                    // and only then is the window made opaque.
                    karaokeDisplay.Opacity = 0.0;
                    karaokeDisplay.Show();
                    timerLyrics.Start();
                    karaokeDisplay.Opacity = 100.0;
                }
            }
            else
            {
                // Unchecking hides the window and stops the timer, so timerLyrics_Tick stops
                // updating it.
                karaokeDisplay.Hide();
                timerLyrics.Stop();
            }
        }


        private void dgLibrary_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // The LocationID-to-Name map is rebuilt every time the event fires, so renamed or
            // added locations are picked up.
            Hashtable ht = new Hashtable();

            foreach (MusicLibraryDS.LocationRow row in musicLibraryDS.Location)
            {
                ht.Add(row.LocationID, row.Name);
            }

            // Fills only the newly added rows. RowIndex 5 with RowCount 3 fills rows 5, 6 and 7.
            for (int i = e.RowIndex; i < e.RowIndex + e.RowCount; i++)
            {
                short n = (short)dgLibrary.Rows[i].Cells["LocationID"].Value;
                // The LocationID cell is unboxed as short. An ID with no matching location leaves
                // the Location cell null.
                dgLibrary.Rows[i].Cells["Location"].Value = (string)ht[n];
            }
        }


        private void toolStripButtonFindLyrics_Click(object sender, EventArgs e)
        {
            MusicLibraryDS.MusicLibraryRow mlrow = (MusicLibraryDS.MusicLibraryRow)textBoxLyrics.Tag;
            // Title and artist are escaped so that characters such as & or # in a name do not
            // break the query string of the web search opened below.
            string t = Uri.EscapeDataString(mlrow.Title);
            string a = Uri.EscapeDataString(mlrow.Artist);
            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo("iexplore", "http://www.google.com/search?hl=en&q=" + a + " "+ t +" lyrics");
            psi.WorkingDirectory = @"C:\";
            System.Diagnostics.Process.Start(psi);
        }


        /// <summary>
        /// Picks 10 rows at random, with repeats allowed, from the 100 most played songs (or from
        /// all songs when there are fewer). The grid then shows every song whose album or artist is
        /// among the picks and whose genre is among the picked genres.
        /// </summary>
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataView dv = new DataView(musicLibraryDS.MusicLibrary);
            dv.Sort = "TimesPlayed DESC";
            string artist = "";
            string album = "";
            string genre = "";

            Random r = new Random();
            for(int i=0;i<10;i++)
            {
                // Builds quoted IN lists: each value ends with a quote, each separator opens the
                // next one, and the filter string supplies the first opening quote. For picks Abba
                // and O'Neil this gives ('Abba', 'O''Neil').
                if(artist.Length > 0)
                {
                    artist+=", '";
                }
                if(album.Length > 0)
                {
                    album+=", '";
                }
                if(genre.Length > 0)
                {
                    genre+=", '";
                }
                // Random.Next's bound is exclusive, so the index runs from 0 to 99 at most.
                DataRowView drv = dv[r.Next(Math.Min(100, dv.Count))];
                artist += ((string)drv["Artist"]).Replace("'","''")+"'";
                album += ((string)drv["Album"]).Replace("'","''")+"'";
                genre += ((string)drv["Genre"]).Replace("'","''")+"'";
            }

            dv = new DataView(musicLibraryDS.MusicLibrary);
            dv.RowFilter = "(Album in ('" + album + ") OR Artist in ('" + artist + ")) AND Genre in ('" + genre + ")";
            dgLibrary.DataSource = dv;

        }

        private void swedishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sets both the UI culture and the formatting culture of the current thread to
            // Swedish, with the user's overrides ignored.
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("sv-SE",false);
        }

        private void fromPreviousVersionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Database file (songs3.mdb)|songs3.mdb";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The chosen file's path is stored as the Jet OLE DB connection string and saved
                // before the upgrade dialog is created.
                Media_Organizer.Properties.Settings.Default.songs3ConnectionString ="Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"" + ofd.FileName + "\"";
                Media_Organizer.Properties.Settings.Default.Save();

                UpgradeDatabase upgrade = new UpgradeDatabase(musicLibraryDS);
                upgrade.ShowDialog();
                // After the upgrade dialog closes, the tree is rebuilt and CommitChanges is
                // called.
                LoadTree();
                CommitChanges();
            }
        }

        private void toolStripButtonSaveKaraokeAsLrc_Click(object sender, EventArgs e)
        {
            MusicLibraryDS.MusicLibraryRow mlrow = (MusicLibraryDS.MusicLibraryRow)textBoxLyrics.Tag;
            // Lines are sorted by TimeStamp so that the file lists them in playback order,
            // whatever order they were added in.
            MusicLibraryDS.LyricsRow[] rows = (MusicLibraryDS.LyricsRow[])musicLibraryDS.Lyrics.Select("ID = " + mlrow.ID, "TimeStamp");
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Lyrics Files (*.lrc)|*.lrc";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(saveFileDialog.FileName))
                {
                    sw.WriteLine("[ti:" + mlrow.Title + "]");
                    sw.WriteLine("[ar:" + mlrow.Artist + "]");
                    sw.WriteLine("[al:" + mlrow.Album + "]");
                    sw.WriteLine("[by:MP3 CD Organizer]");
                    foreach (MusicLibraryDS.LyricsRow row in rows)
                    {
                        // [mm:ss.xx], the minutes counted from the whole time span: 1 h 1 min 5 s is "[61:05.00]".
                        sw.Write("[" + ((int)row.TimeStamp.TotalMinutes).ToString("00") + ":" + row.TimeStamp.Seconds.ToString("00") + "." + (row.TimeStamp.Milliseconds / 10).ToString("00") + "]");
                        sw.WriteLine(row.Line);
                    }
                }
            }
        }

        private void listBoxCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The list's single column comes from the distinct table built by the radio button
                // handlers, so Row[0] is the artist or album name. Quotes in the name are doubled
                // for the filter.
                if (listBoxCategories.SelectedItems.Count > 0)
                {
                    if (radioButtonArtist.Checked)
                    {
                        DataView dv = new DataView(musicLibraryDS.MusicLibrary);
                        dv.RowFilter = "Artist = '" + ((string)((DataRowView)(listBoxCategories.SelectedItem)).Row[0]).Replace("'","''")+"'";
                        dgLibrary.DataSource = dv;
                    }
                    else
                    {
                        DataView dv = new DataView(musicLibraryDS.MusicLibrary);
                        dv.RowFilter = "Album = '" + ((string)((DataRowView)(listBoxCategories.SelectedItem)).Row[0]).Replace("'","''")+"'";
                        dgLibrary.DataSource = dv;
                    }
                }
            }
            catch (Exception)
            {

            }
        }


        private void radioButtonArtist_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radioButtonAlbum_Click(object sender, EventArgs e)
        {
            // DataSource is cleared first, so the new DisplayMember is not checked against the
            // previous table's column.
            listBoxCategories.DataSource = null;
            DataView dv = new DataView(musicLibraryDS.MusicLibrary);
            dv.Sort = "Album";
            DataTable dt;
            // Distinct mode with one column gives one row per album, sorted by the view.
            dt = dv.ToTable("MusicLibrary",true, new string[] { "Album" });
            listBoxCategories.DisplayMember = "Album";
            listBoxCategories.DataSource = dt;
        }

        private void radioButtonArtist_Click(object sender, EventArgs e)
        {
            // Same as radioButtonAlbum_Click, but builds a distinct list of artists instead of
            // albums.
            listBoxCategories.DataSource = null;
            DataView dv = new DataView(musicLibraryDS.MusicLibrary);
            dv.Sort = "Artist";
            DataTable dt;
            dt = dv.ToTable("MusicLibrary", true, new string[] { "Artist" });
            listBoxCategories.DisplayMember = "Artist";
            listBoxCategories.DataSource = dt;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only on an explicit Dispose, not from a finalizer,
            // and always passes on to the base form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
