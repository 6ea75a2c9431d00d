/*
 * Drives the AVR bootloader task through a dispatcher connected to a StandInPrinter, using
 * generated Intel HEX files. Record and HexFile build a 42-line file. Load subscribes to the
 * task's events, cancels once progress passes 10 when asked to, and waits until progress reports
 * 101, the value the tests expect last. After loading, the tests read the ROM loader version, once
 * over the printer directly and once through the dispatcher.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using VELSATO.Printer;
using Xunit;

namespace VELSATO.Tests
{
    public class BootLoaderTests
    {
        /// <summary>
        /// Builds one Intel HEX record: byte count, high and low address byte, type, data, then a
        /// checksum that makes all bytes sum to zero modulo 256. For example, Record(1, 0) has
        /// bytes 00 00 00 01 with sum 1, so its checksum is 0xFF and the result is ":00000001FF".
        /// </summary>
        static string Record(int type, int address, params byte[] data)
        {
            List<byte> r = new List<byte> { (byte)data.Length, (byte)(address >> 8), (byte)address, (byte)type };
            r.AddRange(data);
            r.Add((byte)-r.Sum(b => b));
            return ":" + string.Concat(r.Select(b => b.ToString("X2")));
        }

        static string HexFile(bool badChecksum)
        {
            // The file holds one type 4 record with data 00 01, then forty 16-byte data records at
            // addresses 0, 16, …, 624 whose bytes count up from the record index, then an end
            // record: 42 lines in all.
            List<string> lines = new List<string> { Record(4, 0, 0, 1) };
            for (int i = 0; i < 40; i++)
                lines.Add(Record(0, i * 16, Enumerable.Range(i, 16).Select(b => (byte)b).ToArray()));
            lines.Add(Record(1, 0));
            if (badChecksum)
                lines[7] = lines[7].Substring(0, lines[7].Length - 2) + "00";
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, lines);
            return file;
        }

        // Runs the loader to its end; returns the progress values it reported.
        static List<int> Load(PrinterDispatcher d, string file, bool cancel, List<string> info)
        {
            List<int> progress = new List<int>();
            // The event is set only when progress reaches 101, so the wait lasts until the loader
            // reports its last value; the 20 s limit covers a loader that never reports it.
            ManualResetEvent done = new ManualResetEvent(false);
            AVRBootLoaderTask loader = new AVRBootLoaderTask();
            loader.PrinterDispatcher = d;
            loader.ProgressInfo += s => info.Add(s);
            loader.ProgressChanged += p =>
            {
                progress.Add(p);
                // When cancel is requested, the first value above 10 triggers CancelBootloader.
                if (cancel && p > 10)
                    loader.CancelBootloader();
                if (p == 101)
                    done.Set();
            };
            loader.AvrBootloaderProgram(file);
            Assert.True(done.WaitOne(20000));
            return progress;
        }

        [Fact]
        public void FirmwareIsProgrammedThroughTheLoader()
        {
            using (StandInPrinter standIn = new StandInPrinter("easy"))
            {
                PrinterDispatcher d = StandInPrinter.Connect(PrinterDispatcher.PrinterType.EasyPrinter, standIn.Port);
                List<string> info = new List<string>();
                // Exactly 45 values must arrive, and the last two must be 100 and 101.
                Assert.Equal(new[] { 100, 101 }, Load(d, HexFile(false), false, info).Skip(43));
                string version = "";
                // Reads the version with UseDispatcher off, talking to the printer object
                // directly.
                AVRBootLoaderTask check = new AVRBootLoaderTask { Printer = d.Printer, UseDispatcher = false };
                Assert.Equal(0, check.CheckVersionOfRomLoader(ref version));
                Assert.Equal("AVRBOOT 1.04", version);
            }
        }

        [Fact]
        public void BadChecksumOrCancelEndsTheLoaderWithoutSuccess()
        {
            using (StandInPrinter standIn = new StandInPrinter("easy"))
            {
                PrinterDispatcher d = StandInPrinter.Connect(PrinterDispatcher.PrinterType.EasyPrinter, standIn.Port);
                List<string> info = new List<string>();
                // A bad checksum reports only 0 and then 101, and the last info message names the
                // failing line.
                Assert.Equal(new[] { 0, 101 }, Load(d, HexFile(true), false, info));
                Assert.Contains("line 8: checksum error", info.Last());
                List<int> progress = Load(d, HexFile(false), true, info);
                Assert.Equal(101, progress.Last());
                // A cancelled load still ends on 101 but never reaches 100.
                Assert.DoesNotContain(100, progress);
                // The cancelled printer sits in its loader and has to be reset.
                string version = "";
                Assert.Equal(-99, new AVRBootLoaderTask { PrinterDispatcher = d }.CheckVersionOfRomLoader(ref version));
            }
        }
    }
}
