/*
 * Runs the app twice, once after deleting the config file to check the two startup messages, the
 * rebuilt default values and the server view, and once with a config to compare control styles
 * against the Default skin XML.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PocketBar.Config;
using Xunit;

namespace PocketBar.Tests {
    /// <summary>
    /// The start reads or rebuilds config.xml and applies the skin.
    /// </summary>
    public class StartTests {
        [Fact]
        public void StartWithoutConfigWritesNewOneAndSaysWhichSkin() {
            // Deleting the file first forces the missing-config path; loading is awaited only
            // after both message boxes are closed.
            File.Delete(App.ConfigPath);
            using (App app = new App(config: false, waitLoaded: false)) {
                Assert.Equal(new[] { "Invalid or non-existant config.xml file. A new file will be created.", "Active skin: Default" }, app.CloseMessageBoxes(2));
                app.WaitLoaded();
                Config.PocketBar config = Config.PocketBar.deserialize(App.ConfigPath);
                Assert.Equal(new[] { "1.0", "3333", "Default" }, new[] { config.version, config.port, config.skin });
                Assert.True(app.Ui(() => app.Get<Panel>("serverPanel").Visible && !app.Get<TabControl>("tabs").Visible));
                Assert.Equal("Default", app.Ui(() => (string)app.Get<ListBox>("skinBox").SelectedItem));
            }
        }

        [Fact]
        public void StartWithConfigAppliesItsSkin() {
            Skin skin = Skin.deserialize(Path.Combine(App.Dir, "Skins/Default/Default.xml"));
            using (App app = new App()) {
                Button connect = app.Get<Button>("connectButton");
                // Colours are compared through ToArgb because Color equality also compares names,
                // while ToArgb compares only the channel values.
                Assert.Equal(Color.FromArgb(skin.button.background.red, skin.button.background.green, skin.button.background.blue).ToArgb(), app.Ui(() => connect.BackColor.ToArgb()));
                // The skin stores the font size as a string, so it is parsed to compare with the
                // size in points.
                Assert.Equal(float.Parse(skin.button.font.size), app.Ui(() => connect.Font.SizeInPoints));
                Assert.Equal(Color.FromArgb(skin.text.color.red, skin.text.color.green, skin.text.color.blue).ToArgb(), app.Ui(() => app.Get<Label>("skinLabel").ForeColor.ToArgb()));
                Assert.NotNull(app.Ui(() => app.Get<PictureBox>("logo").Image));
                // The working area excludes the taskbar, so the form is expected at its top-left
                // corner.
                Assert.Equal(Screen.PrimaryScreen.WorkingArea.Location, app.Ui(() => app.Form.Location));
            }
        }
    }
}
