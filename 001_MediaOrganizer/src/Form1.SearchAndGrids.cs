/*
 * Filters the music library grid, moves library rows into playlists by drag and drop, edits tags
 * and lyrics, and applies results that background scan and update work reports back. Each search
 * builds a DataView RowFilter expression over musicLibraryDS.MusicLibrary and rebinds dgLibrary to
 * it, so the grid's DataSource switches between the table and a view. Dragging uses state shared
 * between handlers: MouseDown records rowIndexFromMouseDown and dragBoxFromMouseDown, and
 * MouseMove starts the drag once the pointer leaves that box. The playlist drop then adds a
 * PlaylistContent row for currentPlaylistID and renumbers SortOrder. FileCopied, UpdateFile,
 * AddFileToLibrary and RemoveFileFromLibrary re-post themselves to the UI thread with BeginInvoke
 * before touching controls or the dataset. Lyrics editing keeps the edited MusicLibraryRow in
 * textBoxLyrics.Tag from opening until saving.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data; 
using System.IO;
using System.Diagnostics;

using MediaTools;
using JoinView;
using AdLibrary;
using Data;

using Microsoft.Win32;
using WMPLib;

namespace Media_Organizer
{
    public partial class Form1 : Form, IMediaListener
    {
        #region Search Code
        /// <summary>
        /// Return runs the search. Each checked item in the search drop-down adds "Text like
        /// '%term%'", using the item's Text as the column name, and the parts are joined with OR.
        /// Single quotes are doubled so the term stays inside the filter's string literal. Example:
        /// with Title and Artist checked and the term Don't, the filter is "Title like '%Don''t%'
        /// OR Artist like '%Don''t%'". With nothing checked the filter is empty, and an empty
        /// RowFilter shows every row.
        /// </summary>
        private void tscSearch_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                string strSearch = "";
                foreach (ToolStripMenuItem tsi in toolStripDropDownButtonSearch.DropDownItems)
                {
                    if (tsi.Checked)
                    {
                        if (strSearch.Length > 0)
                            strSearch += " OR ";
                        strSearch += tsi.Text + " like '%" + tscSearch.Text.Replace("'", "''") + "%'";
                    }
                }

                // Every search term is added to the combo's history, including repeats.
                tscSearch.Items.Add(tscSearch.Text);
                searchLibrary(strSearch);
            }
        }
        /// <summary>
        /// A new DataView over the whole table replaces whatever the grid was bound to. Earlier
        /// filters are therefore never combined with the new one.
        /// </summary>
        private void searchLibrary(string strSearch)
        {
            DataView dv = new DataView(musicLibraryDS.MusicLibrary);
            dv.RowFilter = strSearch;
            dgLibrary.DataSource = dv;
        }
        /// <summary>
        /// Builds the same OR filter as the Return key path in tscSearch_KeyUp, started from the
        /// button instead.
        /// </summary>
        private void toolStripButtonSearch_Click(object sender, EventArgs e)
        {
            string strSearch = "";
            foreach (ToolStripMenuItem tsi in toolStripDropDownButtonSearch.DropDownItems)
            {
                if (tsi.Checked)
                {
                    if (strSearch.Length > 0)
                        strSearch += " OR ";
                    strSearch += tsi.Text + " like '%" + tscSearch.Text.Replace("'", "''") + "%'";
                }
            }

            tscSearch.Items.Add(tscSearch.Text);
            searchLibrary(strSearch);
        }
        #endregion

        #region Drag Drop Codes
        #region Move Things To Playlist
        private void dgLibrary_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            
        }

        /// <summary>
        /// A drag starts only while the left button is held and the pointer has left the box
        /// recorded at mouse down. The Rectangle.Empty check keeps a press on a header or blank
        /// area (row -1) from ever dragging. The data passed is the DataGridViewRow itself, which
        /// the playlist drop reads back by type.
        /// </summary>
        private void dgLibrary_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                //If the mouse moves outside the rectangle, start the drag.
                if (rowIndexFromMouseDown < dgLibrary.Rows.Count && dragBoxFromMouseDown != Rectangle.Empty && !dragBoxFromMouseDown.Contains(e.X, e.Y))
                {
                    dgLibrary.DoDragDrop(dgLibrary.Rows[rowIndexFromMouseDown], DragDropEffects.Copy);
                }

            }
        }

        /// <summary>
        /// HitTest gives row -1 for headers and empty space. The drag box is centred on the press
        /// point. Example: a DragSize of 4x4 and a press at (100,50) give a box from (98,48) of
        /// size 4x4, so a move to (102,50) already starts the drag.
        /// </summary>
        private void dgLibrary_MouseDown(object sender, MouseEventArgs e)
        {
            rowIndexFromMouseDown = dgLibrary.HitTest(e.X, e.Y).RowIndex;
            if (rowIndexFromMouseDown != -1)
            {
                // Remember the point where the mouse down occurred.
                Size dragSize = SystemInformation.DragSize;
                // The size of the rectangle is defined by SystemInformation.DragSize.
                dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
            }
            else
                dragBoxFromMouseDown = Rectangle.Empty;

        }

        /// <summary>
        /// The library grid always reports Copy while something is dragged over it.
        /// </summary>
        private void dgLibrary_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        private void dgLibrary_DragDrop(object sender, DragEventArgs e)
        {
            
        }

        /// <summary>
        /// e.X and e.Y are screen coordinates, so they are converted before the hit test. The row
        /// index is -1 when the drop lands below the last row or on a header.
        /// </summary>
        private void dgvPlaylist_DragDrop(object sender, DragEventArgs e)
        {
            Point clientPoint = dgvPlaylist.PointToClient(new Point(e.X, e.Y));
            rowIndexOfItemUnderMouseToDrop = dgvPlaylist.HitTest(clientPoint.X, clientPoint.Y).RowIndex;

            if (e.Effect == DragDropEffects.Copy)
            {
                // The mouse locations are relative to the screen, so they must be 
                // converted to client coordinates.


                DataGridViewRow rowToMove = e.Data.GetData(typeof(DataGridViewRow)) as DataGridViewRow;
                // The dragged row's SongID cell finds the library row. The current playlist is
                // found through currentPlaylistID, and indexing [0] requires that the playlist
                // exists. The content row is added before any reordering, so the Select below
                // already includes it.
                MusicLibraryDS.MusicLibraryRow[] row = (MusicLibraryDS.MusicLibraryRow[])musicLibraryDS.MusicLibrary.Select("ID = '" + rowToMove.Cells["SongID"].Value + "'");
                MusicLibraryDS.PlaylistRow playlist = (MusicLibraryDS.PlaylistRow)musicLibraryDS.Playlist.Select("PlaylistID = " + currentPlaylistID)[0];
                MusicLibraryDS.PlaylistContentRow content = musicLibraryDS.PlaylistContent.AddPlaylistContentRow(playlist, row[0]);
                

                // A drop onto an existing row inserts the new entry before that row. A drop onto
                // empty space keeps the SortOrder the new row got when it was added.
                if (rowIndexOfItemUnderMouseToDrop != -1)
                {
                    MusicLibraryDS.PlaylistContentRow[] contents = (MusicLibraryDS.PlaylistContentRow[])musicLibraryDS.PlaylistContent.Select("PlaylistID = '" + playlist.PlaylistID + "'", "SortOrder");
                    int i, sortOrder = contents[rowIndexOfItemUnderMouseToDrop].SortOrder;
                    for (i = rowIndexOfItemUnderMouseToDrop; i < contents.Length; i++)
                    {
                        contents[i].SortOrder++;
                    }
                    content.SortOrder = sortOrder;
                }
                // Reloads the playlist grid so it shows the new row and order.
                LoadPlaylist(false);
            }
        }

        private void dgvPlaylist_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }
        #endregion
        #endregion

        /// <summary>
        /// Called from worker threads. BeginInvoke queues the call to the UI thread and returns
        /// without waiting. A maxFiles of -1 or more sets the bar's maximum, and anything lower
        /// steps it once. Example: (10,false) sets the maximum to 10, each (-1,false) steps, and
        /// (-1,true) steps and then hides the bar.
        /// </summary>
        public void FileCopied(int maxFiles, bool bFinished)
        {
            if (this.InvokeRequired)
            {
                FileCopiedDelegate cb = new FileCopiedDelegate(FileCopied);
                this.BeginInvoke(cb, maxFiles, bFinished);
                return; //at this point, the call has been pushed to the UI thread and is in the message queue
            }

            if (maxFiles > -1)
                toolStripProgressBarCopy.Maximum = maxFiles;
            else
                toolStripProgressBarCopy.PerformStep();

            if (bFinished)
                toolStripProgressBarCopy.Visible = false;
            
        }

        /// <summary>
        /// Marshals to the UI thread, because the row belongs to the table that the library grid
        /// shows. Any exception while applying the result is swallowed, so a failed update leaves
        /// the row as it was with no message.
        /// </summary>
        public void UpdateFile(MusicLibraryDS.MusicLibraryRow row, string album, string genre, string year, short status)
        {
            if (this.InvokeRequired)
            {
                UpdateFileDelegate cb = new UpdateFileDelegate(UpdateFile);
                this.BeginInvoke(cb, row, album, genre, year, status);
                return; //at this point, the call has been pushed to the UI thread and is in the message queue
            }
            try
            {
                // An update copies the fetched album, genre and year into the row. A submission is
                // only reported. Every status is stored in Syncronized.
                if (status == MediaUpdater.MEDIA_UPDATED)
                {
                    toolStripStatusLabel1.Text = "Updated: " + row.Title;
                    row.Album = album;
                    row.Year = year;
                    row.Genre = genre;
                }
                if (status == MediaUpdater.MEDIA_SUBMITTED)
                {
                    toolStripStatusLabel1.Text = "Submitted: " + row.Title;
                }
                row.Syncronized = status;
            }
            catch (System.Exception)
            {
            }

        }

        /// <summary>
        /// Length is in seconds and is passed as the seconds part of a TimeSpan, which normalises
        /// it. Example: 245 becomes 00:04:05. The new row is stored with MEDIA_UNPROCESSED in the
        /// status field that UpdateFile later sets. Exceptions are swallowed, so a file that fails
        /// to add is skipped silently.
        /// </summary>
        public void AddFileToLibrary( MusicLibraryDS.LocationRow location, string title, string artist,
            string album, string genre, string year, string path, string lyrics,
            long size, int length)
        {
            if (this.InvokeRequired)
            {
                AddFileToLibraryDelegate cb = new AddFileToLibraryDelegate(AddFileToLibrary);
                this.BeginInvoke(cb, location, title, artist,
             album, genre, year, path, lyrics,
             size, length);
                return; //at this point, the call has been pushed to the UI thread and is in the message queue
            }
            try
            {
                TimeSpan ts = new TimeSpan(0, 0, 0, length);
                musicLibraryDS.MusicLibrary.AddMusicLibraryRow(location, title, artist,
                        album, genre, year, path, 0, lyrics,
                        size, MediaUpdater.MEDIA_UNPROCESSED, ts);

                toolStripStatusLabel1.Text = title;
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Marshals to the UI thread before removing the row from the table.
        /// </summary>
        public void RemoveFileFromLibrary(MusicLibraryDS.MusicLibraryRow row)
        {
            if (this.InvokeRequired)
            {
                RemoveFileFromLibraryDelegate cb = new RemoveFileFromLibraryDelegate(RemoveFileFromLibrary);
                this.BeginInvoke(cb, row);
                return; //at this point, the call has been pushed to the UI thread and is in the message queue
            }
            musicLibraryDS.MusicLibrary.RemoveMusicLibraryRow(row);
        }

        /// <summary>
        /// Has no InvokeRequired check, so it must be called on the UI thread. The scan button is
        /// re-enabled, the tree is rebuilt, and only then are the changes committed.
        /// </summary>
        public void ScanFinished()
        {

            btnScan.Enabled = true;
            LoadTree();
            CommitChanges();
        }

        /// <summary>
        /// Before the grid deletes a row, the user confirms. The "delfile" placeholder in the
        /// prompt is replaced by the file's name. Yes deletes the file on disk first and then the
        /// library row. No cancels the grid's deletion. If no library row matches SongID, indexing
        /// [0] throws IndexOutOfRangeException, which is caught, and the deletion goes ahead
        /// without removing the file.
        /// </summary>
        private void dgLibrary_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            try
            {
                MusicLibraryDS.MusicLibraryRow[] row = 
                    (MusicLibraryDS.MusicLibraryRow[])musicLibraryDS.MusicLibrary.Select("ID = '" + e.Row.Cells["SongID"].Value + "'");

                FileInfo fi = new FileInfo(row[0].Path);

                if (MessageBox.Show(Properties.Resources.DeleteFile.Replace("delfile", fi.Name), Properties.Resources.RemoveTitle,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    FileTools.RemoveFile(row[0].Path);

                    // The library row is removed explicitly only when the grid is bound directly
                    // to a DataTable or a JoinView. Both branches do the same removal.
                    if (dgLibrary.DataSource is DataTable)
                    {
                        musicLibraryDS.MusicLibrary.RemoveMusicLibraryRow(row[0]);
                    }
                    else if (dgLibrary.DataSource is JoinView.JoinView)
                    {
                        musicLibraryDS.MusicLibrary.RemoveMusicLibraryRow(row[0]);
                    }
                }
                else
                    e.Cancel = true;
            }
            catch (System.IndexOutOfRangeException)
            {
            }
        }

        private void dgvPlaylist_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double click on a row past the end of the player's list, such as the new-row line,
            // or on the column headers (row -1) has no media to play.
            if (e.RowIndex < 0 || e.RowIndex >= axWindowsMediaPlayer2.currentPlaylist.count)
                return;

            // The clicked media is made the only item so that playback starts on it at once. The
            // rest of the list is rebuilt around it afterwards. Example: with A, B, C, D and a
            // click on index 2, the list becomes C, then C, A, B, D, and moveItem(0, 2) gives A,
            // B, C, D with C playing.
            IWMPMedia mediaToPlay = axWindowsMediaPlayer2.currentPlaylist.get_Item(e.RowIndex);
            axWindowsMediaPlayer2.currentPlaylist.clear();     //blank the play list
            axWindowsMediaPlayer2.currentPlaylist.appendItem(mediaToPlay);
            axWindowsMediaPlayer2.Ctlcontrols.play();

            MusicLibraryDS.PlaylistRow play = (MusicLibraryDS.PlaylistRow)musicLibraryDS.Playlist.Select("PlaylistID = " + currentPlaylistID)[0];

            int i = 0;
            // Rebuilds the player list from the paths in joinView (column 2), skipping the clicked
            // index. This relies on joinView having the same order as the grid and the player
            // list.
            foreach (JoinViewRow r in this.joinView)
            {
                string path = (string)r[2];

                if (i != e.RowIndex)
                {
                    IWMPMedia f = axWindowsMediaPlayer2.newMedia(path);
                    axWindowsMediaPlayer2.currentPlaylist.appendItem(f);              //put the media back someplace
                }

                i++;
            }

            axWindowsMediaPlayer2.currentPlaylist.moveItem(0, e.RowIndex);
        }

        
        /// <summary>
        /// Focuses the grid as soon as the pointer enters it, so wheel and keyboard input go to the
        /// grid under the pointer without a click. dgLibrary_MouseEnter does the same.
        /// </summary>
        private void dgvPlaylist_MouseEnter(object sender, EventArgs e)
        {
            dgvPlaylist.Select();
        }

        private void dgLibrary_MouseEnter(object sender, EventArgs e)
        {
            dgLibrary.Select();
 
        }

        /// <summary>
        /// Each non-empty box adds one "like '%text%'" clause, with single quotes doubled. The
        /// clauses are joined with OR, so a song matching any one field is shown. Example: title
        /// love and year 199 give "Title like '%love%' OR Year like '%199%'". With every box empty
        /// the filter is empty and all rows show.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            string search = "";

            if (txtTitle.Text.Length > 0)
            {
                search = "Title like '%" + txtTitle.Text.Replace("'", "''") + "%'";
            }
            if (txtArtist.Text.Length > 0)
            {
                if (search.Length > 0)
                    search += " OR ";

                search += "Artist like '%" + txtArtist.Text.Replace("'", "''") + "%'";
            }
            if (txtAlbum.Text.Length > 0)
            {
                if (search.Length > 0)
                    search += " OR ";

                search += "Album like '%" + txtAlbum.Text.Replace("'", "''") + "%'";
            }
            if (txtYear.Text.Length > 0)
            {
                if (search.Length > 0)
                    search += " OR ";

                search += "Year like '%" + txtYear.Text.Replace("'", "''") + "%'";
            }
            if (cbGenre.Text.Length > 0)
            {
                if (search.Length > 0)
                    search += " OR ";

                search += "Genre like '%" + cbGenre.Text.Replace("'", "''") + "%'";
            }

            searchLibrary(search);
        }

        /// <summary>
        /// Opens the fixed help page in a browser process, with the working directory set to C:\.
        /// </summary>
        private void helpToolStripButton_Click(object sender, EventArgs e)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo("iexplore", "http://www.vendor-site.example/org/support.htm");
            startInfo.WorkingDirectory = "C:\\";
            Process.Start(startInfo);
        }

        /// <summary>
        /// The clicked item's Name chooses the action, and every action works on the first selected
        /// library row.
        /// </summary>
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            //which menu was clicked
            DataGridViewRow row = dgLibrary.SelectedRows[0];
            if (e.ClickedItem.Name == "toolStripMenuItemFindRelated")
            {
                if (dgLibrary.SelectedRows.Count > 0)
                {
                    string artist = (string)row.Cells["SongArtist"].Value;
                    string album = "";
                    // The lookup gets the artist and an empty album. Each result is a string array
                    // with the album at [0] and the artist at [1].
                    ArrayList arr = Amazon.FindRelatedMusic(artist, album);

                    if (arr.Count > 0)
                    {
                        // Builds two IN lists. The trailing comma is trimmed before the list is
                        // closed. Example: results {Blue, Ann} and {Red, Bo} give "Album in
                        // ('Blue','Red') OR Artist in ('Ann','Bo')". With no results the grid
                        // keeps its current filter.
                        string qartist = "Artist in (";
                        string qalbum = "Album in (";
                        foreach (string[] a in arr)
                        {
                            qalbum += "'" + a[0].Replace("'", "''") + "',";
                            qartist += "'" + a[1].Replace("'", "''") + "',";
                        }

                        qartist = qartist.TrimEnd(',');
                        qalbum = qalbum.TrimEnd(',');
                        qartist += ")";
                        qalbum += ")";

                        DataView dv = new DataView(musicLibraryDS.MusicLibrary);
                        dv.RowFilter = qalbum + " OR " + qartist;
                        dgLibrary.DataSource = dv;
                    }
                }
            }
            else if (e.ClickedItem.Name == "findMoreFromTheSameArtistToolStripMenuItem")
            {
                // Exact, case-insensitive matches on the selected row's artist or album, with
                // quotes doubled.
                DataView dv = new DataView(musicLibraryDS.MusicLibrary);
                dv.RowFilter = "Artist = '" + row.Cells["SongArtist"].Value.ToString().Replace("'", "''") + "'";
                dgLibrary.DataSource = dv;
            }
            else if (e.ClickedItem.Name == "findMoreFromTheSameAlbumToolStripMenuItem")
            {
                DataView dv = new DataView(musicLibraryDS.MusicLibrary);
                dv.RowFilter = "Album = '" + row.Cells["SongAlbum"].Value.ToString().Replace("'", "''") + "'";
                dgLibrary.DataSource = dv;
            }
            else if (e.ClickedItem.Name == "viewLyricsToolStripMenuItem")
            {
                // The library row is kept in the Tag so the save button can write the edited
                // lyrics back to it. The grid and the lyrics panel swap visibility until the
                // lyrics are saved or the edit is cancelled.
                MusicLibraryDS.MusicLibraryRow[] musicRow = (MusicLibraryDS.MusicLibraryRow[])musicLibraryDS.MusicLibrary.Select("ID = " + row.Cells["SongID"].Value);

                this.textBoxLyrics.Text = musicRow[0].Lyrics;
                this.textBoxLyrics.Tag = musicRow[0];

                dgLibrary.Visible = false;
                tableLayoutPanelLyrics.Visible = true;
            }
        }

        /// <summary>
        /// Opens in the browser the ad address that adTools derives from its current keyword.
        /// </summary>
        private void toolStripStatusLabelAd_Click(object sender, EventArgs e)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo("iexplore", 
                adTools.GetAdURLFromCurrentKeyword());
            startInfo.WorkingDirectory = "C:\\";
            Process.Start(startInfo);
        }

        private void toolStripLabel1_Click(object sender, EventArgs e)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo("iexplore", "http://www.vendor-site.example");
            startInfo.WorkingDirectory = "C:\\";
            Process.Start(startInfo);
        }

        /// <summary>
        /// Cancelling the dialog adds nothing. On OK, a Playlist row of type Audiobook is added and
        /// made current. LoadTree then shows it in the tree, and LoadPlaylist opens it.
        /// </summary>
        private void toolStripButtonNewAudiobook_Click(object sender, EventArgs e)
        {
            InputDlg newPlaylist = new InputDlg();
            newPlaylist.CustomText = "New Audiobook";

            if (newPlaylist.ShowDialog() == DialogResult.OK)
            {
                
                MusicLibraryDS.PlaylistRow pl = musicLibraryDS.Playlist.AddPlaylistRow(newPlaylist.Value, (short)PlaylistTypes.Audiobook, 0, 0);
                this.currentPlaylistID = pl.PlaylistID;
                LoadTree();
                LoadPlaylist(false);
            }
        }

        private void dgLibrary_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            
        }

        /// <summary>
        /// A right click on a data row makes it the only selected row, so the context menu, which
        /// reads SelectedRows[0], acts on the clicked row. Header clicks (row -1) are ignored.
        /// </summary>
        private void dgLibrary_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {

                if (e.RowIndex < dgLibrary.Rows.Count && e.RowIndex >= 0)
                {
                    foreach (DataGridViewRow r in dgLibrary.Rows)
                    {
                        r.Selected = false;
                    }

                    dgLibrary.Rows[e.RowIndex].Selected = true;
                }
            }
        }

        /// <summary>
        /// Row -1 is the header row and has no song.
        /// </summary>
        private void dgLibrary_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                DataGridViewRow dr = this.dgLibrary.Rows[e.RowIndex];
                // A grid edit writes the tag to the file first and then to the library row.
                MusicLibraryDS.MusicLibraryRow row = (MusicLibraryDS.MusicLibraryRow)musicLibraryDS.MusicLibrary.Select("ID = '" + dr.Cells["SongID"].Value + "'")[0];

               // The column's Name decides which tag is written to the file and to the row. Edits
               // in any other column change neither.
               switch(dr.Cells[e.ColumnIndex].OwningColumn.Name)
               {
                   case "SongTitle":
                       FileTools.UpdateFile(row.Path, FileTools.MEDIA_TITLE, dr.Cells[e.ColumnIndex].Value.ToString());
                       row.Title = dr.Cells[e.ColumnIndex].Value.ToString();
                       break;
                   case "SongArtist":
                       FileTools.UpdateFile(row.Path, FileTools.MEDIA_ARTIST, dr.Cells[e.ColumnIndex].Value.ToString());
                       row.Artist = dr.Cells[e.ColumnIndex].Value.ToString();
                       break;
                   case "SongAlbum":
                       FileTools.UpdateFile(row.Path, FileTools.MEDIA_ALBUM, dr.Cells[e.ColumnIndex].Value.ToString());
                       row.Album = dr.Cells[e.ColumnIndex].Value.ToString();
                       break;
                   case "SongGenre":
                       FileTools.UpdateFile(row.Path, FileTools.MEDIA_GENRE, dr.Cells[e.ColumnIndex].Value.ToString());
                       row.Genre = dr.Cells[e.ColumnIndex].Value.ToString();
                       break;
                   case "SongYear":
                       FileTools.UpdateFile(row.Path, FileTools.MEDIA_YEAR, dr.Cells[e.ColumnIndex].Value.ToString());
                       row.Year = dr.Cells[e.ColumnIndex].Value.ToString();
                       break;
               }
            }

        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox1 ab = new AboutBox1();
            ab.ShowDialog();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shows a message and stops when no row is selected. Otherwise it opens the first selected
        /// row's lyrics the same way as the context menu item.
        /// </summary>
        private void toolStripButtonLyrics_Click(object sender, EventArgs e)
        {
            if (this.dgLibrary.SelectedRows.Count == 0)
            {
                MessageBox.Show(Properties.Resources.SelectSongForLyrics, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            MusicLibraryDS.MusicLibraryRow[] musicRow =
               (MusicLibraryDS.MusicLibraryRow[])musicLibraryDS.MusicLibrary.Select("ID = " + dgLibrary.SelectedRows[0].Cells["SongID"].Value);

            this.textBoxLyrics.Text = musicRow[0].Lyrics;
            this.textBoxLyrics.Tag = musicRow[0];

            dgLibrary.Visible = false;
            tableLayoutPanelLyrics.Visible = true;


        }

        private void webBrowser1_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            try
            {
                // Every address except about:blank needs a DNS lookup of a fixed host to succeed
                // first. When the lookup throws, the browser is sent to about:blank. That
                // navigation raises this event again and passes the first check.
                if (e.Url.OriginalString != "about:blank")
                {
                    try
                    {
                        System.Net.Dns.GetHostByName("www.google.com");
                    }
                    catch
                    {
                        this.webBrowser1.Navigate("about:blank");
                    }
                }
            }
            catch (System.Exception ex)
            {
                this.webBrowser1.Navigate("about:blank");
            }	
        }

        /// <summary>
        /// Clears only the text. The Tag still holds the row, so a later save overwrites that row's
        /// lyrics with the new text.
        /// </summary>
        private void newToolStripButton1_Click(object sender, EventArgs e)
        {
            textBoxLyrics.Text = "";
        }

        /// <summary>
        /// The Tag must hold the row stored by one of the view-lyrics handlers. The lyrics are
        /// written to the media file before the row, and then the grid is shown again.
        /// </summary>
        private void saveToolStripButton1_Click(object sender, EventArgs e)
        {
            MusicLibraryDS.MusicLibraryRow row = (MusicLibraryDS.MusicLibraryRow)textBoxLyrics.Tag;
            FileTools.UpdateFile(row.Path, FileTools.MEDIA_LYRICS, textBoxLyrics.Text);
            row.Lyrics = textBoxLyrics.Text;
            textBoxLyrics.Text = "";

            dgLibrary.Visible = true;
            tableLayoutPanelLyrics.Visible = false;
        }

        /// <summary>
        /// Discards the edit without touching the file or the row.
        /// </summary>
        private void toolStripButtonCancelEdit_Click(object sender, EventArgs e)
        {
            textBoxLyrics.Text = "";

            dgLibrary.Visible = true;
            tableLayoutPanelLyrics.Visible = false;
        }

        /// <summary>
        /// The library menu is disabled while no row is selected, because its actions read
        /// SelectedRows[0].
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            if(dgLibrary.SelectedRows.Count == 0)
            {
                contextMenuStrip1.Enabled = false;
                return;
            }

            contextMenuStrip1.Enabled = true;
        }

        /// <summary>
        /// Empties the player list and the joined view shown in the playlist grid. PlaylistContent
        /// rows are not touched.
        /// </summary>
        private void toolStripButtonClearPlaylist_Click(object sender, EventArgs e)
        {
            this.axWindowsMediaPlayer2.currentPlaylist.clear();
            this.joinView.Clear();
        }

        /// <summary>
        /// Adds every row currently in the grid, so only the rows passing the active filter. Grid
        /// rows with no matching library row are skipped. The playlist is reloaded once at the end.
        /// </summary>
        private void toolStripButtonAddAll_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dr in this.dgLibrary.Rows)
            {
                MusicLibraryDS.MusicLibraryRow[] row = (MusicLibraryDS.MusicLibraryRow[])musicLibraryDS.MusicLibrary.Select("ID = '" + dr.Cells["SongID"].Value + "'");
                MusicLibraryDS.PlaylistRow playlist = (MusicLibraryDS.PlaylistRow)musicLibraryDS.Playlist.Select("PlaylistID = " + currentPlaylistID)[0];
                if( row.Length > 0 )
                    musicLibraryDS.PlaylistContent.AddPlaylistContentRow(playlist, row[0]);
            }
            LoadPlaylist(false);
        }

        /// <summary>
        /// ToTable with distinct set to true gives one row per genre in sorted order. Example:
        /// Rock, Pop, Rock gives Pop, Rock. The genre combo is refreshed on every tab change, but
        /// the artist list is filled only while it is empty.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataView dv = new DataView(musicLibraryDS.MusicLibrary);
            dv.Sort = "Genre";
            DataTable genres = dv.ToTable("MusicLibrary", true, "Genre");

            cbGenre.DisplayMember = "Genre";
            cbGenre.DataSource = genres;

            if (listBoxCategories.Items.Count == 0)
            {
                dv.Sort = "Artist";
                DataTable artists = dv.ToTable("MusicLibrary", true, "Artist");

                listBoxCategories.DisplayMember = "Artist";
                listBoxCategories.DataSource = artists;
            }
        }

        private void tvLibrary_MouseEnter(object sender, EventArgs e)
        {
        }

        private void cutToolStripButton_Click(object sender, EventArgs e)
        {
            textBoxLyrics.Cut();
        }

        private void copyToolStripButton_Click(object sender, EventArgs e)
        {
            textBoxLyrics.Copy();
        }

        private void pasteToolStripButton_Click(object sender, EventArgs e)
        {
            textBoxLyrics.Paste();
        }

        private void VerifyPlaylist()
        {
            bool bMediaFilesMissing = false;
            // Marks each playlist row whose file is missing. Existing files get their error text
            // cleared, so running this again updates the marks.
            foreach (DataGridViewRow dr in this.dgvPlaylist.Rows)
            {
                if (File.Exists((string)dr.Cells["Path"].Value) == false)
                {
                    //music not in there, so we indicate it somehow

                    JoinViewRow row = (JoinViewRow)joinView[dr.Index];       //[2] = path
                    // Column 4 of the joined row holds the song ID. It leads to the library row
                    // and then to its Location, whose name fills the "location" placeholder.
                    MusicLibraryDS.MusicLibraryRow sr = (MusicLibraryDS.MusicLibraryRow)musicLibraryDS.MusicLibrary.Select("ID = " + row[4])[0];
                    MusicLibraryDS.LocationRow location = (MusicLibraryDS.LocationRow)musicLibraryDS.Location.Select("LocationID = " + sr.LocationID)[0];

                    try
                    {
                        // Appends the first three characters of the location path. Example:
                        // E:\Music gives E:\. A path shorter than three characters throws, and the
                        // plain message is used instead.
                        dr.ErrorText = Properties.Resources.InsertLocation.Replace("location", location.Name) + location.Path.Substring(0, 3);
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        dr.ErrorText = "Please insert " + location.Name;
                    }

                    
                    bMediaFilesMissing = true;
                }
                else
                {
                    dr.ErrorText = "";
                }


            }

            // Row headers show only while at least one file is missing, so the error icons are
            // visible. They are sized to fit those icons.
            if (bMediaFilesMissing)
            {
                this.dgvPlaylist.RowHeadersVisible = true;
                dgvPlaylist.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            }
            else
                this.dgvPlaylist.RowHeadersVisible = false;

        }

        /// <summary>
        /// Shows the library's row count followed by the resource text.
        /// </summary>
        private void timerSongCount_Tick(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = musicLibraryDS.MusicLibrary.Rows.Count + Properties.Resources.FilesInYourLibrary;
        }

        private void openToolStripButton_Click(object sender, EventArgs e)
        {
            if(openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {

                    // Replaces the lyrics box with the chosen file's text.
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(openFileDialog1.FileName))
                    {
                        textBoxLyrics.Text = "";
                        string line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            // Each line gets CRLF back because ReadLine strips line endings. Read
                            // errors leave whatever text was loaded so far, and are shown.
                            textBoxLyrics.Text += line + "\r\n";
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Runs the same related-music filter as the context menu item, but only when a row is
        /// selected.
        /// </summary>
        private void findRelatedMusicToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgLibrary.SelectedRows.Count > 0)
            {
                string artist = (string)dgLibrary.SelectedRows[0].Cells["SongArtist"].Value;
                string album = "";
                ArrayList arr = Amazon.FindRelatedMusic(artist, album);

                if (arr.Count > 0)
                {
                    string qartist = "Artist in (";
                    string qalbum = "Album in (";
                    foreach (string[] a in arr)
                    {
                        qalbum += "'" + a[0].Replace("'", "''") + "',";
                        qartist += "'" + a[1].Replace("'", "''") + "',";
                    }

                    qartist = qartist.TrimEnd(',');
                    qalbum = qalbum.TrimEnd(',');
                    qartist += ")";
                    qalbum += ")";

                    DataView dv = new DataView(musicLibraryDS.MusicLibrary);
                    dv.RowFilter = qalbum + " OR " + qartist;
                    dgLibrary.DataSource = dv;
                }
            }
        }

        /// <summary>
        /// Shows the account dialog modally.
        /// </summary>
        private void createEVRERELAccountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EvrerelDialog dlg = new EvrerelDialog();
            dlg.ShowDialog();
        }

        private void toolStripButtonAutoPlaylist_Click(object sender, EventArgs e)
        {
            InputDlg newPlaylist = new InputDlg();
            newPlaylist.CustomText = Properties.Resources.NewAutoPlaylist;

            if (newPlaylist.ShowDialog() == DialogResult.OK)
            {
                // Adds the AutoPlaylist row first so the editor has a row to edit. The node is
                // added under AutoPlaylists however the editor closes. It has the row as its Tag
                // and the Name AutoPlaylist, which the tree's context menu checks.
                MusicLibraryDS.AutoPlaylistRow pl = musicLibraryDS.AutoPlaylist.AddAutoPlaylistRow(newPlaylist.Value, "", 0, 100);

                AutoPlaylistEditor ape = new AutoPlaylistEditor( musicLibraryDS, pl);
                ape.ShowDialog();

                TreeNode node = new TreeNode(pl.Name);
                node.Tag = pl; node.Name = "AutoPlaylist";
                tvLibrary.Nodes["AutoPlaylists"].Nodes.Add(node);
            }

        }

        /// <summary>
        /// The tree menu opens only for nodes named Loc, Playlist or AutoPlaylist, and Edit is
        /// enabled only for AutoPlaylist. When no node is selected, or for any other node, opening
        /// is cancelled.
        /// </summary>
        private void contextMenuStrip2_Opening(object sender, CancelEventArgs e)
        {
            if (tvLibrary.SelectedNode != null)
            {
                contextMenuStrip2.Items["toolStripMenuItem1Edit"].Enabled = false;
                bool bok = false;
                if (tvLibrary.SelectedNode.Name == "Loc")
                    bok = true;

                if (tvLibrary.SelectedNode.Name == "Playlist")
                    bok = true;

                if (tvLibrary.SelectedNode.Name == "AutoPlaylist")
                {
                    contextMenuStrip2.Items["toolStripMenuItem1Edit"].Enabled = true;
                    bok = true;
                }

                if (bok == false)
                {
                    e.Cancel = true;
                }
            }
            else
                e.Cancel = true;

        }
    }
}
