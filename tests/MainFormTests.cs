using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using PocketBar.Config;
using Xunit;

namespace PocketBar.Tests {
    /// <summary>
    /// mainForm connected to a peer that plays the server's side.
    /// </summary>
    public class MainFormTests {
        /// <summary>
        /// Row 2 of playlist 1 with code 602, the server's current track, so after SendPlaylists
        /// the form starts with row index 1 highlighted.
        /// </summary>
        const string jazz2 = "602|1|2|337|||Miles Davis|Kind of Blue|1959|||Blue in Green";

        /// <summary>
        /// Copies a list box's items into an array so that Assert.Equal and string.Join can compare
        /// them.
        /// </summary>
        static string[] Items(ListBox list) {
            string[] items = new string[list.Items.Count];
            list.Items.CopyTo(items, 0);
            return items;
        }

        /// <summary>
        /// The server's playlists Rock and Jazz, Jazz active and shown with its three tracks.
        /// </summary>
        static void SendPlaylists(App app, Peer peer) {
            // Two playlists with playlist 1 active (402); the form must then request a track list,
            // and the 600 header answers for playlist 1 with 3 rows.
            peer.Send("400|2", "401|0|Rock", "402|1|Jazz");
            peer.Expect("list");
            peer.Send("600|1|3", "601|1|1|562|||Miles Davis|Kind of Blue|1959|||So What", jazz2, "601|1|3|324|||Dave Brubeck|Time Out|1959|||Take Five");
            // Requiring text in the third row as well as a count of 3 means the rows have been
            // filled, not merely created.
            app.WaitFor(() => app.Get<ListView>("playlist").Items.Count == 3 && app.Get<ListView>("playlist").Items[2].Text != "", "playlist rows");
        }

        /// <summary>
        /// The colour that the screen shows at y in control, halfway across.
        /// </summary>
        static Color OnScreen(Control control, int y) {
            // Copies one real screen pixel, so it sees what is actually painted, which needs the
            // form shown and uncovered; y is in the control's client coordinates and is mapped
            // through PointToScreen.
            using (Bitmap shot = new Bitmap(1, 1))
            using (Graphics graphics = Graphics.FromImage(shot)) {
                graphics.CopyFromScreen(control.PointToScreen(new Point(control.Width / 2, y)), Point.Empty, new Size(1, 1));
                return shot.GetPixel(0, 0);
            }
        }

        /// <summary>
        /// A row counts as highlighted when its colours are the list's own swapped: its back colour
        /// is the list's fore colour and the reverse.
        /// </summary>
        static bool Highlighted(App app, int row) {
            ListView playlist = app.Get<ListView>("playlist");
            return playlist.Items[row].BackColor == playlist.ForeColor && playlist.Items[row].ForeColor == playlist.BackColor;
        }

        [Fact]
        public void ConnectSavesTheAddressShowsPlayingAndAsksForPlaylists() {
            using (Peer peer = new Peer())
            using (App app = new App()) {
                app.Connect(peer);
                Assert.True(app.Ui(() => app.Get<TabControl>("tabs").Visible && app.Get<TabControl>("tabs").SelectedTab == app.Get<TabPage>("nowPlayingTab")));
                Assert.Equal("Disconnect", app.Ui(() => app.Get<Button>("connectButton").Text));
                Config.PocketBar config = Config.PocketBar.deserialize(App.ConfigPath);
                // Connecting must have written the address and port just used to the config file
                // at App.ConfigPath.
                Assert.Equal(new[] { "127.0.0.1", peer.Port.ToString() }, new[] { config.ip, config.port });
                // No listinfo request may come within the first second, yet one must come within
                // the next two, so the request follows the connect after a delay rather than at
                // once.
                Assert.False(peer.Sends("listinfo all", 1000));
                peer.Expect("listinfo all", 2000);

                app.Click("connectButton");
                Assert.Equal("Disconnected", app.Ui(() => app.Get<Label>("status").Text));
                MainMenu menu = app.Get<MainMenu>("mainMenu");
                // After Disconnect the third main-menu item reads Reconnect with a three-space
                // indent; clicking it reconnects, and the menu drops back to two items.
                Assert.Equal("   Reconnect", app.Ui(() => menu.MenuItems[2].Text));
                app.Ui(() => menu.MenuItems[2].PerformClick());
                app.WaitFor(() => app.Get<Label>("status").Text == "Connected", "reconnected");
                Assert.Equal(2, app.Ui(() => menu.MenuItems.Count));
            }
        }

