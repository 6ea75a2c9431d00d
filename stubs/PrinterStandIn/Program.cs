// Stand-in for a card printer (a device): it plays one printer of the type named on its command
// line for the VELSATO printer classes, on 127.0.0.1.
//   mono PrinterStandIn.exe <easy|cxone|smart|mars> <output folder> [tcp port, default 50020]
// Command frame: ESC '#' cmd len(4 bytes, big-endian) payload. Each gets one reply frame:
// STX cmd status len(4) payload ETX. status is the state byte: 0x0C card inside, 0x04 card held in
// the front slot, 0x02 card in the exit (taken by the user after one state read), 0x20 card
// printed, 0x80 an error is pending (until a reset); 0xFF answers an error, its text as payload.
// The SMART and MARS types answer card commands with texts. The printer keeps the card's place and
// every setting it is given, counts printed cards, prints through CardRenderer into the output
// folder (RAW 0x50 collects the job, a form feed in it or START_PRINT 0x51 prints it; a card fed
// from the front slot comes back out there once printed) and passes bootloader commands
// (0x70..0x7F) to Firmware.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PrinterStandIn
{
    class Program
    {
        enum Place { None, Front, Inside, Ejected }

        static string Type, Folder;
        static bool Smart;
        static readonly object Lock = new object();
        static readonly CardRenderer Renderer = new CardRenderer();
        static readonly Firmware Loader = new Firmware();

        static Place Card = Place.None;
        static int CardPos, Cards, PrinterCounter = 1532, PrintheadCounter = 1532, CleaningCounter = 212;
        static bool Printed, Transparent, PeripheralPosition, FromFront, Pending;
        static int ErrorNumber;
        static byte[] DD = new byte[5];
        static readonly byte[] CardDD = { 0x3A, 0x07, 0xC4, 0x5D, 0x12 };
        static readonly string RfidNumber = "0013530221";
        static readonly string[] RfidBlocks = { "VELSATO TESTCARD", "0000000000000001", "SERVICE", "" };
        static readonly string[] Magnet = { "%B4000123456789010^TEST/CARD^2912?", ";4000123456789010=2912?", ";0112345678901234567=9912?",
            "", "", "", "JIS2 TESTCARD 0042" };
        static readonly int[] AdValues = { 0, 0, 512, 0, 683, 0, 0, 0 };
        static readonly short[] Sensor = new short[400];
        static short SensorValue = 488;
        static readonly short[] SensorBorders = { 300, 700 };
        static readonly short[] SensorAreas = { 40, 90, 140, 190, 240, 290, 330, 380 };
        /// <summary>Settings by the command that reads them (Kept: that writes them).</summary>
        static readonly Dictionary<byte, byte[]> Settings = new Dictionary<byte, byte[]>();
        /// <summary>Settings written by the command before the one that reads them.</summary>
        static readonly byte[] Writable = { 0x14, 0x16, 0x19, 0x1C, 0x1E, 0x20, 0x22, 0x24, 0x26, 0x28, 0x2A, 0x2C, 0x30, 0x39 };
        /// <summary>Settings that are written only (energies for erasing and for one print, erase area and temperature).</summary>
        static readonly byte[] Kept = { 0x17, 0x1A, 0x3C, 0x3D };

        static int Main(string[] args)
        {
            if (args.Length < 2 || Array.IndexOf(new[] { "easy", "cxone", "smart", "mars" }, args[0]) < 0)
            {
                Console.Error.WriteLine("usage: PrinterStandIn <easy|cxone|smart|mars> <output folder> [tcp port]");
                return 2;
            }
            Type = args[0];
            Smart = Type == "smart" || Type == "mars";
            Folder = args[1];
            Directory.CreateDirectory(Folder);
            int port = args.Length > 2 ? int.Parse(args[2]) : 50020;
            Settings[0x14] = Int16(12);
            Settings[0x16] = Int16(0);
            Settings[0x19] = Int16(5);
            Settings[0x1C] = new byte[] { 0xFF };
            Settings[0x1E] = new byte[] { 0x05 };
            Settings[0x20] = new byte[] { 0x00 };
            Settings[0x22] = Int16(0);
            Settings[0x24] = Text("2024150001");
            Settings[0x26] = Text("0050C2A1B2C3");
            Settings[0x28] = Text("10.0.0.50");
            Settings[0x2A] = Text("10.0.0.1");
            Settings[0x2C] = Text("255.255.255.0");
            Settings[0x30] = Int16(49);
            Settings[0x39] = Int16(-3);
            Settings[0x3B] = Int16(2);
            Settings[0x3A] = Text("Printhead OK, 1180 Ohm");
            // The sensor trace of the card in the detector: a base line with four marks.
            for (int i = 0; i < Sensor.Length; i++)
                Sensor[i] = (short)(Array.FindIndex(SensorAreas, a => a > i) % 2 == 1 ? 820 : 180 + (i * 7) % 40);
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Printer stand-in (" + Type + ") on 127.0.0.1:" + port + ", cards to " + Folder);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        static void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream s = client.GetStream())
            {
                try
                {
                    byte[] head = new byte[5];
                    while (true)
                    {
                        // Bytes before a frame start (ESC '#') are dropped.
                        int b = s.ReadByte(), last = 0;
                        while (b >= 0 && !(last == 0x1B && b == '#'))
                        {
                            last = b;
                            b = s.ReadByte();
                        }
                        if (b < 0 || !ReadFull(s, head, 5))
                            return;
                        byte[] payload = new byte[(head[1] << 24) | (head[2] << 16) | (head[3] << 8) | head[4]];
                        if (!ReadFull(s, payload, payload.Length))
                            return;
                        byte[] reply;
                        byte status;
                        lock (Lock)
                            status = Handle(head[0], payload, out reply);
                        byte[] frame = new byte[8 + reply.Length];
                        frame[0] = 0x02;
                        frame[1] = head[0];
                        frame[2] = status;
                        for (int i = 0; i < 4; i++)
                            frame[3 + i] = (byte)(reply.Length >> (24 - 8 * i));
                        reply.CopyTo(frame, 7);
                        frame[frame.Length - 1] = 0x03;
                        s.Write(frame, 0, frame.Length);
                    }
                }
                catch (IOException) { }
            }
        }

        static bool ReadFull(Stream s, byte[] buffer, int count)
        {
            for (int pos = 0, n; pos < count; pos += n)
                if ((n = s.Read(buffer, pos, count - pos)) <= 0)
                    return false;
            return true;
        }

        static byte Status
        {
            get
            {
                int place = Card == Place.Inside ? 0x0C : Card == Place.Front ? 0x04 : Card == Place.Ejected ? 0x02 : 0;
                return (byte)(place | (Printed ? 0x20 : 0) | (ErrorNumber != 0 ? 0x80 : 0));
            }
        }

        static byte Error(int number, string text, out byte[] reply)
        {
            ErrorNumber = number;
            reply = Text(text);
            return 0xFF;
        }

        static byte Handle(byte cmd, byte[] p, out byte[] reply)
        {
            reply = new byte[0];
            bool cardCommand = false;
            if (cmd >= 0x70 && cmd <= 0x7F)
                return Loader.Handle(cmd, p, out reply);
            if (Array.IndexOf(Writable, (byte)(cmd + 1)) >= 0 || Array.IndexOf(Kept, cmd) >= 0)
            {
                if (p.Length == 0)
                    return Error(3, "Bad parameter", out reply);
                Settings[Array.IndexOf(Kept, cmd) >= 0 ? cmd : (byte)(cmd + 1)] = p;
                return Status;
            }
            if (Settings.ContainsKey(cmd))
            {
                reply = Settings[cmd];
                return Status;
            }
            switch (cmd)
            {
                case 0x01: // firmware
                    reply = Text(Type == "easy" ? "EP V2.31" : Type == "cxone" ? "CX V1.12" : Type == "smart" ? "SM02.14" : "MA01.05");
                    break;
                case 0x02: // disable feed, abort feed: a card held in the front slot goes back
                case 0x05:
                    if (Card == Place.Front)
                        Card = Place.None;
                    cardCommand = true;
                    break;
                case 0x03: // feed from the front slot, from the hopper
                case 0x04:
                    if (Card != Place.Inside)
                        Feed(cmd == 0x03);
                    cardCommand = true;
                    break;
                case 0x06: // exit
                    if (Card == Place.Inside || Card == Place.Front)
                        Card = Place.Ejected;
                    Printed = false;
                    cardCommand = true;
                    break;
                case 0x07: // RFID card number, RFID data, magnet stripe
                case 0x08:
                case 0x09:
                    if (Card != Place.Inside && Card != Place.Front)
                        return Error(2, "No card in printer", out reply);
                    if (cmd != 0x07 && (p.Length == 0 || p[0] >= (cmd == 0x08 ? RfidBlocks.Length : Magnet.Length)))
                        return Error(3, "Bad parameter", out reply);
                    reply = Text(cmd == 0x07 ? RfidNumber : cmd == 0x08 ? RfidBlocks[p[0]] : Magnet[p[0]]);
                    break;
                case 0x0A: // reset direction detection
                    Array.Clear(DD, 0, DD.Length);
                    if (Smart)
                        reply = Text("DD reset (1)");
                    break;
                case 0x0B: // direction detection result: 'D' and the hex bytes (SMART 5, others 4)
                    reply = Text("D" + BitConverter.ToString(DD, 0, Smart ? 5 : 4).Replace("-", ""));
                    break;
                case 0x0C: // state; a card in the exit is taken by the user after this read
                    cardCommand = true;
                    break;
                case 0x0D: // resets, reboot
                case 0x0E:
                case 0x0F:
                case 0x10:
                    ErrorNumber = 0;
                    Printed = false;
                    if (cmd == 0x10)
                        Transparent = false;
                    if (cmd == 0x0F && Smart)
                        reply = Text(">> RESET OK received!");
                    break;
                case 0x11: // card forward, backward: steps from the front slot
                case 0x12:
                    if (Card != Place.Inside && Card != Place.Front)
                        return Error(2, "No card in printer", out reply);
                    if (p.Length < 2)
                        return Error(3, "Bad parameter", out reply);
                    CardPos = Math.Max(0, CardPos + (cmd == 0x11 ? 1 : -1) * (short)((p[0] << 8) | p[1]));
                    Card = CardPos == 0 ? Place.Front : Place.Inside;
                    cardCommand = true;
                    break;
                case 0x2D: // build
                    reply = Text("Build 0417 (" + Type + ")");
                    break;
                case 0x2E: // AD value of a channel
                    if (p.Length == 0 || p[0] >= AdValues.Length)
                        return Error(3, "Bad parameter", out reply);
                    reply = Int16(AdValues[p[0]] + (Card == Place.Inside ? 40 : 0));
                    break;
                case 0x31:
                    Transparent = p.Length > 0 && p[0] != 0;
                    break;
                case 0x32:
                    reply = Text(PrinterCounter.ToString());
                    break;
                case 0x33:
                    reply = Text(PrintheadCounter.ToString());
                    break;
                case 0x34:
                    reply = Text(CleaningCounter.ToString());
                    break;
                case 0x35:
                    PrinterCounter = PrintheadCounter = CleaningCounter = 0;
                    break;
                case 0x36:
                    PrintheadCounter = 0;
                    break;
                case 0x37:
                    reply = Text(ErrorNumber.ToString());
                    break;
                case 0x3E:
                    PeripheralPosition = !PeripheralPosition;
                    break;
                case 0x3F:
                    reply = Shorts(Sensor);
                    break;
                case 0x40:
                    reply = Shorts(new[] { SensorValue });
                    break;
                case 0x41:
                    reply = Shorts(SensorBorders);
                    break;
                case 0x42:
                    reply = Shorts(SensorAreas);
                    break;
                case 0x50: // raw job bytes; a form feed ends the page and prints it
                    reply = Renderer.Feed(p);
                    cardCommand = reply == null;
                    reply = reply ?? new byte[0];
                    if (Renderer.PageEnded)
                        Print();
                    else
                        Pending = true;
                    break;
                case 0x51: // print the job its form feed has not printed yet
                    if (Pending)
                        Print();
                    cardCommand = true;
                    break;
                default:
                    return Error(1, "Unknown command 0x" + cmd.ToString("X2"), out reply);
            }
            byte status = Status;
            if (cardCommand && Smart)
                reply = Text(Card == Place.Inside || Card == Place.Front ? "  * Ticket in printer" : "  * No ticket in printer");
            if (cmd == 0x0C && Card == Place.Ejected)
                Card = Place.None;
            return status;
        }

        /// <summary>Prints the job; without a card one comes from the hopper. A card put in at the
        /// front slot is given back there once printed.</summary>
        static void Print()
        {
            if (Card != Place.Inside)
                Feed(false);
            Console.WriteLine("Printed " + Renderer.PrintCard(Folder, ++Cards));
            PrinterCounter++;
            PrintheadCounter++;
            CleaningCounter++;
            Printed = true;
            Pending = false;
            if (FromFront)
                Card = Place.Ejected;
        }

        static void Feed(bool front)
        {
            FromFront = front;
            Card = Place.Inside;
            CardPos = 300;
            Printed = false;
            Array.Copy(CardDD, DD, DD.Length);
        }

        static byte[] Text(string text)
        {
            return Encoding.GetEncoding("iso-8859-1").GetBytes(text);
        }
        static byte[] Int16(int value)
        {
            return new[] { (byte)(value >> 8), (byte)value };
        }
        static byte[] Shorts(short[] values)
        {
            byte[] data = new byte[2 * values.Length];
            for (int i = 0; i < values.Length; i++)
                Int16(values[i]).CopyTo(data, 2 * i);
            return data;
        }
    }
}
