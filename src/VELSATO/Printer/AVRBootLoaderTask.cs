using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;

namespace VELSATO.Printer
{
    /// <summary>
    /// Programs an Intel HEX file through the printer's bootloader over the printer link. The work
    /// runs in the background; ProgressChanged reports 0..100 and 101 when it has ended, whether it
    /// succeeded, failed or was cancelled.
    /// </summary>
    public class AVRBootLoaderTask
    {
        // Firmware commands of the printer's bootloader.
        internal const byte CMD_LOADER_VERSION = 0x70; // reply: [1 = loader active, printer needs a reset] + version text
        internal const byte CMD_ENTER_LOADER = 0x71;
        internal const byte CMD_ERASE = 0x72;
        internal const byte CMD_WRITE_RECORD = 0x73;   // payload: one HEX record as bytes (count, address, type, data, checksum)
        internal const byte CMD_VERIFY = 0x74;         // reply: sum of all data bytes written, 4 bytes big-endian
        internal const byte CMD_LEAVE_LOADER = 0x75;   // starts the application
        private const int ERROR_BOOTLOADER_VERSION = -99;

        public delegate void ProgressChangedEventHandler(int ProgressPercent);
        public delegate void ProgressInfoEventHandler(string StatusInfo);
        public event ProgressChangedEventHandler ProgressChanged;
        public event ProgressInfoEventHandler ProgressInfo;

        private volatile bool _Cancel;
        private bool _UseDispatcher = true;

        public PrinterDispatcher PrinterDispatcher { get; set; }
        public BasicPrinter Printer { get; set; }
        public bool UseDispatcher
        {
            get { return _UseDispatcher; }
            set { _UseDispatcher = value; }
        }

        private BasicPrinter LoaderPrinter
        {
            get { return _UseDispatcher ? (PrinterDispatcher == null ? null : PrinterDispatcher.Printer) : Printer; }
        }

        /// <summary>Starts programming in the background and returns at once (0).</summary>
        public int AvrBootloaderProgram(string HexFileName)
        {
            _Cancel = false;
            Thread worker = new Thread(() => Program(HexFileName));
            worker.IsBackground = true;
            worker.Start();
            return 0;
        }

        public void CancelBootloader()
        {
            _Cancel = true;
        }

        /// <summary>0 ok, -99 the version was read but the printer sits in its loader and needs a reset, else an error.</summary>
        public int CheckVersionOfRomLoader(ref string Version)
        {
            byte[] reply;
            int rc = Command(CMD_LOADER_VERSION, new byte[0], out reply);
            if (rc != 0)
                return rc;
            if (reply == null || reply.Length < 1)
                return -1;
            Version = System.Text.Encoding.ASCII.GetString(reply, 1, reply.Length - 1);
            return reply[0] != 0 ? ERROR_BOOTLOADER_VERSION : 0;
        }

        private void Program(string HexFileName)
        {
            try
            {
                Progress(0);
                List<byte[]> records = ReadHexFile(HexFileName);
                long sum = 0;
                foreach (byte[] rec in records)
                    if (rec[3] == 0)
                        for (int i = 4; i < rec.Length - 1; i++)
                            sum += rec[i];
                Info("Loader: " + records.Count + " records read from " + HexFileName);
                byte[] reply;
                if (Step(CMD_ENTER_LOADER, null, "enter loader") && Step(CMD_ERASE, null, "erase"))
                {
                    for (int i = 0; i < records.Count; i++)
                    {
                        if (_Cancel)
                        {
                            Info("Loader: cancelled, the printer stays in its loader");
                            return;
                        }
                        if (!Step(CMD_WRITE_RECORD, records[i], "record " + (i + 1)))
                            return;
                        Progress((i + 1) * 99 / records.Count);
                    }
                    if (Command(CMD_VERIFY, new byte[0], out reply) != 0 || reply == null || reply.Length < 4
                        || (((long)reply[0] << 24) | ((long)reply[1] << 16) | ((long)reply[2] << 8) | reply[3]) != (sum & 0xFFFFFFFF))
                    {
                        Info("Loader: verify failed");
                        return;
                    }
                    if (Step(CMD_LEAVE_LOADER, null, "start application"))
                    {
                        Progress(100);
                        Info("Loader: firmware programmed");
                    }
                }
            }
            catch (Exception ex)
            {
                Info("Loader: " + ex.Message);
            }
            finally
            {
                Progress(101);
            }
        }

        /// <summary>Every line is ':' + count, address, type, data and checksum in hex digits; the bytes must add up to 0.</summary>
        private static List<byte[]> ReadHexFile(string HexFileName)
        {
            List<byte[]> records = new List<byte[]>();
            int lineNo = 0;
            foreach (string raw in File.ReadAllLines(HexFileName))
            {
                lineNo++;
                string line = raw.Trim();
                if (line.Length == 0)
                    continue;
                if (line[0] != ':' || line.Length < 11 || line.Length % 2 == 0)
                    throw new InvalidDataException("line " + lineNo + " is no HEX record");
                byte[] rec = new byte[(line.Length - 1) / 2];
                byte check = 0;
                for (int i = 0; i < rec.Length; i++)
                    check += rec[i] = byte.Parse(line.Substring(1 + 2 * i, 2), NumberStyles.HexNumber);
                if (rec[0] + 5 != rec.Length)
                    throw new InvalidDataException("line " + lineNo + ": wrong byte count");
                if (check != 0)
                    throw new InvalidDataException("line " + lineNo + ": checksum error");
                records.Add(rec);
            }
            if (records.Count == 0 || records[records.Count - 1][3] != 1)
                throw new InvalidDataException("no end-of-file record");
            return records;
        }

        private bool Step(byte Command, byte[] Payload, string Name)
        {
            byte[] reply;
            int rc = this.Command(Command, Payload ?? new byte[0], out reply);
            if (rc != 0)
                Info("Loader: " + Name + " failed (" + rc + ")" + (reply != null && reply.Length > 0 ? ": " + System.Text.Encoding.ASCII.GetString(reply) : ""));
            return rc == 0;
        }

        // 0 ok; -1 no printer, the link's error, or -2 when the printer answers with an error.
        private int Command(byte Command, byte[] Payload, out byte[] Reply)
        {
            Reply = null;
            BasicPrinter printer = LoaderPrinter;
            if (printer == null)
                return -1;
            byte status;
            int rc = printer.Transfer(Command, Payload, out status, out Reply);
            if (rc == 0 && status == 0xFF)
                rc = -2;
            return rc;
        }

        private void Progress(int Percent)
        {
            ProgressChangedEventHandler handler = ProgressChanged;
            if (handler != null)
                handler(Percent);
        }

        private void Info(string Text)
        {
            ProgressInfoEventHandler handler = ProgressInfo;
            if (handler != null)
                handler(Text);
        }
    }
}