        [Fact]
        public void ServerThatGoesAwayResetsTheUiAndOffersReconnect() {
            using (App app = new App()) {
                using (Peer peer = new Peer()) {
                    app.Connect(peer);
                    SendPlaylists(app, peer);
                }
                // Disposing the peer closes the server's side; the form has up to seven seconds to
                // notice, and must then clear the playlists, enable the address box and show three
                // menu items again.
                app.WaitFor(() => app.Get<Label>("status").Text == "Disconnected", "Disconnected", 7000);
                Assert.Equal(0, app.Ui(() => app.Get<ListBox>("playlists").Items.Count));
                Assert.True(app.Ui(() => app.Get<TextBox>("serverIP").Enabled && app.Get<MainMenu>("mainMenu").MenuItems.Count == 3));
            }
        }

        [Fact]
        public void ConnectErrorsLeaveTheServerPanelUsable() {
            using (App app = new App()) {
                // An empty address makes connecting fail at once; the click is posted rather than
                // run through app.Ui because it opens a message box, which CloseMessageBoxes
                // closes and reads.
                app.Ui(() => app.Get<TextBox>("serverIP").Text = "");
                app.Post(() => app.Get<Button>("connectButton").PerformClick());
                Assert.Equal(new[] { "Failed to connect." }, app.CloseMessageBoxes(1));

                // Creating and at once disposing a Peer leaves a loopback port with nothing
                // listening, so the next connect is refused.
                Peer refused = new Peer();
                refused.Dispose();
                app.Ui(() => {
                    app.Get<TextBox>("serverIP").Text = "127.0.0.1";
                    app.Get<NumericUpDown>("serverPort").Value = refused.Port;
                });
                // Status is read in the same call as the click, so Connecting... must show before
                // the refusal arrives; a connect that blocked until it failed would show
                // Disconnected here instead.
                Assert.Equal("Connecting...", app.Ui(() => {
                    app.Get<Button>("connectButton").PerformClick();
                    return app.Get<Label>("status").Text;
                }));
                app.WaitFor(() => app.Get<Label>("status").Text == "Disconnected" && app.Get<Button>("connectButton").Enabled, "refused");
                Assert.True(app.Ui(() => app.Get<Panel>("serverPanel").Visible && app.Get<TextBox>("serverIP").Enabled));
            }
        }

        [Fact]
        public void PlaylistsMarkTheActiveOneAndChoosingOneListsItsTracks() {
            using (Peer peer = new Peer())
            using (App app = new App()) {
                app.Connect(peer);
                SendPlaylists(app, peer);
                ListBox playlists = app.Get<ListBox>("playlists");
                ListView playlist = app.Get<ListView>("playlist");
                // The active playlist (402) gets a leading asterisk and space, both in the list
                // box and in the track list's column header.
                Assert.Equal(new[] { "Rock", "* Jazz" }, app.Ui(() => Items(playlists)));
                Assert.Equal("* Jazz", app.Ui(() => playlist.Columns[0].Text));

                // The Playlist tab shown, then a playlist chosen on the Playlists tab: when the tab
                // is shown again, its header is drawn in the band at the list's top, not left in the
                // list's back colour.
                TabControl tabs = app.Get<TabControl>("tabs");
                app.Ui(() => tabs.SelectedIndex = 2);
                // The half-second sleeps let the tab paint before the selection changes and before
                // the pixel is read.
                System.Threading.Thread.Sleep(500);
                app.Ui(() => {
                    tabs.SelectedIndex = 1;
                    playlists.SelectedIndex = 0;
                });
                // Choosing list index 0 must request that playlist's tracks by number; its 600
                // header then renames the column to Rock without the marker, since Rock is not
                // active.
                peer.Expect("list 0");
                peer.Send("600|0|1", "601|0|1|292|||AC/DC|Live|1992|||Thunderstruck");
                app.WaitFor(() => playlist.Columns[0].Text == "Rock" && playlist.Items.Count == 1 && playlist.Items[0].Text == "AC/DC - Live - Thunderstruck", "Rock's tracks");
                app.Ui(() => tabs.SelectedIndex = 2);
                System.Threading.Thread.Sleep(500);
                // Pixel row 8 is taken as lying inside the header band.
                Assert.True(app.Ui(() => OnScreen(playlist, 8).ToArgb() != playlist.BackColor.ToArgb()), "no header");
            }
        }

