// Stand-in for the music player's control server, a host program that this machine lacks. It
// speaks the protocol that mainForm uses (processFoobarMessage, the *_Click handlers, the timers),
// and nothing more; every answer comes from its own state: the playlists read at start, the
// current track, playing, paused or stopped, the elapsed time by the clock, the volume, the order
// and the queue.
// Usage: mono PlayerServer.exe [port, 3333] [playlists file, playlists.txt beside the exe]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PlayerServer {
    /// <summary>
    /// A loopback TCP server that keeps one player state under a single lock. Main loads playlists
    /// from a text file of [name] headers and artist|album|year|title|length rows, then serves each
    /// client on its own thread. Commands are space-separated lines, and replies are pipe-separated
    /// lines ending in CRLF. Every change of track or play state is sent to all connected clients.
    /// A background clock checks every 200 ms and, once the elapsed time passes the track's length,
    /// moves on, taking a queued track first. Rows are one-based on the wire and zero-based inside.
    /// </summary>
    class Track {
        public string artist, album, year, title;
        public int length;
    }

    class Playlist {
        public string name;
        public List<Track> tracks = new List<Track>();
    }

    class Program {
        const string playing = "111", stopped = "112", paused = "113";

        static readonly Dictionary<string, string> orders = new Dictionary<string, string> {
            { "default", "Default" },
            { "repeatplaylist", "Repeat (playlist)" },
            { "repeattrack", "Repeat (track)" },
            { "shufflealbum", "Shuffle (albums)" },
            { "shufflefolder", "Shuffle (directories)" },
            { "shuffletrack", "Shuffle (tracks)" }
        };

        static List<Playlist> playlists = new List<Playlist>();
        static List<StreamWriter> clients = new List<StreamWriter>();
        static object state = new object();
        // The current track, both zero-based.
        static int current = 0, position = 0;
        static string playState = stopped;
        // Elapsed seconds at startedAt; while playing the clock adds to it.
        static double elapsedAt = 0;
        static DateTime startedAt = DateTime.Now;
        static double volume = 0;
        static string order = "Default";
        static Queue<int[]> queue = new Queue<int[]>();

        static void Main(string[] args) {
            int port = args.Length > 0 ? int.Parse(args[0]) : 3333;
            load(args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "playlists.txt"));
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Stand-in player server listening on 127.0.0.1:" + port);
            new Thread(clock) { IsBackground = true }.Start();
            while (true) {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(serve) { IsBackground = true }.Start(client);
            }
        }

        static void load(string path) {
            foreach (string raw in File.ReadAllLines(path, Encoding.UTF8)) {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]")) {
                    playlists.Add(new Playlist { name = line.Substring(1, line.Length - 2) });
                } else if (line.Length > 0 && !line.StartsWith("#") && playlists.Count > 0) {
                    string[] f = line.Split('|');
                    playlists[playlists.Count - 1].tracks.Add(new Track { artist = f[0], album = f[1], year = f[2], title = f[3], length = int.Parse(f[4]) });
                }
            }
        }

        static void serve(object o) {
            TcpClient client = (TcpClient)o;
            NetworkStream stream = client.GetStream();
            StreamReader reader = new StreamReader(stream, new UTF8Encoding(false));
            StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false));
            lock (state) {
                clients.Add(writer);
                send(writer, new List<string> { stateLine() });
            }
            try {
                string line;
                while ((line = reader.ReadLine()) != null) {
                    lock (state) {
                        handle(line.Trim(), writer);
                    }
                }
            } catch (IOException) {
            }
            lock (state) {
                clients.Remove(writer);
            }
            client.Close();
        }

        /// <summary>
        /// Ends a track that has run its length and starts the next, as "next" does.
        /// </summary>
        static void clock() {
            while (true) {
                Thread.Sleep(200);
                lock (state) {
                    if (playState == playing && elapsed() >= track().length) {
                        next();
                        broadcast();
                    }
                }
            }
        }

        static void handle(string line, StreamWriter writer) {
            string[] a = line.Split(new char[] { ' ' }, 3);
            List<string> reply = new List<string>();
            try {
                switch (a[0]) {
                    case "listinfo":
                        reply.Add("400|" + playlists.Count);
                        for (int i = 0; i < playlists.Count; i++) {
                            reply.Add((i == current ? "402|" : "401|") + i + "|" + playlists[i].name);
                        }
                        break;
                    case "list":
                        int p = a.Length > 1 ? int.Parse(a[1]) : current;
                        reply.Add("600|" + p + "|" + playlists[p].tracks.Count);
                        for (int n = 0; n < playlists[p].tracks.Count; n++) {
                            reply.Add(row(p == current && n == position ? "602" : "601", p, n));
                        }
                        break;
                    case "trackinfo":
                        reply.Add(stateLine());
                        break;
                    case "vol":
                        if (a.Length > 1) {
                            volume = Math.Max(-100, Math.Min(0, double.Parse(a[1], CultureInfo.InvariantCulture)));
                        }
                        reply.Add("222|" + volume.ToString(CultureInfo.InvariantCulture));
                        break;
                    case "order":
                        if (a.Length > 1 && orders.ContainsKey(a[1])) {
                            order = orders[a[1]];
                        }
                        reply.Add("333|" + order);
                        break;
                    case "search":
                        int scope = int.Parse(a[1]);
                        string text = a.Length > 2 ? a[2].ToLowerInvariant() : "";
                        reply.Add("500");
                        for (int i = 0; i < playlists.Count; i++) {
                            if (scope != -1 && scope != i) {
                                continue;
                            }
                            for (int n = 0; n < playlists[i].tracks.Count; n++) {
                                Track t = playlists[i].tracks[n];
                                if ((t.artist + "\n" + t.album + "\n" + t.title).ToLowerInvariant().Contains(text)) {
                                    reply.Add(row("501", i, n));
                                }
                            }
                        }
                        break;
                    case "play":
                        if (a.Length > 2) {
                            if (!exists(int.Parse(a[1]), int.Parse(a[2]) - 1)) {
                                return;
                            }
                            select(int.Parse(a[1]), int.Parse(a[2]) - 1);
                        } else if (playState == stopped) {
                            setElapsed(0);
                        }
                        playState = playing;
                        startedAt = DateTime.Now;
                        broadcast();
                        break;
                    case "queue":
                        if (exists(int.Parse(a[1]), int.Parse(a[2]) - 1)) {
                            queue.Enqueue(new int[] { int.Parse(a[1]), int.Parse(a[2]) - 1 });
                        }
                        break;
                    case "pause":
                        if (playState == playing) {
                            setElapsed(elapsed());
                            playState = paused;
                        } else if (playState == paused) {
                            playState = playing;
                            startedAt = DateTime.Now;
                        }
                        broadcast();
                        break;
                    case "stop":
                        playState = stopped;
                        setElapsed(0);
                        broadcast();
                        break;
                    case "next":
                        next();
                        broadcast();
                        break;
                    case "prev":
                        select(current, (position + playlists[current].tracks.Count - 1) % playlists[current].tracks.Count);
                        broadcast();
                        break;
                    case "seek":
                        setElapsed(double.Parse(a[1], CultureInfo.InvariantCulture));
                        broadcast();
                        break;
                }
            } catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException || e is OverflowException) {
                // A malformed command changes nothing and gets no answer.
                return;
            }
            send(writer, reply);
        }

        static Track track() {
            return playlists[current].tracks[position];
        }

        static double elapsed() {
            return playState == playing ? elapsedAt + (DateTime.Now - startedAt).TotalSeconds : elapsedAt;
        }

        static void setElapsed(double seconds) {
            elapsedAt = seconds;
            startedAt = DateTime.Now;
        }

        static bool exists(int p, int n) {
            return p >= 0 && p < playlists.Count && n >= 0 && n < playlists[p].tracks.Count;
        }

        static void select(int p, int n) {
            current = p;
            position = n;
            setElapsed(0);
        }

        /// <summary>
        /// The first queued track, else the following one of the playlist, wrapping.
        /// </summary>
        static void next() {
            if (queue.Count > 0) {
                int[] q = queue.Dequeue();
                select(q[0], q[1]);
            } else {
                select(current, (position + 1) % playlists[current].tracks.Count);
            }
        }

        static string row(string code, int p, int n) {
            Track t = playlists[p].tracks[n];
            return code + "|" + p + "|" + (n + 1) + "|" + t.length + "|||" + t.artist + "|" + t.album + "|" + t.year + "|||" + t.title;
        }

        static string stateLine() {
            Track t = track();
            return playState + "|" + current + "|" + (position + 1) + "|" + elapsed().ToString("0.0", CultureInfo.InvariantCulture) + "|" + t.length + "|||" + t.artist + "|" + t.album + "|" + t.year + "|||" + t.title;
        }

        static void broadcast() {
            List<string> line = new List<string> { stateLine() };
            foreach (StreamWriter client in clients.ToArray()) {
                send(client, line);
            }
        }

        static void send(StreamWriter writer, List<string> lines) {
            if (lines.Count == 0) {
                return;
            }
            try {
                writer.Write(string.Join("\r\n", lines.ToArray()) + "\r\n");
                writer.Flush();
            } catch (IOException) {
            } catch (ObjectDisposedException) {
            }
        }
    }
}
