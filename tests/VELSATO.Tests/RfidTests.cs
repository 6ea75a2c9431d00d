/*
 * Tests the chip card readers against back ends loaded in the test process: MifarePCSCReader over
 * the Subsembly.SmartCard terminal, MarsMifareReader over RIC250R_API.dll,
 * GIGATEK125kHzEasyPrinterChipReader through the EasyPrinter process, and three serial Legic
 * readers given a port that does not exist. Card presence is switched with CardTerminal.StandIn
 * and standin_set_card, and a finally puts a card back so later tests still find one. The checks
 * cover UID reads, block write and read, key authentication, and the error codes for a wrong
 * reader, key or missing card.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Subsembly.SmartCard;
using VELSATO.Printer;
using VELSATO.RFID;
using Xunit;

namespace VELSATO.Tests
{
    public class RfidTests
    {
        /// <summary>
        /// Exported by RIC250R_API.dll; its argument sets whether a card is present.
        /// </summary>
        [DllImport("RIC250R_API.dll")]
        private static extern void standin_set_card(int present);

        private static MifareChipReaderData Keys(string keyA0)
        {
            var data = new MifareChipReaderData();
            // The key text goes into key A, slot 0.
            data.AddKey('A', 0, keyA0);
            // The field customer uses key A0 and covers block 5, starting at byte 2 for 3 bytes:
            // the write test below puts 11 22 33 at bytes 2 to 4 and reads back exactly those
            // three bytes.
            data.AddDataDef("customer", "A0", 5, 2, 3);
            return data;
        }

        [Fact]
        public void PcscReaderReadsUidOnInsert()
        {
            var reader = new MifarePCSCReader();
            // A card is already present, so CardInReader and CardNrId are set right after Open.
            Assert.Equal(0, reader.Open(""));
            Assert.True(reader.CardInReader);
            Assert.Equal("3A7C219E", reader.CardNrId);
            Assert.Contains("Stand-in PC/SC Reader 0", reader.GetReaders());
            reader.Close();
        }

        [Fact]
        public void PcscReaderWritesBlockAndReadsDataField()
        {
            var reader = new MifarePCSCReader();
            reader.SetAuthentificationData(Keys("FFFFFFFFFFFF"));
            reader.Open("Stand-in");
            byte[] block = new byte[16];
            block[2] = 0x11; block[3] = 0x22; block[4] = 0x33;
            // Block 5 is authenticated with key A, slot 0, which holds the FFFFFFFFFFFF key set
            // above.
            Assert.Equal(0, reader.AuthenticateToWrite(5, 'A', 0));
            Assert.Equal(0, reader.Write(5, 16, block));
            byte[] field = new byte[3];
            // ReadData looks up customer and copies bytes 2 to 4 of block 5 into field.
            Assert.Equal(0, reader.ReadData("customer", ref field));
            Assert.Equal(new byte[] { 0x11, 0x22, 0x33 }, field);
            reader.Close();
        }

        [Fact]
        public void PcscReaderErrors()
        {
            var reader = new MifarePCSCReader();
            var failed = new MifarePCSCReader();
            Assert.Equal(-1, failed.Open("NoSuchReader"));
            failed.Close();
            Assert.Equal(-1, reader.Open("NoSuchReader"));
            reader.Close();
            // With the A0A1A2A3A4A5 key set before reopening, both authentication and the read of
            // block 5 return AUTH_ERROR.
            reader.SetAuthentificationData(Keys("A0A1A2A3A4A5"));
            Assert.Equal(0, reader.Open(""));
            Assert.False(failed.CardInReader); // a failed Open left no card handlers behind
            Assert.Equal((int)ChipcardErrors.AUTH_ERROR, reader.AuthenticateToRead(5, 'A', 0));
            Assert.Equal((int)ChipcardErrors.AUTH_ERROR, reader.Read(5, 16, new byte[16]));
            // With the card removed, ReadChipCardNumber returns NO_CARD; the finally inserts a
            // card with UID bytes 3A 7C 21 9E, which matches the CardNrId the first test expects.
            CardTerminal.StandIn.RemoveCard();
            try
            {
                Assert.Equal((int)ChipcardErrors.NO_CARD, reader.ReadChipCardNumber());
            }
            finally
            {
                CardTerminal.StandIn.InsertCard(new StandInCard(new byte[] { 0x3A, 0x7C, 0x21, 0x9E }));
                reader.Close();
            }
        }

        private static MarsMifareReader Mars(string keyB1)
        {
            var reader = new MarsMifareReader();
            // Opened with "1"; key B1 is set for data sector 1 along with key A4, and
            // SetAuthentificationData must return 0.
            reader.Open("1");
            var data = new MifareMarsChipReaderData { DataSector = 1, MifareKeyB1 = keyB1, MifareKeyA4 = "FFFFFFFFFFFF" };
            Assert.Equal(0, reader.SetAuthentificationData(data));
            return reader;
        }

        [Fact]
        public void MarsReaderReadsNumberAndBlock()
        {
            var reader = Mars("FFFFFFFFFFFF");
            Assert.Equal(0, reader.ReadChipCardNumber());
            Assert.Equal("5E1F0A77", reader.CardNrId);
            byte[] block = new byte[16], back = new byte[16];
            block[0] = 0x42;
            Assert.Equal(0, reader.Write(4, 16, block));
            Assert.Equal(0, reader.Read(4, 16, back));
            // The read must return the same 16 bytes, with 0x42 at position 0.
            Assert.Equal(block, back);
        }

        [Fact]
        public void MarsReaderErrors()
        {
            // A different key B1 makes Read return 10004, a reader that was never opened returns
            // 10002, and with no card ReadChipCardNumber returns 10003.
            Assert.Equal(10004, Mars("A0A1A2A3A4A5").Read(4, 16, new byte[16]));
            Assert.Equal(10002, new MarsMifareReader().ReadChipCardNumber());
            standin_set_card(0);
            try { Assert.Equal(10003, Mars("FFFFFFFFFFFF").ReadChipCardNumber()); }
            finally { standin_set_card(1); }
        }

        [Fact]
        public void GigatekReaderReadsThroughEasyPrinter()
        {
            using (StandInPrinter standIn = new StandInPrinter("easy"))
            {
                PrinterDispatcher d = StandInPrinter.Connect(PrinterDispatcher.PrinterType.EasyPrinter, standIn.Port);
                var reader = new GIGATEK125kHzEasyPrinterChipReader();
                // The reader opens on the dispatcher's Printer instead of a port name, so it reads
                // through the EasyPrinter connection.
                Assert.Equal(0, reader.Open(d.Printer));
                Assert.Equal(-1002, reader.ReadChipCardNumber()); // no card in the printer
                // Waiting is turned on before the feed, so the card is in place when the next read
                // runs.
                d.Printer.WaitForAnswer = true;
                Assert.Equal(0, d.FeedCardFromFrontSlot());
                Assert.Equal(0, reader.ReadChipCardNumber());
                Assert.Equal("0013530221", reader.CardNrId);
                reader.Close();
                // After Close the reader returns -1011.
                Assert.Equal(-1011, reader.ReadChipCardNumber());
            }
        }

        [Fact]
        public void SerialReadersWithoutPort()
        {
            BasicChipReader[] readers = { new LegicReader(), new TWN3LegicSerialChipReader(), new TWN3LegicSerialChipReader_v1_4() };
            foreach (var reader in readers)
            {
                // A port that does not exist makes Open throw IOException. Afterwards Close
                // returns -1, reads return READER_NOT_OPEN and CardNrId stays null or empty.
                Assert.Throws<IOException>(() => reader.Open("/dev/ttyNone:9600"));
                Assert.Equal(-1, reader.Close());
                Assert.Equal((int)ChipcardErrors.READER_NOT_OPEN, reader.ReadChipCardNumber());
                Assert.True(string.IsNullOrEmpty(reader.CardNrId));
            }
        }
    }
}
