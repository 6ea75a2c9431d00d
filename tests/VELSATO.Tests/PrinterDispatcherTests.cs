/*
 * Runs PrinterDispatcher end to end over TCP against a separate PrinterStandIn.exe process, with
 * one process per test for one printer type. StandInPrinter chooses a free loopback port and a new
 * temp folder name, starts the process with type, folder and port as arguments, and waits for its
 * first output line. Connect then builds a dispatcher with a TcpInterface on that port. The tests
 * cover calls that wait for the reply, the single message event raised when waiting is off,
 * settings read back, raw jobs saved as image files, state machine handlers and error codes.
 * Dispose kills the process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using VELSATO.Interface;
using VELSATO.Printer;
using Xunit;

namespace VELSATO.Tests
{
    /// <summary>Runs the stand-in printer (stubs/PrinterStandIn) of one type on a free port.</summary>
    public sealed class StandInPrinter : IDisposable
    {
        /// <summary>
        /// Each instance takes its folder name from a new GUID, so tests never share output; the
        /// folder is not created here, and the process gets the path as its second argument.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "cards-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initializers run before the constructor body, so Port is already set when the
        /// argument string is built.
        /// </summary>
        public readonly int Port = FreePort();
        private readonly Process _Process;

        public StandInPrinter(string type)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PrinterStandIn.exe");
            // Only Folder is quoted, because temp paths can hold spaces; type and port are single
            // tokens, for example easy "/tmp/cards-…" 50123.
            string args = type + " \"" + Folder + "\" " + Port;
            // Under Mono the exe is passed, quoted, as the first argument to the mono runtime;
            // elsewhere the exe runs with the arguments alone.
            bool mono = Type.GetType("Mono.Runtime") != null;
            // Standard output is redirected so the start line can be read below; redirection
            // requires UseShellExecute to be false.
            _Process = Process.Start(new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + args : args)
                { UseShellExecute = false, RedirectStandardOutput = true });
            // ReadLine blocks until that line arrives, so the constructor returns only once the
            // process is listening.
            _Process.StandardOutput.ReadLine(); // its start line: it listens now
        }

        public static int FreePort()
        {
            // Port 0 lets the system pick an unused loopback port; the listener is stopped at once
            // so the process can bind that same number.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>A dispatcher connected as Form1 connects it, waiting for the answers.</summary>
        public static PrinterDispatcher Connect(PrinterDispatcher.PrinterType type, int port)
        {
            PrinterDispatcher dispatcher = new PrinterDispatcher();
            dispatcher.Type = type;
            TcpInterface tcp = new TcpInterface();
            // The Port property holds the host address here, and TcpPort holds the number.
            tcp.Port = "127.0.0.1";
            tcp.TcpPort = port;
            // The errors test lowers this Timeout on the same interface to 300, so its failure
            // comes sooner.
            tcp.Timeout = 2000;
            tcp.MinDataToRead = 1;
            dispatcher.ComPort = tcp;
            // OpenPort must return 0; otherwise the test fails here, before any printer call.
            Assert.Equal(0, tcp.OpenPort());
            // With WaitForAnswer on, each dispatcher call returns only after the reply, so its
            // result can be asserted directly.
            dispatcher.Printer.WaitForAnswer = true;
            return dispatcher;
        }

        public void Dispose()
        {
            // Kill ends the process wherever the test stopped, including a test that failed
            // partway through an exchange.
            _Process.Kill();
            _Process.Dispose();
        }
    }

    public class PrinterDispatcherTests
    {
        [Fact]
        public void CardMovesAndStateFollowTheCard()
        {
            using (StandInPrinter standIn = new StandInPrinter("easy"))
            {
                PrinterDispatcher d = StandInPrinter.Connect(PrinterDispatcher.PrinterType.EasyPrinter, standIn.Port);
                byte state = 0xFF;
                Assert.Equal(0, d.FeedCardFromFrontSlot());
                // PrinterState fills state through ref; after a card is fed, the test requires bit
                // 0x08 to be set.
                Assert.Equal(0, d.PrinterState(ref state));
                Assert.Equal(0x08, state & 0x08);
                // Without waiting, the calls return at once and only the answer to the last
                // request comes as a message, as the state machines need it.
                List<PrinterMessageEventArgs> replies = new List<PrinterMessageEventArgs>();
                d.MsgEvent += (s, e) => replies.Add(e);
                // Turned off after the first two calls, so the event handler sees only the replies
                // that follow.
                d.Printer.WaitForAnswer = false;
                Assert.Equal(0, d.ExitCard());
                Assert.Equal(0, d.PrinterState());
                // The sleep gives the reply to the last request time to arrive as an event.
                Thread.Sleep(1000);
                // Assert.Single checks that exactly one message came and returns it; its type is
                // msgCXone although the dispatcher type is EasyPrinter.
                Assert.Equal(PrinterMessageEventArgs.PrinterMessageType.msgCXone, Assert.Single(replies).MessageType);
                // Masking with 0x0E keeps bits 1 to 3 of the first data byte; for example 0x0B &
                // 0x0E is 0x0A. After ExitCard the result must be 0x02.
                Assert.Equal(0x02, replies[0].Data[0] & 0x0E);
            }
        }

        [Fact]
        public void SettingWrittenIsReadBack()
        {
            using (StandInPrinter standIn = new StandInPrinter("easy"))
            {
                PrinterDispatcher d = StandInPrinter.Connect(PrinterDispatcher.PrinterType.EasyPrinter, standIn.Port);
                string serial = "";
                int energy = 0;
                // Both setters run before either getter, so each value is read after the other
                // write; this shows that one setting does not overwrite the other.
                Assert.Equal(0, d.SetPrinterSerialNumber("2025210042"));
                // A negative energy checks that the sign survives the round trip.
                Assert.Equal(0, d.SetPrintEnergy(-42));
                Assert.Equal(0, d.GetPrinterSerialNumber(ref serial));
                Assert.Equal(0, d.GetPrintEnergy(ref energy));
                Assert.Equal("2025210042", serial);
                Assert.Equal(-42, energy);
            }
        }

        [Fact]
        public void RawJobArrivesAsCardImage()
        {
            using (StandInPrinter standIn = new StandInPrinter("cxone"))
            {
                PrinterDispatcher d = StandInPrinter.Connect(PrinterDispatcher.PrinterType.CXone, standIn.Port);
                byte[] job = new byte[1024];
                // StringToByteArray copies the command text into job and returns the number of
                // bytes used, so only n of the 1024 bytes are sent.
                int n = StringUtils.StringToByteArray((char)27 + "d100999" + (char)27 + "x10" + (char)27 + "y850" + (char)27 + "ETEST", ref job);
                Assert.Equal(0, d.SendPrinterData(ref job, n, true));
                // Exactly one PNG in the process folder shows that the job became a single card
                // image.
                Assert.Single(Directory.GetFiles(standIn.Folder, "*.png"));
            }
        }

        [Fact]
        public void SmartAnswersWithTheTextsOfItsStateMachines()
        {
            using (StandInPrinter standIn = new StandInPrinter("smart"))
            {
                PrinterDispatcher d = StandInPrinter.Connect(PrinterDispatcher.PrinterType.SMART, standIn.Port);
                List<string> texts = new List<string>();
                // Each message is stored as its type name followed by its text, so the strings
                // below start with msgSMART.
                d.MsgEvent += (s, e) => texts.Add(e.MessageType + e.Message);
                // The messages are expected in the order of these three calls, one per call.
                d.PrinterReset3();
                d.FeedCardFromHopper();
                d.ReadDirectionDetection();
                Assert.Equal("msgSMART>> RESET OK received!", texts[0]);
                Assert.Equal("msgSMART  * Ticket in printer", texts[1]);
                // The third text has any one character after msgSMART, then exactly ten uppercase
                // hex digits.
                Assert.Matches("^msgSMART.[0-9A-F]{10}$", texts[2]);
            }
        }

        /// <summary>A state machine that counts the answers it handles; the first one throws.</summary>
        private class CountingState : BasicPrinterState
        {
            public int Handled;
            /// <summary>
            /// MessageFilter limits which messages reach StateHandler; msgCXone is the type that
            /// EasyPrinter replies carry, as the first test shows.
            /// </summary>
            public CountingState() { MessageFilter = PrinterMessageEventArgs.PrinterMessageType.msgCXone; }
            protected override void StateHandler(object sender, PrinterMessageEventArgs e)
            {
                // Handled is incremented before the check, so the count includes the first call
                // that throws.
                if (++Handled == 1) throw new InvalidOperationException("handler fails");
            }
        }

        [Fact]
        public void StateMachineGoesOnAfterAFailingHandlerAndARestart()
        {
            using (StandInPrinter standIn = new StandInPrinter("easy"))
            {
                PrinterDispatcher d = StandInPrinter.Connect(PrinterDispatcher.PrinterType.EasyPrinter, standIn.Port);
                CountingState state = new CountingState();
                // The state machine gets the dispatcher through PrinterDisp and is then started.
                state.PrinterDisp = d;
                state.StartPrintJob();
                // Two requests, half a second apart; Handled must reach 2, so the exception in the
                // first handler call did not stop the second.
                for (int i = 0; i < 2; i++) { d.PrinterState(); Thread.Sleep(500); }
                Assert.Equal(2, state.Handled);
                // After stopping and starting again, one more request must raise Handled by
                // exactly one to 3: the restart neither lost the handler nor added a second one.
                state.StopPrintJob();
                state.StartPrintJob();
                d.PrinterState();
                Thread.Sleep(500);
                Assert.Equal(3, state.Handled);
                state.StopPrintJob();
            }
        }

        [Fact]
        public void ErrorsWithoutTypeOrSupportOrAnswer()
        {
            // A dispatcher with no Type set returns -1.
            Assert.Equal(-1, new PrinterDispatcher().PrinterState());
            PrinterDispatcher cx = new PrinterDispatcher();
            cx.Type = PrinterDispatcher.PrinterType.CXone;
            // CXone has a type, but PrinterReset3 returns -3 for it.
            Assert.Equal(-3, cx.PrinterReset3());
            // A printer that takes the connection and never answers.
            TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            try
            {
                // Connect succeeds because the listener backlog takes the connection, even though
                // nothing accepts it or answers.
                PrinterDispatcher d = StandInPrinter.Connect(PrinterDispatcher.PrinterType.EasyPrinter, ((IPEndPoint)silent.LocalEndpoint).Port);
                d.ComPort.Timeout = 300;
                PrinterMessageEventArgs error = null;
                d.MsgEvent += (s, e) => error = e;
                string version = "";
                // Any negative result is accepted; the failure is also raised as a msgError event,
                // and error keeps the last message seen.
                Assert.True(d.GetFirmware(ref version) < 0);
                Assert.Equal(PrinterMessageEventArgs.PrinterMessageType.msgError, error.MessageType);
            }
            finally
            {
                silent.Stop();
            }
        }
    }
}
