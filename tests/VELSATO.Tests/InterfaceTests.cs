/*
 * Tests the TCP printer interface against a TcpListener on the loopback address, along with the
 * file logger it writes to. Connect opens the interface on the listener's port, which the system
 * assigns when port 0 is given. The test then accepts the pending connection and plays the
 * printer's side over that socket. Synchronous transfers, asynchronous delivery through
 * DataReceived, refused connections and logger file handling are each checked.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using VELSATO.Interface;
using Xunit;

namespace VELSATO.Tests
{
    public class InterfaceTests
    {
        private static TcpInterface Connect(TcpListener listener, Logger logger = null)
        {
            // Port holds the host address and TcpPort the listener's port number.
            var port = new TcpInterface { Port = "127.0.0.1", TcpPort = ((IPEndPoint)listener.LocalEndpoint).Port, Timeout = 500, Logger = logger };
            Assert.Equal(0, port.OpenPort());
            return port;
        }

        [Fact]
        public void TcpSendsAndReceivesAndLogsEachTransfer()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string log = Path.GetTempFileName();
            var port = Connect(listener, new Logger { FileName = log, AppendToLogFile = false });
            // The connection made by OpenPort waits in the listener's backlog, so Accept can come
            // after OpenPort.
            using (TcpClient printer = listener.AcceptTcpClient())
            {
                Assert.True(port.IsOpen);
                // Only the first 3 of the 4 buffer bytes are sent, and the printer side must
                // receive exactly those.
                Assert.Equal(3, port.SendData(new byte[] { 0x1B, 0x41, 0x42, 0x99 }, 3));
                byte[] got = new byte[3];
                Assert.Equal(3, printer.GetStream().Read(got, 0, 3));
                Assert.Equal(new byte[] { 0x1B, 0x41, 0x42 }, got);
                printer.GetStream().Write(Encoding.ASCII.GetBytes("OK!"), 0, 3);
                byte[] answer = new byte[3];
                Assert.Equal(3, port.ReceiveData(answer, 3));
                Assert.Equal("OK!", Encoding.ASCII.GetString(answer));
                // A receive with nothing to read ends after the timeout with what was read.
                Assert.Equal(0, port.ReceiveData(answer, 1));
            }
            port.ClosePort();
            Assert.False(port.IsOpen);
            listener.Stop();
            string[] lines = File.ReadAllLines(log);
            // The log file was started fresh, so its first line is the send and its second is the
            // reply "OK!" as hex bytes.
            Assert.Contains("TX 3: 1B-41-42", lines[0]);
            Assert.Contains("RX 3: 4F-4B-21", lines[1]);
        }

        [Fact]
        public void AsyncronModeHandsReceivedDataToTheEvent()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = Connect(listener);
            port.Asyncron = true;
            // Two bytes make a complete read.
            port.MinDataToRead = 2;
            var received = new System.Collections.Concurrent.BlockingCollection<VELSATO.Interface.DataReceivedEventArgs>();
            // Events are collected in a thread-safe collection, and each TryTake waits up to 3 s
            // for the next one.
            port.DataReceived += (s, e) => received.Add(e);
            using (TcpClient printer = listener.AcceptTcpClient())
            {
                printer.GetStream().Write(new byte[] { 7 }, 0, 1);
                Assert.True(received.TryTake(out var partial, 3000));
                // A single byte is fewer than MinDataToRead, so the event reports a timeout.
                Assert.True(partial.TimeoutOccured);
                printer.GetStream().Write(new byte[] { 1, 2 }, 0, 2);
                Assert.True(received.TryTake(out var full, 3000));
                Assert.False(full.TimeoutOccured);
                Assert.Equal(new byte[] { 1, 2 }, full.Data);
            }
            port.ClosePort();
            listener.Stop();
        }

        [Fact]
        public void RefusedConnectionLeavesThePortClosed()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Starting and stopping a listener yields a port number that nothing is listening on,
            // so the connect is refused.
            int free = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var port = new TcpInterface { Port = "127.0.0.1", TcpPort = free, Timeout = 1000 };
            Assert.True(port.OpenPort() < 0);
            Assert.False(port.IsOpen);
            // Sending on a port that failed to open returns -1.
            Assert.Equal(-1, port.SendData(new byte[1], 1));
        }

        [Fact]
        public void LoggerWithoutFileNameWritesNothingAndAppendsOtherwise()
        {
            // An empty FileName writes nothing and still returns 0.
            Assert.Equal(0, new Logger { FileName = "" }.LogToFile("nothing"));
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "old" + Environment.NewLine);
            var logger = new Logger { FileName = file, AppendToLogFile = true, KeepLogFileOpen = true };
            logger.LogToFile("a");
            logger.LogToFile("b");
            // The file was kept open between writes, and StopLogging runs before the file is read
            // back.
            logger.StopLogging();
            Assert.Equal(new[] { "old", "a", "b" }, File.ReadAllLines(file));
            // The temp path is a file, so a path below it cannot be created and logging returns
            // -1.
            Assert.Equal(-1, new Logger { FileName = Path.Combine(file, "x", "y.log") }.LogToFile("x"));
        }
    }
}
