using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PocketBar {
    public enum NotifyCommand {
        Connected,
        ReceivedData,
        SentData,
        Error
    }

    /// <summary>
    /// TCP client of the player's control server. Every outcome arrives as a Notify event on one of
    /// the socket's threads, never on the caller's, so a handler may block on the UI thread.
    /// </summary>
    public class ClientSocket {
        public delegate void NotifyEventHandler(NotifyCommand command, object data);

        public event NotifyEventHandler Notify;

        private Socket socket;
        private volatile bool connected = false;
        private byte[] buffer = new byte[4096];
        /// <summary>
        /// Bytes received after the last '\n', kept until the rest of their line arrives.
        /// </summary>
        private byte[] pending = new byte[0];

        /// <summary>
        /// True from a successful connect until Disconnect, the server closing or a failed send.
        /// </summary>
        public bool Connected {
            get { return connected; }
        }

        /// <summary>
        /// Starts connecting and returns. An address that does not parse throws here; the outcome
        /// arrives as Notify(Connected, true or false).
        /// </summary>
        public void Connect(string ip, int port) {
            IPAddress address = IPAddress.Parse(ip);
            Socket s = new Socket(address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            socket = s;
            pending = new byte[0];
            s.BeginConnect(new IPEndPoint(address, port), new AsyncCallback(connectCallback), s);
        }

        private void connectCallback(IAsyncResult result) {
            Socket s = (Socket)result.AsyncState;
            try {
                s.EndConnect(result);
            } catch {
                s.Close();
                if (s == socket) {
                    raise(NotifyCommand.Connected, false);
                }
                return;
            }
            if (s == socket) {
                connected = true;
                raise(NotifyCommand.Connected, true);
            } else {
                s.Close();
            }
        }

        /// <summary>
        /// Starts reading. Each batch of whole lines arrives as Notify(ReceivedData, byte[]).
        /// </summary>
        public void Receive() {
            Socket s = socket;
            try {
                s.BeginReceive(buffer, 0, buffer.Length, SocketFlags.None, new AsyncCallback(receiveCallback), s);
            } catch {
                closed(s);
            }
        }

        private void receiveCallback(IAsyncResult result) {
            Socket s = (Socket)result.AsyncState;
            int count;
            try {
                count = s.EndReceive(result);
            } catch {
                count = 0;
            }
            if (count <= 0 || s != socket) {
                closed(s);
                return;
            }
            byte[] data = new byte[pending.Length + count];
            Buffer.BlockCopy(pending, 0, data, 0, pending.Length);
            Buffer.BlockCopy(buffer, 0, data, pending.Length, count);
            int end = Array.LastIndexOf(data, (byte)'\n') + 1;
            pending = new byte[data.Length - end];
            Buffer.BlockCopy(data, end, pending, 0, pending.Length);
            if (end > 0) {
                byte[] lines = new byte[end];
                Buffer.BlockCopy(data, 0, lines, 0, end);
                raise(NotifyCommand.ReceivedData, lines);
            }
            Receive();
        }

        /// <summary>
        /// Sends the text and "\r\n" in UTF-8. Nothing is sent while not connected.
        /// </summary>
        public void SendString(string text) {
            Socket s = socket;
            if (!connected) {
                return;
            }
            byte[] data = Encoding.UTF8.GetBytes(text + "\r\n");
            try {
                s.BeginSend(data, 0, data.Length, SocketFlags.None, new AsyncCallback(sendCallback), s);
            } catch (Exception e) {
                closed(s);
                ThreadPool.QueueUserWorkItem(delegate { raise(NotifyCommand.Error, e); });
            }
        }

        private void sendCallback(IAsyncResult result) {
            Socket s = (Socket)result.AsyncState;
            int count;
            try {
                count = s.EndSend(result);
            } catch (Exception e) {
                closed(s);
                raise(NotifyCommand.Error, e);
                return;
            }
            raise(NotifyCommand.SentData, count);
        }

        public void Disconnect() {
            closed(socket);
        }

        /// <summary>
        /// Closes s and, while it is still the current socket, marks the client disconnected.
        /// </summary>
        private void closed(Socket s) {
            if (s == null) {
                return;
            }
            if (s == socket) {
                connected = false;
            }
            s.Close();
        }

        private void raise(NotifyCommand command, object data) {
            NotifyEventHandler handler = Notify;
            if (handler != null) {
                handler(command, data);
            }
        }
    }
}
