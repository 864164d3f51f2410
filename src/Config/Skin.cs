using System.IO;
using System.Xml.Serialization;

namespace PocketBar.Config {
    /// <summary>
    /// Skins/&lt;name&gt;/&lt;name&gt;.xml: colours, fonts and the image files of the Playing tab, which
    /// lie beside it.
    /// </summary>
    public class Skin {
        public string version;
        public SkinColor background;
        public SkinText text;
        public SkinButton button;
        public SkinPlaying playing;

        public static Skin deserialize(string path) {
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read)) {
                return (Skin)new XmlSerializer(typeof(Skin)).Deserialize(stream);
            }
        }
    }

    public class SkinColor {
        public int red;
        public int green;
        public int blue;
    }

    /// <summary>
    /// The size is kept as text and parsed as a whole number of points when the skin is applied.
    /// </summary>
    public class SkinFont {
        public string name;
        public string size;
    }

    public class SkinText {
        public SkinColor color;
        public SkinFont font;
    }

    public class SkinButton {
        public SkinColor background;
        public SkinColor color;
        public SkinFont font;
    }

    /// <summary>
    /// The Playing tab: its background, the four track labels and the image file names.
    /// </summary>
    public class SkinPlaying {
        public SkinColor background;
        public SkinText artist;
        public SkinText title;
        public SkinText album;
        public SkinText year;
        public string image;
        public string logoPlaying;
        public string logoPaused;
        public string prev;
        public string stop;
        public string pause;
        public string play;
        public string next;
    }
}