        [Fact]
        public void PlaylistHighlightsTheCurrentTrackAndPlaysOrQueuesTheChosenRow() {
            using (Peer peer = new Peer())
            using (App app = new App()) {
                app.Connect(peer);
                SendPlaylists(app, peer);
                Assert.True(app.Ui(() => Highlighted(app, 1) && !Highlighted(app, 0)));
                // A playing line for playlist 1, row 3 moves the highlight to row index 2, since
                // rows are one-based on the wire and zero-based in the ListView.
                peer.Send("111|1|3|1.0|324|||Dave Brubeck|Time Out|1959|||Take Five");
                app.WaitFor(() => Highlighted(app, 2) && !Highlighted(app, 1), "highlight moved");

                app.Ui(() => {
                    ListView playlist = app.Get<ListView>("playlist");
                    // Row 0 is both focused and selected, so the buttons below act on it whichever
                    // they read, and it is sent as playlist 1, row 1.
                    playlist.Items[0].Focused = true;
                    playlist.Items[0].Selected = true;
                });
                app.Click("playTrackButton");
                peer.Expect("play 1 1");
                app.Click("enqueueButton");
                peer.Expect("queue 1 1");
            }
        }

        [Fact]
        public void PlayingShowsTheTrackFollowsItAndShowsArtOrLogo() {
            // A red 95-by-95 JPEG named after artist and album, with the slash in AC/DC written as
            // an underscore, is placed in the albumArt folder beside the app; the finally block
            // removes it.
            string art = Path.Combine(App.Dir, "albumArt");
            Directory.CreateDirectory(art);
            using (Bitmap bitmap = new Bitmap(95, 95))
            using (Graphics graphics = Graphics.FromImage(bitmap)) {
                graphics.Clear(Color.Red);
                bitmap.Save(Path.Combine(art, "AC_DC - Live.jpg"), ImageFormat.Jpeg);
            }
            try {
                using (Peer peer = new Peer())
                using (App app = new App()) {
                    app.Connect(peer);
                    // Elapsed time 83.6 of 355 seconds: the progress bar's maximum becomes the
                    // length and its value becomes 84, so elapsed time is rounded, not truncated.
                    peer.Send("111|0|4|83.6|355|||Queen|A Night at the Opera|1975|||Bohemian Rhapsody");
                    app.WaitFor(() => app.Get<Label>("titleLabel").Text == "Bohemian Rhapsody", "title");
                    Assert.Equal(new[] { "Queen", "A Night at the Opera", "1975" }, app.Ui(() => new[] { app.Get<Label>("artistLabel").Text, app.Get<Label>("albumLabel").Text, app.Get<Label>("yearLabel").Text }));
                    TrackBar progress = app.Get<TrackBar>("progressBar");
                    Assert.Equal(new[] { 355, 84 }, app.Ui(() => new[] { progress.Maximum, progress.Value }));
                    // With no art file for this artist and album, playing shows the light logo,
                    // and the progress bar must not overlap the playback controls.
                    Assert.True(app.Ui(() => app.Get<PictureBox>("logo").Visible && !app.Get<PictureBox>("logoDark").Visible));
                    Assert.False(app.Ui(() => progress.Bounds.IntersectsWith(app.Get<Panel>("playbackControls").Bounds)));
                    // A bar value set from the server must not echo back as a seek, and while
                    // playing the form must poll with trackinfo within 2.5 seconds.
                    Assert.False(peer.Sends("seek 84", 300));
                    peer.Expect("trackinfo", 2500);

                    // A paused line (113) brings the dark logo, and once earlier requests are
                    // cleared no trackinfo may come for 1.5 seconds, so polling stops while
                    // paused.
                    peer.Send("113|0|1|10.0|292|||Queen|Live Killers|1979|||Love of My Life");
                    app.WaitFor(() => app.Get<PictureBox>("logoDark").Visible && !app.Get<PictureBox>("logo").Visible, "dark logo when paused");
                    System.Threading.Thread.Sleep(300);
                    peer.Clear();
                    Assert.False(peer.Sends("trackinfo", 1500));

                    // AC/DC - Live matches the saved file, so the art replaces the logo; the pixel
                    // thresholds allow for JPEG colour drift while still requiring red.
                    peer.Send("111|0|1|10.0|292|||AC/DC|Live|1992|||Thunderstruck");
                    app.WaitFor(() => app.Get<PictureBox>("albumArt").Visible && !app.Get<PictureBox>("logo").Visible, "album art");
                    app.WaitFor(() => {
                        PictureBox albumArt = app.Get<PictureBox>("albumArt");
                        Color drawn = OnScreen(albumArt, albumArt.Height / 2);
                        return drawn.R > 200 && drawn.G < 60;
                    }, "album art drawn");
                }
            } finally {
                Directory.Delete(art, true);
            }
        }

