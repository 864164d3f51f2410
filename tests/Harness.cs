using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PocketBar.Tests {
    /// <summary>
    /// mainForm run as Program runs it, on a thread of its own, driven through its controls.
    /// </summary>
    sealed class App : IDisposable {
        public static readonly string Dir = Path.GetDirectoryName(typeof(mainForm).Assembly.Location);
        public static readonly string ConfigPath = Path.Combine(Dir, "config.xml");

        public mainForm Form;
        readonly Thread thread;
        readonly ManualResetEvent created = new ManualResetEvent(false), loaded = new ManualResetEvent(false);

        /// <summary>
        /// Starts the program; with config, over a valid config.xml in the Default skin, so that no
        /// message box opens.
        /// </summary>
        public App(bool config = true, bool waitLoaded = true) {
            if (config) {
                File.WriteAllText(ConfigPath, "<PocketBar><version>1.0</version><ip /><port>3333</port><skin>Default</skin></PocketBar>");
            }
            thread = new Thread(() => {
                Form = new mainForm();
                Form.HandleCreated += (s, e) => created.Set();
                Form.Load += (s, e) => loaded.Set();
                Application.Run(Form);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(created.WaitOne(20000), "form not created");
            if (waitLoaded) {
                WaitLoaded();
            }
        }

        public void WaitLoaded() {
            Assert.True(loaded.WaitOne(20000), "form not loaded");
        }

        public T Get<T>(string field) {
            return (T)typeof(mainForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public void Ui(Action action) {
            Form.Invoke(action);
        }

        public T Ui<T>(Func<T> func) {
            return (T)Form.Invoke(func);
        }

        /// <summary>
        /// Runs action later on the UI thread, for an action that may open a modal message box.
        /// </summary>
        public void Post(Action action) {
            Form.BeginInvoke(action);
        }

        /// <summary>
        /// Raises control's Click as a tap does.
        /// </summary>
        public void Click(string control) {
            Control c = Get<Control>(control);
            Ui(() => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty }));
        }

        public void Key(Keys key, bool down = true) {
            Ui(() => typeof(Control).GetMethod(down ? "OnKeyDown" : "OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { new KeyEventArgs(key) }));
        }

        public void WaitFor(Func<bool> condition, string what, int ms = 10000) {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!Ui(condition)) {
                Assert.True(DateTime.Now < end, "timed out waiting for " + what);
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Waits for count message boxes, closes each and returns their texts.
        /// </summary>
        public List<string> CloseMessageBoxes(int count) {
            List<string> texts = new List<string>();
            DateTime end = DateTime.Now.AddSeconds(20);
            while (texts.Count < count) {
                Assert.True(DateTime.Now < end, "message boxes seen: " + string.Join(" / ", texts));
                Thread.Sleep(100);
                string text = Ui(() => {
                    foreach (Form f in Application.OpenForms) {
                        if (f != Form && f.Visible) {
                            FieldInfo field = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                            f.Close();
                            return field == null ? f.Text : (string)field.GetValue(f);
                        }
                    }
                    return null;
                });
                if (text != null) {
                    texts.Add(text);
                }
            }
            return texts;
        }

        /// <summary>
        /// Types the peer's address into the server panel, taps Connect and waits for "Connected".
        /// </summary>
        public void Connect(Peer peer) {
            Ui(() => {
                Get<TextBox>("serverIP").Text = "127.0.0.1";
                Get<NumericUpDown>("serverPort").Value = peer.Port;
            });
            Click("connectButton");
            WaitFor(() => Get<Label>("status").Text == "Connected", "Connected");
            peer.Accept();
        }

        public bool Alive {
            get { return thread.IsAlive; }
        }

        public void Dispose() {
            if (thread.IsAlive) {
                Post(() => Form.Close());
                thread.Join(10000);
            }
        }
    }

    /// <summary>
    /// The server's side of the protocol, played by the test: it records each line the client sends
    /// and sends the lines it is given.
    /// </summary>
    sealed class Peer : IDisposable {
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        TcpClient client;
        readonly BlockingCollection<string> lines = new BlockingCollection<string>();

        public Peer() {
            listener.Start();
        }

        public int Port {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public void Accept() {
            client = listener.AcceptTcpClient();
            StreamReader reader = new StreamReader(client.GetStream(), Encoding.UTF8);
            new Thread(() => {
                try {
                    string line;
                    while ((line = reader.ReadLine()) != null) {
                        lines.Add(line);
                    }
                } catch (IOException) {
                } catch (ObjectDisposedException) {
                }
            }) { IsBackground = true }.Start();
        }

        public void Send(params string[] text) {
            byte[] data = Encoding.UTF8.GetBytes(string.Join("\r\n", text) + "\r\n");
            client.GetStream().Write(data, 0, data.Length);
        }

        /// <summary>
        /// Waits for the client to send line, passing over the polls sent meanwhile.
        /// </summary>
        public void Expect(string line, int ms = 5000) {
            Assert.True(Sends(line, ms), "expected \"" + line + "\"");
        }

        /// <summary>
        /// Drops what the client sent so far.
        /// </summary>
        public void Clear() {
            string got;
            while (lines.TryTake(out got)) {
            }
        }

        /// <summary>
        /// True when the client sends line within ms.
        /// </summary>
        public bool Sends(string line, int ms) {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            string got;
            while (lines.TryTake(out got, Math.Max(0, (int)(end - DateTime.Now).TotalMilliseconds))) {
                if (got == line) {
                    return true;
                }
            }
            return false;
        }

        public void Dispose() {
            if (client != null) {
                client.Close();
            }
            listener.Stop();
        }
    }
}
