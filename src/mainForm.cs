/*
 * A remote control client for a music player server, running on Windows CE: it sends short text
 * commands such as "play", "seek 46" or "vol -12" through ClientSocket and shows the server's
 * pipe-separated reply lines in tabs for playlists, the current playlist, search and now playing.
 * Socket notifications arrive on the socket's thread in socketNotifyCallback and are passed to the
 * UI thread through Invoke into ProcessSocketCommand, which splits received bytes into lines and
 * hands each line to processFoobarMessage by its numeric code. Timers poll track status every
 * second and volume every five seconds, and a one-shot timer asks for playlist info shortly after
 * connecting. The updating* flags mark control changes made from server data, so the ValueChanged
 * and SelectedIndexChanged handlers do not send them back as commands. mainForm_Load must run
 * before any traffic, because it attaches the notify handler, loads config.xml and applies the
 * chosen skin from the Skins folder.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using PocketBar.Config;
using Microsoft.WindowsCE.Forms;
using System.IO;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;


namespace PocketBar {
    public partial class mainForm : Form {

        /// <summary>
        /// Shown in the About box that opens from File &gt; About.
        /// </summary>
        private const string version = "1.2";
        /// <summary>
        /// One socket for the whole life of the form. connectButton_Click connects and disconnects
        /// it, and socketNotifyCallback also locks on it to handle one notification at a time.
        /// </summary>
        private ClientSocket client = new ClientSocket();
        /// <summary>
        /// Created once in mainForm_Load and passed to Invoke, so that ProcessSocketCommand runs on
        /// the UI thread, where touching controls is allowed.
        /// </summary>
        private EventHandler socketProcessCommand;
        /// <summary>
        /// Hand-off slot: socketNotifyCallback writes the notification kind here on the socket's
        /// thread, and ProcessSocketCommand reads it on the UI thread while the writer still holds
        /// the lock.
        /// </summary>
        private NotifyCommand socketNotifyCommand;
        /// <summary>
        /// Payload for socketNotifyCommand. ProcessSocketCommand casts it to a byte array for
        /// ReceivedData and to a bool for Connected, so a new notification kind needs its own cast
        /// there.
        /// </summary>
        private object socketNotifyData;
        /// <summary>
        /// Index in playlists of the entry that carries the "* " marker added by setActivePlaylist,
        /// or -1 when none is marked. It is reset whenever the playlist rows are cleared, or the
        /// next setActivePlaylist call would strip two characters from a name that has no marker.
        /// </summary>
        private int activePlaylist = -1;
        /// <summary>
        /// Playback state taken from the last 111/112/113 status line; the form starts as stopped.
        /// pauseButton_Click, playButton_Click and progressTimer_Tick decide what to send from this
        /// flag together with paused.
        /// </summary>
        private bool stopped = true;
        /// <summary>
        /// True only after a 113 (paused) status line; any 111 or 112 line clears it.
        /// </summary>
        private bool paused = false;
        /// <summary>
        /// Set just before playlists.SelectedIndex is changed in response to a 402 line, so
        /// playlists_SelectedIndexChanged clears it once instead of sending a "list N" request back
        /// to the server.
        /// </summary>
        private bool updatingPlaylists = false;
        /// <summary>
        /// Set whenever a status line moves focus and selection in playlist to the playing row.
        /// </summary>
        private bool updatingPlaylist = false;
        /// <summary>
        /// Raised before progressBar changes that come from server data, so
        /// progressBar_ValueChanged clears it instead of sending "seek". It is raised only when the
        /// value will really change; a flag left standing would swallow the user's next drag.
        /// </summary>
        private bool updatingProgress = false;
        /// <summary>
        /// Same echo guard for volumeBar and volumeBar_ValueChanged_1. Case "222" raises it only
        /// when the clamped volume differs from the bar's current value.
        /// </summary>
        private bool updatingVolume = false;

        /// <summary>
        /// The "artist - album" key of the art now on screen, or "" when none is shown. Status
        /// lines reload the image only when this key differs, and handleDisconnect resets it so the
        /// next track loads its art again even for the same album.
        /// </summary>
        private string lastLoadedAlbumArt = "";

        /// <summary>
        /// Row in playlist whose colours are swapped to mark the playing track, or -1 when no row
        /// is marked. Swapping BackColor and ForeColor twice restores a row, so the old row is
        /// swapped back before a new one is swapped, which keeps at most one row inverted.
        /// </summary>
        private int highlightedPlaylistItem = -1;

        private Config.PocketBar config;
        private Skin skin;

        /// <summary>
        /// Folder of the running assembly. CodeBase is a file URI, and Uri.LocalPath turns it into
        /// a file-system path; config.xml, Skins and albumArt are all looked up under this folder.
        /// </summary>
        private string appDir = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);

        public mainForm() {
            InitializeComponent();

            // The four now-playing labels are hidden in InitializeComponent; this paint handler
            // draws their text onto the background picture box instead, and their TextChanged
            // handler only invalidates background to trigger that repaint.
            this.background.Paint += new PaintEventHandler(background_Paint);

            // The playlist and search controls are stretched to the working-area width. On a
            // 240-pixel screen with the 34-pixel Go button, the search box becomes 240 - 34 - 10 =
            // 196 pixels wide and the button starts at x = 206.
            playlist.Left = 0;
            playlist.Width = Screen.PrimaryScreen.WorkingArea.Width;

            searchBox.Left = 0;
            searchBox.Width = Screen.PrimaryScreen.WorkingArea.Width - searchButton.Width - 10;
            searchButton.Left = Screen.PrimaryScreen.WorkingArea.Width - searchButton.Width;
            searchResults.Left = 0;
            searchResults.Width = Screen.PrimaryScreen.WorkingArea.Width;
            // Removes the sixth page, debugTab. After this the tab indexes run 0 to 4, and index 4
            // is the "Playing" page that ProcessSocketCommand selects after a successful connect.
            tabs.TabPages.RemoveAt(5);
            timeLabel.Hide();
        }

        /// <summary>
        /// Set in mainForm_Load for 480- or 640-pixel-wide forms. It picks the "_vga" skin images
        /// and the larger gaps that mainForm_Resize uses between the now-playing labels.
        /// </summary>
        private bool vga;

        /// <summary>
        /// Modal box: mainForm_Load pauses at each warning until the user dismisses it.
        /// </summary>
        private void warning(string msg) {
            MessageBox.Show(msg, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }

        private void message(string msg) {
            MessageBox.Show(msg, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        

        /// <summary>
        /// Runs once before any socket traffic: decides vga, hooks up the socket, loads or rebuilds
        /// config.xml and writes it back, shows the server panel, applies the skin, then fills
        /// skinBox. The order matters, because the skin path is built from config.skin, which the
        /// config step may replace with the first folder found under Skins.
        /// </summary>
        private void mainForm_Load(object sender, EventArgs e) {
            // Only these two exact widths count as VGA; every other width uses the plain skin
            // images.
            vga = this.Width == 480 || this.Width == 640;

            // Every socket event reaches the form through this handler, and from there through
            // Invoke.
            client.Notify += new ClientSocket.NotifyEventHandler(socketNotifyCallback);
            socketProcessCommand = new EventHandler(ProcessSocketCommand);

            // Clears the design-time placeholder words such as "artist" and "title", so nothing is
            // painted on the background before the first status line arrives.
            artistLabel.Text = "";
            albumLabel.Text = "";
            yearLabel.Text = "";
            titleLabel.Text = "";

            // Kept as the result if deserializing throws, for example when config.xml is missing
            // or malformed.
            config = new Config.PocketBar();

            try {
                // If the file loads but the port text is not a number, config keeps the loaded
                // values and only the port field stays at its designer default of 3333.
                config = Config.PocketBar.deserialize(appDir + "/config.xml");
                serverIP.Text = config.ip;
                serverPort.Value = int.Parse(config.port);
            } catch {

            }

            // Only a version that starts with "1." is accepted: "1.0" and "1.2" pass, "2.0" does
            // not. A rejected file is replaced with an empty IP, port 3333 and the first skin
            // folder found.
            if (config.version.Substring(0, 2) != "1.") {
                warning("Invalid or non-existant config.xml file. A new file will be created.");
                config = new Config.PocketBar();
                config.version = "1.0";
                config.ip = "";
                config.port = "3333";
                // The first folder returned under Skins becomes the skin; with no folders, or no
                // Skins folder at all, the user is warned and Exit is requested.
                if(Directory.Exists(appDir + "/Skins")) {
                    string[] skins = Directory.GetDirectories(appDir + "/Skins");
                    if(skins.Length > 0) {
                        // The skin name is the last part of the folder path, so
                        // ".../Skins/Dark" gives "Dark".
                        config.skin = Path.GetFileName(skins[0]);
                        message("Active skin: " + config.skin);
                    } else {
                        warning("No skins found!");
                        Application.Exit();
                    }
                } else {
                    warning("\"Skins\" subdirectory not found!");
                    Application.Exit();
                }
                // Puts the reset values into the server panel fields, so the IP box is empty and
                // the port reads 3333.
                serverIP.Text = config.ip;
                serverPort.Value = int.Parse(config.port);
            } else {
                // A valid config still needs its named skin folder to exist; if it is gone, the
                // first folder under Skins takes its place.
                if (!Directory.Exists(appDir + "/Skins")) {
                    warning("\"Skins\" subdirectory not found!");
                    Application.Exit();
                } else if (!Directory.Exists(appDir + "/Skins/" + config.skin)) {
                    warning("Selected skin not found!");
                    string[] skins = Directory.GetDirectories(appDir + "/Skins");
                    if (skins.Length > 0) {
                        config.skin = Path.GetFileName(skins[0]);
                        message("Active skin: " + config.skin);
                    } else {
                        warning("No skins found!");
                        Application.Exit();
                    }
                }
            }
            // Written back on every start, so a rebuilt config or a replacement skin is saved to
            // disk before the skin itself is loaded.
            config.serialize(appDir + "/config.xml");

            // The app starts on the server panel. The tabs appear only after a successful
            // Connected notification or from View > Playback.
            showServerPanel();

            try {
                // A skin is described by Skins/<name>/<name>.xml.
                skin = Skin.deserialize(appDir + "/Skins/" + config.skin + "/" + config.skin + ".xml");

                // The skin file uses the same version rule as config.xml: only a version that
                // starts with "1." is applied.
                if (skin.version.Substring(0, 2) == "1.") {

                    // Each colour comes from the skin as separate red, green and blue values;
                    // three-argument Color.FromArgb gives an opaque colour. Plain controls take
                    // skin.background and skin.text, buttons take skin.button, and the now-playing
                    // page takes skin.playing.
                    serverPanel.BackColor = Color.FromArgb(skin.background.red, skin.background.green, skin.background.blue);
                    serverIP.BackColor = Color.FromArgb(skin.background.red, skin.background.green, skin.background.blue);
                    serverPort.BackColor = Color.FromArgb(skin.background.red, skin.background.green, skin.background.blue);
                    settingsPanel.BackColor = Color.FromArgb(skin.background.red, skin.background.green, skin.background.blue);
                    settingsTab.BackColor = Color.FromArgb(skin.background.red, skin.background.green, skin.background.blue);
                    volumeBar.BackColor = Color.FromArgb(skin.background.red, skin.background.green, skin.background.blue);
                    playlistsTab.BackColor = Color.FromArgb(skin.background.red, skin.background.green, skin.background.blue);
                    playlists.BackColor = Color.FromArgb(skin.background.red, skin.background.green, skin.background.blue);
                    playlistTab.BackColor = Color.FromArgb(skin.background.red, skin.background.green, skin.background.blue);
                    playlist.BackColor = Color.FromArgb(skin.background.red, skin.background.green, skin.background.blue);
                    searchTab.BackColor = Color.FromArgb(skin.background.red, skin.background.green, skin.background.blue);
                    searchBox.BackColor = Color.FromArgb(skin.background.red, skin.background.green, skin.background.blue);
                    searchResults.BackColor = Color.FromArgb(skin.background.red, skin.background.green, skin.background.blue);
                    skinBox.BackColor = Color.FromArgb(skin.background.red, skin.background.green, skin.background.blue);
                    serverIPLabel.BackColor = Color.FromArgb(skin.background.red, skin.background.green, skin.background.blue);
                    serverPortLabel.BackColor = Color.FromArgb(skin.background.red, skin.background.green, skin.background.blue);
                    status.BackColor = Color.FromArgb(skin.background.red, skin.background.green, skin.background.blue);
                    volumeLabel.BackColor = Color.FromArgb(skin.background.red, skin.background.green, skin.background.blue);
                    orderLabel.BackColor = Color.FromArgb(skin.background.red, skin.background.green, skin.background.blue);
                    orderDefault.BackColor = Color.FromArgb(skin.background.red, skin.background.green, skin.background.blue);
                    orderRepeatPlaylist.BackColor = Color.FromArgb(skin.background.red, skin.background.green, skin.background.blue);
                    orderRepeatTrack.BackColor = Color.FromArgb(skin.background.red, skin.background.green, skin.background.blue);
                    orderShuffleAlbums.BackColor = Color.FromArgb(skin.background.red, skin.background.green, skin.background.blue);
                    orderShuffleDirectories.BackColor = Color.FromArgb(skin.background.red, skin.background.green, skin.background.blue);
                    orderShuffleTracks.BackColor = Color.FromArgb(skin.background.red, skin.background.green, skin.background.blue);

                    skinLabel.BackColor = Color.FromArgb(skin.background.red, skin.background.green, skin.background.blue);

                    serverIPLabel.ForeColor = Color.FromArgb(skin.text.color.red, skin.text.color.green, skin.text.color.blue);
                    serverPortLabel.ForeColor = Color.FromArgb(skin.text.color.red, skin.text.color.green, skin.text.color.blue);
                    serverIP.ForeColor = Color.FromArgb(skin.text.color.red, skin.text.color.green, skin.text.color.blue);
                    serverPort.ForeColor = Color.FromArgb(skin.text.color.red, skin.text.color.green, skin.text.color.blue);
                    status.ForeColor = Color.FromArgb(skin.text.color.red, skin.text.color.green, skin.text.color.blue);
                    volumeLabel.ForeColor = Color.FromArgb(skin.text.color.red, skin.text.color.green, skin.text.color.blue);
                    orderLabel.ForeColor = Color.FromArgb(skin.text.color.red, skin.text.color.green, skin.text.color.blue);
                    orderDefault.ForeColor = Color.FromArgb(skin.text.color.red, skin.text.color.green, skin.text.color.blue);
                    orderRepeatPlaylist.ForeColor = Color.FromArgb(skin.text.color.red, skin.text.color.green, skin.text.color.blue);
                    orderRepeatTrack.ForeColor = Color.FromArgb(skin.text.color.red, skin.text.color.green, skin.text.color.blue);
                    orderShuffleAlbums.ForeColor = Color.FromArgb(skin.text.color.red, skin.text.color.green, skin.text.color.blue);
                    orderShuffleDirectories.ForeColor = Color.FromArgb(skin.text.color.red, skin.text.color.green, skin.text.color.blue);
                    orderShuffleTracks.ForeColor = Color.FromArgb(skin.text.color.red, skin.text.color.green, skin.text.color.blue);
                    playlists.ForeColor = Color.FromArgb(skin.text.color.red, skin.text.color.green, skin.text.color.blue);
                    playlist.ForeColor = Color.FromArgb(skin.text.color.red, skin.text.color.green, skin.text.color.blue);
                    searchBox.ForeColor = Color.FromArgb(skin.text.color.red, skin.text.color.green, skin.text.color.blue);
                    searchResults.ForeColor = Color.FromArgb(skin.text.color.red, skin.text.color.green, skin.text.color.blue);
                    skinLabel.ForeColor = Color.FromArgb(skin.text.color.red, skin.text.color.green, skin.text.color.blue);
                    skinBox.ForeColor = Color.FromArgb(skin.text.color.red, skin.text.color.green, skin.text.color.blue);

                    // Rows keep their own colours, and the highlight swap relies on them matching
                    // the list's colours. Rows added later copy those colours in cases "501" and
                    // "600".
                    for (int i = 0; i < playlist.Items.Count; i++) {
                        playlist.Items[i].BackColor = playlist.BackColor;
                        playlist.Items[i].ForeColor = playlist.ForeColor;
                    }

                    // Font sizes are stored as text and read with int.Parse; a size such as "9.5"
                    // throws and sends control to the catch below, leaving the controls that
                    // follow with their designer styling.
                    serverIP.Font = new Font(skin.text.font.name, int.Parse(skin.text.font.size), FontStyle.Regular);
                    serverPort.Font = new Font(skin.text.font.name, int.Parse(skin.text.font.size), FontStyle.Regular);
                    playlists.Font = new Font(skin.text.font.name, int.Parse(skin.text.font.size), FontStyle.Regular);
                    playlist.Font = new Font(skin.text.font.name, int.Parse(skin.text.font.size), FontStyle.Regular);
                    searchBox.Font = new Font(skin.text.font.name, int.Parse(skin.text.font.size), FontStyle.Regular);
                    searchResults.Font = new Font(skin.text.font.name, int.Parse(skin.text.font.size), FontStyle.Regular);
                    serverIPLabel.Font = new Font(skin.text.font.name, int.Parse(skin.text.font.size), FontStyle.Regular);
                    serverPortLabel.Font = new Font(skin.text.font.name, int.Parse(skin.text.font.size), FontStyle.Regular);
                    status.Font = new Font(skin.text.font.name, int.Parse(skin.text.font.size), FontStyle.Regular);
                    volumeLabel.Font = new Font(skin.text.font.name, int.Parse(skin.text.font.size), FontStyle.Regular);
                    orderLabel.Font = new Font(skin.text.font.name, int.Parse(skin.text.font.size), FontStyle.Regular);
                    orderDefault.Font = new Font(skin.text.font.name, int.Parse(skin.text.font.size), FontStyle.Regular);
                    orderRepeatPlaylist.Font = new Font(skin.text.font.name, int.Parse(skin.text.font.size), FontStyle.Regular);
                    orderRepeatTrack.Font = new Font(skin.text.font.name, int.Parse(skin.text.font.size), FontStyle.Regular);
                    orderShuffleAlbums.Font = new Font(skin.text.font.name, int.Parse(skin.text.font.size), FontStyle.Regular);
                    orderShuffleDirectories.Font = new Font(skin.text.font.name, int.Parse(skin.text.font.size), FontStyle.Regular);
                    orderShuffleTracks.Font = new Font(skin.text.font.name, int.Parse(skin.text.font.size), FontStyle.Regular);
                    skinLabel.Font = new Font(skin.text.font.name, int.Parse(skin.text.font.size), FontStyle.Regular);
                    skinBox.Font = new Font(skin.text.font.name, int.Parse(skin.text.font.size), FontStyle.Regular);

                    connectButton.BackColor = Color.FromArgb(skin.button.background.red, skin.button.background.green, skin.button.background.blue);
                    playTrackButton.BackColor = Color.FromArgb(skin.button.background.red, skin.button.background.green, skin.button.background.blue);
                    enqueueButton.BackColor = Color.FromArgb(skin.button.background.red, skin.button.background.green, skin.button.background.blue);
                    searchButton.BackColor = Color.FromArgb(skin.button.background.red, skin.button.background.green, skin.button.background.blue);
                    playSearchButton.BackColor = Color.FromArgb(skin.button.background.red, skin.button.background.green, skin.button.background.blue);
                    enqueueSearchButton.BackColor = Color.FromArgb(skin.button.background.red, skin.button.background.green, skin.button.background.blue);
                    skinButton.BackColor = Color.FromArgb(skin.button.background.red, skin.button.background.green, skin.button.background.blue);
                    connectButton.ForeColor = Color.FromArgb(skin.button.color.red, skin.button.color.green, skin.button.color.blue);
                    playTrackButton.ForeColor = Color.FromArgb(skin.button.color.red, skin.button.color.green, skin.button.color.blue);
                    enqueueButton.ForeColor = Color.FromArgb(skin.button.color.red, skin.button.color.green, skin.button.color.blue);
                    searchButton.ForeColor = Color.FromArgb(skin.button.color.red, skin.button.color.green, skin.button.color.blue);
                    playSearchButton.ForeColor = Color.FromArgb(skin.button.color.red, skin.button.color.green, skin.button.color.blue);
                    enqueueSearchButton.ForeColor = Color.FromArgb(skin.button.color.red, skin.button.color.green, skin.button.color.blue);
                    skinButton.ForeColor = Color.FromArgb(skin.button.color.red, skin.button.color.green, skin.button.color.blue);

                    connectButton.Font = new Font(skin.button.font.name, int.Parse(skin.button.font.size), FontStyle.Regular);
                    playTrackButton.Font = new Font(skin.button.font.name, int.Parse(skin.button.font.size), FontStyle.Regular);
                    enqueueButton.Font = new Font(skin.button.font.name, int.Parse(skin.button.font.size), FontStyle.Regular);
                    searchButton.Font = new Font(skin.button.font.name, int.Parse(skin.button.font.size), FontStyle.Regular);
                    playSearchButton.Font = new Font(skin.button.font.name, int.Parse(skin.button.font.size), FontStyle.Regular);
                    enqueueSearchButton.Font = new Font(skin.button.font.name, int.Parse(skin.button.font.size), FontStyle.Regular);
                    skinButton.Font = new Font(skin.button.font.name, int.Parse(skin.button.font.size), FontStyle.Regular);

                    // The now-playing page, the progress bar and the playback button strip all
                    // share skin.playing.background, so the images drawn over them blend into one
                    // surface.
                    nowPlayingTab.BackColor = Color.FromArgb(skin.playing.background.red, skin.playing.background.green, skin.playing.background.blue);
                    progressBar.BackColor = Color.FromArgb(skin.playing.background.red, skin.playing.background.green, skin.playing.background.blue);
                    artistLabel.ForeColor = Color.FromArgb(skin.playing.artist.color.red, skin.playing.artist.color.green, skin.playing.artist.color.blue);
                    titleLabel.ForeColor = Color.FromArgb(skin.playing.title.color.red, skin.playing.title.color.green, skin.playing.title.color.blue);
                    albumLabel.ForeColor = Color.FromArgb(skin.playing.album.color.red, skin.playing.album.color.green, skin.playing.album.color.blue);
                    yearLabel.ForeColor = Color.FromArgb(skin.playing.year.color.red, skin.playing.year.color.green, skin.playing.year.color.blue);
                    artistLabel.Font = new Font(skin.playing.artist.font.name, int.Parse(skin.playing.artist.font.size), FontStyle.Regular);
                    titleLabel.Font = new Font(skin.playing.title.font.name, int.Parse(skin.playing.title.font.size), FontStyle.Regular);
                    albumLabel.Font = new Font(skin.playing.album.font.name, int.Parse(skin.playing.album.font.size), FontStyle.Regular);
                    yearLabel.Font = new Font(skin.playing.year.font.name, int.Parse(skin.playing.year.font.size), FontStyle.Regular);
                    playbackControls.BackColor = Color.FromArgb(skin.playing.background.red, skin.playing.background.green, skin.playing.background.blue);

                    // Non-VGA forms load the image names as written in the skin. VGA forms insert
                    // "_vga" before the extension, so "play.png" becomes "play_vga.png" in the
                    // same skin folder; a missing file throws into the catch below.
                    if (vga == false) {
                        background.Image = new Bitmap(appDir + "/Skins/" + config.skin + "/" + skin.playing.image);
                        background.BackColor = Color.FromArgb(skin.playing.background.red, skin.playing.background.green, skin.playing.background.blue);
                        logo.Image = new Bitmap(appDir + "/Skins/" + config.skin + "/" + skin.playing.logoPlaying);
                        logoDark.Image = new Bitmap(appDir + "/Skins/" + config.skin + "/" + skin.playing.logoPaused);
                        prevButton.Image = new Bitmap(appDir + "/Skins/" + config.skin + "/" + skin.playing.prev);
                        stopButton.Image = new Bitmap(appDir + "/Skins/" + config.skin + "/" + skin.playing.stop);
                        pauseButton.Image = new Bitmap(appDir + "/Skins/" + config.skin + "/" + skin.playing.pause);
                        playButton.Image = new Bitmap(appDir + "/Skins/" + config.skin + "/" + skin.playing.play);
                        nextButton.Image = new Bitmap(appDir + "/Skins/" + config.skin + "/" + skin.playing.next);
                    } else {
                        background.Image = new Bitmap(appDir + "/Skins/" + config.skin + "/" + Path.GetFileNameWithoutExtension(skin.playing.image) + "_vga" + Path.GetExtension(skin.playing.image));
                        background.BackColor = Color.FromArgb(skin.playing.background.red, skin.playing.background.green, skin.playing.background.blue);
                        logo.Image = new Bitmap(appDir + "/Skins/" + config.skin + "/" + Path.GetFileNameWithoutExtension(skin.playing.logoPlaying) + "_vga" + Path.GetExtension(skin.playing.logoPlaying));
                        logoDark.Image = new Bitmap(appDir + "/Skins/" + config.skin + "/" + Path.GetFileNameWithoutExtension(skin.playing.logoPaused) + "_vga" + Path.GetExtension(skin.playing.logoPaused));
                        prevButton.Image = new Bitmap(appDir + "/Skins/" + config.skin + "/" + Path.GetFileNameWithoutExtension(skin.playing.prev) + "_vga" + Path.GetExtension(skin.playing.prev));
                        stopButton.Image = new Bitmap(appDir + "/Skins/" + config.skin + "/" + Path.GetFileNameWithoutExtension(skin.playing.stop) + "_vga" + Path.GetExtension(skin.playing.stop));
                        pauseButton.Image = new Bitmap(appDir + "/Skins/" + config.skin + "/" + Path.GetFileNameWithoutExtension(skin.playing.pause) + "_vga" + Path.GetExtension(skin.playing.pause));
                        playButton.Image = new Bitmap(appDir + "/Skins/" + config.skin + "/" + Path.GetFileNameWithoutExtension(skin.playing.play) + "_vga" + Path.GetExtension(skin.playing.play));
                        nextButton.Image = new Bitmap(appDir + "/Skins/" + config.skin + "/" + Path.GetFileNameWithoutExtension(skin.playing.next) + "_vga" + Path.GetExtension(skin.playing.next));
                    }

                } else {
                    // A skin with the wrong version is rejected with a warning, and Exit is
                    // requested.
                    warning("Invalid, incompatible or non-existant skin: " + config.skin);
                    Application.Exit();
                }
            } catch {
                // Any failure in the skin block lands here, from a missing skin XML to an
                // unreadable font size or a missing image. The first folder under Skins becomes
                // config.skin, so skinBox selects it below; colours and images already applied
                // stay as they are.
                warning("There was a problem loading the selected skin.");
                if(!Directory.Exists(appDir + "/Skins")) {
                    warning("\"Skins\" subdirectory not found!");
                    Application.Exit();
                } else {
                    string[] skins = Directory.GetDirectories(appDir + "/Skins");
                    if(skins.Length > 0) {
                        config.skin = Path.GetFileName(skins[0]);
                        message("Active skin: " + config.skin);
                    } else {
                        warning("No skins found!");
                        Application.Exit();
                    }
                }
            }

            // Lists every folder name under Skins and selects the one that equals config.skin by
            // string.CompareTo. Any error, such as a missing Skins folder, leaves the list empty
            // or only partly filled.
            skinBox.Items.Clear();
            try {
            string[] skins = Directory.GetDirectories(appDir + "/Skins");
            for(int i = 0; i < skins.Length; i++) {
                skinBox.Items.Add(Path.GetFileName(skins[i]));
                if(Path.GetFileName(skins[i]).CompareTo(config.skin) == 0) {
                    skinBox.SelectedIndex = i;
                }
            }
            } catch {}
        }

        /// <summary>
        /// Enlarges an image 2x by nearest neighbour: each source pixel fills a 2x2 block. A 10x10
        /// source gives a 20x20 result, and source pixel (3,4) is written to (6,8), (7,8), (6,9)
        /// and (7,9). It makes one GetPixel and one SetPixel call for every output pixel.
        /// </summary>
        private Bitmap doubleBitmap(Bitmap src) {
            Bitmap newBmp = new Bitmap(src.Width*2, src.Height*2);
            for (int row = 0; row < src.Height; row++) {
                for (int col = 0; col < src.Width; col++) {
                    newBmp.SetPixel(col*2, row*2, src.GetPixel(col, row));
                    newBmp.SetPixel(col*2+1, row*2, src.GetPixel(col, row));
                    newBmp.SetPixel(col*2, row*2+1, src.GetPixel(col, row));
                    newBmp.SetPixel(col*2+1, row*2+1, src.GetPixel(col, row));
                }
            }
            return newBmp;
        }

        /// <summary>
        /// Called on the socket's thread. The lock on client stops a second notification from
        /// overwriting the two hand-off fields before the UI thread has read them, because Invoke
        /// waits until ProcessSocketCommand returns. Any exception, such as Invoke on a form
        /// already disposed, is swallowed here.
        /// </summary>
        private void socketNotifyCallback(NotifyCommand command, object data) {
            try {
                lock (client) {
                    socketNotifyCommand = command;
                    socketNotifyData = data;

                    this.Invoke(socketProcessCommand);
                }
            } catch { }
        }

        /// <summary>
        /// Puts the UI back into the disconnected state. infoTimer calls this every 5 s while not
        /// connected and no connection attempt is pending.
        /// </summary>
        private void handleDisconnect() {
            // Clearing the art key makes the next status line load art again, even for the album
            // shown before.
            lastLoadedAlbumArt = "";
            albumArt.Hide();
            logo.Hide();
            // The dim logo marks the disconnected state. The bright logo is shown only while a
            // playing track has no art file.
            logoDark.Show();

            artistLabel.Text = "";
            albumLabel.Text = "";
            titleLabel.Text = "";
            yearLabel.Text = "";
            progressBar.Value = 0;
            stopped = true;
            playlist.Items.Clear();
            playlists.Items.Clear();
            searchResults.Items.Clear();
            // The marker and the highlight went with the rows.
            activePlaylist = -1;
            highlightedPlaylistItem = -1;
                    
            status.Text = "Disconnected";
            connectButton.Text = "Connect";
            serverIP.Enabled = true;
            serverPort.Enabled = true;

            // The menu bar has two fixed top-level items, File and View. A third, "Reconnect", is
            // added only if it is missing, because infoTimer calls this method every 5 s;
            // connectButton_Click removes it again before it connects.
            if (mainMenu.MenuItems.Count < 3) {
                MenuItem mi = new MenuItem();
                mi.Text = "   Reconnect";
                mi.Click += new EventHandler(connectButton_Click);
                mainMenu.MenuItems.Add(mi);
            }
        }

        /// <summary>
        /// Works as a toggle and is also wired to the Reconnect menu item: when disconnected it
        /// starts a connection attempt, and when connected it disconnects and resets the UI through
        /// handleDisconnect.
        /// </summary>
        private void connectButton_Click(object sender, EventArgs e) {
            if (!client.Connected) {

                // Index 2 is the Reconnect item that handleDisconnect adds; removing it first
                // keeps it from being used during the attempt.
                if (mainMenu.MenuItems.Count > 2) {
                    mainMenu.MenuItems.RemoveAt(2);
                }

                try {
                    // Only an exception thrown right here reaches the catch. The outcome of the
                    // attempt is handled by the Connected case in ProcessSocketCommand, which
                    // enables the button again; while the button stays disabled, infoTimer_Tick
                    // leaves the UI alone.
                    client.Connect(serverIP.Text, (int)serverPort.Value);
                    status.Text = "Connecting...";
                    connectButton.Enabled = false;
                    serverIP.Enabled = false;
                    serverPort.Enabled = false;
                } catch {
                    warning("Failed to connect.");
                    status.Text = "Disconnected";
                    connectButton.Enabled = true;
                    serverIP.Enabled = true;
                    serverPort.Enabled = true;
                }
            } else {
                // The UI is reset right away instead of waiting for infoTimer, so the lists and
                // labels clear as soon as the user disconnects.
                client.Disconnect();
                handleDisconnect();
            }
        }

        /// <summary>
        /// Moves the "* " marker in playlists. It strips the first two characters of the old entry
        /// and prefixes the new one. Example: entry 0 "* Rock" is active and index is 2 for "Jazz";
        /// entry 0 becomes "Rock", entry 2 becomes "* Jazz" and activePlaylist becomes 2. It
        /// returns true whenever index differed from activePlaylist, and callers do not use the
        /// result.
        /// </summary>
        private bool setActivePlaylist(int index) {
            if (index != activePlaylist) {
                if (activePlaylist > -1 && activePlaylist < playlists.Items.Count) {
                    playlists.Items[activePlaylist] = playlists.Items[activePlaylist].ToString().Substring(2);
                }
                // An index outside the list removes the old marker but leaves activePlaylist
                // unchanged.
                if (index >= 0 && playlists.Items.Count > index) {
                    activePlaylist = index;
                    playlists.Items[activePlaylist] = "* " + playlists.Items[activePlaylist];
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// A 32-bit copy of the image at path, the file's own image disposed: Mono draws nothing
        /// for a 24-bit image set after the start.
        /// </summary>
        private static Bitmap loadAlbumArt(string path) {
            // The using block disposes the image read from the file once the copy has been made.
            using (Bitmap art = new Bitmap(path)) {
                return new Bitmap(art);
            }
        }

        /// <summary>
        /// True when index is a valid position among count items: with 5 items, 4 passes and 5 or
        /// -1 do not. Server indexes are checked with it before any row is touched.
        /// </summary>
        private static bool isItemIndex(int index, int count) {
            return index >= 0 && index < count;
        }

        /// <summary>
        /// Handles one reply line that has been split on '|'; field 0 is the numeric code. Codes
        /// 111, 112 and 113 report playing, stopped and paused, with the playlist index in field 1,
        /// the 1-based track in field 2, the position and length in fields 3 and 4, and the artist,
        /// album, year and title in fields 7, 8, 9 and 12. Lines with too few fields are ignored,
        /// an int.Parse failure drops the line in ProcessSocketCommand, and unknown codes do
        /// nothing.
        /// </summary>
        private void processFoobarMessage(string[] msg) {
            switch (msg[0]) {
                case "111": // playing
                    // Thirteen fields are needed because the title is field 12.
                    if (msg.Length < 13) {
                        break;
                    }
                    setActivePlaylist(int.Parse(msg[1]));
                    // The old highlight is undone when the shown playlist is not the active one,
                    // or when the playing track has moved. Example: row 3 is highlighted and the
                    // line reports track 5, so row 3's colours are swapped back and
                    // highlightedPlaylistItem becomes -1.
                    if (activePlaylist != playlists.SelectedIndex || highlightedPlaylistItem != int.Parse(msg[2]) - 1) {
                        if (highlightedPlaylistItem > -1) {
                            Color tempC = playlist.Items[highlightedPlaylistItem].BackColor;
                            playlist.Items[highlightedPlaylistItem].BackColor = playlist.Items[highlightedPlaylistItem].ForeColor;
                            playlist.Items[highlightedPlaylistItem].ForeColor = tempC;
                            highlightedPlaylistItem = -1;
                        }
                    }
                    // A new highlight is drawn only when the shown playlist is the playing one and
                    // the 1-based track maps to an existing row: track "5" means row 4. That row
                    // also takes focus and selection and is scrolled into view, and the row
                    // focused before loses its selection.
                    if (activePlaylist == playlists.SelectedIndex && activePlaylist > -1 && highlightedPlaylistItem != int.Parse(msg[2]) - 1 && isItemIndex(int.Parse(msg[2]) - 1, playlist.Items.Count)) {
                        highlightedPlaylistItem = int.Parse(msg[2]) - 1;
                        Color tempC = playlist.Items[highlightedPlaylistItem].BackColor;
                        playlist.Items[highlightedPlaylistItem].BackColor = playlist.Items[highlightedPlaylistItem].ForeColor;
                        playlist.Items[highlightedPlaylistItem].ForeColor = tempC;
                        updatingPlaylist = true;
                        if (playlist.FocusedItem != null) {
                            playlist.Items[playlist.FocusedItem.Index].Selected = false;
                            playlist.Items[playlist.FocusedItem.Index].Focused = false;
                        }
                        playlist.Items[highlightedPlaylistItem].Focused = true;
                        playlist.Items[highlightedPlaylistItem].Selected = true;
                        playlist.EnsureVisible(highlightedPlaylistItem);
                    }
                    // Setting these texts fires invalidateBackground, which repaints the
                    // background with the new values.
                    artistLabel.Text = msg[7];
                    albumLabel.Text = msg[8];
                    yearLabel.Text = msg[9];
                    titleLabel.Text = msg[12];
                    paused = false;
                    stopped = false;
                    // A new maximum below the current value drags the bar's value down, so the
                    // flag is raised for that change as well.
                    if(int.Parse(msg[4]) < progressBar.Value) {
                        updatingProgress = true;
                    }
                    progressBar.Maximum = int.Parse(msg[4]);
                    // Position and length use the server's units, with the position rounded to a
                    // whole number. Example: the bar is at 120, field 4 is "200" and field 3 is
                    // "45.6"; the maximum stays above 120, the position rounds to 46, which
                    // differs, so the flag is raised and 46 is not sent back as a seek.
                    if (progressBar.Value != (int)Math.Round(double.Parse(msg[3], CultureInfo.InvariantCulture), 0)) {
                        updatingProgress = true;
                    }
                    progressBar.Value = (int)Math.Round(double.Parse(msg[3], CultureInfo.InvariantCulture), 0);

                    // Album art is reloaded only when the "artist - album" pair changes. The file
                    // name is that pair with \ / : * ? " > < | replaced by "_", under albumArt, so
                    // "AC/DC - Live" looks for "AC_DC - Live.jpg". Both branches below load the
                    // same file, shown as a 32-bit copy (loadAlbumArt), and the art it replaces is
                    // disposed.
                    if (lastLoadedAlbumArt != msg[7] + " - " + msg[8]) {
                        if (File.Exists(appDir + "/albumArt/" + Regex.Replace(msg[7] + " - " + msg[8], "\\\\|/|:|\\*|\\?|\"|>|<|\\|", "_") + ".jpg")) {
                            lastLoadedAlbumArt = msg[7] + " - " + msg[8];
                            Image oldArt = albumArt.Image;
                            if (!vga) {
                                albumArt.Image = loadAlbumArt(appDir + "/albumArt/" + Regex.Replace(msg[7] + " - " + msg[8], "\\\\|/|:|\\*|\\?|\"|>|<|\\|", "_") + ".jpg");
                            } else {
                                albumArt.Image = loadAlbumArt(appDir + "/albumArt/" + Regex.Replace(msg[7] + " - " + msg[8], "\\\\|/|:|\\*|\\?|\"|>|<|\\|", "_") + ".jpg");
                            }
                            if (oldArt != null) {
                                oldArt.Dispose();
                            }
                            albumArt.Show();
                            logoDark.Hide();
                            logo.Hide();
                        } else {
                            // With no art file the bright logo takes its place, and the key is
                            // cleared so every later status line checks for the file again.
                            lastLoadedAlbumArt = "";
                            albumArt.Hide();
                            logoDark.Hide();
                            logo.Show();
                        }
                    }

                    break;
                // Same steps as 111, except that stopped becomes true and a track without art
                // shows the dim logo.
                case "112": // stopped
                    if (msg.Length < 13) {
                        break;
                    }
                    setActivePlaylist(int.Parse(msg[1]));
                    if (activePlaylist != playlists.SelectedIndex || highlightedPlaylistItem != int.Parse(msg[2]) - 1) {
                        if (highlightedPlaylistItem > -1) {
                            Color tempC = playlist.Items[highlightedPlaylistItem].BackColor;
                            playlist.Items[highlightedPlaylistItem].BackColor = playlist.Items[highlightedPlaylistItem].ForeColor;
                            playlist.Items[highlightedPlaylistItem].ForeColor = tempC;
                            highlightedPlaylistItem = -1;
                        }
                    }
                    if (activePlaylist == playlists.SelectedIndex && activePlaylist > -1 && highlightedPlaylistItem != int.Parse(msg[2]) - 1 && isItemIndex(int.Parse(msg[2]) - 1, playlist.Items.Count)) {
                        highlightedPlaylistItem = int.Parse(msg[2]) - 1;
                        Color tempC = playlist.Items[highlightedPlaylistItem].BackColor;
                        playlist.Items[highlightedPlaylistItem].BackColor = playlist.Items[highlightedPlaylistItem].ForeColor;
                        playlist.Items[highlightedPlaylistItem].ForeColor = tempC;
                        updatingPlaylist = true;
                        if (playlist.FocusedItem != null) {
                            playlist.Items[playlist.FocusedItem.Index].Selected = false;
                            playlist.Items[playlist.FocusedItem.Index].Focused = false;
                        }
                        playlist.Items[highlightedPlaylistItem].Focused = true;
                        playlist.Items[highlightedPlaylistItem].Selected = true;
                        playlist.EnsureVisible(highlightedPlaylistItem);
                    }
                    artistLabel.Text = msg[7];
                    albumLabel.Text = msg[8];
                    yearLabel.Text = msg[9];
                    titleLabel.Text = msg[12];
                    paused = false;
                    // Marks playback as stopped, so progressTimer_Tick stops polling and
                    // pauseButton_Click sends "play".
                    stopped = true;
                    if(int.Parse(msg[4]) < progressBar.Value) {
                        updatingProgress = true;
                    }
                    progressBar.Maximum = int.Parse(msg[4]);
                    if (progressBar.Value != (int)Math.Round(double.Parse(msg[3], CultureInfo.InvariantCulture), 0)) {
                        updatingProgress = true;
                    }
                    progressBar.Value = (int)Math.Round(double.Parse(msg[3], CultureInfo.InvariantCulture), 0);

                    if (lastLoadedAlbumArt != msg[7] + " - " + msg[8]) {
                        if (File.Exists(appDir + "/albumArt/" + Regex.Replace(msg[7] + " - " + msg[8], "\\\\|/|:|\\*|\\?|\"|>|<|\\|", "_") + ".jpg")) {
                            lastLoadedAlbumArt = msg[7] + " - " + msg[8];
                            Image oldArt = albumArt.Image;
                            if (!vga) {
                                albumArt.Image = loadAlbumArt(appDir + "/albumArt/" + Regex.Replace(msg[7] + " - " + msg[8], "\\\\|/|:|\\*|\\?|\"|>|<|\\|", "_") + ".jpg");
                            } else {
                                albumArt.Image = loadAlbumArt(appDir + "/albumArt/" + Regex.Replace(msg[7] + " - " + msg[8], "\\\\|/|:|\\*|\\?|\"|>|<|\\|", "_") + ".jpg");
                            }
                            if (oldArt != null) {
                                oldArt.Dispose();
                            }
                            albumArt.Show();
                            logoDark.Hide();
                            logo.Hide();
                        } else {
                            // Unlike the playing case, a stopped track without art shows the dim
                            // logo, not the bright one.
                            lastLoadedAlbumArt = "";
                            albumArt.Hide();
                            logoDark.Show();
                            logo.Hide();
                        }
                    }

                    break;
                // Same steps as 111, except that paused becomes true; polling stops until playback
                // resumes.
                case "113": // paused
                    if (msg.Length < 13) {
                        break;
                    }
                    setActivePlaylist(int.Parse(msg[1]));
                    if (activePlaylist != playlists.SelectedIndex || highlightedPlaylistItem != int.Parse(msg[2]) - 1) {
                        if (highlightedPlaylistItem > -1) {
                            Color tempC = playlist.Items[highlightedPlaylistItem].BackColor;
                            playlist.Items[highlightedPlaylistItem].BackColor = playlist.Items[highlightedPlaylistItem].ForeColor;
                            playlist.Items[highlightedPlaylistItem].ForeColor = tempC;
                            highlightedPlaylistItem = -1;
                        }
                    }
                    if (activePlaylist == playlists.SelectedIndex && activePlaylist > -1 && highlightedPlaylistItem != int.Parse(msg[2]) - 1 && isItemIndex(int.Parse(msg[2]) - 1, playlist.Items.Count)) {
                        highlightedPlaylistItem = int.Parse(msg[2]) - 1;
                        Color tempC = playlist.Items[highlightedPlaylistItem].BackColor;
                        playlist.Items[highlightedPlaylistItem].BackColor = playlist.Items[highlightedPlaylistItem].ForeColor;
                        playlist.Items[highlightedPlaylistItem].ForeColor = tempC;
                        updatingPlaylist = true;
                        if (playlist.FocusedItem != null) {
                            playlist.Items[playlist.FocusedItem.Index].Selected = false;
                            playlist.Items[playlist.FocusedItem.Index].Focused = false;
                        }
                        playlist.Items[highlightedPlaylistItem].Focused = true;
                        playlist.Items[highlightedPlaylistItem].Selected = true;
                        playlist.EnsureVisible(highlightedPlaylistItem);
                    }
                    artistLabel.Text = msg[7];
                    albumLabel.Text = msg[8];
                    yearLabel.Text = msg[9];
                    titleLabel.Text = msg[12];
                    // With paused set, playButton_Click sends "pause" to resume, and
                    // progressTimer_Tick skips its poll.
                    paused = true;
                    stopped = false;
                    if(int.Parse(msg[4]) < progressBar.Value) {
                        updatingProgress = true;
                    }
                    progressBar.Maximum = int.Parse(msg[4]);
                    if (progressBar.Value != (int)Math.Round(double.Parse(msg[3], CultureInfo.InvariantCulture), 0)) {
                        updatingProgress = true;
                    }
                    progressBar.Value = (int)Math.Round(double.Parse(msg[3], CultureInfo.InvariantCulture), 0);

                    if (lastLoadedAlbumArt != msg[7] + " - " + msg[8]) {
                        if (File.Exists(appDir + "/albumArt/" + Regex.Replace(msg[7] + " - " + msg[8], "\\\\|/|:|\\*|\\?|\"|>|<|\\|", "_") + ".jpg")) {
                            lastLoadedAlbumArt = msg[7] + " - " + msg[8];
                            Image oldArt = albumArt.Image;
                            if (!vga) {
                                albumArt.Image = loadAlbumArt(appDir + "/albumArt/" + Regex.Replace(msg[7] + " - " + msg[8], "\\\\|/|:|\\*|\\?|\"|>|<|\\|", "_") + ".jpg");
                            } else {
                                albumArt.Image = loadAlbumArt(appDir + "/albumArt/" + Regex.Replace(msg[7] + " - " + msg[8], "\\\\|/|:|\\*|\\?|\"|>|<|\\|", "_") + ".jpg");
                            }
                            if (oldArt != null) {
                                oldArt.Dispose();
                            }
                            albumArt.Show();
                            logoDark.Hide();
                            logo.Hide();
                        } else {
                            lastLoadedAlbumArt = "";
                            albumArt.Hide();
                            logoDark.Show();
                            logo.Hide();
                        }
                    }

                    break;
                // Volume reply. Each one also asks for the play order by sending "order", and the
                // answer comes back as a "333" line; the request goes out even when the volume
                // field is missing.
                case "222":
                    client.SendString("order");
                    if (msg.Length < 2) {
                        break;
                    }
                    // The volume is rounded and then clamped to the bar's range of -100 to 0.
                    // Example: "-12.4" gives -12, "3" gives 0 and "-150" gives -100.
                    int newVolume = (int)Math.Round(double.Parse(msg[1], CultureInfo.InvariantCulture), 0);
                    // The flag is raised only when the bar's value will really change, because
                    // volumeBar_ValueChanged_1 clears it only on a change. Example: the bar is at
                    // 0 and "5" arrives; the bar stays at 0, so no flag is raised.
                    if ((newVolume <= 0 && newVolume >= -100 && newVolume != volumeBar.Value) || (newVolume > 0 && volumeBar.Value != 0) || (newVolume < -100 && volumeBar.Value != -100)) {
                        updatingVolume = true;
                    }
                    if (newVolume < -100) {
                        volumeBar.Value = -100;
                    } else if (newVolume > 0) {
                        volumeBar.Value = 0;
                    } else {
                        volumeBar.Value = newVolume;
                    }
                    break;
                // Maps the server's order name to a radio button by exact text match; any name not
                // listed leaves the current choice as it is.
                case "333":
                    if (msg.Length < 2) {
                        break;
                    }
                    switch (msg[1]) {
                        case "Default":
                            orderDefault.Checked = true;
                            break;
                        case "Repeat (playlist)":
                            orderRepeatPlaylist.Checked = true;
                            break;
                        case "Repeat (track)":
                            orderRepeatTrack.Checked = true;
                            break;
                        case "Shuffle (albums)":
                            orderShuffleAlbums.Checked = true;
                            break;
                        case "Shuffle (directories)":
                            orderShuffleDirectories.Checked = true;
                            break;
                        case "Shuffle (tracks)":
                            orderShuffleTracks.Checked = true;
                            break;
                    }
                    break;
                // Playlist count: builds that many empty rows, which 401 and 402 lines then fill
                // by index. Example: "400|3" gives three blank entries.
                case "400":
                    if (msg.Length < 2) {
                        break;
                    }
                    playlists.Items.Clear();
                    // The marker went with the rows.
                    activePlaylist = -1;
                    for (int i = 0; i < int.Parse(msg[1]); i++) {
                        playlists.Items.Add("");
                    }
                    break;
                // Name for one playlist row; an index outside the list is ignored.
                case "401":
                    if (msg.Length < 3 || !isItemIndex(int.Parse(msg[1]), playlists.Items.Count)) {
                        break;
                    }
                    playlists.Items[int.Parse(msg[1])] = msg[2];
                    break;
                // Like 401, but it also marks the entry active and selects it without sending
                // "list N", because updatingPlaylists is set first, and then it sends a plain
                // "list" request.
                case "402":
                    if (msg.Length < 3 || !isItemIndex(int.Parse(msg[1]), playlists.Items.Count)) {
                        break;
                    }
                    playlists.Items[int.Parse(msg[1])] = msg[2];
                    setActivePlaylist(int.Parse(msg[1]));
                    updatingPlaylists = true;
                    playlists.SelectedIndex = int.Parse(msg[1]);
                    client.SendString("list");
                    break;
                // Starts a new result set. Both lists are cleared together so their row positions
                // stay aligned.
                case "500":
                    searchResults.Items.Clear();
                    searchResultsIndex.Items.Clear();
                    break;
                // One search result. The visible row reads "field 6 - field 7 - field 11".
                // searchResultsIndex holds "field 1 field 2" at the same position, which
                // playSearchButton_Click and enqueueSearchButton_Click send after "play " or
                // "queue ".
                case "501":
                case "502":
                    if (msg.Length < 12) {
                        break;
                    }
                    searchResults.Items.Add(new ListViewItem(msg[6] + " - " + msg[7] + " - " + msg[11]));
                    searchResults.Items[searchResults.Items.Count - 1].BackColor = searchResults.BackColor;
                    searchResults.Items[searchResults.Items.Count - 1].ForeColor = searchResults.ForeColor;
                    searchResultsIndex.Items.Add(msg[1] + " " + msg[2]);
                    break;
                // Header for the playlist in field 1 with field 2 rows. It clears the rows and the
                // highlight, names the column after that playlist, and adds blank rows in the
                // list's colours for 601 to 604 to fill by 1-based track number. Example:
                // "600|2|3" gives three blank rows under playlist 2's name.
                case "600":
                    if (msg.Length < 3 || !isItemIndex(int.Parse(msg[1]), playlists.Items.Count)) {
                        break;
                    }
                    // The inverted row is about to be removed, so its index is dropped without
                    // swapping colours back.
                    highlightedPlaylistItem = -1;
                    playlist.Items.Clear();
                    playlist.Columns[0].Text = playlists.Items[int.Parse(msg[1])].ToString();
                    for (int i = 0; i < int.Parse(msg[2]); i++) {
                        playlist.Items.Add(new ListViewItem());
                        playlist.Items[playlist.Items.Count - 1].BackColor = playlist.BackColor;
                        playlist.Items[playlist.Items.Count - 1].ForeColor = playlist.ForeColor;
                    }
                    break;
                // Text for one row; field 2 is the 1-based track, so "7" fills row 6. A track
                // outside the rows is ignored.
                case "601":
                    if (msg.Length < 12 || !isItemIndex(int.Parse(msg[2]) - 1, playlist.Items.Count)) {
                        break;
                    }
                    playlist.Items[int.Parse(msg[2]) - 1].Text = msg[6] + " - " + msg[7] + " - " + msg[11];
                    break;
                // Fills one row and moves the highlight to it, then asks for the volume with
                // "vol". Unlike the status cases, it does not check which playlist is shown, and
                // it does not select the row or scroll to it.
                case "602":
                case "604":
                case "603":
                    if (msg.Length < 12 || !isItemIndex(int.Parse(msg[2]) - 1, playlist.Items.Count)) {
                        break;
                    }
                    playlist.Items[int.Parse(msg[2]) - 1].Text = msg[6] + " - " + msg[7] + " - " + msg[11];
                    if (highlightedPlaylistItem != int.Parse(msg[2]) - 1) {
                        if (highlightedPlaylistItem > -1) {
                            Color tempC = playlist.Items[highlightedPlaylistItem].BackColor;
                            playlist.Items[highlightedPlaylistItem].BackColor = playlist.Items[highlightedPlaylistItem].ForeColor;
                            playlist.Items[highlightedPlaylistItem].ForeColor = tempC;
                        }
                        highlightedPlaylistItem = int.Parse(msg[2]) - 1;
                        Color tempC2 = playlist.Items[highlightedPlaylistItem].BackColor;
                        playlist.Items[highlightedPlaylistItem].BackColor = playlist.Items[highlightedPlaylistItem].ForeColor;
                        playlist.Items[highlightedPlaylistItem].ForeColor = tempC2;
                        updatingPlaylist = true;
                        playlist.Items[int.Parse(msg[2]) - 1].Focused = true;
                    }
                    client.SendString("vol");
                    break;
            }
        }

        /// <summary>
        /// Runs on the UI thread inside Invoke, and reads the two hand-off fields that
        /// socketNotifyCallback filled.
        /// </summary>
        private void ProcessSocketCommand(object sender, EventArgs args) {
            switch (this.socketNotifyCommand) {
                case NotifyCommand.Error:
                    // Only re-enables Connect. If the client then reports itself as not connected,
                    // infoTimer_Tick applies the disconnected state on its next tick.
                    connectButton.Enabled = true;
                    break;
                case NotifyCommand.ReceivedData:
                    // Bytes are decoded as UTF-8 and split on '\n', then '\r' is removed, so both
                    // CRLF and LF line endings work. An empty final line gives field 0 "", which
                    // matches no case.
                    string[] lines = Encoding.UTF8.GetString((byte[])this.socketNotifyData).Split('\n');
                    for(int i = 0; i < lines.Length; i++) {
                        lines[i] = lines[i].Replace("\r", "");
                        // A line that throws is dropped alone; the lines after it are still read.
                        try {
                            processFoobarMessage(lines[i].Split('|'));
                        } catch { }
                    }
                    break;
                case NotifyCommand.Connected:
                    // For Connected the payload is a bool that tells whether the attempt
                    // succeeded.
                    bool connectSucceeded = (bool)this.socketNotifyData;
                    if (connectSucceeded) {
                        status.Text = "Connected";
                        showTabs();
                        // Tab 4 is the "Playing" page, since debugTab was removed in the
                        // constructor.
                        tabs.SelectedIndex = 4;
                        connectButton.Enabled = true;
                        serverIP.Enabled = false;
                        serverPort.Enabled = false;
                        connectButton.Text = "Disconnect";
                        // Receiving starts only after a successful connection. connectTimer then
                        // fires once, 1.5 s later, to send "listinfo all".
                        client.Receive();
                        connectTimer.Enabled = true;
                        // The address that worked is saved for the next start; a failure to write
                        // config.xml is ignored.
                        try {
                            config.ip = serverIP.Text;
                            config.port = serverPort.Value.ToString();
                            config.serialize(appDir + "/config.xml");
                        } catch { }
                    } else {
                        // A failed attempt returns to the server panel with its fields editable
                        // again.
                        status.Text = "Disconnected";
                        showServerPanel();
                        connectButton.Enabled = true;
                        serverIP.Enabled = true;
                        serverPort.Enabled = true;
                        connectButton.Text = "Connect";
                    }
                    break;
                case NotifyCommand.SentData:
                    // Don't do anything when sending data.  
                    // Let socket continue to wait for receipt of data
                    break;
            }
        }

        private void menuItem2_Click(object sender, EventArgs e) {
            Application.Exit();
        }

        /// <summary>
        /// Asks the server for the playlist the user picked with "list N". A selection made from a
        /// 402 line is skipped once through updatingPlaylists, and index -1, from a cleared list,
        /// sends nothing.
        /// </summary>
        private void playlists_SelectedIndexChanged(object sender, EventArgs e) {
            if(playlists.SelectedIndex < 0) {
                return;
            }
            if (!updatingPlaylists) {
                client.SendString("list " + playlists.SelectedIndex);
            } else {
                updatingPlaylists = false;
            }
        }

        private void playlist_SelectedIndexChanged(object sender, EventArgs e) {
            if (playlist.FocusedItem == null) {
                return;
            }
            if (updatingPlaylist) {
                updatingPlaylist = false;
            }
        }

        /// <summary>
        /// Under Mono a Details list whose rows or header change while its tab is hidden draws no
        /// header again until its HeaderStyle is set anew once it is shown.
        /// </summary>
        private void listView_VisibleChanged(object sender, EventArgs e) {
            ListView list = (ListView)sender;
            if (list.Visible) {
                ColumnHeaderStyle style = list.HeaderStyle;
                list.HeaderStyle = ColumnHeaderStyle.None;
                list.HeaderStyle = style;
            }
        }

        private void prevButton_Click(object sender, EventArgs e) {
            client.SendString("prev");
        }

        private void stopButton_Click(object sender, EventArgs e) {
            client.SendString("stop");
        }

        /// <summary>
        /// Also wired to the album art, both logos and the Enter key. While playing or paused it
        /// sends "pause", which toggles; only when stopped does it send "play".
        /// </summary>
        private void pauseButton_Click(object sender, EventArgs e) {
            if (stopped == false) {
                client.SendString("pause");
            } else {
                client.SendString("play");
            }
        }

        /// <summary>
        /// Resumes with "pause" when paused and starts with "play" when stopped; while playing it
        /// sends nothing.
        /// </summary>
        private void playButton_Click(object sender, EventArgs e) {
            if (paused == true) {
                client.SendString("pause");
            } else if (stopped == true) {
                client.SendString("play");
            }
        }

        private void nextButton_Click(object sender, EventArgs e) {
            client.SendString("next");
        }

        /// <summary>
        /// Paints the text of the four hidden labels onto background, in this order; each label
        /// keeps its own bounds, font and colour.
        /// </summary>
        private void background_Paint(object sender, PaintEventArgs e) {
            DrawLabelOnPictureBox(artistLabel, background, e.Graphics);
            DrawLabelOnPictureBox(albumLabel, background, e.Graphics);
            DrawLabelOnPictureBox(yearLabel, background, e.Graphics);
            DrawLabelOnPictureBox(titleLabel, background, e.Graphics);
        }

        /// <summary>
        /// Draws one label's text onto target. Its bounds are moved into target's coordinates by
        /// subtracting target's location, which changes nothing for background at (0,0). Only the
        /// three Top alignments are drawn; any other alignment draws nothing.
        /// </summary>
        private void DrawLabelOnPictureBox(Label label, PictureBox target, Graphics grx) {
            Rectangle singleTextArea = label.Bounds;
            singleTextArea.X = singleTextArea.X - target.Location.X;
            singleTextArea.Y = singleTextArea.Y - target.Location.Y;
            SolidBrush brush = new SolidBrush(label.ForeColor);

            if (label.TextAlign == ContentAlignment.TopLeft) {
                grx.DrawString(label.Text, label.Font, brush, singleTextArea);
            } else if (label.TextAlign == ContentAlignment.TopCenter) {
                SizeF textSize = grx.MeasureString(label.Text, label.Font);
                // Centring: x = left + width / 2 - textWidth / 2. Example: a label at x 0, 239
                // wide, with text measuring 100 gives x = 0 + 119 - 50 = 69.
                int x = singleTextArea.X + label.Width / 2 - (int)textSize.Width / 2;
                Rectangle r = new Rectangle(x, singleTextArea.Top, (int)textSize.Width, (int)textSize.Height);
                grx.DrawString(label.Text, label.Font, brush, r);
            } else if (label.TextAlign == ContentAlignment.TopRight) {
                SizeF textSize = grx.MeasureString(label.Text, label.Font);
                // Right alignment ends the text at the label's right edge: a right edge of 239 and
                // text 100 wide give x = 139.
                int x = singleTextArea.Right - (int)textSize.Width;
                Rectangle r = new Rectangle(x, singleTextArea.Top, (int)textSize.Width, (int)textSize.Height);
                grx.DrawString(label.Text, label.Font, brush, r);
            }
            // A new brush is made and disposed for each label on every paint.
            brush.Dispose();
        }

        /// <summary>
        /// Handles TextChanged for the four now-playing labels. They are hidden, so a new text
        /// shows only after background repaints.
        /// </summary>
        private void invalidateBackground(object sender, System.EventArgs e) {
            background.Invalidate();
        }

        /// <summary>
        /// Runs every second. It polls with "trackinfo" only while playing; the reply is a 111, 112
        /// or 113 line that moves the progress bar. While paused or stopped the bar changes only
        /// when other status lines arrive.
        /// </summary>
        private void progressTimer_Tick(object sender, EventArgs e) {
            if (paused == false && stopped == false) {
                client.SendString("trackinfo");
            }
        }

        /// <summary>
        /// A drag by the user sends "seek &lt;value&gt;" in the same units as fields 3 and 4 of the
        /// status lines. Changes made from server data clear the flag instead.
        /// </summary>
        private void progressBar_ValueChanged(object sender, EventArgs e) {
            if (!updatingProgress) {
                client.SendString("seek " + progressBar.Value);
            } else {
                updatingProgress = false;
            }
        }

        /// <summary>
        /// sip is the on-screen keyboard; it is enabled while the search box or the IP field has
        /// focus and disabled when they lose it.
        /// </summary>
        private void searchBox_GotFocus(object sender, EventArgs e) {
            sip.Enabled = true;
        }

        private void searchBox_LostFocus(object sender, EventArgs e) {
            sip.Enabled = false;
        }

        private void serverIP_GotFocus(object sender, EventArgs e) {
            sip.Enabled = true;
        }

        private void serverIP_LostFocus(object sender, EventArgs e) {
            sip.Enabled = false;
        }

        private void toggleServer_Click(object sender, EventArgs e) {
            showServerPanel();
        }

        private void menuItem1_Click(object sender, EventArgs e) {
            showTabs();
        }

        private void menuItem3_Click(object sender, EventArgs e) {
            showSettingsPanel();
        }

        private void volumeBar_ValueChanged(object sender, EventArgs e) {
            if (!updatingVolume) {
                client.SendString("vol " + volumeBar.Value);
            } else {
                updatingVolume = false;
            }
        }

        /// <summary>
        /// Runs every 5 s. While connected it polls the volume; otherwise, unless an attempt is
        /// pending (Connect disabled), it reapplies the disconnected state, even before any
        /// connection has been made.
        /// </summary>
        private void infoTimer_Tick(object sender, EventArgs e) {
            // While connected this polls the volume; the "222" reply also triggers an "order"
            // request.
            if (client.Connected) {
                client.SendString("vol");
            } else if (connectButton.Enabled) {
                handleDisconnect();
            }
        }

        private void orderDefault_Click(object sender, EventArgs e) {
            client.SendString("order default");
        }

        private void orderRepeatPlaylist_Click(object sender, EventArgs e) {
            client.SendString("order repeatplaylist");
        }

        private void orderRepeatTrack_Click(object sender, EventArgs e) {
            client.SendString("order repeattrack");
        }

        private void orderShuffleAlbums_Click(object sender, EventArgs e) {
            client.SendString("order shufflealbum");
        }

        private void orderShuffleDirectories_Click(object sender, EventArgs e) {
            client.SendString("order shuffledirectory");
        }

        private void orderShuffleTracks_Click(object sender, EventArgs e) {
            client.SendString("order shuffletrack");
        }

        #region views
        /// <summary>
        /// Each of these three methods leaves exactly one of the full-window views visible: the
        /// server panel, the settings panel or the tabs.
        /// </summary>
        private void showServerPanel() {
            serverPanel.Show();
            settingsPanel.Hide();
            tabs.Hide();
        }

        private void showSettingsPanel() {
            serverPanel.Hide();
            settingsPanel.Show();
            tabs.Hide();
        }

        private void showTabs() {
            serverPanel.Hide();
            settingsPanel.Hide();
            tabs.Show();
        }
        #endregion

        /// <summary>
        /// Lays out the now-playing page from the screen's working area. Landscape puts the image
        /// on the left with the text beside it, and portrait centres the image with the text
        /// stacked below it.
        /// </summary>
        private void mainForm_Resize(object sender, EventArgs e) {
            if (Screen.PrimaryScreen.WorkingArea.Width > Screen.PrimaryScreen.WorkingArea.Height) {
                // landscape
                logo.Left = 3;
                logoDark.Left = 3;
                albumArt.Left = 3;
                // The text column starts 3 pixels right of the widest of the three images. With
                // 95-pixel images the offset is 98, and on a 320-pixel-wide screen each label is
                // 222 wide.
                int offset = logo.Width > logoDark.Width ? logo.Width : logoDark.Width;
                offset = (offset > albumArt.Width ? offset : albumArt.Width) + 3;

                artistLabel.Left = offset;
                artistLabel.Top = 3;
                artistLabel.Width = Screen.PrimaryScreen.WorkingArea.Width - offset;
                titleLabel.Left = offset;
                // The gaps are counted from the tops of the labels above, not from their
                // positions. Example: with a 20-pixel artist label the title sits at 28 (33 on
                // VGA).
                titleLabel.Top = artistLabel.Height + (vga ? 13 : 8);
                titleLabel.Width = Screen.PrimaryScreen.WorkingArea.Width - offset;
                albumLabel.Left = offset;
                albumLabel.Top = artistLabel.Height + titleLabel.Height + (vga ? 23 : 13);
                albumLabel.Width = Screen.PrimaryScreen.WorkingArea.Width - offset;
                yearLabel.Left = offset;
                yearLabel.Top = artistLabel.Height + titleLabel.Height + albumLabel.Height + (vga ? 33 : 18);
                yearLabel.Width = Screen.PrimaryScreen.WorkingArea.Width - offset;

                // The buttons are centred in the text column: width 320, offset 98 and a 145-pixel
                // panel give 111 - 72 + 98 = 137. Top is the height minus (int)(33 * 3.5) = 115
                // pixels.
                playbackControls.Left = (Screen.PrimaryScreen.WorkingArea.Width-offset) / 2 - (playbackControls.Width / 2) + offset;
                playbackControls.Top = Screen.PrimaryScreen.WorkingArea.Height - (int)(playbackControls.Height * 3.5);

            } else {
                // portrait
                logo.Left = Screen.PrimaryScreen.WorkingArea.Width / 2 - logo.Width / 2;
                logoDark.Left = Screen.PrimaryScreen.WorkingArea.Width / 2 - logoDark.Width / 2;
                albumArt.Left = Screen.PrimaryScreen.WorkingArea.Width / 2 - albumArt.Width / 2;
                // In portrait the labels start 10 pixels below the tallest image: 105 for 95-pixel
                // images. The title follows at 105 + the artist height + 5 (10 on VGA), and so on
                // down.
                int offset = logo.Height > logoDark.Height ? logo.Height : logoDark.Height;
                offset = (offset > albumArt.Height ? offset : albumArt.Height) + 10;

                artistLabel.Left = 0;
                artistLabel.Top = offset;
                artistLabel.Width = Screen.PrimaryScreen.WorkingArea.Width;
                titleLabel.Left = 0;
                titleLabel.Top = offset + artistLabel.Height + (vga ? 10 : 5);
                titleLabel.Width = Screen.PrimaryScreen.WorkingArea.Width;
                albumLabel.Left = 0;
                albumLabel.Top = offset + artistLabel.Height + titleLabel.Height + (vga ? 20 : 10);
                albumLabel.Width = Screen.PrimaryScreen.WorkingArea.Width;
                yearLabel.Left = 0;
                yearLabel.Top = offset + artistLabel.Height + titleLabel.Height + albumLabel.Height + (vga ? 30 : 15);
                yearLabel.Width = Screen.PrimaryScreen.WorkingArea.Width;
                playbackControls.Left = Screen.PrimaryScreen.WorkingArea.Width / 2 - playbackControls.Width / 2;
                // The button panel sits three of its own heights above the bottom of the working
                // area: 99 pixels for a 33-pixel panel.
                playbackControls.Top = Screen.PrimaryScreen.WorkingArea.Height - playbackControls.Height * 3;
            }

            // The background picture box covers the whole page, so the button strip is brought to
            // the front after it moves.
            playbackControls.BringToFront();
        }

        /// <summary>
        /// Sends "play &lt;playlist&gt; &lt;track&gt;", where the track is the focused row plus 1:
        /// the third row of playlist 0 sends "play 0 3". Nothing is sent without both a selected
        /// playlist and a focused row.
        /// </summary>
        private void playTrackButton_Click(object sender, EventArgs e) {
            if(playlists.SelectedIndex < 0) {
                return;
            }
            if (playlist.FocusedItem == null) {
                return;
            }
            client.SendString("play " + playlists.SelectedIndex + " " + (playlist.FocusedItem.Index+1).ToString());
        }

        /// <summary>
        /// Same as playTrackButton_Click, but sends "queue" for the focused row.
        /// </summary>
        private void enqueueButton_Click(object sender, EventArgs e) {
            if(playlists.SelectedIndex < 0) {
                return;
            }
            if (playlist.FocusedItem == null) {
                return;
            }
            client.SendString("queue " + playlists.SelectedIndex + " " + (playlist.FocusedItem.Index+1).ToString());
        }

        private void menuItem6_Click(object sender, EventArgs e) {
            message("PocketBar " + version + "\n\nCopyright 2008\nFloating Point Software\nhttp://rennera.example");
        }

        /// <summary>
        /// Stops the repeat timer that KeyDown started. KeyPreview on the form, together with the
        /// handlers on playlist and enqueueButton, lets these methods see keys pressed in child
        /// controls.
        /// </summary>
        private void mainForm_KeyUp(object sender, KeyEventArgs e) {
            switch (e.KeyCode) {
                case Keys.Up:
                    volumeUpTimer.Enabled = false;
                    e.Handled = true;
                    break;
                case Keys.Down:
                    volumeDownTimer.Enabled = false;
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// While the search box has focus, only Enter is taken, to run the search, so typing and
        /// cursor keys still reach the box. Otherwise Up and Down change the volume, Left and Right
        /// skip tracks, and Enter plays or pauses.
        /// </summary>
        private void mainForm_KeyDown(object sender, KeyEventArgs e) {
            if (searchBox.Focused) {
                if (e.KeyCode == Keys.Enter) {
                    searchButton_Click(null, null);
                    e.Handled = true;
                }
                return;
            }
            switch (e.KeyCode) {
                // volume
                case Keys.Up:
                    // Holding Up keeps volumeUpTimer running; it steps the bar each tick until
                    // KeyUp or until the bar reaches 0.
                    volumeUpTimer.Enabled = true;
                    e.Handled = true;
                    break;
                case Keys.Down:
                    volumeDownTimer.Enabled = true;
                    e.Handled = true;
                    break;
                // previous
                case Keys.Left:
                    prevButton_Click(null, null);
                    e.Handled = true;
                    break;
                // next
                case Keys.Right:
                    nextButton_Click(null, null);
                    e.Handled = true;
                    break;
                // play/pause
                case Keys.Enter:
                    pauseButton_Click(null, null);
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Each tick raises the volume by one step. Example: from -3, three ticks reach 0 and the
        /// fourth turns the timer off. Each step fires volumeBar_ValueChanged_1, which sends "vol
        /// N" unless updatingVolume is set.
        /// </summary>
        private void volumeUpTimer_Tick(object sender, EventArgs e) {
            if (volumeBar.Value <= -1) {
                volumeBar.Value += 1;
            } else {
                volumeUpTimer.Enabled = false;
            }
        }

        /// <summary>
        /// Mirror of volumeUpTimer_Tick: it steps down to -100 and then turns itself off.
        /// </summary>
        private void volumeDownTimer_Tick(object sender, EventArgs e) {
            if (volumeBar.Value >= -99) {
                volumeBar.Value -= 1;
            } else {
                volumeDownTimer.Enabled = false;
            }
        }

        /// <summary>
        /// Passes focus from the tab strip to background. ObjectDisposedException, thrown when
        /// background has already been disposed, is ignored.
        /// </summary>
        private void tabs_GotFocus(object sender, EventArgs e) {
            try {
                background.Focus();
            } catch(ObjectDisposedException) {
                
            }
        }
        private void orderShuffleTracks_GotFocus(object sender, EventArgs e) {
            background.Focus();
        }

        private void orderShuffleDirectories_GotFocus(object sender, EventArgs e) {
            background.Focus();
        }

        private void orderShuffleAlbums_GotFocus(object sender, EventArgs e) {
            background.Focus();
        }

        private void orderRepeatTrack_GotFocus(object sender, EventArgs e) {
            background.Focus();
        }

        private void orderRepeatPlaylist_GotFocus(object sender, EventArgs e) {
            background.Focus();
        }

        private void orderDefault_GotFocus(object sender, EventArgs e) {
            background.Focus();
        }
        
        /// <summary>
        /// Sends "search &lt;playlist&gt; &lt;text&gt;" with the text as typed; with no playlist
        /// selected, -1 is sent as the playlist. Results come back as a 500 line followed by 501 or
        /// 502 lines.
        /// </summary>
        private void searchButton_Click(object sender, EventArgs e) {
            client.SendString("search " + playlists.SelectedIndex + " " + searchBox.Text);
        }
        
        /// <summary>
        /// The focused row's index looks up the hidden searchResultsIndex entry, so a result stored
        /// as "2 14" sends "play 2 14".
        /// </summary>
        private void playSearchButton_Click(object sender, EventArgs e) {
            if (searchResults.FocusedItem == null) {
                return;
            }
            client.SendString("play " + searchResultsIndex.Items[searchResults.FocusedItem.Index]);
        }

        /// <summary>
        /// Same lookup as playSearchButton_Click, but it sends "queue".
        /// </summary>
        private void enqueueSearchButton_Click(object sender, EventArgs e) {
            if (searchResults.FocusedItem == null) {
                return;
            }
            client.SendString("queue " + searchResultsIndex.Items[searchResults.FocusedItem.Index]);
        }
        
        /// <summary>
        /// Stores only the skin's name. Colours and images are applied only in mainForm_Load, hence
        /// the restart; an error while saving is ignored and the restart message still appears.
        /// </summary>
        private void skinButton_Click(object sender, EventArgs e) {
            if(skinBox.SelectedIndex < 0) {
                return;
            }
            try {
                config.skin = skinBox.SelectedItem.ToString();
                config.serialize(appDir + "/config.xml");
            } catch {}
            message("PocketBar must be restarted for the settings to take effect.");
        }

        /// <summary>
        /// This is the handler wired to volumeBar. A change by the user or by the Up and Down keys
        /// sends "vol &lt;value&gt;" in the range -100 to 0, and a change made from a "222" line
        /// clears the flag instead.
        /// </summary>
        private void volumeBar_ValueChanged_1(object sender, EventArgs e) {
            if (!updatingVolume) {
                client.SendString("vol " + volumeBar.Value);
            } else {
                updatingVolume = false;
            }
        }

        /// <summary>
        /// The checked button is set again from the next "333" reply; that reply is requested after
        /// every "222" volume line.
        /// </summary>
        private void orderDefault_Click_1(object sender, EventArgs e) {
            client.SendString("order default");
        }

        private void orderRepeatPlaylist_Click_1(object sender, EventArgs e) {
            client.SendString("order repeatplaylist");
        }

        private void orderRepeatTrack_Click_1(object sender, EventArgs e) {
            client.SendString("order repeattrack");
        }

        private void orderShuffleAlbums_Click_1(object sender, EventArgs e) {
            client.SendString("order shufflealbum");
        }

        private void orderShuffleDirectories_Click_1(object sender, EventArgs e) {
            client.SendString("order shufflefolder");
        }

        private void orderShuffleTracks_Click_1(object sender, EventArgs e) {
            client.SendString("order shuffletrack");
        }

        /// <summary>
        /// Asks for all playlist info, the same request connectTimer sends after connecting.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            client.SendString("listinfo all");
        }

        /// <summary>
        /// Moves the progress bar to half its maximum, computed from the old maximum; a maximum
        /// below 2 is replaced by 1000. Example: maximum 300 gives value 150, and maximum 1 gives
        /// maximum 1000 with value 0. The flags keep the move from being sent as a seek.
        /// </summary>
        private void button2_Click(object sender, EventArgs e) {
            String maximum, value;
            if (progressBar.Maximum < 2) {
                maximum = "1000";
            } else {
                maximum = progressBar.Maximum.ToString();
            }
            value = (progressBar.Maximum / 2).ToString();
            if (int.Parse(maximum) < progressBar.Value) {
                updatingProgress = true;
            }
            progressBar.Maximum = int.Parse(maximum);
            if (progressBar.Value != (int)Math.Round(double.Parse(value, CultureInfo.InvariantCulture), 0)) {
                updatingProgress = true;
            }
            progressBar.Value = (int)Math.Round(double.Parse(value, CultureInfo.InvariantCulture), 0);

        }

        /// <summary>
        /// Turns itself off first, so it fires once per connection, then requests all playlist
        /// info.
        /// </summary>
        private void connectTimer_Tick(object sender, EventArgs e) {
            connectTimer.Enabled = false;
            client.SendString("listinfo all");
        }
    }
}