        [Fact]
        public void TransportImagesLogoAndKeysSendTheirCommands() {
            using (Peer peer = new Peer())
            using (App app = new App()) {
                app.Connect(peer);
                peer.Send("111|0|1|10.0|292|||AC/DC|Live|1992|||Thunderstruck");
                app.WaitFor(() => app.Get<Label>("artistLabel").Text == "AC/DC", "playing");
                // Each transport button sends its lower-case name as the command.
                foreach (string button in new[] { "prev", "stop", "pause", "next" }) {
                    app.Click(button + "Button");
                    peer.Expect(button);
                }
                // While playing, the logo and Enter both send pause, and Left and Right send prev
                // and next.
                app.Click("logo");
                peer.Expect("pause");
                app.Key(Keys.Enter);
                peer.Expect("pause");
                app.Key(Keys.Left);
                peer.Expect("prev");
                app.Key(Keys.Right);
                peer.Expect("next");

                // Once stopped (112), the play button and Enter send play instead of pause.
                peer.Send("112|0|1|0.0|292|||AC/DC|Live|1992|||Thunderstruck");
                app.WaitFor(() => app.Get<PictureBox>("logoDark").Visible, "stopped");
                app.Click("playButton");
                peer.Expect("play");
                app.Key(Keys.Enter);
                peer.Expect("play");
            }
        }

        [Fact]
        public void DraggingTheProgressBarSeeks() {
            using (Peer peer = new Peer())
            using (App app = new App()) {
                app.Connect(peer);
                // Paused at 10 seconds, so the value holds still; unlike the server-set 84 in the
                // test above, a value set here must be sent as a seek.
                peer.Send("113|0|1|10.0|292|||AC/DC|Live|1992|||Thunderstruck");
                app.WaitFor(() => app.Get<TrackBar>("progressBar").Value == 10, "position");
                app.Ui(() => app.Get<TrackBar>("progressBar").Value = 120);
                peer.Expect("seek 120");
            }
        }

