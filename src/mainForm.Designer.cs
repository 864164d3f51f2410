namespace PocketBar {
    partial class mainForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.tabs = new System.Windows.Forms.TabControl();
            this.settingsTab = new System.Windows.Forms.TabPage();
            this.orderShuffleTracks = new System.Windows.Forms.RadioButton();
            this.orderShuffleDirectories = new System.Windows.Forms.RadioButton();
            this.orderShuffleAlbums = new System.Windows.Forms.RadioButton();
            this.orderRepeatTrack = new System.Windows.Forms.RadioButton();
            this.orderRepeatPlaylist = new System.Windows.Forms.RadioButton();
            this.orderDefault = new System.Windows.Forms.RadioButton();
            this.orderLabel = new System.Windows.Forms.Label();
            this.volumeLabel = new System.Windows.Forms.Label();
            this.volumeBar = new System.Windows.Forms.TrackBar();
            this.playlistsTab = new System.Windows.Forms.TabPage();
            this.playlists = new System.Windows.Forms.ListBox();
            this.playlistTab = new System.Windows.Forms.TabPage();
            this.playlist = new System.Windows.Forms.ListView();
            this.playlistHeader = new System.Windows.Forms.ColumnHeader();
            this.enqueueButton = new System.Windows.Forms.Button();
            this.playTrackButton = new System.Windows.Forms.Button();
            this.searchTab = new System.Windows.Forms.TabPage();
            this.enqueueSearchButton = new System.Windows.Forms.Button();
            this.playSearchButton = new System.Windows.Forms.Button();
            this.searchResultsIndex = new System.Windows.Forms.ListBox();
            this.searchButton = new System.Windows.Forms.Button();
            this.searchBox = new System.Windows.Forms.TextBox();
            this.nowPlayingTab = new System.Windows.Forms.TabPage();
            this.albumArt = new System.Windows.Forms.PictureBox();
            this.playbackControls = new System.Windows.Forms.Panel();
            this.prevButton = new System.Windows.Forms.PictureBox();
            this.stopButton = new System.Windows.Forms.PictureBox();
            this.nextButton = new System.Windows.Forms.PictureBox();
            this.pauseButton = new System.Windows.Forms.PictureBox();
            this.playButton = new System.Windows.Forms.PictureBox();
            this.progressBar = new System.Windows.Forms.TrackBar();
            this.logoDark = new System.Windows.Forms.PictureBox();
            this.albumLabel = new System.Windows.Forms.Label();
            this.artistLabel = new System.Windows.Forms.Label();
            this.timeLabel = new System.Windows.Forms.Label();
            this.logo = new System.Windows.Forms.PictureBox();
            this.titleLabel = new System.Windows.Forms.Label();
            this.yearLabel = new System.Windows.Forms.Label();
            this.background = new System.Windows.Forms.PictureBox();
            this.debugTab = new System.Windows.Forms.TabPage();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.debugBox = new System.Windows.Forms.TextBox();
            this.progressTimer = new System.Windows.Forms.Timer();
            this.sip = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.serverPanel = new System.Windows.Forms.Panel();
            this.status = new System.Windows.Forms.Label();
            this.serverIPLabel = new System.Windows.Forms.Label();
            this.serverPortLabel = new System.Windows.Forms.Label();
            this.serverPort = new System.Windows.Forms.NumericUpDown();
            this.connectButton = new System.Windows.Forms.Button();
            this.serverIP = new System.Windows.Forms.TextBox();
            this.infoTimer = new System.Windows.Forms.Timer();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.toggleServer = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.volumeUpTimer = new System.Windows.Forms.Timer();
            this.volumeDownTimer = new System.Windows.Forms.Timer();
            this.settingsPanel = new System.Windows.Forms.Panel();
            this.skinBox = new System.Windows.Forms.ListBox();
            this.skinButton = new System.Windows.Forms.Button();
            this.skinLabel = new System.Windows.Forms.Label();
            this.connectTimer = new System.Windows.Forms.Timer();
            this.searchResults = new System.Windows.Forms.ListView();
            this.searchResultsHeader = new System.Windows.Forms.ColumnHeader();
            this.tabs.SuspendLayout();
            this.settingsTab.SuspendLayout();
            this.playlistsTab.SuspendLayout();
            this.playlistTab.SuspendLayout();
            this.searchTab.SuspendLayout();
            this.nowPlayingTab.SuspendLayout();
            this.playbackControls.SuspendLayout();
            this.debugTab.SuspendLayout();
            this.serverPanel.SuspendLayout();
            this.settingsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabs
            // 
            this.tabs.Controls.Add(this.settingsTab);
            this.tabs.Controls.Add(this.playlistsTab);
            this.tabs.Controls.Add(this.playlistTab);
            this.tabs.Controls.Add(this.searchTab);
            this.tabs.Controls.Add(this.nowPlayingTab);
            this.tabs.Controls.Add(this.debugTab);
            this.tabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabs.Location = new System.Drawing.Point(0, 0);
            this.tabs.Name = "tabs";
            this.tabs.SelectedIndex = 0;
            this.tabs.Size = new System.Drawing.Size(240, 268);
            this.tabs.TabIndex = 11;
            this.tabs.GotFocus += new System.EventHandler(this.tabs_GotFocus);
            // 
            // settingsTab
            // 
            this.settingsTab.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(234)))));
            this.settingsTab.Controls.Add(this.orderShuffleTracks);
            this.settingsTab.Controls.Add(this.orderShuffleDirectories);
            this.settingsTab.Controls.Add(this.orderShuffleAlbums);
            this.settingsTab.Controls.Add(this.orderRepeatTrack);
            this.settingsTab.Controls.Add(this.orderRepeatPlaylist);
            this.settingsTab.Controls.Add(this.orderDefault);
            this.settingsTab.Controls.Add(this.orderLabel);
            this.settingsTab.Controls.Add(this.volumeLabel);
            this.settingsTab.Controls.Add(this.volumeBar);
            this.settingsTab.Location = new System.Drawing.Point(0, 0);
            this.settingsTab.Name = "settingsTab";
            this.settingsTab.Size = new System.Drawing.Size(240, 245);
            this.settingsTab.Text = "#";
            // 
            // orderShuffleTracks
            // 
            this.orderShuffleTracks.BackColor = System.Drawing.Color.Transparent;
            this.orderShuffleTracks.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(105)))), ((int)(((byte)(110)))));
            this.orderShuffleTracks.Location = new System.Drawing.Point(96, 143);
            this.orderShuffleTracks.Name = "orderShuffleTracks";
            this.orderShuffleTracks.Size = new System.Drawing.Size(113, 18);
            this.orderShuffleTracks.TabIndex = 17;
            this.orderShuffleTracks.Text = "Shuffle (tracks)";
            this.orderShuffleTracks.Click += new System.EventHandler(this.orderShuffleTracks_Click_1);
            // 
            // orderShuffleDirectories
            // 
            this.orderShuffleDirectories.BackColor = System.Drawing.Color.Transparent;
            this.orderShuffleDirectories.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(105)))), ((int)(((byte)(110)))));
            this.orderShuffleDirectories.Location = new System.Drawing.Point(96, 119);
            this.orderShuffleDirectories.Name = "orderShuffleDirectories";
            this.orderShuffleDirectories.Size = new System.Drawing.Size(132, 18);
            this.orderShuffleDirectories.TabIndex = 16;
            this.orderShuffleDirectories.Text = "Shuffle (folders)";
            this.orderShuffleDirectories.Click += new System.EventHandler(this.orderShuffleDirectories_Click_1);
            // 
            // orderShuffleAlbums
            // 
            this.orderShuffleAlbums.BackColor = System.Drawing.Color.Transparent;
            this.orderShuffleAlbums.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(105)))), ((int)(((byte)(110)))));
            this.orderShuffleAlbums.Location = new System.Drawing.Point(96, 95);
            this.orderShuffleAlbums.Name = "orderShuffleAlbums";
            this.orderShuffleAlbums.Size = new System.Drawing.Size(113, 18);
            this.orderShuffleAlbums.TabIndex = 15;
            this.orderShuffleAlbums.Text = "Shuffle (albums)";
            this.orderShuffleAlbums.Click += new System.EventHandler(this.orderShuffleAlbums_Click_1);
            // 
            // orderRepeatTrack
            // 
            this.orderRepeatTrack.BackColor = System.Drawing.Color.Transparent;
            this.orderRepeatTrack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(105)))), ((int)(((byte)(110)))));
            this.orderRepeatTrack.Location = new System.Drawing.Point(96, 71);
            this.orderRepeatTrack.Name = "orderRepeatTrack";
            this.orderRepeatTrack.Size = new System.Drawing.Size(113, 18);
            this.orderRepeatTrack.TabIndex = 14;
            this.orderRepeatTrack.Text = "Repeat (track)";
            this.orderRepeatTrack.Click += new System.EventHandler(this.orderRepeatTrack_Click_1);
            // 
            // orderRepeatPlaylist
            // 
            this.orderRepeatPlaylist.BackColor = System.Drawing.Color.Transparent;
            this.orderRepeatPlaylist.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(105)))), ((int)(((byte)(110)))));
            this.orderRepeatPlaylist.Location = new System.Drawing.Point(96, 47);
            this.orderRepeatPlaylist.Name = "orderRepeatPlaylist";
            this.orderRepeatPlaylist.Size = new System.Drawing.Size(113, 18);
            this.orderRepeatPlaylist.TabIndex = 13;
            this.orderRepeatPlaylist.Text = "Repeat (playlist)";
            this.orderRepeatPlaylist.Click += new System.EventHandler(this.orderRepeatPlaylist_Click_1);
            // 
            // orderDefault
            // 
            this.orderDefault.BackColor = System.Drawing.Color.Transparent;
            this.orderDefault.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(105)))), ((int)(((byte)(110)))));
            this.orderDefault.Location = new System.Drawing.Point(96, 23);
            this.orderDefault.Name = "orderDefault";
            this.orderDefault.Size = new System.Drawing.Size(102, 18);
            this.orderDefault.TabIndex = 12;
            this.orderDefault.Text = "Default";
            this.orderDefault.Click += new System.EventHandler(this.orderDefault_Click_1);
            // 
            // orderLabel
            // 
            this.orderLabel.BackColor = System.Drawing.Color.Transparent;
            this.orderLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(105)))), ((int)(((byte)(110)))));
            this.orderLabel.Location = new System.Drawing.Point(86, 4);
            this.orderLabel.Name = "orderLabel";
            this.orderLabel.Size = new System.Drawing.Size(87, 14);
            this.orderLabel.Text = "Order";
            // 
            // volumeLabel
            // 
            this.volumeLabel.BackColor = System.Drawing.Color.Transparent;
            this.volumeLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(105)))), ((int)(((byte)(110)))));
            this.volumeLabel.Location = new System.Drawing.Point(7, 4);
            this.volumeLabel.Name = "volumeLabel";
            this.volumeLabel.Size = new System.Drawing.Size(108, 20);
            this.volumeLabel.Text = "Volume";
            // 
            // volumeBar
            // 
            this.volumeBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.volumeBar.Location = new System.Drawing.Point(19, 27);
            this.volumeBar.Maximum = 0;
            this.volumeBar.Minimum = -100;
            this.volumeBar.Name = "volumeBar";
            this.volumeBar.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.volumeBar.Size = new System.Drawing.Size(30, 215);
            this.volumeBar.TabIndex = 11;
            this.volumeBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.volumeBar.ValueChanged += new System.EventHandler(this.volumeBar_ValueChanged_1);
            // 
            // playlistsTab
            // 
            this.playlistsTab.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(234)))));
            this.playlistsTab.Controls.Add(this.playlists);
            this.playlistsTab.Location = new System.Drawing.Point(0, 0);
            this.playlistsTab.Name = "playlistsTab";
            this.playlistsTab.Size = new System.Drawing.Size(232, 242);
            this.playlistsTab.Text = "Playlists";
            // 
            // playlists
            // 
            this.playlists.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(234)))));
            this.playlists.Dock = System.Windows.Forms.DockStyle.Fill;
            this.playlists.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(105)))), ((int)(((byte)(110)))));
            this.playlists.Location = new System.Drawing.Point(0, 0);
            this.playlists.Name = "playlists";
            this.playlists.Size = new System.Drawing.Size(232, 240);
            this.playlists.TabIndex = 0;
            this.playlists.SelectedIndexChanged += new System.EventHandler(this.playlists_SelectedIndexChanged);
            // 
            // playlistTab
            // 
            this.playlistTab.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(234)))));
            this.playlistTab.Controls.Add(this.playlist);
            this.playlistTab.Controls.Add(this.enqueueButton);
            this.playlistTab.Controls.Add(this.playTrackButton);
            this.playlistTab.Location = new System.Drawing.Point(0, 0);
            this.playlistTab.Name = "playlistTab";
            this.playlistTab.Size = new System.Drawing.Size(240, 245);
            this.playlistTab.Text = "Playlist";
            // 
            // playlist
            // 
            this.playlist.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.playlist.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(234)))));
            this.playlist.Columns.Add(this.playlistHeader);
            this.playlist.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(105)))), ((int)(((byte)(110)))));
            this.playlist.Location = new System.Drawing.Point(0, 0);
            this.playlist.Name = "playlist";
            this.playlist.Size = new System.Drawing.Size(240, 222);
            this.playlist.TabIndex = 3;
            this.playlist.View = System.Windows.Forms.View.Details;
            this.playlist.KeyUp += new System.Windows.Forms.KeyEventHandler(this.mainForm_KeyUp);
            this.playlist.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainForm_KeyDown);
            this.playlist.VisibleChanged += new System.EventHandler(this.listView_VisibleChanged);
            // 
            // playlistHeader
            // 
            this.playlistHeader.Text = "Playlist";
            this.playlistHeader.Width = 720;
            // 
            // enqueueButton
            // 
            this.enqueueButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.enqueueButton.Location = new System.Drawing.Point(153, 228);
            this.enqueueButton.Name = "enqueueButton";
            this.enqueueButton.Size = new System.Drawing.Size(87, 17);
            this.enqueueButton.TabIndex = 2;
            this.enqueueButton.Text = "Enqueue";
            this.enqueueButton.Click += new System.EventHandler(this.enqueueButton_Click);
            this.enqueueButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.mainForm_KeyUp);
            this.enqueueButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainForm_KeyDown);
            // 
            // playTrackButton
            // 
            this.playTrackButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.playTrackButton.Location = new System.Drawing.Point(0, 228);
            this.playTrackButton.Name = "playTrackButton";
            this.playTrackButton.Size = new System.Drawing.Size(153, 17);
            this.playTrackButton.TabIndex = 1;
            this.playTrackButton.Text = "Play";
            this.playTrackButton.Click += new System.EventHandler(this.playTrackButton_Click);
            // 
            // searchTab
            // 
            this.searchTab.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(234)))));
            this.searchTab.Controls.Add(this.searchResults);
            this.searchTab.Controls.Add(this.enqueueSearchButton);
            this.searchTab.Controls.Add(this.playSearchButton);
            this.searchTab.Controls.Add(this.searchResultsIndex);
            this.searchTab.Controls.Add(this.searchButton);
            this.searchTab.Controls.Add(this.searchBox);
            this.searchTab.Location = new System.Drawing.Point(0, 0);
            this.searchTab.Name = "searchTab";
            this.searchTab.Size = new System.Drawing.Size(240, 245);
            this.searchTab.Text = "Search";
            // 
            // enqueueSearchButton
            // 
            this.enqueueSearchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.enqueueSearchButton.Location = new System.Drawing.Point(153, 228);
            this.enqueueSearchButton.Name = "enqueueSearchButton";
            this.enqueueSearchButton.Size = new System.Drawing.Size(87, 17);
            this.enqueueSearchButton.TabIndex = 5;
            this.enqueueSearchButton.Text = "Enqueue";
            this.enqueueSearchButton.Click += new System.EventHandler(this.enqueueSearchButton_Click);
            // 
            // playSearchButton
            // 
            this.playSearchButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.playSearchButton.Location = new System.Drawing.Point(0, 228);
            this.playSearchButton.Name = "playSearchButton";
            this.playSearchButton.Size = new System.Drawing.Size(153, 17);
            this.playSearchButton.TabIndex = 4;
            this.playSearchButton.Text = "Play";
            this.playSearchButton.Click += new System.EventHandler(this.playSearchButton_Click);
            // 
            // searchResultsIndex
            // 
            this.searchResultsIndex.Location = new System.Drawing.Point(136, 42);
            this.searchResultsIndex.Name = "searchResultsIndex";
            this.searchResultsIndex.Size = new System.Drawing.Size(91, 184);
            this.searchResultsIndex.TabIndex = 3;
            this.searchResultsIndex.Visible = false;
            // 
            // searchButton
            // 
            this.searchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.searchButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(105)))), ((int)(((byte)(110)))));
            this.searchButton.Location = new System.Drawing.Point(206, 3);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(34, 21);
            this.searchButton.TabIndex = 1;
            this.searchButton.Text = "Go";
            this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
            // 
            // searchBox
            // 
            this.searchBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.searchBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(234)))));
            this.searchBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(105)))), ((int)(((byte)(110)))));
            this.searchBox.Location = new System.Drawing.Point(3, 3);
            this.searchBox.Name = "searchBox";
            this.searchBox.Size = new System.Drawing.Size(197, 21);
            this.searchBox.TabIndex = 0;
            this.searchBox.GotFocus += new System.EventHandler(this.searchBox_GotFocus);
            this.searchBox.LostFocus += new System.EventHandler(this.searchBox_LostFocus);
            // 
            // nowPlayingTab
            // 
            this.nowPlayingTab.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(45)))), ((int)(((byte)(51)))));
            this.nowPlayingTab.Controls.Add(this.albumArt);
            this.nowPlayingTab.Controls.Add(this.playbackControls);
            this.nowPlayingTab.Controls.Add(this.progressBar);
            this.nowPlayingTab.Controls.Add(this.logoDark);
            this.nowPlayingTab.Controls.Add(this.albumLabel);
            this.nowPlayingTab.Controls.Add(this.artistLabel);
            this.nowPlayingTab.Controls.Add(this.timeLabel);
            this.nowPlayingTab.Controls.Add(this.logo);
            this.nowPlayingTab.Controls.Add(this.titleLabel);
            this.nowPlayingTab.Controls.Add(this.yearLabel);
            this.nowPlayingTab.Controls.Add(this.background);
            this.nowPlayingTab.Location = new System.Drawing.Point(0, 0);
            this.nowPlayingTab.Name = "nowPlayingTab";
            this.nowPlayingTab.Size = new System.Drawing.Size(240, 245);
            this.nowPlayingTab.Text = "Playing";
            // 
            // albumArt
            // 
            this.albumArt.Location = new System.Drawing.Point(72, 3);
            this.albumArt.Name = "albumArt";
            this.albumArt.Size = new System.Drawing.Size(95, 95);
            this.albumArt.Visible = false;
            this.albumArt.Click += new System.EventHandler(this.pauseButton_Click);
            // 
            // playbackControls
            // 
            this.playbackControls.BackColor = System.Drawing.Color.Transparent;
            this.playbackControls.Controls.Add(this.prevButton);
            this.playbackControls.Controls.Add(this.stopButton);
            this.playbackControls.Controls.Add(this.nextButton);
            this.playbackControls.Controls.Add(this.pauseButton);
            this.playbackControls.Controls.Add(this.playButton);
            this.playbackControls.Location = new System.Drawing.Point(48, 189);
            this.playbackControls.Name = "playbackControls";
            this.playbackControls.Size = new System.Drawing.Size(145, 33);
            // 
            // prevButton
            // 
            this.prevButton.Location = new System.Drawing.Point(0, 3);
            this.prevButton.Name = "prevButton";
            this.prevButton.Size = new System.Drawing.Size(24, 25);
            this.prevButton.Click += new System.EventHandler(this.prevButton_Click);
            // 
            // stopButton
            // 
            this.stopButton.Location = new System.Drawing.Point(30, 3);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(24, 25);
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // nextButton
            // 
            this.nextButton.Location = new System.Drawing.Point(120, 3);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(24, 25);
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // pauseButton
            // 
            this.pauseButton.Location = new System.Drawing.Point(60, 3);
            this.pauseButton.Name = "pauseButton";
            this.pauseButton.Size = new System.Drawing.Size(24, 25);
            this.pauseButton.Click += new System.EventHandler(this.pauseButton_Click);
            // 
            // playButton
            // 
            this.playButton.Location = new System.Drawing.Point(90, 3);
            this.playButton.Name = "playButton";
            this.playButton.Size = new System.Drawing.Size(24, 25);
            this.playButton.Click += new System.EventHandler(this.playButton_Click);
            // 
            // progressBar
            // 
            this.progressBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(45)))), ((int)(((byte)(51)))));
            this.progressBar.AutoSize = false;
            this.progressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar.Location = new System.Drawing.Point(0, 228);
            this.progressBar.Maximum = 1000;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(240, 17);
            this.progressBar.TabIndex = 12;
            this.progressBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.progressBar.ValueChanged += new System.EventHandler(this.progressBar_ValueChanged);
            // 
            // logoDark
            // 
            this.logoDark.Location = new System.Drawing.Point(72, 3);
            this.logoDark.Name = "logoDark";
            this.logoDark.Size = new System.Drawing.Size(95, 95);
            this.logoDark.Click += new System.EventHandler(this.pauseButton_Click);
            // 
            // albumLabel
            // 
            this.albumLabel.BackColor = System.Drawing.Color.Transparent;
            this.albumLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.albumLabel.Location = new System.Drawing.Point(0, 151);
            this.albumLabel.Name = "albumLabel";
            this.albumLabel.Size = new System.Drawing.Size(239, 13);
            this.albumLabel.Text = "album";
            this.albumLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.albumLabel.Visible = false;
            this.albumLabel.TextChanged += new System.EventHandler(this.invalidateBackground);
            // 
            // artistLabel
            // 
            this.artistLabel.BackColor = System.Drawing.Color.Transparent;
            this.artistLabel.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.artistLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.artistLabel.Location = new System.Drawing.Point(0, 108);
            this.artistLabel.Name = "artistLabel";
            this.artistLabel.Size = new System.Drawing.Size(239, 20);
            this.artistLabel.Text = "artist";
            this.artistLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.artistLabel.Visible = false;
            this.artistLabel.TextChanged += new System.EventHandler(this.invalidateBackground);
            // 
            // timeLabel
            // 
            this.timeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.timeLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.timeLabel.ForeColor = System.Drawing.Color.OrangeRed;
            this.timeLabel.Location = new System.Drawing.Point(0, 182);
            this.timeLabel.Name = "timeLabel";
            this.timeLabel.Size = new System.Drawing.Size(240, 18);
            this.timeLabel.Text = "0A 100/100";
            // 
            // logo
            // 
            this.logo.Location = new System.Drawing.Point(72, 3);
            this.logo.Name = "logo";
            this.logo.Size = new System.Drawing.Size(95, 95);
            this.logo.Visible = false;
            this.logo.Click += new System.EventHandler(this.pauseButton_Click);
            // 
            // titleLabel
            // 
            this.titleLabel.BackColor = System.Drawing.Color.Transparent;
            this.titleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(150)))), ((int)(((byte)(90)))));
            this.titleLabel.Location = new System.Drawing.Point(0, 133);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(239, 13);
            this.titleLabel.Text = "title";
            this.titleLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.titleLabel.Visible = false;
            this.titleLabel.TextChanged += new System.EventHandler(this.invalidateBackground);
            // 
            // yearLabel
            // 
            this.yearLabel.BackColor = System.Drawing.Color.Transparent;
            this.yearLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.yearLabel.Location = new System.Drawing.Point(0, 169);
            this.yearLabel.Name = "yearLabel";
            this.yearLabel.Size = new System.Drawing.Size(239, 13);
            this.yearLabel.Text = "year";
            this.yearLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.yearLabel.Visible = false;
            this.yearLabel.TextChanged += new System.EventHandler(this.invalidateBackground);
            // 
            // background
            // 
            this.background.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(45)))), ((int)(((byte)(51)))));
            this.background.Location = new System.Drawing.Point(0, 0);
            this.background.Name = "background";
            this.background.Size = new System.Drawing.Size(1013, 639);
            // 
            // debugTab
            // 
            this.debugTab.Controls.Add(this.button2);
            this.debugTab.Controls.Add(this.button1);
            this.debugTab.Controls.Add(this.debugBox);
            this.debugTab.Location = new System.Drawing.Point(0, 0);
            this.debugTab.Name = "debugTab";
            this.debugTab.Size = new System.Drawing.Size(240, 245);
            this.debugTab.Text = "Debug";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(126, 225);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(112, 22);
            this.button2.TabIndex = 2;
            this.button2.Text = "Set time";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(2, 225);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(121, 22);
            this.button1.TabIndex = 1;
            this.button1.Text = "Request playlists";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // debugBox
            // 
            this.debugBox.AcceptsReturn = true;
            this.debugBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.debugBox.Location = new System.Drawing.Point(0, 0);
            this.debugBox.Multiline = true;
            this.debugBox.Name = "debugBox";
            this.debugBox.ReadOnly = true;
            this.debugBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.debugBox.Size = new System.Drawing.Size(240, 222);
            this.debugBox.TabIndex = 0;
            this.debugBox.WordWrap = false;
            // 
            // progressTimer
            // 
            this.progressTimer.Enabled = true;
            this.progressTimer.Interval = 1000;
            this.progressTimer.Tick += new System.EventHandler(this.progressTimer_Tick);
            // 
            // serverPanel
            // 
            this.serverPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(234)))));
            this.serverPanel.Controls.Add(this.status);
            this.serverPanel.Controls.Add(this.serverIPLabel);
            this.serverPanel.Controls.Add(this.serverPortLabel);
            this.serverPanel.Controls.Add(this.serverPort);
            this.serverPanel.Controls.Add(this.connectButton);
            this.serverPanel.Controls.Add(this.serverIP);
            this.serverPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.serverPanel.Location = new System.Drawing.Point(0, 0);
            this.serverPanel.Name = "serverPanel";
            this.serverPanel.Size = new System.Drawing.Size(240, 268);
            // 
            // status
            // 
            this.status.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.status.BackColor = System.Drawing.Color.Transparent;
            this.status.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(105)))), ((int)(((byte)(110)))));
            this.status.Location = new System.Drawing.Point(0, 248);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(239, 20);
            this.status.Text = "Disconnected";
            this.status.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // serverIPLabel
            // 
            this.serverIPLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.serverIPLabel.BackColor = System.Drawing.Color.Transparent;
            this.serverIPLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(105)))), ((int)(((byte)(110)))));
            this.serverIPLabel.Location = new System.Drawing.Point(61, 29);
            this.serverIPLabel.Name = "serverIPLabel";
            this.serverIPLabel.Size = new System.Drawing.Size(112, 17);
            this.serverIPLabel.Text = "Server IP";
            // 
            // serverPortLabel
            // 
            this.serverPortLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.serverPortLabel.BackColor = System.Drawing.Color.Transparent;
            this.serverPortLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(105)))), ((int)(((byte)(110)))));
            this.serverPortLabel.Location = new System.Drawing.Point(61, 73);
            this.serverPortLabel.Name = "serverPortLabel";
            this.serverPortLabel.Size = new System.Drawing.Size(112, 17);
            this.serverPortLabel.Text = "Server Port";
            // 
            // serverPort
            // 
            this.serverPort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.serverPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(234)))));
            this.serverPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(105)))), ((int)(((byte)(110)))));
            this.serverPort.Location = new System.Drawing.Point(65, 91);
            this.serverPort.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.serverPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.serverPort.Name = "serverPort";
            this.serverPort.Size = new System.Drawing.Size(108, 22);
            this.serverPort.TabIndex = 7;
            this.serverPort.Value = new decimal(new int[] {
            3333,
            0,
            0,
            0});
            // 
            // connectButton
            // 
            this.connectButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.connectButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(105)))), ((int)(((byte)(110)))));
            this.connectButton.Location = new System.Drawing.Point(63, 120);
            this.connectButton.Name = "connectButton";
            this.connectButton.Size = new System.Drawing.Size(110, 20);
            this.connectButton.TabIndex = 2;
            this.connectButton.Text = "Connect";
            this.connectButton.Click += new System.EventHandler(this.connectButton_Click);
            // 
            // serverIP
            // 
            this.serverIP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.serverIP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(234)))));
            this.serverIP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(105)))), ((int)(((byte)(110)))));
            this.serverIP.Location = new System.Drawing.Point(63, 49);
            this.serverIP.Name = "serverIP";
            this.serverIP.Size = new System.Drawing.Size(110, 21);
            this.serverIP.TabIndex = 1;
            this.serverIP.GotFocus += new System.EventHandler(this.serverIP_GotFocus);
            this.serverIP.LostFocus += new System.EventHandler(this.serverIP_LostFocus);
            // 
            // infoTimer
            // 
            this.infoTimer.Enabled = true;
            this.infoTimer.Interval = 5000;
            this.infoTimer.Tick += new System.EventHandler(this.infoTimer_Tick);
            // 
            // menuItem6
            // 
            this.menuItem6.Text = "About";
            this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "Exit";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.MenuItems.Add(this.menuItem6);
            this.menuItem5.MenuItems.Add(this.menuItem2);
            this.menuItem5.Text = "File";
            // 
            // toggleServer
            // 
            this.toggleServer.Text = "Server";
            this.toggleServer.Click += new System.EventHandler(this.toggleServer_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Text = "Settings";
            this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Playback";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.MenuItems.Add(this.toggleServer);
            this.menuItem4.MenuItems.Add(this.menuItem3);
            this.menuItem4.MenuItems.Add(this.menuItem1);
            this.menuItem4.Text = "View";
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.Add(this.menuItem5);
            this.mainMenu.MenuItems.Add(this.menuItem4);
            // 
            // volumeUpTimer
            // 
            this.volumeUpTimer.Tick += new System.EventHandler(this.volumeUpTimer_Tick);
            // 
            // volumeDownTimer
            // 
            this.volumeDownTimer.Tick += new System.EventHandler(this.volumeDownTimer_Tick);
            // 
            // settingsPanel
            // 
            this.settingsPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(234)))));
            this.settingsPanel.Controls.Add(this.skinBox);
            this.settingsPanel.Controls.Add(this.skinButton);
            this.settingsPanel.Controls.Add(this.skinLabel);
            this.settingsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.settingsPanel.Location = new System.Drawing.Point(0, 0);
            this.settingsPanel.Name = "settingsPanel";
            this.settingsPanel.Size = new System.Drawing.Size(240, 268);
            this.settingsPanel.Visible = false;
            // 
            // skinBox
            // 
            this.skinBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.skinBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(234)))));
            this.skinBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(45)))), ((int)(((byte)(51)))));
            this.skinBox.Location = new System.Drawing.Point(13, 29);
            this.skinBox.Name = "skinBox";
            this.skinBox.Size = new System.Drawing.Size(220, 212);
            this.skinBox.TabIndex = 4;
            // 
            // skinButton
            // 
            this.skinButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.skinButton.Location = new System.Drawing.Point(149, 247);
            this.skinButton.Name = "skinButton";
            this.skinButton.Size = new System.Drawing.Size(84, 18);
            this.skinButton.TabIndex = 3;
            this.skinButton.Text = "Apply";
            this.skinButton.Click += new System.EventHandler(this.skinButton_Click);
            // 
            // skinLabel
            // 
            this.skinLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(45)))), ((int)(((byte)(51)))));
            this.skinLabel.Location = new System.Drawing.Point(7, 10);
            this.skinLabel.Name = "skinLabel";
            this.skinLabel.Size = new System.Drawing.Size(90, 19);
            this.skinLabel.Text = "Skin";
            // 
            // connectTimer
            // 
            this.connectTimer.Interval = 1500;
            this.connectTimer.Tick += new System.EventHandler(this.connectTimer_Tick);
            // 
            // searchResults
            // 
            this.searchResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.searchResults.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(234)))));
            this.searchResults.Columns.Add(this.searchResultsHeader);
            this.searchResults.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(105)))), ((int)(((byte)(110)))));
            this.searchResults.Location = new System.Drawing.Point(4, 27);
            this.searchResults.Name = "searchResults";
            this.searchResults.Size = new System.Drawing.Size(236, 199);
            this.searchResults.TabIndex = 6;
            this.searchResults.View = System.Windows.Forms.View.Details;
            this.searchResults.VisibleChanged += new System.EventHandler(this.listView_VisibleChanged);
            // 
            // searchResultsHeader
            // 
            this.searchResultsHeader.Text = "Search results";
            this.searchResultsHeader.Width = 720;
            // 
            // mainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.tabs);
            this.Controls.Add(this.settingsPanel);
            this.Controls.Add(this.serverPanel);
            this.KeyPreview = true;
            this.Menu = this.mainMenu;
            this.Name = "mainForm";
            this.Text = "PocketBar";
            this.Load += new System.EventHandler(this.mainForm_Load);
            this.Resize += new System.EventHandler(this.mainForm_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainForm_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.mainForm_KeyUp);
            this.tabs.ResumeLayout(false);
            this.settingsTab.ResumeLayout(false);
            this.playlistsTab.ResumeLayout(false);
            this.playlistTab.ResumeLayout(false);
            this.searchTab.ResumeLayout(false);
            this.nowPlayingTab.ResumeLayout(false);
            this.playbackControls.ResumeLayout(false);
            this.debugTab.ResumeLayout(false);
            this.serverPanel.ResumeLayout(false);
            this.settingsPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabs;
        private System.Windows.Forms.TabPage playlistsTab;
        private System.Windows.Forms.ListBox playlists;
        private System.Windows.Forms.TabPage playlistTab;
        private System.Windows.Forms.Timer progressTimer;
        private System.Windows.Forms.TabPage searchTab;
        private System.Windows.Forms.Button searchButton;
        private System.Windows.Forms.TextBox searchBox;
        private System.Windows.Forms.ListBox searchResultsIndex;
        private Microsoft.WindowsCE.Forms.InputPanel sip;
        private System.Windows.Forms.Panel serverPanel;
        private System.Windows.Forms.Label serverIPLabel;
        private System.Windows.Forms.Label serverPortLabel;
        private System.Windows.Forms.NumericUpDown serverPort;
        private System.Windows.Forms.Button connectButton;
        private System.Windows.Forms.TextBox serverIP;
        private System.Windows.Forms.Label status;
        private System.Windows.Forms.Timer infoTimer;
        private System.Windows.Forms.Button enqueueButton;
        private System.Windows.Forms.Button playTrackButton;
        private System.Windows.Forms.MenuItem menuItem6;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItem5;
        private System.Windows.Forms.MenuItem toggleServer;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.Timer volumeUpTimer;
        private System.Windows.Forms.Timer volumeDownTimer;
        private System.Windows.Forms.TabPage settingsTab;
        private System.Windows.Forms.TabPage nowPlayingTab;
        private System.Windows.Forms.Panel playbackControls;
        private System.Windows.Forms.TrackBar progressBar;
        private System.Windows.Forms.PictureBox logoDark;
        private System.Windows.Forms.Label albumLabel;
        private System.Windows.Forms.Label artistLabel;
        private System.Windows.Forms.PictureBox logo;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Label yearLabel;
        private System.Windows.Forms.PictureBox background;
        private System.Windows.Forms.PictureBox nextButton;
        private System.Windows.Forms.PictureBox playButton;
        private System.Windows.Forms.PictureBox prevButton;
        private System.Windows.Forms.PictureBox stopButton;
        private System.Windows.Forms.PictureBox pauseButton;
        private System.Windows.Forms.RadioButton orderShuffleTracks;
        private System.Windows.Forms.RadioButton orderShuffleDirectories;
        private System.Windows.Forms.RadioButton orderShuffleAlbums;
        private System.Windows.Forms.RadioButton orderRepeatTrack;
        private System.Windows.Forms.RadioButton orderRepeatPlaylist;
        private System.Windows.Forms.RadioButton orderDefault;
        private System.Windows.Forms.Label orderLabel;
        private System.Windows.Forms.Label volumeLabel;
        private System.Windows.Forms.PictureBox albumArt;
        private System.Windows.Forms.TrackBar volumeBar;
        private System.Windows.Forms.Panel settingsPanel;
        private System.Windows.Forms.ListView playlist;
        private System.Windows.Forms.ColumnHeader playlistHeader;
        private System.Windows.Forms.Button enqueueSearchButton;
        private System.Windows.Forms.Button playSearchButton;
        private System.Windows.Forms.ListView searchResults;
        private System.Windows.Forms.ColumnHeader searchResultsHeader;
        private System.Windows.Forms.Label skinLabel;
        private System.Windows.Forms.Button skinButton;
        private System.Windows.Forms.ListBox skinBox;
        private System.Windows.Forms.TabPage debugTab;
        private System.Windows.Forms.TextBox debugBox;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Timer connectTimer;
        private System.Windows.Forms.Label timeLabel;
    }
}
