// Stand-in for a card printer (a device): its bootloader. It keeps the loader state and a flash
// image, checks every HEX record it is given (checksum, type, address) and reports errors.
using System;
using System.Text;

namespace PrinterStandIn
{
    public class Firmware
    {
        const byte StatusOk = 0x00, StatusError = 0xFF;
        const int FlashSize = 0x3E000; // application flash below the loader section
        readonly byte[] _Flash = new byte[FlashSize];
        bool _LoaderActive, _Erased, _EndOfFile;
        uint _BaseAddress;
        long _Sum;

        const string LoaderVersion = "AVRBOOT 1.04";

        /// <summary>Commands 0x70..0x7F; returns the status byte, reply holds the payload or the error text.</summary>
        public byte Handle(byte cmd, byte[] payload, out byte[] reply)
        {
            reply = new byte[0];
            string error = null;
            switch (cmd)
            {
                case 0x70: // loader version, led by 1 while the loader is active (the printer needs a reset)
                    reply = new byte[1 + LoaderVersion.Length];
                    reply[0] = (byte)(_LoaderActive ? 1 : 0);
                    Encoding.ASCII.GetBytes(LoaderVersion, 0, LoaderVersion.Length, reply, 1);
                    break;
                case 0x71: // enter loader
                    _LoaderActive = true;
                    _Erased = _EndOfFile = false;
                    break;
                case 0x72: // erase
                    if (!_LoaderActive) { error = "loader not active"; break; }
                    for (int i = 0; i < FlashSize; i++)
                        _Flash[i] = 0xFF;
                    _Erased = true;
                    _BaseAddress = 0;
                    _Sum = 0;
                    break;
                case 0x73: // one HEX record: count, address (2), type, data, checksum
                    error = WriteRecord(payload);
                    break;
                case 0x74: // verify: sum of the data bytes written
                    if (!_LoaderActive) { error = "loader not active"; break; }
                    reply = new byte[] { (byte)(_Sum >> 24), (byte)(_Sum >> 16), (byte)(_Sum >> 8), (byte)_Sum };
                    break;
                case 0x75: // leave loader, start the application
                    if (!_LoaderActive) error = "loader not active";
                    else if (!_EndOfFile) error = "image incomplete: no end-of-file record";
                    else _LoaderActive = false;
                    break;
                default:
                    error = "unknown loader command 0x" + cmd.ToString("X2");
                    break;
            }
            if (error == null)
                return StatusOk;
            reply = Encoding.ASCII.GetBytes(error);
            return StatusError;
        }

        string WriteRecord(byte[] rec)
        {
            if (!_LoaderActive || !_Erased)
                return "loader not active or flash not erased";
            if (rec == null || rec.Length < 5 || rec[0] + 5 != rec.Length)
                return "record length error";
            byte check = 0;
            foreach (byte b in rec)
                check += b;
            if (check != 0)
                return "record checksum error";
            uint address = (uint)(rec[1] << 8 | rec[2]);
            switch (rec[3])
            {
                case 0: // data
                    uint start = _BaseAddress + address;
                    if (start + rec[0] > FlashSize)
                        return "address 0x" + start.ToString("X") + " out of range";
                    for (int i = 0; i < rec[0]; i++)
                    {
                        _Flash[start + i] = rec[4 + i];
                        _Sum += rec[4 + i];
                    }
                    return null;
                case 1: // end of file
                    _EndOfFile = true;
                    return null;
                case 2: // extended segment address
                case 4: // extended linear address
                    if (rec[0] != 2)
                        return "record length error";
                    uint value = (uint)(rec[4] << 8 | rec[5]);
                    _BaseAddress = rec[3] == 2 ? value << 4 : value << 16;
                    return null;
                default:
                    return "record type " + rec[3] + " not supported";
            }
        }
    }
}