        [Fact]
        public void VolumeBarAndKeysSendTheVolumeAndTheServersVolumeIsShown() {
            using (Peer peer = new Peer())
            using (App app = new App()) {
                app.Connect(peer);
                TrackBar volume = app.Get<TrackBar>("volumeBar");
                app.Ui(() => app.Get<TabControl>("tabs").SelectedIndex = 0);
                // The Now Playing tab at index 0 holds the volume bar, and setting it to -20 must
                // send vol -20.
                app.Ui(() => volume.Value = -20);
                peer.Expect("vol -20");
                // One Down press lowers the volume by one step, from -20 to -21.
                app.Key(Keys.Down);
                peer.Expect("vol -21");
                app.Key(Keys.Down, false);
                // The value is read back rather than assumed, and Up must then send one more than
                // it.
                int v = app.Ui(() => volume.Value);
                app.Key(Keys.Up);
                peer.Expect("vol " + (v + 1));
                app.Key(Keys.Up, false);

                // The server's -30.4 sets the bar to -30 and is followed by an order request; the
                // shown value is not echoed within 300 ms, but a later vol request must come
                // within six seconds.
                peer.Send("222|-30.4");
                app.WaitFor(() => volume.Value == -30, "server's volume");
                peer.Expect("order");
                Assert.False(peer.Sends("vol -30", 300));
                peer.Expect("vol", 6000);
            }
        }

        [Fact]
        public void OrderButtonsSendTheOrderAndTheServersOrderIsChecked() {
            using (Peer peer = new Peer())
            using (App app = new App()) {
                app.Connect(peer);
                app.Ui(() => app.Get<TabControl>("tabs").SelectedIndex = 0);
                string[] keys = { "default", "repeatplaylist", "repeattrack", "shufflealbum", "shufflefolder", "shuffletrack" };
                string[] buttons = { "orderDefault", "orderRepeatPlaylist", "orderRepeatTrack", "orderShuffleAlbums", "orderShuffleDirectories", "orderShuffleTracks" };
                for (int i = 0; i < keys.Length; i++) {
                    app.Click(buttons[i]);
                    peer.Expect("order " + keys[i]);
                }
                // 333 carries the display name, not the key; Repeat (track) must check its button
                // and uncheck Shuffle (tracks), the one clicked last.
                peer.Send("333|Repeat (track)");
                app.WaitFor(() => app.Get<RadioButton>("orderRepeatTrack").Checked && !app.Get<RadioButton>("orderShuffleTracks").Checked, "server's order");
            }
        }

        [Fact]
        public void SearchSendsTheTextListsResultsAndPlaysOrQueuesOne() {
            using (Peer peer = new Peer())
            using (App app = new App()) {
                app.Connect(peer);
                TextBox box = app.Get<TextBox>("searchBox");
                app.Ui(() => app.Get<TabControl>("tabs").SelectedIndex = 3);
                app.Ui(() => box.Text = "kind of");
                app.Click("searchButton");
                peer.Expect("search -1 kind of");
                app.Ui(() => box.Focus());
                // Enter in the focused search box searches as well.
                app.Key(Keys.Enter);
                peer.Expect("search -1 kind of");

                // 500 opens the results and each 501 is a row; the second shows as artist - album
                // - title and, once focused, is played and queued as playlist 1, row 2.
                peer.Send("500", "501|1|1|562|||Miles Davis|Kind of Blue|1959|||So What", "501|1|2|337|||Miles Davis|Kind of Blue|1959|||Blue in Green");
                ListView results = app.Get<ListView>("searchResults");
                app.WaitFor(() => results.Items.Count == 2, "results");
                Assert.Equal("Miles Davis - Kind of Blue - Blue in Green", app.Ui(() => results.Items[1].Text));
                app.Ui(() => results.Items[1].Focused = true);
                app.Click("playSearchButton");
                peer.Expect("play 1 2");
                app.Click("enqueueSearchButton");
                peer.Expect("queue 1 2");
            }
        }

