/*
 * Handles the main form's library tree and playlists. A left click on a leaf of the library tree
 * picks a view, builds a table or view from musicLibraryDS and binds it to dgLibrary. The current
 * playlist, identified by currentPlaylistID, is copied from the dataset's playlist content into
 * the embedded player's current playlist by LoadPlaylist. Playlist edits (a new playlist,
 * double-clicking a library row, deleting rows or tree nodes) change the dataset first, then call
 * LoadTree and/or LoadPlaylist so the tree, grids and player follow. Form load reads the library
 * XML, seeds the two required playlists when that read fails, and makes the default playlist
 * current before loading; closing trims recent songs before committing changes.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Web.Services;
using WMPLib;
using MediaTools;
using AxWMPLib;
using MediaLibSec;
using Data;

namespace Media_Organizer
{
    public partial class Form1 : System.Windows.Forms.Form, MediaTools.IMediaListener
    {
        /// <summary>
        /// Only left clicks on leaf nodes change the library grid; any other button just selects
        /// the clicked node. The node's Name picks the view, and its Tag carries what that view
        /// needs: a playlist ID, a sort or filter expression, or an auto playlist row.
        /// </summary>
        private void tvLibrary_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                TreeNode node = e.Node;
                if (node.Nodes.Count == 0)
                {
                    if (node.Name == "Playlist")
                    {
                        // The player's list is cleared before loading, so LoadPlaylist finds no
                        // items to compare and inserts every entry of the new playlist in order.
                        currentPlaylistID = (int)node.Tag;
                        axWindowsMediaPlayer2.currentPlaylist.clear();
                        LoadPlaylist(true);
                    }
                    else if (node.Name == "RecentSongs")
                    {
                        // Here the Tag is cast to string and quoted in the filter, while ordinary
                        // playlist nodes carry an int Tag. Rows come out with the highest
                        // SortOrder first.
                        JoinView.JoinView view =
                            new JoinView.JoinView(musicLibraryDS.PlaylistContent,
                                        "FK_MusicLibrary_PlaylistContent.Title, FK_MusicLibrary_PlaylistContent.Artist, FK_MusicLibrary_PlaylistContent.Album, FK_MusicLibrary_PlaylistContent.Year, FK_MusicLibrary_PlaylistContent.Path Path, FK_MusicLibrary_PlaylistContent.Genre Genre, ID, FK_MusicLibrary_PlaylistContent.Duration Duration, FK_MusicLibrary_PlaylistContent.LocationID LocationID",
                                        "PlaylistID = '" + (string)node.Tag + "'", "SortOrder DESC");
                        dgLibrary.DataSource = view;
                    }
                    else if (node.Name == "SortNode")
                    {
                        // The Tag holds a sort expression. The sorted live view is copied into a
                        // new table with the nine grid columns, so the grid gets a detached,
                        // shortened copy instead of the whole library.
                        DataView v = new DataView(musicLibraryDS.MusicLibrary);
                        v.Sort = (string)node.Tag;
                        DataTable t = new DataTable();
                        t.Columns.Add("Title").DataType = System.Type.GetType("System.String");
                        t.Columns.Add("Artist", System.Type.GetType("System.String"));
                        t.Columns.Add("Album", System.Type.GetType("System.String"));
                        t.Columns.Add("Genre", System.Type.GetType("System.String"));
                        t.Columns.Add("Path", System.Type.GetType("System.String"));
                        t.Columns.Add("Year", System.Type.GetType("System.String"));
                        t.Columns.Add("ID", System.Type.GetType("System.String"));
                        t.Columns.Add("Duration", System.Type.GetType("System.TimeSpan"));
                        t.Columns.Add("LocationID", System.Type.GetType("System.Int16"));
                        int nCount = 0;
                        foreach (DataRowView r in v)
                        {
                            DataRow r2 = t.NewRow();
                            r2["Title"] = r["Title"];
                            r2["Artist"] = r["Artist"];
                            r2["Album"] = r["Album"];
                            r2["Genre"] = r["Genre"];
                            r2["Path"] = r["Path"];
                            r2["ID"] = r["ID"];
                            r2["Year"] = r["Year"];
                            r2["Duration"] = r["Duration"];
                            r2["LocationID"] = r["LocationID"];
                            t.Rows.Add(r2);
                            // At most 100 rows are copied.
                            if (++nCount >= 100)
                                break;
                        }

                        dgLibrary.DataSource = t;
                    }
                    else if (node.Name == "Random")
                    {
                        DataTable t = new DataTable();
                        t.Columns.Add("Title").DataType = System.Type.GetType("System.String");
                        t.Columns.Add("Artist", System.Type.GetType("System.String"));
                        t.Columns.Add("Album", System.Type.GetType("System.String"));
                        t.Columns.Add("Genre", System.Type.GetType("System.String"));
                        t.Columns.Add("Path", System.Type.GetType("System.String"));
                        t.Columns.Add("Year", System.Type.GetType("System.String"));
                        t.Columns.Add("ID", System.Type.GetType("System.String"));
                        t.Columns.Add("Duration", System.Type.GetType("System.TimeSpan"));
                        t.Columns.Add("LocationID", System.Type.GetType("System.Int16"));

                        if (musicLibraryDS.MusicLibrary.Rows.Count > 0)
                        {
                            // There are 100 picks with replacement, so a song can appear more than
                            // once, and a library of 3 songs still yields 100 rows; an empty
                            // library yields an empty table.
                            Random r = new Random();
                            for (int n = 0; n < 100; n++)
                            {
                                MusicLibraryDS.MusicLibraryRow r2 = musicLibraryDS.MusicLibrary[r.Next(musicLibraryDS.MusicLibrary.Rows.Count)];
                                DataRow r3 = t.NewRow();
                                r3["Title"] = r2["Title"];
                                r3["Artist"] = r2["Artist"];
                                r3["Album"] = r2["Album"];
                                r3["Genre"] = r2["Genre"];
                                r3["Path"] = r2["Path"];
                                r3["ID"] = r2["ID"];
                                r3["Year"] = r2["Year"];
                                r3["Duration"] = r2["Duration"];
                                r3["LocationID"] = r2["LocationID"];
                                t.Rows.Add(r3);
                            }
                        }

                        dgLibrary.DataSource = t;
                    }
                    else if (node.Name == "Duplicates")
                    {
                        DataTable t = new DataTable();
                        t.Columns.Add("Title").DataType = System.Type.GetType("System.String");
                        t.Columns.Add("Artist", System.Type.GetType("System.String"));
                        t.Columns.Add("Album", System.Type.GetType("System.String"));
                        t.Columns.Add("Genre", System.Type.GetType("System.String"));
                        t.Columns.Add("Path", System.Type.GetType("System.String"));
                        t.Columns.Add("Year", System.Type.GetType("System.String"));
                        t.Columns.Add("ID", System.Type.GetType("System.String"));
                        t.Columns.Add("Duration", System.Type.GetType("System.TimeSpan"));
                        t.Columns.Add("LocationID", System.Type.GetType("System.Int16"));

                        DataView v = new DataView(musicLibraryDS.MusicLibrary);
                        // Sorting on Title then Size puts songs with equal title and size next to
                        // each other, so checking the previous and next rows finds every member of
                        // each run. Example: (X, 5), (X, 5), (X, 7) shows the first two rows,
                        // while the third matches neither neighbour.
                        v.Sort = "Title, Size";
                        for (int n = 0; n < v.Count; n++)
                        {
                            DataRowView r = v[n];
                            bool bMatch = false;
                            if (n > 0 && (long)r["Size"] == (long)v[n - 1]["Size"] && (string)r["Title"] == (string)v[n - 1]["Title"])
                                bMatch = true;
                            if (n < v.Count - 1 && (long)r["Size"] == (long)v[n + 1]["Size"] && (string)r["Title"] == (string)v[n + 1]["Title"])
                                bMatch = true;
                            if (bMatch)
                            {
                                DataRow r2 = t.NewRow();
                                r2["Title"] = r["Title"];
                                r2["Artist"] = r["Artist"];
                                r2["Album"] = r["Album"];
                                r2["Genre"] = r["Genre"];
                                r2["Path"] = r["Path"];
                                r2["ID"] = r["ID"];
                                r2["Year"] = r["Year"];
                                r2["Duration"] = r["Duration"];
                                r2["LocationID"] = r["LocationID"];
                                t.Rows.Add(r2);
                            }
                        }

                        dgLibrary.DataSource = t;
                    }
                    else if (node.Name == "AutoPlaylist")
                    {
                        ShowAutoPlaylist((MusicLibraryDS.AutoPlaylistRow)node.Tag);
                    }
                    else if (node.Name == "Karaoke")
                    {
                        DataView viewLyrics = new DataView(musicLibraryDS.Lyrics);
                        // ToTable with distinct set to true gives one row per song ID that has
                        // lyrics, however many lyric rows that song has.
                        DataTable tableLyrics = viewLyrics.ToTable(true, "ID");
                        if (tableLyrics.Rows.Count == 0)
                            dgLibrary.DataSource = null;
                        else
                        {
                            viewLyrics = new DataView(musicLibraryDS.MusicLibrary);
                            // IDs are joined without quotes, so songs with IDs 3 and 7 give the
                            // filter ID in (3, 7), and only those library rows are copied, sorted
                            // by title.
                            string strIn = "";
                            foreach (DataRow r in tableLyrics.Rows)
                            {
                                if (strIn.Length > 0)
                                    strIn += ", ";
                                strIn += r["ID"];
                            }
                            viewLyrics.RowFilter = "ID in (" + strIn + ")";
                            viewLyrics.Sort = "Title";
                            DataTable t = new DataTable();
                            t.Columns.Add("Title").DataType = System.Type.GetType("System.String");
                            t.Columns.Add("Artist", System.Type.GetType("System.String"));
                            t.Columns.Add("Album", System.Type.GetType("System.String"));
                            t.Columns.Add("Genre", System.Type.GetType("System.String"));
                            t.Columns.Add("Path", System.Type.GetType("System.String"));
                            t.Columns.Add("Year", System.Type.GetType("System.String"));
                            t.Columns.Add("ID", System.Type.GetType("System.String"));
                            t.Columns.Add("Duration", System.Type.GetType("System.TimeSpan"));
                            t.Columns.Add("LocationID", System.Type.GetType("System.Int16"));

                            foreach (DataRowView r in viewLyrics)
                            {
                                DataRow r2 = t.NewRow();
                                r2["Title"] = r["Title"];
                                r2["Artist"] = r["Artist"];
                                r2["Album"] = r["Album"];
                                r2["Genre"] = r["Genre"];
                                r2["Path"] = r["Path"];
                                r2["ID"] = r["ID"];
                                r2["Year"] = r["Year"];
                                r2["Duration"] = r["Duration"];
                                r2["LocationID"] = r["LocationID"];
                                t.Rows.Add(r2);
                            }

                            dgLibrary.DataSource = t;
                        }
                    }
                    else if (node.Name == "AutoRandom")
                    {
                        DataView v = new DataView(musicLibraryDS.MusicLibrary);
                        // Sorting by TimesPlayed ascending puts the least played songs first. Each
                        // of the 10 picks takes the artist of a random row among the first 100 (or
                        // among all rows if there are fewer), so an artist can be picked more than
                        // once.
                        v.Sort = "TimesPlayed";
                        string strArtists = "";
                        Random r = new Random();
                        for (int n = 0; n < 10; n++)
                        {
                            if (strArtists.Length > 0)
                                strArtists += ", '";
                            strArtists += ((string)v[r.Next(Math.Min(100, v.Count))]["Artist"]).Replace("'", "''") + "'";
                        }

                        v = new DataView(musicLibraryDS.MusicLibrary);
                        v.RowFilter = "Artist in ('" + strArtists + ")";
                        dgLibrary.DataSource = v;
                    }
                    else
                    {
                        // Any other leaf node's Tag is used directly as a row filter on a live
                        // view of the library.
                        DataView v = new DataView(musicLibraryDS.MusicLibrary);
                        v.RowFilter = (string)node.Tag;
                        dgLibrary.DataSource = v;
                    }
                }
            }
            else
                tvLibrary.SelectedNode = e.Node;
        }

        /// <summary>
        /// What one song adds to an auto playlist's length: 1 for a length in songs (type 0), its
        /// whole seconds for minutes (type 1), its bytes for MB (type 2).
        /// </summary>
        private static long SongAmount(DataRowView song, short lengthType)
        {
            if (lengthType == 0)
                return 1;
            else if (lengthType == 1)
                return (long)((TimeSpan)song["Duration"]).TotalSeconds;
            else
                return (long)song["Size"];
        }

        /// <summary>
        /// Builds a row filter from the auto playlist's conditions, then picks random matching
        /// songs until the length limit is reached and binds them to the library grid. When no song
        /// matches, or no matching song adds to the total, the method returns without rebinding, so
        /// the grid keeps its previous contents.
        /// </summary>
        private void ShowAutoPlaylist(MusicLibraryDS.AutoPlaylistRow playlist)
        {
            MusicLibraryDS.AutoPlaylistContentRow[] rows =
                (MusicLibraryDS.AutoPlaylistContentRow[])musicLibraryDS.AutoPlaylistContent.Select(
                    "PlaylistID = " + playlist.PlaylistID, "Property");
            // Conditions are grouped by Property. Inside a group they are joined with OR, and
            // groups are joined with AND. Example: Genre Like Rock, Genre = Jazz and Year = 1999
            // give (Genre Like '%Rock%' OR Genre = 'Jazz' ) AND (Year = '1999' ), with the groups
            // in Hashtable order.
            Hashtable htGroups = new Hashtable();
            foreach (MusicLibraryDS.AutoPlaylistContentRow r in rows)
            {
                string str = (string)htGroups[r.Property];
                if (r.Condition == "Related")
                {
                    // A Related condition adds the text from GetRelatedArtistString to its group
                    // exactly as returned, with no quoting or escaping.
                    string strArtist = MediaTools.Amazon.GetRelatedArtistString(r.Expression);
                    // A Related condition that returns an empty string adds nothing to its group.
                    // If it was the only condition for that Property, the stored value stays null
                    // and the group matches no song.
                    if (strArtist.Length > 0)
                    {
                        if (str != null)
                            str += " OR ";
                        str += strArtist;
                    }
                }
                else
                {
                    if (str != null)
                        str += " OR ";
                    string strBeforeAfter = "";
                    // Like wraps the expression in % so it matches anywhere in the value; other
                    // conditions use the expression as written, for example Year = '1999'.
                    if (r.Condition == "Like")
                        strBeforeAfter = "%";
                    str += r.Property + " " + r.Condition + " '" + strBeforeAfter + r.Expression.Replace("'", "''") +
                           strBeforeAfter + "' ";
                }
                htGroups[r.Property] = str;
            }
            string strFilter = "";
            foreach (DictionaryEntry d in htGroups)
            {
                if (strFilter.Length > 0)
                    strFilter += " AND ";
                // A group whose stored value is null becomes 1 = 0, so the whole filter, joined
                // with AND, matches nothing.
                strFilter += "(" + (d.Value ?? "1 = 0") + ")";
            }
            string strSort = playlist.Sort;
            // Random means no sort: the filtered view keeps its default order, and the final view
            // below keeps the order of the random picks.
            if (strSort == "Random")
                strSort = "";
            DataView libraryFiltered = new DataView(musicLibraryDS.MusicLibrary);
            libraryFiltered.RowFilter = strFilter;
            libraryFiltered.Sort = strSort;
            if (libraryFiltered.Count == 0)
                return;
            DataTable t = new DataTable();
            t.Columns.Add("Title").DataType = System.Type.GetType("System.String");
            t.Columns.Add("Artist", System.Type.GetType("System.String"));
            t.Columns.Add("Album", System.Type.GetType("System.String"));
            t.Columns.Add("Genre", System.Type.GetType("System.String"));
            t.Columns.Add("Path", System.Type.GetType("System.String"));
            t.Columns.Add("Year", System.Type.GetType("System.String"));
            t.Columns.Add("ID", System.Type.GetType("System.String"));
            t.Columns.Add("Duration", System.Type.GetType("System.TimeSpan"));
            t.Columns.Add("LocationID", System.Type.GetType("System.Int16"));

            Random rand = new Random();
            long nSize = 0;
            // The limit is converted to the unit SongAmount returns: minutes to seconds, and MB to
            // bytes at 1,000,000 per MB. Example: 60 minutes gives a limit of 3600.
            long nMaxSize = playlist.LengthVal;
            if (playlist.LengthType == 1)
                nMaxSize *= 60;
            if (playlist.LengthType == 2)
                nMaxSize *= 1000000;
            // Matching songs that add nothing to the total, such as songs of no length, can never
            // pass the limit, so nothing is shown for them either.
            long nTotal = 0;
            foreach (DataRowView song in libraryFiltered)
                nTotal += SongAmount(song, playlist.LengthType);
            if (nTotal == 0)
                return;
            // Songs are drawn with replacement until the running total passes the limit, and the
            // song that passes it is not added. Example: with a 3600 second limit and 200 second
            // songs, 18 rows fill exactly 3600 and the nineteenth draw stops the loop. If the
            // first song drawn already passes the limit, the grid gets an empty view.
            while (true)
            {
                DataRowView r = libraryFiltered[rand.Next(libraryFiltered.Count)];
                nSize += SongAmount(r, playlist.LengthType);
                if (nSize > nMaxSize)
                    break;
                DataRow r2 = t.NewRow();
                r2["Title"] = r["Title"];
                r2["Artist"] = r["Artist"];
                r2["Album"] = r["Album"];
                r2["Genre"] = r["Genre"];
                r2["Path"] = r["Path"];
                r2["ID"] = r["ID"];
                r2["Year"] = r["Year"];
                r2["Duration"] = r["Duration"];
                r2["LocationID"] = r["LocationID"];
                t.Rows.Add(r2);
            }
            DataView v = new DataView(t);
            if (playlist.Sort != "Random")
                v.Sort = playlist.Sort;
            dgLibrary.DataSource = v;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            karaokeDisplay = new KaraokeDisplay();
            dgLibrary.AutoGenerateColumns = false;
            try
            {
                // A missing or unreadable library file lands in the catch, which seeds the two
                // playlists that the rest of the code looks up by GroupID: the default playlist
                // and the recent songs playlist.
                musicLibraryDS.ReadXml(Application.StartupPath + @"\musiclibrary.xml");
            }
            catch (System.Exception)
            {
                musicLibraryDS.Playlist.AddPlaylistRow("Default playlist", (short)PlaylistTypes.Default, 0, 0);
                musicLibraryDS.Playlist.AddPlaylistRow("Recent songs", (short)PlaylistTypes.RecentSongs, 0, 0);
            }

            // After the activation dialog closes, an install that is still unregistered with a
            // trial count over 45 causes Application.Exit.
            if (!registration.IsRegistered)
            {
                ActivateDlg dlg = new ActivateDlg(false);
                dlg.StartPosition = FormStartPosition.CenterScreen;
                dlg.ShowDialog();
                if (!registration.IsRegistered && registration.TrialDays > 45)
                {
                    Application.Exit();
                }
            }

            try
            {
                // The default playlist becomes current at start. Select(...)[0] throws when no
                // such row exists, and the catch then skips loading the tree, the playlist and the
                // status text.
                currentPlaylistID = ((MusicLibraryDS.PlaylistRow)musicLibraryDS.Playlist.Select("GroupID = " + (short)PlaylistTypes.Default)[0]).PlaylistID;

                LoadTree();
                LoadPlaylist(true);
                if (musicLibraryDS.MusicLibrary.Rows.Count == 0)
                    toolStripStatusLabel1.Text = Properties.Resources.ClickAdd;
                else
                    toolStripStatusLabel1.Text = musicLibraryDS.MusicLibrary.Rows.Count + Properties.Resources.FilesInYourLibrary;
            }
            catch (Exception ee)
            {
                ee.ToString();
            }

            scanner = new MediaTools.MediaScanner(this, musicLibraryDS);
            // The updater gets its CreateLibrary flag, user name and password from the user
            // settings.
            updater = new MediaTools.MediaUpdater(musicLibraryDS, this, (bool) Properties.Settings.Default["CreateLibrary"],
                                                  (string) Properties.Settings.Default["UserName"],
                                                  (string) Properties.Settings.Default["Password"]);
            try
            {
                // Only the part before the first dot is compared, so version 12 passes and version
                // 8 warns. Setting MediaPlayer after the warning means it is shown once; any parse
                // or control failure is ignored.
                string[] arr = axWindowsMediaPlayer2.versionInfo.Split('.');
                if (int.Parse(arr[0]) < 9 && !(bool)Properties.Settings.Default["MediaPlayer"])
                {
                    MessageBox.Show("MP3 CD Organizer is designed to work with Windows Media Player 9 and above.\nYour version, " +
                        axWindowsMediaPlayer2.versionInfo + ", may not work correctly.\nYou can still use the software, but you may " + 
                        "not be able to play any music.\nIt is recommended that you download the newest version of " +
                        "Windows Media Player\nfrom http://www.microsoft.com/mediaplayer/", "Old Media Player version detected", MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    Properties.Settings.Default["MediaPlayer"] = true;
                    Properties.Settings.Default.Save();
                }
            }
            catch
            {
            }
            try
            {
                int nVersion = int.Parse(Application.ProductVersion.Replace(".", ""));
                bool bFirst = Properties.Settings.Default.FirstUse;
                com.selnovel.www.Activation ws = new com.selnovel.www.Activation();
                ws.CheckForUpdateCompleted += new com.selnovel.www.CheckForUpdateCompletedEventHandler(ws_CheckForUpdateCompleted);
                ws.CheckForUpdateAsync(nVersion, bFirst);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Offers a download only when the check succeeded and reported an update. FirstUse is
        /// cleared and saved in every case, including a failed check.
        /// </summary>
        private void ws_CheckForUpdateCompleted(object sender, com.selnovel.www.CheckForUpdateCompletedEventArgs e)
        {
            if (e.Error == null && e.Result)
            {
                if (MessageBox.Show(this, Properties.Resources.Update, Properties.Resources.UpdateTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // A Yes answer opens the download page in the browser.
                    System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo("iexplore", "http://www.selnovel.example/org/download.htm");
                    psi.WorkingDirectory = "C:\\";
                    System.Diagnostics.Process.Start(psi);
                }
            }
            Properties.Settings.Default.FirstUse = false;
            Properties.Settings.Default.Save();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {

        }

        private void dgLibrary_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {

        }

        /// <summary>
        /// Binds the current playlist's content to dgvPlaylist through a join with the library,
        /// then brings the player's current playlist into the same order in one forward pass,
        /// inserting and removing items where they differ.
        /// </summary>
        private void LoadPlaylist(bool bRestorePos)
        {
            // The selected row index is read before rebinding so it can be selected again
            // afterwards.
            int nRow = 0;
            if (dgvPlaylist.SelectedRows.Count > 0)
                nRow = dgvPlaylist.SelectedRows[0].Index;
            MusicLibraryDS.PlaylistRow r = (MusicLibraryDS.PlaylistRow)musicLibraryDS.Playlist.Select("PlaylistID = " + currentPlaylistID)[0];
            joinView = new JoinView.JoinView(musicLibraryDS.PlaylistContent,
                        "FK_MusicLibrary_PlaylistContent.Title, FK_MusicLibrary_PlaylistContent.Artist, FK_MusicLibrary_PlaylistContent.Path Path, FK_MusicLibrary_PlaylistContent.Genre Genre, ID, FK_MusicLibrary_PlaylistContent.Album",
                        "PlaylistID = '" + r.PlaylistID + "'", "SortOrder");
            dgvPlaylist.AutoGenerateColumns = false;
            dgvPlaylist.DataSource = joinView;
            VerifyPlaylist();
            // The position is restored only when bRestorePos is false and the old index still
            // falls within the new row count.
            if (!bRestorePos && nRow < dgvPlaylist.Rows.Count)
            {
                dgvPlaylist.Rows[nRow].Selected = true;
                dgvPlaylist.FirstDisplayedScrollingRowIndex = nRow;
            }

            int nIndex = 0;
            int nCount = axWindowsMediaPlayer2.currentPlaylist.count;
            // bDirty is true when the player holds more items than the playlist. Only then are
            // mismatched player items removed; otherwise new items are inserted ahead of them.
            bool bDirty = nCount > joinView.Count;

            foreach (JoinView.JoinViewRow t in joinView)
            {
                IWMPMedia m = null;
                if (axWindowsMediaPlayer2.currentPlaylist.count > nIndex)
                    m = axWindowsMediaPlayer2.currentPlaylist[nIndex];
                // Column 2 of the join is Path, by the order of the column list above. Paths are
                // compared with the player's sourceURL without regard to case.
                string strPath = (string)t[2];
                if (m == null || m.sourceURL.ToLower() != strPath.ToLower())
                {
                    // Removing the mismatched item lets the next one slide into nIndex, and if
                    // that one matches, nothing is inserted. Example: player A, B, C and playlist
                    // A, C: at index 1, B is removed and C then matches, leaving A, C.
                    if (bDirty && m != null)
                    {
                        axWindowsMediaPlayer2.currentPlaylist.removeItem(m);
                        if (nIndex < axWindowsMediaPlayer2.currentPlaylist.count)
                            m = axWindowsMediaPlayer2.currentPlaylist[nIndex];
                    }
                    if (m == null || m.sourceURL.ToLower() != strPath.ToLower())
                    {
                        IWMPMedia mm = axWindowsMediaPlayer2.newMedia(strPath);
                        axWindowsMediaPlayer2.currentPlaylist.insertItem(nIndex, mm);
                    }
                }
                nIndex++;
            }

            // Items left after the last playlist entry are removed one by one from position
            // nIndex. The loop runs at most nCount - nIndex times and stops once nothing is left
            // past nIndex. Example: player A, B, C and playlist A: B is removed, then C.
            for (int i = nIndex; i < nCount && nIndex < axWindowsMediaPlayer2.currentPlaylist.count; ++i)
            {
                IWMPMedia m = axWindowsMediaPlayer2.currentPlaylist[nIndex];
                axWindowsMediaPlayer2.currentPlaylist.removeItem(m);
            }
        }

        /// <summary>
        /// Reloading with false puts the selection back at the same index after the deletion.
        /// </summary>
        private void dgvPlaylist_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            LoadPlaylist(false);
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Adds a user playlist named from the dialog, makes it current, rebuilds the tree so the
        /// playlist appears there, and loads it into the grid and the player.
        /// </summary>
        private void newToolStripButton_Click(object sender, EventArgs e)
        {
            InputDlg dlg = new InputDlg();
            dlg.CustomText = Properties.Resources.NewPlaylist;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                MusicLibraryDS.PlaylistRow playlist = musicLibraryDS.Playlist.AddPlaylistRow(dlg.Value, (short)PlaylistTypes.User, 0, 0);
                currentPlaylistID = playlist.PlaylistID;
                LoadTree();
                LoadPlaylist(false);
            }
        }

        /// <summary>
        /// Writes the current playlist's paths to the chosen file, one per line in SortOrder order.
        /// </summary>
        private void saveToolStripButton_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                using (StreamWriter writer = new StreamWriter(saveFileDialog1.FileName))
                {
                    JoinView.JoinView view = new JoinView.JoinView(musicLibraryDS.PlaylistContent,
                                                                   "FK_MusicLibrary_PlaylistContent.Path Path",
                                                                   "PlaylistID = '" + currentPlaylistID + "'",
                                                                   "SortOrder");
                    foreach (JoinView.JoinViewRow r in view)
                    {
                        string strPath = (string)r[0];
                        writer.WriteLine(strPath);
                    }
                }
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Keeps the 1000 recent songs with the highest SortOrder: rows are sorted in
            // descending order and removed from the end back to index 1000. Example: 1003 rows
            // lose indexes 1002, 1001 and 1000. The trim happens before CommitChanges.
            MusicLibraryDS.PlaylistRow r = (MusicLibraryDS.PlaylistRow)musicLibraryDS.Playlist.Select("GroupID = " + (short)PlaylistTypes.RecentSongs)[0];
            MusicLibraryDS.PlaylistContentRow[] rows =
                (MusicLibraryDS.PlaylistContentRow[])musicLibraryDS.PlaylistContent.Select(
                    "PlaylistID = " + r.PlaylistID, "SortOrder DESC");
            for (int i = rows.Length - 1; i >= 1000; --i)
            {
                musicLibraryDS.PlaylistContent.RemovePlaylistContentRow(rows[i]);
            }
            CommitChanges();
        }

        /// <summary>
        /// Header clicks report a row index of -1 and are ignored. The grid's SongID cell finds the
        /// library row, which is appended to the current playlist; when no row matches, nothing is
        /// added, but the playlist is still reloaded.
        /// </summary>
        private void dgLibrary_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < dgLibrary.Rows.Count && e.RowIndex >= 0)
            {
                DataGridViewRow r = dgLibrary.Rows[e.RowIndex];
                MusicLibraryDS.MusicLibraryRow[] rows = (MusicLibraryDS.MusicLibraryRow[])musicLibraryDS.MusicLibrary.Select("ID = '" + r.Cells["SongID"].Value + "'");
                MusicLibraryDS.PlaylistRow playlist = (MusicLibraryDS.PlaylistRow)musicLibraryDS.Playlist.Select("PlaylistID = " + currentPlaylistID)[0];
                if (rows.Length > 0)
                    musicLibraryDS.PlaylistContent.AddPlaylistContentRow(playlist, rows[0]);
                LoadPlaylist(false);
            }
        }

        /// <summary>
        /// Delete removes the selected location, playlist or auto playlist after a confirmation
        /// prompt.
        /// </summary>
        private void tvLibrary_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && tvLibrary.SelectedNode != null)
            {
                // The scanner is stopped before the location row is removed, so it isn't
                // working against a location that no longer exists.
                if (tvLibrary.SelectedNode.Name == "Loc")
                {
                    if (MessageBox.Show(Properties.Resources.Remove + tvLibrary.SelectedNode.Text + "?", Properties.Resources.RemoveTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        scanner.StopScan();
                        // The Loc node's Tag is a filter expression that selects its location row.
                        DataRow[] rows = musicLibraryDS.Location.Select((string)tvLibrary.SelectedNode.Tag);
                        musicLibraryDS.Location.RemoveLocationRow((MusicLibraryDS.LocationRow)rows[0]);
                        LoadTree();
                        LoadPlaylist(false);
                        toolStripStatusLabel1.Text = musicLibraryDS.MusicLibrary.Rows.Count + Properties.Resources.FilesInYourLibrary;
                    }
                }
                else if (tvLibrary.SelectedNode.Name == "Playlist")
                {
                    MusicLibraryDS.PlaylistRow p = (MusicLibraryDS.PlaylistRow)musicLibraryDS.Playlist.Select("PlaylistID = " + tvLibrary.SelectedNode.Tag)[0];
                    // The default playlist can't be removed, since load and the removal below both
                    // fall back to it by GroupID.
                    if (p.GroupID == (short)PlaylistTypes.Default)
                    {
                        MessageBox.Show(Properties.Resources.DefaultPlaylistError, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    if (MessageBox.Show(Properties.Resources.Remove + tvLibrary.SelectedNode.Text + "?", Properties.Resources.RemoveTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        musicLibraryDS.Playlist.RemovePlaylistRow(p);
                        LoadTree();
                        // After a removal the default playlist becomes current, because the
                        // removed playlist may have been the current one.
                        currentPlaylistID = ((MusicLibraryDS.PlaylistRow)musicLibraryDS.Playlist.Select("GroupID = " + (short)PlaylistTypes.Default)[0]).PlaylistID;
                        LoadPlaylist(false);
                    }
                }
                else if (tvLibrary.SelectedNode.Name == "AutoPlaylist")
                {
                    if (MessageBox.Show(Properties.Resources.Remove + tvLibrary.SelectedNode.Text + "?", Properties.Resources.RemoveTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Only this node is removed from the tree; LoadTree is not called.
                        MusicLibraryDS.AutoPlaylistRow p = (MusicLibraryDS.AutoPlaylistRow)tvLibrary.SelectedNode.Tag;
                        musicLibraryDS.AutoPlaylist.RemoveAutoPlaylistRow(p);
                        tvLibrary.SelectedNode.Remove();
                    }
                }
            }
        }

        /// <summary>
        /// Deleting a library grid row reloads the playlist and keeps its selected position.
        /// </summary>
        private void dgLibrary_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            LoadPlaylist(false);
        }

        private void toolStripDropDownButtonSearch_Click(object sender, EventArgs e)
        {

        }

        private void toolStripDropDownButtonSearch_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }
    }
}
