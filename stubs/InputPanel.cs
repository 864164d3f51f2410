// Stand-in for the Pocket PC's on-screen keyboard (Microsoft.WindowsCE.Forms.InputPanel), a device
// that a desktop lacks. It only keeps the state the program sets.
using System.ComponentModel;

namespace Microsoft.WindowsCE.Forms {
    public class InputPanel : Component {
        public InputPanel(IContainer container) {
            container.Add(this);
        }

        /// <summary>
        /// True while the keyboard is shown.
        /// </summary>
        public bool Enabled { get; set; }
    }
}