        [Fact]
        public void SettingsApplySavesTheSkinForTheNextStart() {
            // A second skin is made by copying Default, renaming its files and changing a red
            // value from 242 to 200 in its XML, so that its use shows in a control's colour.
            string other = Path.Combine(App.Dir, "Skins/Other");
            Directory.CreateDirectory(other);
            foreach (string file in Directory.GetFiles(Path.Combine(App.Dir, "Skins/Default"))) {
                File.Copy(file, Path.Combine(other, Path.GetFileName(file).Replace("Default", "Other")));
            }
            File.WriteAllText(Path.Combine(other, "Other.xml"), File.ReadAllText(Path.Combine(other, "Other.xml")).Replace("<red>242</red>", "<red>200</red>"));
            try {
                using (App app = new App()) {
                    // menuItem3 opens the settings panel, whose skin list must hold exactly the
                    // two skin folders.
                    app.Ui(() => app.Get<MenuItem>("menuItem3").PerformClick());
                    Assert.True(app.Ui(() => app.Get<Panel>("settingsPanel").Visible));
                    ListBox skins = app.Get<ListBox>("skinBox");
                    string[] names = app.Ui(() => Items(skins));
                    System.Array.Sort(names);
                    Assert.Equal(new[] { "Default", "Other" }, names);
                    app.Ui(() => skins.SelectedItem = "Other");
                    // Applying a skin reports that a restart is needed and saves the skin name to
                    // the config.
                    app.Post(() => app.Get<Button>("skinButton").PerformClick());
                    Assert.Equal(new[] { "PocketBar must be restarted for the settings to take effect." }, app.CloseMessageBoxes(1));
                    Assert.Equal("Other", Config.PocketBar.deserialize(App.ConfigPath).skin);
                }
                // The second App is created with config: false and must come up in the Other skin,
                // so the server panel's red is 200.
                using (App app = new App(config: false)) {
                    Assert.Equal(200, app.Ui(() => app.Get<Panel>("serverPanel").BackColor.R));
                }
            } finally {
                Directory.Delete(other, true);
            }
        }

        /// <summary>
        /// Exit is taken while connected to a server that sends lines without pause.
        /// </summary>
        [Fact]
        public void MenusSwitchViewsShowAboutAndExit() {
            using (Peer peer = new Peer())
            using (App app = new App()) {
                app.Connect(peer);
                // The flood must keep going through every step below, including the exit.
                peer.Flood("333|Default");
                // menuItem1 and toggleServer switch between the tabs and the server panel,
                // menuItem6 opens an About box whose text starts with the name and version, and
                // menuItem2 exits.
                app.Ui(() => app.Get<MenuItem>("menuItem1").PerformClick());
                Assert.True(app.Ui(() => app.Get<TabControl>("tabs").Visible && !app.Get<Panel>("serverPanel").Visible));
                app.Ui(() => app.Get<MenuItem>("toggleServer").PerformClick());
                Assert.True(app.Ui(() => app.Get<Panel>("serverPanel").Visible && !app.Get<TabControl>("tabs").Visible));
                app.Post(() => app.Get<MenuItem>("menuItem6").PerformClick());
                Assert.StartsWith("PocketBar 1.2", app.CloseMessageBoxes(1)[0]);
                app.Post(() => app.Get<MenuItem>("menuItem2").PerformClick());
                app.WaitForExit();
            }
        }

        [Fact]
        public void KeyboardIsEnabledWhileServerIpOrSearchBoxHasTheFocus() {
            using (App app = new App()) {
                Microsoft.WindowsCE.Forms.InputPanel sip = app.Get<Microsoft.WindowsCE.Forms.InputPanel>("sip");
                // The soft input panel must follow focus: on in the server address box, off in the
                // port box, and on again in the search box on tab 3.
                app.Ui(() => app.Get<TextBox>("serverIP").Focus());
                app.WaitFor(() => sip.Enabled, "keyboard for Server IP");
                app.Ui(() => app.Get<NumericUpDown>("serverPort").Focus());
                app.WaitFor(() => !sip.Enabled, "keyboard off");
                app.Ui(() => app.Get<MenuItem>("menuItem1").PerformClick());
                app.Ui(() => app.Get<TabControl>("tabs").SelectedIndex = 3);
                app.Ui(() => app.Get<TextBox>("searchBox").Focus());
                app.WaitFor(() => sip.Enabled, "keyboard for search");
            }
        }

