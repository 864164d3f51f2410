using System.IO;
using System.Xml.Serialization;

namespace PocketBar.Config {
    /// <summary>
    /// config.xml: the server address and the chosen skin. A new instance carries version "0.0",
    /// which mainForm_Load rejects, so defaults are written in its place.
    /// </summary>
    public class PocketBar {
        public string version = "0.0";
        public string ip;
        public string port;
        public string skin;

        public static PocketBar deserialize(string path) {
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read)) {
                return (PocketBar)new XmlSerializer(typeof(PocketBar)).Deserialize(stream);
            }
        }

        public void serialize(string path) {
            using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write)) {
                new XmlSerializer(typeof(PocketBar)).Serialize(stream, this);
            }
        }
    }
}
