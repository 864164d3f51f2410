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
    /// mainForm created and run as Program does, driven through its controls. Every form runs on
    /// one UI thread, one after the other: Mono's X11 driver sends a thread's quit message to the
    /// first UI thread once the form is gone, so a later thread's loop might never end.
    /// </summary>
    sealed class App : IDisposable {
        public static readonly string Dir = Path.GetDirectoryName(typeof(mainForm).Assembly.Location);
        public static readonly string ConfigPath = Path.Combine(Dir, "config.xml");
        static readonly BlockingCollection<Action> runs = new BlockingCollection<Action>();

        static App() {
            Thread ui = new Thread(() => {
                foreach (Action run in runs.GetConsumingEnumerable()) {
                    run();
                }
            });
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
        }

        public mainForm Form;
        ApplicationContext context;
        SynchronizationContext sync;
        readonly ManualResetEvent created = new ManualResetEvent(false), loaded = new ManualResetEvent(false), exited = new ManualResetEvent(false);

        /// <summary>
        /// Starts the program; with config, over a valid config.xml in the Default skin, so that no
        /// message box opens.
        /// </summary>
        public App(bool config = true, bool waitLoaded = true) {
            if (config) {
                File.WriteAllText(ConfigPath, "<PocketBar><version>1.0</version><ip /><port>3333</port><skin>Default</skin></PocketBar>");
            }
            runs.Add(() => {
                Form = (mainForm)typeof(mainForm).Assembly.GetType("PocketBar.Program").GetMethod("createMainForm", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                context = new ApplicationContext(Form);
                sync = SynchronizationContext.Current;
                Form.HandleCreated += (s, e) => created.Set();
                Form.Load += (s, e) => loaded.Set();
                Application.Run(context);
                exited.Set();
            });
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

        /// <summary>
        /// Runs action on the UI thread and waits for it. Mono's Invoke runs it on the caller's
        /// thread until the form's handle is fully made, so the call is always posted.
        /// </summary>
        public void Ui(Action action) {
            Form.EndInvoke(Form.BeginInvoke(action));
        }

        public T Ui<T>(Func<T> func) {
            return (T)Form.EndInvoke(Form.BeginInvoke(func));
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
            WaitFor(() => Application.OpenForms.Count == 1, "message boxes gone");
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

        /// <summary>
        /// Waits until the form is gone and its loop ended. Mono may drop the quit message that
        /// Application.Exit addresses to the disposed form; the loop is then ended from outside.
        /// </summary>
        public void WaitForExit() {
            for (int i = 0; i < 100 && !Form.IsDisposed; i++) {
                Thread.Sleep(100);
            }
            Assert.True(Form.IsDisposed, "form still open");
            if (!exited.WaitOne(2000)) {
                sync.Post(_ => {
                    context.MainForm = null;
                    Application.ExitThread();
                }, null);
            }
            Assert.True(exited.WaitOne(10000), "still running");
        }

        public void Dispose() {
            if (!exited.WaitOne(0)) {
                Post(() => Form.Close());
                Assert.True(exited.WaitOne(10000), "not closed");
            }
        }
    }

    /// <summary>
    /// The server's side of the protocol, played by the test: it records each line the client sends
    /// and sends the lines it is given.
    /// </summary>
    sealed class Peer : IDisposable {
        static int nextPort = 4000 + new Random().Next(5000);
        TcpListener listener;
        TcpClient client;
        readonly BlockingCollection<string> lines = new BlockingCollection<string>();
        public readonly int Port;

        /// <summary>
        /// Listens on a free port that the Server Port box takes (1 to 9999).
        /// </summary>
        public Peer() {
            while (true) {
                Port = nextPort++;
                try {
                    listener = new TcpListener(IPAddress.Loopback, Port);
                    listener.Start();
                    return;
                } catch (SocketException) {
                }
            }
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
        /// Sends line without pause, as a busy server does, until the peer is disposed or 30 s
        /// have passed.
        /// </summary>
        public void Flood(string line) {
            byte[] data = Encoding.UTF8.GetBytes(line + "\r\n");
            Stream stream = client.GetStream();
            new Thread(() => {
                try {
                    for (DateTime end = DateTime.Now.AddSeconds(30); DateTime.Now < end; ) {
                        stream.Write(data, 0, data.Length);
                    }
                } catch (IOException) {
                } catch (ObjectDisposedException) {
                }
            }) { IsBackground = true }.Start();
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