        /// <summary>
        /// Lines the client cannot use change nothing, and the lines after them are still read.
        /// </summary>
        [Fact]
        public void ShortUnknownAndOutOfRangeLinesAreIgnored() {
            using (Peer peer = new Peer())
            using (App app = new App()) {
                app.Connect(peer);
                // Each middle line is unusable in its own way: a state line with too few fields,
                // an unknown code, an empty line, playlist index 5 with no 400 before it, a track
                // row with no 600 before it, an unknown order name, and a volume line without a
                // value.
                peer.Send("333|Repeat (track)", "111|0|1", "999|x", "", "401|5|Nowhere", "601|0|9|1|||a|b|c|||d", "333|Sideways", "222", "111|0|1|5.0|300|||A|B|2000|||T");
                app.WaitFor(() => app.Get<Label>("artistLabel").Text == "A", "the valid line");
                // Repeat (track) stays checked after Sideways, and the stray 401 added no
                // playlist.
                Assert.True(app.Ui(() => app.Get<RadioButton>("orderRepeatTrack").Checked && app.Get<ListBox>("playlists").Items.Count == 0));
            }
        }

        [Fact]
        public void ServersVolumeIsClampedToTheBar() {
            using (Peer peer = new Peer())
            using (App app = new App()) {
                app.Connect(peer);
                TrackBar volume = app.Get<TrackBar>("volumeBar");
                peer.Send("222|-150");
                app.WaitFor(() => volume.Value == -100, "clamped to -100");
                peer.Send("222|5");
                app.WaitFor(() => volume.Value == 0, "clamped to 0");
                Assert.False(peer.Sends("vol 0", 300));
            }
        }

        /// <summary>
        /// Disconnect and Connect again: the active playlist gets its marker again and the first
        /// state line highlights a row of the new list. The marker comes back too when the
        /// playlists are listed anew.
        /// </summary>
        [Fact]
        public void MarkerAndHighlightComeBackAfterReconnect() {
            using (Peer peer = new Peer())
            using (App app = new App()) {
                app.Connect(peer);
                SendPlaylists(app, peer);
                // Clicking the button while connected disconnects, and Connect then reconnects to
                // the same peer.
                app.Click("connectButton");
                app.Connect(peer);
                // This state line comes before the playlists are listed again, so the form has to
                // keep it for rows that do not yet exist.
                peer.Send("111|1|2|1.0|337|||Miles Davis|Kind of Blue|1959|||Blue in Green");
                SendPlaylists(app, peer);
                Assert.Equal(new[] { "Rock", "* Jazz" }, app.Ui(() => Items(app.Get<ListBox>("playlists"))));
                peer.Send("111|1|3|1.0|324|||Dave Brubeck|Time Out|1959|||Take Five");
                app.WaitFor(() => Highlighted(app, 2) && !Highlighted(app, 1), "highlight on the new rows");

                // Listed anew, the same playlist active and then another: each gets the marker and
                // no other name is cut.
                peer.Send("400|2", "401|0|Rock", "402|1|Blues");
                app.WaitFor(() => string.Join(",", Items(app.Get<ListBox>("playlists"))) == "Rock,* Blues", "marker on the same one");
                // The marker moves from Blues to Pop, and Blues must show without an asterisk and
                // without losing a character.
                peer.Send("400|2", "402|0|Pop", "401|1|Blues");
                app.WaitFor(() => string.Join(",", Items(app.Get<ListBox>("playlists"))) == "* Pop,Blues", "marker on another");
            }
        }
    }
}
