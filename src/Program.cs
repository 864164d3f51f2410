using System;
using System.Windows.Forms;

namespace PocketBar {
    static class Program {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main() {
            Application.Run(createMainForm());
        }

        /// <summary>
        /// The main form, at the top left corner of the working area, where the device puts it.
        /// </summary>
        static mainForm createMainForm() {
            mainForm form = new mainForm();
            form.StartPosition = FormStartPosition.Manual;
            form.Location = Screen.PrimaryScreen.WorkingArea.Location;
            return form;
        }
    }
}
