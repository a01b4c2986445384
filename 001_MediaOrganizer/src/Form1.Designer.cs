namespace Media_Organizer
{
	partial class Form1
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Locations");
			treeNode1.Name = "Location";
			System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Artists");
			treeNode2.Name = "Artist";
			System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Albums");
			treeNode3.Name = "Album";
			System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Genres");
			treeNode4.Name = "Genre";
			System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Years");
			treeNode5.Name = "Year";
			System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Music library", new System.Windows.Forms.TreeNode[] {
			treeNode1,
			treeNode2,
			treeNode3,
			treeNode4,
			treeNode5});
			treeNode6.Name = "MusicLibrary";
			System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Playlists");
			treeNode7.Name = "Playlists";
			System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Audiobooks");
			treeNode8.Name = "AudioBooks";
			System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Most played");
			treeNode9.Name = "SortNode";
			treeNode9.Tag = "TimesPlayed DESC";
			System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Least played");
			treeNode10.Name = "SortNode";
			treeNode10.Tag = "TimesPlayed";
			System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Recently added");
			treeNode11.Name = "SortNode";
			treeNode11.Tag = "ID DESC";
			System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("Random songs");
			treeNode12.Name = "Random";
			System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("Duplicates");
			treeNode13.Name = "Duplicates";
			System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("Karaoke songs");
			treeNode14.Name = "Karaoke";
			System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("Surprise me");
			treeNode15.Name = "AutoRandom";
			System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("Auto playlists", new System.Windows.Forms.TreeNode[] {
			treeNode9,
			treeNode10,
			treeNode11,
			treeNode12,
			treeNode13,
			treeNode14,
			treeNode15});
			treeNode16.Name = "AutoPlaylists";
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newPlaylistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.savePlaylistAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fromPreviousVersionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.lyricsEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.findRelatedMusicToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.createEVRERELAccountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.swedishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.activateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.purchaseFullVersionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.btnScan = new System.Windows.Forms.ToolStripButton();
			this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonNewAudiobook = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonAutoPlaylist = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonLyrics = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tscSearch = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemArtist = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemAlbum = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripDropDownButtonSearch = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolStripButtonSearch = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.helpToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripProgressBarCopy = new System.Windows.Forms.ToolStripProgressBar();
			this.toolStripStatusLabelAd = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripMenuItemFindRelated = new System.Windows.Forms.ToolStripMenuItem();
			this.findMoreFromTheSameArtistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.findMoreFromTheSameAlbumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewLyricsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItem1Edit = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1Delete = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tvLibrary = new System.Windows.Forms.TreeView();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.txtTitle = new System.Windows.Forms.TextBox();
			this.txtArtist = new System.Windows.Forms.TextBox();
			this.txtAlbum = new System.Windows.Forms.TextBox();
			this.txtYear = new System.Windows.Forms.TextBox();
			this.cbGenre = new System.Windows.Forms.ComboBox();
			this.btnSearch = new System.Windows.Forms.Button();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButtonArtist = new System.Windows.Forms.RadioButton();
			this.radioButtonAlbum = new System.Windows.Forms.RadioButton();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.listBoxCategories = new System.Windows.Forms.ListBox();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.SongID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SongTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SongArtist = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SongAlbum = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SongGenre = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SongYear = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SongPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SongDuration = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Location = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.LocationID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgLibrary = new System.Windows.Forms.DataGridView();
			this.newToolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.saveToolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.cutToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.copyToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.pasteToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonFindLyrics = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonSyncLyrics = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonRemoveSyncLyrics = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonSaveKaraokeAsLrc = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonShowKaraoke = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonCancelEdit = new System.Windows.Forms.ToolStripButton();
			this.toolStrip2 = new System.Windows.Forms.ToolStrip();
			this.textBoxLyrics = new System.Windows.Forms.TextBox();
			this.tableLayoutPanelLyrics = new System.Windows.Forms.TableLayoutPanel();
			this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
			this.toolStripButtonAddAll = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonDelOne = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonClearPlaylist = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonCopyPlaylist = new System.Windows.Forms.ToolStripButton();
			this.toolStrip3 = new System.Windows.Forms.ToolStrip();
			this.Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Artist = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Path = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Genre = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvPlaylist = new System.Windows.Forms.DataGridView();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.axWindowsMediaPlayer2 = new AxWMPLib.AxWindowsMediaPlayer();
			this.webBrowser1 = new System.Windows.Forms.WebBrowser();
			this.splitContainer4 = new System.Windows.Forms.SplitContainer();
			this.splitContainer3 = new System.Windows.Forms.SplitContainer();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
			this.timerSongCount = new System.Windows.Forms.Timer(this.components);
			this.timerLyrics = new System.Windows.Forms.Timer(this.components);
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.musicLibraryDS = new Data.MusicLibraryDS();
			this.musicLibraryBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.SuspendLayout();
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.addLocationToolStripMenuItem,
			this.newPlaylistToolStripMenuItem,
			this.savePlaylistAsToolStripMenuItem,
			this.toolStripSeparator5,
			this.importToolStripMenuItem,
			this.toolStripSeparator6,
			this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Text = "&File";
			// 
			// addLocationToolStripMenuItem
			// 
			this.addLocationToolStripMenuItem.Name = "addLocationToolStripMenuItem";
			this.addLocationToolStripMenuItem.Text = "Add location...";
			this.addLocationToolStripMenuItem.Click += new System.EventHandler(this.btnScan_Click);
			// 
			// newPlaylistToolStripMenuItem
			// 
			this.newPlaylistToolStripMenuItem.Name = "newPlaylistToolStripMenuItem";
			this.newPlaylistToolStripMenuItem.Text = "New playlist...";
			this.newPlaylistToolStripMenuItem.Click += new System.EventHandler(this.newToolStripButton_Click);
			// 
			// savePlaylistAsToolStripMenuItem
			// 
			this.savePlaylistAsToolStripMenuItem.Name = "savePlaylistAsToolStripMenuItem";
			this.savePlaylistAsToolStripMenuItem.Text = "Save playlist as...";
			this.savePlaylistAsToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripButton_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			// 
			// importToolStripMenuItem
			// 
			this.importToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fromPreviousVersionToolStripMenuItem});
			this.importToolStripMenuItem.Name = "importToolStripMenuItem";
			this.importToolStripMenuItem.Text = "Import";
			// 
			// fromPreviousVersionToolStripMenuItem
			// 
			this.fromPreviousVersionToolStripMenuItem.Name = "fromPreviousVersionToolStripMenuItem";
			this.fromPreviousVersionToolStripMenuItem.Text = "From previous version...";
			this.fromPreviousVersionToolStripMenuItem.Click += new System.EventHandler(this.fromPreviousVersionToolStripMenuItem_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Text = "E&xit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// toolsToolStripMenuItem
			// 
			this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.lyricsEditorToolStripMenuItem,
			this.findRelatedMusicToolStripMenuItem,
			this.toolStripSeparator9,
			this.createEVRERELAccountToolStripMenuItem,
			this.languageToolStripMenuItem});
			this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
			this.toolsToolStripMenuItem.Text = "&Tools";
			// 
			// lyricsEditorToolStripMenuItem
			// 
			this.lyricsEditorToolStripMenuItem.Name = "lyricsEditorToolStripMenuItem";
			this.lyricsEditorToolStripMenuItem.Text = "Lyrics editor";
			this.lyricsEditorToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonLyrics_Click);
			// 
			// findRelatedMusicToolStripMenuItem
			// 
			this.findRelatedMusicToolStripMenuItem.Name = "findRelatedMusicToolStripMenuItem";
			this.findRelatedMusicToolStripMenuItem.Text = "Find related music";
			this.findRelatedMusicToolStripMenuItem.Click += new System.EventHandler(this.findRelatedMusicToolStripMenuItem_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			// 
			// createEVRERELAccountToolStripMenuItem
			// 
			this.createEVRERELAccountToolStripMenuItem.Name = "createEVRERELAccountToolStripMenuItem";
			this.createEVRERELAccountToolStripMenuItem.Text = "Create online library account...";
			this.createEVRERELAccountToolStripMenuItem.Click += new System.EventHandler(this.createEVRERELAccountToolStripMenuItem_Click);
			// 
			// languageToolStripMenuItem
			// 
			this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.englishToolStripMenuItem,
			this.swedishToolStripMenuItem});
			this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
			this.languageToolStripMenuItem.Text = "Language";
			// 
			// englishToolStripMenuItem
			// 
			this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
			this.englishToolStripMenuItem.Text = "English";
			this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
			// 
			// swedishToolStripMenuItem
			// 
			this.swedishToolStripMenuItem.Name = "swedishToolStripMenuItem";
			this.swedishToolStripMenuItem.Text = "Svenska";
			this.swedishToolStripMenuItem.Click += new System.EventHandler(this.swedishToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.helpToolStripMenuItem1,
			this.toolStripSeparator10,
			this.activateToolStripMenuItem,
			this.purchaseFullVersionToolStripMenuItem,
			this.toolStripSeparator11,
			this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Text = "&Help";
			// 
			// helpToolStripMenuItem1
			// 
			this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
			this.helpToolStripMenuItem1.Text = "Help";
			this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripButton_Click);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			// 
			// activateToolStripMenuItem
			// 
			this.activateToolStripMenuItem.Name = "activateToolStripMenuItem";
			this.activateToolStripMenuItem.Text = "Activate...";
			this.activateToolStripMenuItem.Click += new System.EventHandler(this.activateToolStripMenuItem_Click);
			// 
			// purchaseFullVersionToolStripMenuItem
			// 
			this.purchaseFullVersionToolStripMenuItem.Name = "purchaseFullVersionToolStripMenuItem";
			this.purchaseFullVersionToolStripMenuItem.Text = "Purchase full version";
			this.purchaseFullVersionToolStripMenuItem.Click += new System.EventHandler(this.purchaseFullVersionToolStripMenuItem_Click);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Text = "About...";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// menuStrip1
			// 
			this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileToolStripMenuItem,
			this.toolsToolStripMenuItem,
			this.helpToolStripMenuItem});
			this.menuStrip1.Name = "menuStrip1";
			// 
			// btnScan
			// 
			this.btnScan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnScan.Name = "btnScan";
			this.btnScan.Text = "Add location";
			this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
			// 
			// newToolStripButton
			// 
			this.newToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.newToolStripButton.Name = "newToolStripButton";
			this.newToolStripButton.Text = "New playlist";
			this.newToolStripButton.Click += new System.EventHandler(this.newToolStripButton_Click);
			// 
			// saveToolStripButton
			// 
			this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.saveToolStripButton.Name = "saveToolStripButton";
			this.saveToolStripButton.Text = "Save playlist";
			this.saveToolStripButton.Click += new System.EventHandler(this.saveToolStripButton_Click);
			// 
			// toolStripButtonNewAudiobook
			// 
			this.toolStripButtonNewAudiobook.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonNewAudiobook.Name = "toolStripButtonNewAudiobook";
			this.toolStripButtonNewAudiobook.Text = "New audiobook";
			this.toolStripButtonNewAudiobook.Click += new System.EventHandler(this.toolStripButtonNewAudiobook_Click);
			// 
			// toolStripButtonAutoPlaylist
			// 
			this.toolStripButtonAutoPlaylist.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonAutoPlaylist.Name = "toolStripButtonAutoPlaylist";
			this.toolStripButtonAutoPlaylist.Text = "New auto playlist";
			this.toolStripButtonAutoPlaylist.Click += new System.EventHandler(this.toolStripButtonAutoPlaylist_Click);
			// 
			// toolStripSeparator
			// 
			this.toolStripSeparator.Name = "toolStripSeparator";
			// 
			// toolStripButtonLyrics
			// 
			this.toolStripButtonLyrics.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonLyrics.Name = "toolStripButtonLyrics";
			this.toolStripButtonLyrics.Text = "Lyrics";
			this.toolStripButtonLyrics.Click += new System.EventHandler(this.toolStripButtonLyrics_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			// 
			// tscSearch
			// 
			this.tscSearch.Name = "tscSearch";
			this.tscSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tscSearch_KeyUp);
			// 
			// toolStripMenuItemTitle
			// 
			this.toolStripMenuItemTitle.Name = "toolStripMenuItemTitle";
			this.toolStripMenuItemTitle.Text = "Title";
			this.toolStripMenuItemTitle.Checked = true;
			this.toolStripMenuItemTitle.CheckOnClick = true;
			this.toolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
			// 
			// toolStripMenuItemArtist
			// 
			this.toolStripMenuItemArtist.Name = "toolStripMenuItemArtist";
			this.toolStripMenuItemArtist.Text = "Artist";
			this.toolStripMenuItemArtist.Checked = true;
			this.toolStripMenuItemArtist.CheckOnClick = true;
			this.toolStripMenuItemArtist.CheckState = System.Windows.Forms.CheckState.Checked;
			// 
			// toolStripMenuItemAlbum
			// 
			this.toolStripMenuItemAlbum.Name = "toolStripMenuItemAlbum";
			this.toolStripMenuItemAlbum.Text = "Album";
			this.toolStripMenuItemAlbum.Checked = true;
			this.toolStripMenuItemAlbum.CheckOnClick = true;
			this.toolStripMenuItemAlbum.CheckState = System.Windows.Forms.CheckState.Checked;
			// 
			// toolStripDropDownButtonSearch
			// 
			this.toolStripDropDownButtonSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripDropDownButtonSearch.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItemTitle,
			this.toolStripMenuItemArtist,
			this.toolStripMenuItemAlbum});
			this.toolStripDropDownButtonSearch.Name = "toolStripDropDownButtonSearch";
			this.toolStripDropDownButtonSearch.Text = "Search in";
			this.toolStripDropDownButtonSearch.Click += new System.EventHandler(this.toolStripDropDownButtonSearch_Click);
			this.toolStripDropDownButtonSearch.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripDropDownButtonSearch_DropDownItemClicked);
			// 
			// toolStripButtonSearch
			// 
			this.toolStripButtonSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonSearch.Name = "toolStripButtonSearch";
			this.toolStripButtonSearch.Text = "Search";
			this.toolStripButtonSearch.Click += new System.EventHandler(this.toolStripButtonSearch_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			// 
			// helpToolStripButton
			// 
			this.helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.helpToolStripButton.Name = "helpToolStripButton";
			this.helpToolStripButton.Text = "Help";
			this.helpToolStripButton.Click += new System.EventHandler(this.helpToolStripButton_Click);
			// 
			// toolStripLabel1
			// 
			this.toolStripLabel1.IsLink = true;
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Text = "www.vendor-site.example";
			this.toolStripLabel1.Click += new System.EventHandler(this.toolStripLabel1_Click);
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.btnScan,
			this.newToolStripButton,
			this.saveToolStripButton,
			this.toolStripButtonNewAudiobook,
			this.toolStripButtonAutoPlaylist,
			this.toolStripSeparator,
			this.toolStripButtonLyrics,
			this.toolStripSeparator2,
			this.tscSearch,
			this.toolStripDropDownButtonSearch,
			this.toolStripButtonSearch,
			this.toolStripSeparator3,
			this.helpToolStripButton,
			this.toolStripLabel1});
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Spring = true;
			this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// toolStripProgressBarCopy
			// 
			this.toolStripProgressBarCopy.Name = "toolStripProgressBarCopy";
			this.toolStripProgressBarCopy.Step = 1;
			this.toolStripProgressBarCopy.Visible = false;
			// 
			// toolStripStatusLabelAd
			// 
			this.toolStripStatusLabelAd.IsLink = true;
			this.toolStripStatusLabelAd.Name = "toolStripStatusLabelAd";
			this.toolStripStatusLabelAd.Click += new System.EventHandler(this.toolStripStatusLabelAd_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripStatusLabel1,
			this.toolStripProgressBarCopy,
			this.toolStripStatusLabelAd});
			this.statusStrip1.Name = "statusStrip1";
			// 
			// toolStripMenuItemFindRelated
			// 
			this.toolStripMenuItemFindRelated.Name = "toolStripMenuItemFindRelated";
			this.toolStripMenuItemFindRelated.Text = "Find related music";
			// 
			// findMoreFromTheSameArtistToolStripMenuItem
			// 
			this.findMoreFromTheSameArtistToolStripMenuItem.Name = "findMoreFromTheSameArtistToolStripMenuItem";
			this.findMoreFromTheSameArtistToolStripMenuItem.Text = "More from the same artist";
			// 
			// findMoreFromTheSameAlbumToolStripMenuItem
			// 
			this.findMoreFromTheSameAlbumToolStripMenuItem.Name = "findMoreFromTheSameAlbumToolStripMenuItem";
			this.findMoreFromTheSameAlbumToolStripMenuItem.Text = "More from the same album";
			// 
			// viewLyricsToolStripMenuItem
			// 
			this.viewLyricsToolStripMenuItem.Name = "viewLyricsToolStripMenuItem";
			this.viewLyricsToolStripMenuItem.Text = "View lyrics";
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItemFindRelated,
			this.findMoreFromTheSameArtistToolStripMenuItem,
			this.findMoreFromTheSameAlbumToolStripMenuItem,
			this.viewLyricsToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
			// 
			// toolStripMenuItem1Edit
			// 
			this.toolStripMenuItem1Edit.Name = "toolStripMenuItem1Edit";
			this.toolStripMenuItem1Edit.Text = "Edit";
			// 
			// toolStripMenuItem1Delete
			// 
			this.toolStripMenuItem1Delete.Name = "toolStripMenuItem1Delete";
			this.toolStripMenuItem1Delete.Text = "Remove";
			// 
			// contextMenuStrip2
			// 
			this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItem1Edit,
			this.toolStripMenuItem1Delete});
			this.contextMenuStrip2.Name = "contextMenuStrip2";
			this.contextMenuStrip2.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip2_Opening);
			this.contextMenuStrip2.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip2_ItemClicked);
			// 
			// tvLibrary
			// 
			this.tvLibrary.ContextMenuStrip = this.contextMenuStrip2;
			this.tvLibrary.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvLibrary.HideSelection = false;
			this.tvLibrary.Name = "tvLibrary";
			this.tvLibrary.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
			treeNode6,
			treeNode7,
			treeNode8,
			treeNode16});
			this.tvLibrary.Click += new System.EventHandler(this.tvLibrary_Click);
			this.tvLibrary.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tvLibrary_KeyUp);
			this.tvLibrary.MouseEnter += new System.EventHandler(this.tvLibrary_MouseEnter);
			this.tvLibrary.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvLibrary_NodeMouseClick);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Name = "label1";
			this.label1.Text = "Title";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Name = "label2";
			this.label2.Text = "Artist";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Name = "label3";
			this.label3.Text = "Album";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Name = "label4";
			this.label4.Text = "Year";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Name = "label5";
			this.label5.Text = "Genre";
			// 
			// txtTitle
			// 
			this.txtTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtTitle.Name = "txtTitle";
			// 
			// txtArtist
			// 
			this.txtArtist.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtArtist.Name = "txtArtist";
			// 
			// txtAlbum
			// 
			this.txtAlbum.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtAlbum.Name = "txtAlbum";
			// 
			// txtYear
			// 
			this.txtYear.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtYear.Name = "txtYear";
			// 
			// cbGenre
			// 
			this.cbGenre.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cbGenre.Name = "cbGenre";
			// 
			// btnSearch
			// 
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Text = "Search";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.txtTitle, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.txtArtist, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.label3, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.txtAlbum, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.label4, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.txtYear, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.label5, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.cbGenre, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.btnSearch, 1, 5);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 6;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.tableLayoutPanel1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Text = "Find songs";
			// 
			// radioButtonArtist
			// 
			this.radioButtonArtist.AutoSize = true;
			this.radioButtonArtist.Checked = true;
			this.radioButtonArtist.Name = "radioButtonArtist";
			this.radioButtonArtist.Text = "Artist";
			this.radioButtonArtist.CheckedChanged += new System.EventHandler(this.radioButtonArtist_CheckedChanged);
			this.radioButtonArtist.Click += new System.EventHandler(this.radioButtonArtist_Click);
			// 
			// radioButtonAlbum
			// 
			this.radioButtonAlbum.AutoSize = true;
			this.radioButtonAlbum.Name = "radioButtonAlbum";
			this.radioButtonAlbum.Text = "Album";
			this.radioButtonAlbum.Click += new System.EventHandler(this.radioButtonAlbum_Click);
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.Controls.Add(this.radioButtonArtist);
			this.flowLayoutPanel1.Controls.Add(this.radioButtonAlbum);
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			// 
			// listBoxCategories
			// 
			this.listBoxCategories.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBoxCategories.Name = "listBoxCategories";
			this.listBoxCategories.SelectedIndexChanged += new System.EventHandler(this.listBoxCategories_SelectedIndexChanged);
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.ColumnCount = 1;
			this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel1, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.listBoxCategories, 0, 1);
			this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 2;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.tvLibrary);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Text = "Library";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.groupBox1);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Text = "Search";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.tableLayoutPanel3);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Text = "Categories";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// SongID
			// 
			this.SongID.DataPropertyName = "ID";
			this.SongID.HeaderText = "ID";
			this.SongID.Name = "SongID";
			this.SongID.Visible = false;
			// 
			// SongTitle
			// 
			this.SongTitle.DataPropertyName = "Title";
			this.SongTitle.HeaderText = "Title";
			this.SongTitle.Name = "SongTitle";
			// 
			// SongArtist
			// 
			this.SongArtist.DataPropertyName = "Artist";
			this.SongArtist.HeaderText = "Artist";
			this.SongArtist.Name = "SongArtist";
			// 
			// SongAlbum
			// 
			this.SongAlbum.DataPropertyName = "Album";
			this.SongAlbum.HeaderText = "Album";
			this.SongAlbum.Name = "SongAlbum";
			// 
			// SongGenre
			// 
			this.SongGenre.DataPropertyName = "Genre";
			this.SongGenre.HeaderText = "Genre";
			this.SongGenre.Name = "SongGenre";
			// 
			// SongYear
			// 
			this.SongYear.DataPropertyName = "Year";
			this.SongYear.HeaderText = "Year";
			this.SongYear.Name = "SongYear";
			// 
			// SongPath
			// 
			this.SongPath.DataPropertyName = "Path";
			this.SongPath.HeaderText = "Path";
			this.SongPath.Name = "SongPath";
			this.SongPath.ReadOnly = true;
			// 
			// SongDuration
			// 
			this.SongDuration.DataPropertyName = "Duration";
			this.SongDuration.HeaderText = "Length";
			this.SongDuration.Name = "SongDuration";
			this.SongDuration.ReadOnly = true;
			// 
			// Location
			// 
			this.Location.HeaderText = "Location";
			this.Location.Name = "Location";
			this.Location.ReadOnly = true;
			// 
			// LocationID
			// 
			this.LocationID.DataPropertyName = "LocationID";
			this.LocationID.HeaderText = "LocationID";
			this.LocationID.Name = "LocationID";
			this.LocationID.Visible = false;
			// 
			// dgLibrary
			// 
			this.dgLibrary.AllowUserToAddRows = false;
			this.dgLibrary.AutoGenerateColumns = false;
			this.dgLibrary.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.SongID,
			this.SongTitle,
			this.SongArtist,
			this.SongAlbum,
			this.SongGenre,
			this.SongYear,
			this.SongPath,
			this.SongDuration,
			this.Location,
			this.LocationID});
			this.dgLibrary.ContextMenuStrip = this.contextMenuStrip1;
			this.dgLibrary.DataSource = this.musicLibraryBindingSource;
			this.dgLibrary.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgLibrary.Name = "dgLibrary";
			this.dgLibrary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgLibrary.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgLibrary_CellClick);
			this.dgLibrary.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgLibrary_CellDoubleClick);
			this.dgLibrary.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgLibrary_CellMouseClick);
			this.dgLibrary.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgLibrary_CellMouseDown);
			this.dgLibrary.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgLibrary_CellValueChanged);
			this.dgLibrary.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgLibrary_RowsAdded);
			this.dgLibrary.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgLibrary_RowsRemoved);
			this.dgLibrary.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgLibrary_UserDeletedRow);
			this.dgLibrary.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgLibrary_UserDeletingRow);
			this.dgLibrary.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgLibrary_DragDrop);
			this.dgLibrary.DragOver += new System.Windows.Forms.DragEventHandler(this.dgLibrary_DragOver);
			this.dgLibrary.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgLibrary_MouseDown);
			this.dgLibrary.MouseEnter += new System.EventHandler(this.dgLibrary_MouseEnter);
			this.dgLibrary.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dgLibrary_MouseMove);
			// 
			// newToolStripButton1
			// 
			this.newToolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.newToolStripButton1.Name = "newToolStripButton1";
			this.newToolStripButton1.Text = "New";
			this.newToolStripButton1.Click += new System.EventHandler(this.newToolStripButton1_Click);
			// 
			// openToolStripButton
			// 
			this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.openToolStripButton.Name = "openToolStripButton";
			this.openToolStripButton.Text = "Open";
			this.openToolStripButton.Click += new System.EventHandler(this.openToolStripButton_Click);
			// 
			// saveToolStripButton1
			// 
			this.saveToolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.saveToolStripButton1.Name = "saveToolStripButton1";
			this.saveToolStripButton1.Text = "Save";
			this.saveToolStripButton1.Click += new System.EventHandler(this.saveToolStripButton1_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			// 
			// cutToolStripButton
			// 
			this.cutToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.cutToolStripButton.Name = "cutToolStripButton";
			this.cutToolStripButton.Text = "Cut";
			this.cutToolStripButton.Click += new System.EventHandler(this.cutToolStripButton_Click);
			// 
			// copyToolStripButton
			// 
			this.copyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.copyToolStripButton.Name = "copyToolStripButton";
			this.copyToolStripButton.Text = "Copy";
			this.copyToolStripButton.Click += new System.EventHandler(this.copyToolStripButton_Click);
			// 
			// pasteToolStripButton
			// 
			this.pasteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.pasteToolStripButton.Name = "pasteToolStripButton";
			this.pasteToolStripButton.Text = "Paste";
			this.pasteToolStripButton.Click += new System.EventHandler(this.pasteToolStripButton_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			// 
			// toolStripButtonFindLyrics
			// 
			this.toolStripButtonFindLyrics.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonFindLyrics.Name = "toolStripButtonFindLyrics";
			this.toolStripButtonFindLyrics.Text = "Find on the web";
			this.toolStripButtonFindLyrics.Click += new System.EventHandler(this.toolStripButtonFindLyrics_Click);
			// 
			// toolStripButtonSyncLyrics
			// 
			this.toolStripButtonSyncLyrics.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonSyncLyrics.Name = "toolStripButtonSyncLyrics";
			this.toolStripButtonSyncLyrics.Text = "Synchronize";
			this.toolStripButtonSyncLyrics.Click += new System.EventHandler(this.toolStripButtonSyncLyrics_Click);
			// 
			// toolStripButtonRemoveSyncLyrics
			// 
			this.toolStripButtonRemoveSyncLyrics.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonRemoveSyncLyrics.Name = "toolStripButtonRemoveSyncLyrics";
			this.toolStripButtonRemoveSyncLyrics.Text = "Remove timing";
			this.toolStripButtonRemoveSyncLyrics.Click += new System.EventHandler(this.toolStripButtonRemoveSyncLyrics_Click);
			// 
			// toolStripButtonSaveKaraokeAsLrc
			// 
			this.toolStripButtonSaveKaraokeAsLrc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonSaveKaraokeAsLrc.Name = "toolStripButtonSaveKaraokeAsLrc";
			this.toolStripButtonSaveKaraokeAsLrc.Text = "Save as .lrc";
			this.toolStripButtonSaveKaraokeAsLrc.Click += new System.EventHandler(this.toolStripButtonSaveKaraokeAsLrc_Click);
			// 
			// toolStripButtonShowKaraoke
			// 
			this.toolStripButtonShowKaraoke.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonShowKaraoke.Name = "toolStripButtonShowKaraoke";
			this.toolStripButtonShowKaraoke.Text = "Karaoke";
			this.toolStripButtonShowKaraoke.CheckOnClick = true;
			this.toolStripButtonShowKaraoke.Click += new System.EventHandler(this.toolStripButtonShowKaraoke_Click);
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			// 
			// toolStripButtonCancelEdit
			// 
			this.toolStripButtonCancelEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonCancelEdit.Name = "toolStripButtonCancelEdit";
			this.toolStripButtonCancelEdit.Text = "Close";
			this.toolStripButtonCancelEdit.Click += new System.EventHandler(this.toolStripButtonCancelEdit_Click);
			// 
			// toolStrip2
			// 
			this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.newToolStripButton1,
			this.openToolStripButton,
			this.saveToolStripButton1,
			this.toolStripSeparator7,
			this.cutToolStripButton,
			this.copyToolStripButton,
			this.pasteToolStripButton,
			this.toolStripSeparator8,
			this.toolStripButtonFindLyrics,
			this.toolStripButtonSyncLyrics,
			this.toolStripButtonRemoveSyncLyrics,
			this.toolStripButtonSaveKaraokeAsLrc,
			this.toolStripButtonShowKaraoke,
			this.toolStripSeparator12,
			this.toolStripButtonCancelEdit});
			this.toolStrip2.Name = "toolStrip2";
			// 
			// textBoxLyrics
			// 
			this.textBoxLyrics.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxLyrics.Multiline = true;
			this.textBoxLyrics.Name = "textBoxLyrics";
			this.textBoxLyrics.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxLyrics.Click += new System.EventHandler(this.textBoxLyrics_Click);
			// 
			// tableLayoutPanelLyrics
			// 
			this.tableLayoutPanelLyrics.ColumnCount = 1;
			this.tableLayoutPanelLyrics.Controls.Add(this.toolStrip2, 0, 0);
			this.tableLayoutPanelLyrics.Controls.Add(this.textBoxLyrics, 0, 1);
			this.tableLayoutPanelLyrics.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelLyrics.Name = "tableLayoutPanelLyrics";
			this.tableLayoutPanelLyrics.RowCount = 2;
			this.tableLayoutPanelLyrics.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelLyrics.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelLyrics.Visible = false;
			// 
			// toolStripLabel2
			// 
			this.toolStripLabel2.Name = "toolStripLabel2";
			this.toolStripLabel2.Text = "Playlist";
			// 
			// toolStripButtonAddAll
			// 
			this.toolStripButtonAddAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonAddAll.Name = "toolStripButtonAddAll";
			this.toolStripButtonAddAll.Text = "Add all";
			this.toolStripButtonAddAll.Click += new System.EventHandler(this.toolStripButtonAddAll_Click);
			// 
			// toolStripButtonDelOne
			// 
			this.toolStripButtonDelOne.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonDelOne.Name = "toolStripButtonDelOne";
			this.toolStripButtonDelOne.Text = "Remove song";
			this.toolStripButtonDelOne.Click += new System.EventHandler(this.toolStripButtonDelOne_Click);
			// 
			// toolStripButtonClearPlaylist
			// 
			this.toolStripButtonClearPlaylist.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonClearPlaylist.Name = "toolStripButtonClearPlaylist";
			this.toolStripButtonClearPlaylist.Text = "Clear";
			this.toolStripButtonClearPlaylist.Click += new System.EventHandler(this.toolStripButtonClearPlaylist_Click);
			// 
			// toolStripButtonCopyPlaylist
			// 
			this.toolStripButtonCopyPlaylist.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonCopyPlaylist.Name = "toolStripButtonCopyPlaylist";
			this.toolStripButtonCopyPlaylist.Text = "Copy to folder...";
			this.toolStripButtonCopyPlaylist.Click += new System.EventHandler(this.toolStripButtonCopyPlaylist_Click);
			// 
			// toolStrip3
			// 
			this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripLabel2,
			this.toolStripButtonAddAll,
			this.toolStripButtonDelOne,
			this.toolStripButtonClearPlaylist,
			this.toolStripButtonCopyPlaylist});
			this.toolStrip3.Name = "toolStrip3";
			// 
			// Title
			// 
			this.Title.DataPropertyName = "Title";
			this.Title.HeaderText = "Title";
			this.Title.Name = "Title";
			// 
			// Artist
			// 
			this.Artist.DataPropertyName = "Artist";
			this.Artist.HeaderText = "Artist";
			this.Artist.Name = "Artist";
			// 
			// Path
			// 
			this.Path.DataPropertyName = "Path";
			this.Path.HeaderText = "Path";
			this.Path.Name = "Path";
			// 
			// Genre
			// 
			this.Genre.DataPropertyName = "Genre";
			this.Genre.HeaderText = "Genre";
			this.Genre.Name = "Genre";
			// 
			// ID
			// 
			this.ID.DataPropertyName = "ID";
			this.ID.HeaderText = "ID";
			this.ID.Name = "ID";
			// 
			// dgvPlaylist
			// 
			this.dgvPlaylist.AllowDrop = true;
			this.dgvPlaylist.AllowUserToAddRows = false;
			this.dgvPlaylist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Title,
			this.Artist,
			this.Path,
			this.Genre,
			this.ID});
			this.dgvPlaylist.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvPlaylist.MultiSelect = false;
			this.dgvPlaylist.Name = "dgvPlaylist";
			this.dgvPlaylist.ReadOnly = true;
			this.dgvPlaylist.RowHeadersVisible = false;
			this.dgvPlaylist.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvPlaylist.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPlaylist_CellDoubleClick);
			this.dgvPlaylist.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgvPlaylist_UserDeletedRow);
			this.dgvPlaylist.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgvPlaylist_DragDrop);
			this.dgvPlaylist.DragEnter += new System.Windows.Forms.DragEventHandler(this.dgvPlaylist_DragEnter);
			this.dgvPlaylist.MouseEnter += new System.EventHandler(this.dgvPlaylist_MouseEnter);
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 1;
			this.tableLayoutPanel2.Controls.Add(this.toolStrip3, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.dgvPlaylist, 0, 1);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 2;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			// 
			// axWindowsMediaPlayer2
			// 
			this.axWindowsMediaPlayer2.Dock = System.Windows.Forms.DockStyle.Top;
			this.axWindowsMediaPlayer2.Name = "axWindowsMediaPlayer2";
			this.axWindowsMediaPlayer2.Size = new System.Drawing.Size(300, 60);
			this.axWindowsMediaPlayer2.PlayStateChange += new AxWMPLib._WMPOCXEvents_PlayStateChangeEventHandler(this.axWindowsMediaPlayer2_PlayStateChange);
			this.axWindowsMediaPlayer2.PositionChange += new AxWMPLib._WMPOCXEvents_PositionChangeEventHandler(this.axWindowsMediaPlayer2_PositionChange);
			// 
			// webBrowser1
			// 
			this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowser1.Name = "webBrowser1";
			this.webBrowser1.ScriptErrorsSuppressed = true;
			this.webBrowser1.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowser1_Navigating);
			// 
			// splitContainer4
			// 
			this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer4.Name = "splitContainer4";
			this.splitContainer4.Panel1.Controls.Add(this.tableLayoutPanel2);
			this.splitContainer4.Panel2.Controls.Add(this.webBrowser1);
			this.splitContainer4.Panel2.Controls.Add(this.axWindowsMediaPlayer2);
			this.splitContainer4.Size = new System.Drawing.Size(776, 326);
			this.splitContainer4.SplitterDistance = 450;
			// 
			// splitContainer3
			// 
			this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer3.Name = "splitContainer3";
			this.splitContainer3.Panel1.Controls.Add(this.dgLibrary);
			this.splitContainer3.Panel1.Controls.Add(this.tableLayoutPanelLyrics);
			this.splitContainer3.Size = new System.Drawing.Size(776, 300);
			this.splitContainer3.Panel2Collapsed = true;
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Panel1.Controls.Add(this.splitContainer3);
			this.splitContainer2.Panel2.Controls.Add(this.splitContainer4);
			this.splitContainer2.Size = new System.Drawing.Size(776, 630);
			this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainer2.SplitterDistance = 300;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
			this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
			this.splitContainer1.Size = new System.Drawing.Size(1000, 630);
			this.splitContainer1.SplitterDistance = 220;
			// 
			// toolStripContainer1
			// 
			this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.statusStrip1);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.splitContainer1);
			this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStripContainer1.Name = "toolStripContainer1";
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.menuStrip1);
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
			// 
			// timerSongCount
			// 
			this.timerSongCount.Enabled = true;
			this.timerSongCount.Interval = 10000;
			this.timerSongCount.Tick += new System.EventHandler(this.timerSongCount_Tick);
			// 
			// timerLyrics
			// 
			this.timerLyrics.Interval = 500;
			this.timerLyrics.Tick += new System.EventHandler(this.timerLyrics_Tick);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.Filter = "Playlist (*.m3u)|*.m3u|All files (*.*)|*.*";
			// 
			// musicLibraryBindingSource
			// 
			this.musicLibraryBindingSource.DataMember = "MusicLibrary";
			this.musicLibraryBindingSource.DataSource = this.musicLibraryDS;
			// 
			// musicLibraryDS
			// 
			this.musicLibraryDS.DataSetName = "MusicLibraryDS";
			this.musicLibraryDS.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1000, 700);
			this.Controls.Add(this.toolStripContainer1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "Form1";
			this.Text = "MP3 CD Organizer";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
