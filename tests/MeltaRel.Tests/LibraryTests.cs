/*
 * Tests the TCP Connection and the SCPI client against a small loopback server. LineServer listens
 * on a port chosen by the system and accepts one client on a background thread. It answers each
 * newline-ended request with reply(line) and keeps the last request, so tests can check the exact
 * text sent. Connection tests follow the state events and flags through connect and disconnect,
 * including a disconnect while an attempt is still pending. SCPIClient tests check the command
 * text sent, how reply codes become SCPIError, and WaitForSCPI on success and on timeout.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using MeltaRel.Common;
using MeltaRel.Common.Exceptions;
using MeltaRel.SCPI;
using MeltaRel.SCPI.Exceptions;
using Xunit;

namespace MeltaRel.Tests
{
    /// <summary>A listener on 127.0.0.1 that answers each request line with reply(line).</summary>
    sealed class LineServer : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system choose a free port, which Port reads back from LocalEndpoint once
        /// the listener has started.
        /// </summary>
        readonly TcpListener m_listener = new TcpListener(IPAddress.Loopback, 0);
        public string LastLine;

        public LineServer(Func<string, string> reply)
        {
            m_listener.Start();
            // Background thread, so a blocked accept or read never keeps the test process alive;
            // only one client is ever accepted, and the thread ends when that client closes.
            new Thread(() =>
            {
                try
                {
                    using (TcpClient client = m_listener.AcceptTcpClient())
                    using (StreamReader reader = new StreamReader(client.GetStream()))
                    {
                        StreamWriter writer = new StreamWriter(client.GetStream());
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            // Set before replying, so once the client has the answer, LastLine
                            // holds the request it answered.
                            LastLine = line;
                            // Each answer is ended with a newline and flushed at once, so the
                            // client reads exactly one whole line per request.
                            writer.Write(reply(line) + "\n");
                            writer.Flush();
                        }
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        public int Port { get { return ((IPEndPoint)m_listener.LocalEndpoint).Port; } }

        /// <summary>
        /// Stopping the listener makes a pending AcceptTcpClient throw, and the thread's empty
        /// catch swallows that.
        /// </summary>
        public void Dispose() { m_listener.Stop(); }

        /// <summary>A port on which nothing listens.</summary>
        public static int FreePort()
        {
            // Binds port 0, notes the port given and releases it, so a connect to it right after
            // is refused.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }

    public class ConnectionTests
    {
        [Fact]
        public void ConnectReportsItsStatesAndDisconnects()
        {
            using (LineServer server = new LineServer(line => "0"))
            {
                Connection connection = new Connection("127.0.0.1", server.Port);
                string seen = "";
                connection.OnConnecting += c => seen += "connecting ";
                connection.OnConnected += c => seen += "connected ";
                connection.OnDisconnected += c => seen += "disconnected";

                // Connect returns before the link is up; the test waits up to 5 s on
                // ConnectedEvent.
                connection.Connect();
                Assert.True(connection.ConnectedEvent.WaitOne(5000, false));
                Assert.False(connection.IsDisconnected());
                Assert.NotNull(connection.Stream);

                connection.Disconnect(5000);
                Assert.True(connection.IsDisconnected());
                Assert.False(connection.IsConnected());
                // The events fire in this order, exactly once each, over one connect and
                // disconnect.
                Assert.Equal("connecting connected disconnected", seen);
            }
        }

        [Fact]
        public void SecondConnectWhileConnectingIsRefused()
        {
            Connection connection = new Connection("127.0.0.1", LineServer.FreePort());
            connection.Connect();
            try
            {
                // With nothing listening the attempt cannot succeed, so right after Connect the
                // state is still connecting.
                Assert.True(connection.IsConnecting());
                Assert.False(connection.IsDisconnected());
                Assert.Throws<RuntimeError>(() => connection.Connect());
            }
            finally
            {
                // Disconnects in finally, so the connecting worker is ended even if an assert
                // above fails.
                connection.Disconnect(10000);
            }
            Assert.True(connection.IsDisconnected());
        }

        [Fact]
        public void DisconnectDuringAConnectAttemptEndsTheWorker()
        {
            // The attempt waits on a listener whose full queue drops the connect.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            // A backlog of 1 and three pending clients that are never accepted keep the queue
            // full, so the Connection's own attempt stays pending.
            listener.Start(1);
            TcpClient[] queued = { new TcpClient(), new TcpClient(), new TcpClient() };
            foreach (TcpClient client in queued)
            {
                client.BeginConnect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port, null, null);
            }
            Connection connection = new Connection("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            connection.Connect();
            // Gives the worker time to start its connect attempt before the disconnect.
            Thread.Sleep(500);
            // The 100 ms allowed here may end before the worker does, so DisconnectedEvent is then
            // awaited for up to 5 s.
            connection.Disconnect(100);
            Assert.True(connection.DisconnectedEvent.WaitOne(5000, false));
            listener.Stop();
        }
    }

    public class SCPIClientTests
    {
        static SCPIClient Connected(LineServer server)
        {
            SCPIClient client = new SCPIClient("127.0.0.1", server.Port);
            client.Connection.Connect();
            // Fails the test unless the link is up within 5 s, so every client returned is already
            // connected.
            Assert.True(client.Connection.ConnectedEvent.WaitOne(5000, false));
            return client;
        }

        [Fact]
        public void SendCommandAddsTheErrorQueryAndAcceptsCodeZero()
        {
            using (LineServer server = new LineServer(line => "0"))
            {
                SCPIClient client = Connected(server);
                client.SendCommand("FREQ:CENT 100MHZ", 3000);
                // The client appends *WAI and the error-code query to the command, so the single
                // reply line is the error code, and "0" is accepted.
                Assert.Equal("FREQ:CENT 100MHZ;*WAI;:SYST:ERR:CODE?", server.LastLine);
                client.Connection.Disconnect(3000);
            }
        }

        [Fact]
        public void FailedCommandGivesSCPIErrorWithCodeAndCommand()
        {
            using (LineServer server = new LineServer(line => "-113"))
            {
                SCPIClient client = Connected(server);
                SCPIError error = Assert.Throws<SCPIError>(() => client.SendCommand("BAD:CMD", 3000));
                // The reply -113 becomes ErrorId, and SCPICommand holds the command as given,
                // without the appended queries.
                Assert.Equal(-113, error.ErrorId);
                Assert.Equal("BAD:CMD", error.SCPICommand);

                client.Connection.Disconnect(3000);
            }
        }

        [Fact]
        public void QueryReturnsTheAnswerBeforeTheLastSemicolon()
        {
            using (LineServer server = new LineServer(line => line.StartsWith("*IDN?") ? "Maker,Model;1;0" : "0"))
            {
                SCPIClient client = Connected(server);
                // For the reply "Maker,Model;1;0", the text after the last semicolon is the code
                // 0; the rest, "Maker,Model;1", is returned with its earlier semicolon kept.
                Assert.Equal("Maker,Model;1", client.SendSCPIQuery("*IDN?", 3000));
                client.Connection.Disconnect(3000);
            }
        }

        [Fact]
        public void QueryWithErrorCodeGivesSCPIError()
        {
            using (LineServer server = new LineServer(line => "-222"))
            {
                SCPIClient client = Connected(server);
                // A reply of just -222 still gives an SCPIError with that code and the query text.
                SCPIError error = Assert.Throws<SCPIError>(() => client.SendSCPIQuery("FREQ?", 3000));
                Assert.Equal(-222, error.ErrorId);
                Assert.Equal("FREQ?", error.SCPICommand);
                client.Connection.Disconnect(3000);
            }
        }

        [Fact]
        public void WaitForSCPIIsTrueWhenTheInstrumentAnswersIdn()
        {
            using (LineServer server = new LineServer(line => "Maker,Model,1234;0"))
            {
                SCPIClient client = new SCPIClient("127.0.0.1", server.Port);
                // WaitForSCPI connects by itself, sends a line starting with *IDN? and is
                // disconnected again when it returns true.
                Assert.True(client.WaitForSCPI(5000));
                Assert.StartsWith("*IDN?", server.LastLine);
                Assert.True(client.Connection.IsDisconnected());
            }
        }

        [Fact]
        public void WaitForSCPIGivesTimeoutErrorWhenItCannotConnect()
        {
            SCPIClient client = new SCPIClient("127.0.0.1", LineServer.FreePort());
            TimeoutError error = Assert.Throws<TimeoutError>(() => client.WaitForSCPI(500));
            // With nothing listening it throws TimeoutError, which carries the 500 ms given; the
            // Disconnect after it ends any attempt left running.
            Assert.Equal(500, error.GetTimeoutValue());
            client.Connection.Disconnect(10000);
        }
    }
}
