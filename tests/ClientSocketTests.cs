/*
 * Tests the TCP client against a real listener on a loopback port that the system picks. Each test
 * connects the client and accepts the matching server socket, then reads outcomes from the notes
 * collection that the client's Notify event fills. Next drains that collection until a note of the
 * wanted kind arrives, skipping notes of other kinds, and fails the test if none comes. The tests
 * cover connect success and failure, line framing across split sends, the CRLF ending added by
 * SendString, and what happens when the server goes away.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Xunit;

namespace PocketBar.Tests {
    /// <summary>
    /// The rules of the program's TCP client.
    /// </summary>
    public class ClientSocketTests {
        /// <summary>
        /// A blocking collection lets Next wait, with a timeout, for a note raised on any thread,
        /// and it takes notes in arrival order.
        /// </summary>
        readonly BlockingCollection<Tuple<NotifyCommand, object>> notes = new BlockingCollection<Tuple<NotifyCommand, object>>();
        readonly ClientSocket client = new ClientSocket();
        /// <summary>
        /// Port 0 lets the system choose a free port, which Port reads back after Start.
        /// </summary>
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);

        public ClientSocketTests() {
            client.Notify += (command, data) => notes.Add(Tuple.Create(command, data));
            listener.Start();
        }

        int Port {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        /// <summary>
        /// The 5000 ms limit applies to each take, so the total wait grows when unrelated notes
        /// keep arriving before the wanted one.
        /// </summary>
        object Next(NotifyCommand command) {
            Tuple<NotifyCommand, object> note;
            do {
                Assert.True(notes.TryTake(out note, 5000), "no " + command);
            } while (note.Item1 != command);
            return note.Item2;
        }

        /// <summary>
        /// The Connected note must carry true; the caller owns the returned server socket and must
        /// close it.
        /// </summary>
        Socket Connected() {
            client.Connect("127.0.0.1", Port);
            Socket server = listener.AcceptSocket();
            Assert.Equal(true, Next(NotifyCommand.Connected));
            Assert.True(client.Connected);
            return server;
        }

        [Fact]
        public void ConnectOutcomeArrivesAsNotify() {
            Connected().Close();
            listener.Stop();
            client.Disconnect();
            Assert.False(client.Connected);
            // The listener is stopped, so this attempt fails, and the failure must come as a
            // Connected note carrying false rather than as an exception.
            client.Connect("127.0.0.1", Port);
            Assert.Equal(false, Next(NotifyCommand.Connected));
            Assert.False(client.Connected);
        }

        [Fact]
        public void UnusableAddressThrowsAtOnce() {
            // Unlike a refused connection, an address that cannot be parsed must throw from
            // Connect itself; ThrowsAny also accepts exceptions derived from FormatException.
            Assert.ThrowsAny<FormatException>(() => client.Connect("", Port));
            Assert.ThrowsAny<FormatException>(() => client.Connect("not an address", Port));
        }

        [Fact]
        public void LineWrittenInTwoPiecesArrivesWhole() {
            using (Socket server = Connected()) {
                client.Receive();
                byte[] line = Encoding.UTF8.GetBytes("111|Björk\r\n222|-5\r\n");
                // The cut falls inside the two bytes of "ö".
                server.Send(line, 0, 8, SocketFlags.None);
                // The pause lets the first piece be read on its own, so the first ReceivedData
                // note must still hold both whole lines; a client that passed on bytes before
                // their line ended would fail here.
                System.Threading.Thread.Sleep(200);
                server.Send(line, 8, line.Length - 8, SocketFlags.None);
                Assert.Equal("111|Björk\r\n222|-5\r\n", Encoding.UTF8.GetString((byte[])Next(NotifyCommand.ReceivedData)));
            }
        }

        [Fact]
        public void SendStringEndsTheLineAndSendsNothingWhenDisconnected() {
            // Sent while disconnected; the server's single read below must then hold only the
            // later line, so this one is dropped rather than held back for later.
            client.SendString("before");
            using (Socket server = Connected()) {
                client.SendString("vol -5");
                // Waiting for SentData makes sure the bytes have gone out before the server reads;
                // one 64-byte Receive is expected to take the whole short line.
                Next(NotifyCommand.SentData);
                byte[] buffer = new byte[64];
                int count = server.Receive(buffer);
                Assert.Equal("vol -5\r\n", Encoding.UTF8.GetString(buffer, 0, count));
            }
        }

        [Fact]
        public void ServerThatGoesAwayLeavesTheClientDisconnected() {
            Socket server = Connected();
            client.Receive();
            server.Close();
            // Polls for up to five seconds instead of asserting at once, since nothing here waits
            // for the client to notice the close.
            DateTime end = DateTime.Now.AddSeconds(5);
            while (client.Connected && DateTime.Now < end) {
                System.Threading.Thread.Sleep(50);
            }
            Assert.False(client.Connected);
        }
    }
}
