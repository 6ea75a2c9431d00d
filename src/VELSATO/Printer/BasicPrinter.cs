using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using VELSATO.Interface;
using VELSATO.Misc;

namespace VELSATO.Printer
{
    /// <summary>
    /// Base of the printer classes. Each command goes to the printer as one frame over ComPort,
    /// ESC '#' cmd len(4 bytes, big-endian) payload, and the printer answers each with one frame,
    /// STX cmd status len(4) payload ETX; status is the printer's state byte, 0xFF an error whose
    /// text is the payload. With WaitForAnswer the call waits for the reply (port Timeout), fills
    /// its ref value and raises the reply as MessageEvent. Without it the call returns 0 at once
    /// and the exchange runs later on a worker thread, in call order; its reply is raised only if
    /// no later command has been given by then: the state machines ask for the state right after
    /// an action, and only the answer to their last request may drive the next step. No reply is
    /// raised while _MessageToStateHandler is false.
    /// </summary>
    public abstract partial class BasicPrinter
    {
        #region Command codes
        protected internal enum Cmd : byte
        {
            GetFirmware = 0x01, DisableFeed, FeedFront, FeedHopper, AbortFeed, ExitCard,
            RfidCardNumber, RfidCardData, MagnetData, ResetDD, ReadDD, State,
            Reset1, Reset2, Reset3, Reboot, MoveForward, MoveBackward,
            SetCardPosOffset, GetCardPosOffset, SetPrintEnergy, GetPrintEnergy, SetEraseEnergy,
            SetFactoryPrintEnergy, GetFactoryPrintEnergy, SetTemporaryPrintEnergy,
            SetChipreaderType, GetChipreaderType, SetDefBits, GetDefBits, SetDefBitsExt, GetDefBitsExt,
            SetPositionCorrection, GetPositionCorrection, SetSerial, GetSerial, SetMAC, GetMAC,
            SetIP, GetIP, SetGW, GetGW, SetSubnet, GetSubnet, BuildString, AdValue,
            SetMaterial, GetMaterial, TransparentMode, PrinterCounter, PrintheadCounter,
            CleaningCounter, ResetAllCounters, ResetPrintheadCounter, ErrorNumber,
            SetHeadPosOffset, GetHeadPosOffset, PrintheadState, HeadCorrectionOffset,
            EraseArea, EraseTemperature, TogglePeripheral, SensorBuffer, SensorValue,
            SensorBorders, SensorAreas,
            Raw = 0x50, StartPrint = 0x51
        }
        /// <summary>Commands whose reply payload is a text.</summary>
        private static readonly Cmd[] TextCommands = { Cmd.GetFirmware, Cmd.RfidCardNumber, Cmd.RfidCardData,
            Cmd.MagnetData, Cmd.ReadDD, Cmd.GetSerial, Cmd.GetMAC, Cmd.GetIP, Cmd.GetGW, Cmd.GetSubnet,
            Cmd.BuildString, Cmd.PrinterCounter, Cmd.PrintheadCounter, Cmd.CleaningCounter,
            Cmd.ErrorNumber, Cmd.PrintheadState };
        private const int RawChunk = 0x8000;
        private static readonly string[] InternalOptions = { "SL032_StrongLink (0x01)", "GIGATEK_EPS3 (0xFF)", "TWN3_LEGIC (0x00)" };
        #endregion

        #region Data
        public event PrinterMessageEventHandler MessageEvent;
        protected BasicInterface _ComPort;
        protected bool _WaitForAnswer;
        protected bool _MessageToStateHandler = true;
        private readonly object _PortLock = new object();
        private readonly BlockingCollection<Action> _Jobs = new BlockingCollection<Action>();
        private Thread _Worker;
        private int _Issued;
        #endregion

        #region Properties
        public BasicInterface ComPort
        {
            get { return _ComPort; }
            set { _ComPort = value; }
        }
        public string ComString
        {
            get { return _ComPort == null ? "" : _ComPort.Port; }
        }
        public bool WaitForAnswer
        {
            get { return _WaitForAnswer; }
            set { _WaitForAnswer = value; }
        }
        /// <summary>Type of the messages this printer raises for its replies.</summary>
        protected abstract PrinterMessageEventArgs.PrinterMessageType ReplyType { get; }
        /// <summary>Bytes of one raster line of the print head.</summary>
        protected internal virtual int RasterLineBytes { get { return 48; } }
        /// <summary>ESC letter that starts a raster line.</summary>
        protected internal virtual byte RasterCommand { get { return (byte)'G'; } }
        #endregion

        #region Transfer
        /// <summary>
        /// Sends one command frame and waits for the reply frame of the same command (earlier
        /// replies whose command timed out are skipped); raises no event. Returns 0, or
        /// ERR_PRINTER with the printer's error text in Reply, or another error.
        /// </summary>
        internal int Transfer(byte Command, byte[] Payload, out byte Status, out byte[] Reply)
        {
            Status = 0;
            Reply = null;
            if (_ComPort == null || !_ComPort.IsOpen)
                return (int)PrinterErrorList.ERR_NO_DEVICE;
            int len = Payload == null ? 0 : Payload.Length;
            byte[] frame = new byte[7 + len];
            frame[0] = 0x1B;
            frame[1] = (byte)'#';
            frame[2] = Command;
            for (int i = 0; i < 4; i++)
                frame[3 + i] = (byte)(len >> (24 - 8 * i));
            if (len > 0)
                Buffer.BlockCopy(Payload, 0, frame, 7, len);
            lock (_PortLock)
            {
                if (_ComPort.SendData(frame, frame.Length) != frame.Length)
                    return (int)PrinterErrorList.ERR_SEND;
                byte[] head = new byte[7];
                do
                {
                    if (_ComPort.ReceiveData(head, 7) < 7)
                        return (int)PrinterErrorList.ERR_TIMEOUT;
                    int n = (head[3] << 24) | (head[4] << 16) | (head[5] << 8) | head[6];
                    if (head[0] != 0x02 || n < 0 || n > 0x1000000)
                    {
                        _ComPort.FlushReceiveBuffer();
                        return (int)PrinterErrorList.ERR_ANSWER;
                    }
                    byte[] rest = new byte[n + 1];
                    if (_ComPort.ReceiveData(rest, n + 1) < n + 1)
                        return (int)PrinterErrorList.ERR_TIMEOUT;
                    Status = head[2];
                    Reply = new byte[n];
                    Buffer.BlockCopy(rest, 0, Reply, 0, n);
                }
                while (head[1] != Command);
            }
            return Status == 0xFF ? (int)PrinterErrorList.ERR_PRINTER : 0;
        }

        /// <summary>
        /// Runs one command as the class comment says. Payloads longer than RawChunk go in several
        /// frames; StartPrint sends START_PRINT after them. Only the last reply is raised; with
        /// RecLen > 0 its Data are the reply bytes, otherwise the status byte and the reply bytes.
        /// </summary>
        protected int Command(Cmd Command, byte[] Payload, out byte Status, out byte[] Reply, int RecLen = 0, bool StartPrint = false)
        {
            Status = 0;
            Reply = null;
            if (_ComPort == null || !_ComPort.IsOpen)
                return (int)PrinterErrorList.ERR_NO_DEVICE;
            if (_WaitForAnswer)
                return Exchange((byte)Command, Payload, RecLen, StartPrint, 0, out Status, out Reply);
            int issued = Interlocked.Increment(ref _Issued);
            Enqueue(() => Exchange((byte)Command, Payload, RecLen, StartPrint, issued, out _, out _));
            return 0;
        }
        protected int Command(Cmd Command, byte[] Payload = null)
        {
            return this.Command(Command, Payload, out _, out _);
        }

        private void Enqueue(Action Job)
        {
            lock (_Jobs)
            {
                if (_Worker == null)
                {
                    _Worker = new Thread(RunJobs);
                    _Worker.IsBackground = true;
                    _Worker.Start();
                }
            }
            _Jobs.Add(Job);
        }

        private void RunJobs()
        {
            foreach (Action job in _Jobs.GetConsumingEnumerable())
            {
                // A failing event handler must not end the worker and strand the later commands.
                try { job(); }
                catch (Exception) { }
            }
        }

        /// <summary>Issued: number of the asynchronous command, 0 for a waiting call.</summary>
        private int Exchange(byte Command, byte[] Payload, int RecLen, bool StartPrint, int Issued, out byte Status, out byte[] Reply)
        {
            int ret, pos = 0, len = Payload == null ? 0 : Payload.Length;
            lock (_PortLock)
            {
                do
                {
                    byte[] part = Payload;
                    if (len > RawChunk)
                    {
                        part = new byte[Math.Min(RawChunk, len - pos)];
                        Buffer.BlockCopy(Payload, pos, part, 0, part.Length);
                    }
                    ret = Transfer(Command, part, out Status, out Reply);
                    pos += RawChunk;
                }
                while (ret == 0 && pos < len);
                if (ret == 0 && StartPrint)
                    ret = Transfer(Command = (byte)Cmd.StartPrint, null, out Status, out Reply);
            }
            if (ret == 0 && Reply.Length < RecLen)
                ret = (int)PrinterErrorList.ERR_ANSWER;
            PrinterMessageEventArgs e;
            if (ret == 0 || ret == (int)PrinterErrorList.ERR_PRINTER)
            {
                byte[] data = Reply;
                if (RecLen == 0)
                {
                    data = new byte[Reply.Length + 1];
                    data[0] = Status;
                    Buffer.BlockCopy(Reply, 0, data, 1, Reply.Length);
                }
                string text = ret == 0 ? ReplyText((Cmd)Command, Status, Reply) : Text(Reply);
                e = new PrinterMessageEventArgs(ReplyType, text, data, data.Length, ret);
            }
            else
                e = new PrinterMessageEventArgs(PrinterMessageEventArgs.PrinterMessageType.msgError,
                    "No valid answer from printer: " + (PrinterErrorList)ret, null, 0, ret);
            PrinterMessageEventHandler handler = MessageEvent;
            if (_MessageToStateHandler && handler != null && (Issued == 0 || Issued == _Issued))
                handler(this, e);
            return ret;
        }

        /// <summary>
        /// Message text of a reply: the payload for commands that answer with a text, otherwise
        /// the status as "(c) :: 0xnn", c being a blank while the ready (0x20) or error (0x80) flag
        /// is set.
        /// </summary>
        protected virtual string ReplyText(Cmd Command, byte Status, byte[] Reply)
        {
            if (Array.IndexOf(TextCommands, Command) >= 0)
                return Text(Reply);
            return "(" + ((Status & 0xA0) != 0 ? " " : "") + ") :: 0x" + Status.ToString("x2");
        }

        protected static string Text(byte[] Data)
        {
            return StringUtils.ConvertDataToString(Data, Data.Length, false);
        }
        protected static byte[] Bytes(string Text)
        {
            byte[] data = new byte[Text == null ? 0 : Text.Length];
            StringUtils.StringToByteArray(Text ?? "", ref data);
            return data;
        }
        protected static byte[] Int16(int Value)
        {
            return new byte[] { (byte)(Value >> 8), (byte)Value };
        }

        /// <summary>Command whose reply must hold at least MinLen bytes when it was waited for.</summary>
        protected int Read(Cmd Command, byte[] Payload, int MinLen, out byte[] Reply)
        {
            int ret = this.Command(Command, Payload, out _, out Reply);
            if (ret == 0 && Reply != null && Reply.Length < MinLen)
                ret = (int)PrinterErrorList.ERR_ANSWER;
            return ret;
        }
        protected int ReadInt(Cmd Command, ref int Value, byte[] Payload = null)
        {
            byte[] r;
            int ret = Read(Command, Payload, 2, out r);
            if (ret == 0 && r != null)
                Value = (short)((r[0] << 8) | r[1]);
            return ret;
        }
        protected int ReadByte(Cmd Command, ref byte Value)
        {
            byte[] r;
            int ret = Read(Command, null, 1, out r);
            if (ret == 0 && r != null)
                Value = r[0];
            return ret;
        }
        protected int ReadText(Cmd Command, ref string Value, byte[] Payload = null)
        {
            byte[] r;
            int ret = Read(Command, Payload, 0, out r);
            if (ret == 0 && r != null)
                Value = Text(r);
            return ret;
        }
        protected int ReadShorts(Cmd Command, short[] Values)
        {
            byte[] r;
            int ret = Read(Command, null, 2 * Values.Length, out r);
            for (int i = 0; ret == 0 && r != null && i < Values.Length; i++)
                Values[i] = (short)((r[2 * i] << 8) | r[2 * i + 1]);
            return ret;
        }
        #endregion

        #region Port
        public virtual int Open()
        {
            if (_ComPort == null)
                return (int)PrinterErrorList.ERR_NO_DEVICE;
            return _ComPort.IsOpen ? 0 : _ComPort.OpenPort();
        }
        public virtual int Close()
        {
            if (_ComPort == null)
                return (int)PrinterErrorList.ERR_NO_DEVICE;
            return _ComPort.IsOpen ? _ComPort.ClosePort() : 0;
        }
        /// <summary>
        /// Drops the bytes received so far; without WaitForAnswer in call order after the commands
        /// given before, whose replies are then no longer raised.
        /// </summary>
        public virtual int FlushReceiveBuffer()
        {
            if (_ComPort == null)
                return (int)PrinterErrorList.ERR_NO_DEVICE;
            if (_WaitForAnswer)
            {
                lock (_PortLock)
                    _ComPort.FlushReceiveBuffer();
            }
            else
            {
                Interlocked.Increment(ref _Issued);
                Enqueue(() => { lock (_PortLock) _ComPort.FlushReceiveBuffer(); });
            }
            return 0;
        }
        #endregion

        #region Card and printer
        public virtual int GetFirmware(ref string Version) { return ReadText(Cmd.GetFirmware, ref Version); }
        public virtual int ReadBuildString() { return Command(Cmd.BuildString); }
        public virtual int DisableFeed() { return Command(Cmd.DisableFeed); }
        public virtual int FeedCardFromFrontSlot() { return Command(Cmd.FeedFront); }
        public virtual int FeedCardFromHopper() { return Command(Cmd.FeedHopper); }
        public virtual int AbortFeed() { return Command(Cmd.AbortFeed); }
        public virtual int ExitCard() { return Command(Cmd.ExitCard); }
        public virtual int MoveCardForward(int Steps) { return Command(Cmd.MoveForward, Int16(Steps)); }
        public virtual int MoveCardBackward(int Steps) { return Command(Cmd.MoveBackward, Int16(Steps)); }
        public virtual int PrinterState(ref byte State)
        {
            byte status;
            byte[] r;
            int ret = Command(Cmd.State, null, out status, out r);
            if (ret == 0 && r != null)
                State = status;
            return ret;
        }
        public virtual int PrinterReset1() { return Command(Cmd.Reset1); }
        public virtual int PrinterReset2() { return Command(Cmd.Reset2); }
        public virtual int PrinterReset3() { return Command(Cmd.Reset3); }
        public virtual int PrinterReboot() { return Command(Cmd.Reboot); }
        public virtual int TransparentMode(bool On) { return Command(Cmd.TransparentMode, new byte[] { (byte)(On ? 1 : 0) }); }
        #endregion

        #region Readers and sensors
        public virtual int ReadRfidCardNumber(ref string Data) { return ReadText(Cmd.RfidCardNumber, ref Data); }
        public virtual int ReadRfidCardData(ref string Data, int Block) { return ReadText(Cmd.RfidCardData, ref Data, new byte[] { (byte)Block }); }
        public virtual int ReadMagnetData(MagnetTrack Type, ref string Data) { return ReadText(Cmd.MagnetData, ref Data, new byte[] { (byte)Type }); }
        public virtual int ResetDirectionDetection() { return Command(Cmd.ResetDD); }
        public virtual int ReadDirectionDetection(ref string Data) { return ReadText(Cmd.ReadDD, ref Data); }
        /// <summary>The reply's message carries the two reading bytes as its Data.</summary>
        public virtual int GetAdValue(ref int Value, int Channel)
        {
            byte[] r;
            int ret = Command(Cmd.AdValue, new byte[] { (byte)Channel }, out _, out r, 2);
            if (ret == 0 && r != null)
                Value = (short)((r[0] << 8) | r[1]);
            return ret;
        }
        #endregion

        #region Settings
        public virtual int SetFactoryCardPositionOffset(int Value) { return Command(Cmd.SetCardPosOffset, Int16(Value)); }
        public virtual int GetFactoryCardPositionOffset(ref int Value) { return ReadInt(Cmd.GetCardPosOffset, ref Value); }
        public virtual int SetPrintEnergy(int Value) { return Command(Cmd.SetPrintEnergy, Int16(Value)); }
        public virtual int GetPrintEnergy(ref int Value) { return ReadInt(Cmd.GetPrintEnergy, ref Value); }
        public virtual int SetEraseEnergy(int Value) { return Command(Cmd.SetEraseEnergy, Int16(Value)); }
        public virtual int SetFactoryPrintEnergy(int Value) { return Command(Cmd.SetFactoryPrintEnergy, Int16(Value)); }
        public virtual int GetFactoryPrintEnergy(ref int Value) { return ReadInt(Cmd.GetFactoryPrintEnergy, ref Value); }
        public virtual int SetTemporaryPrintEnergy(int Value) { return Command(Cmd.SetTemporaryPrintEnergy, Int16(Value)); }
        public virtual int SetChipreaderType(byte Value) { return Command(Cmd.SetChipreaderType, new byte[] { Value }); }
        public virtual int GetChipreaderType(ref byte Value) { return ReadByte(Cmd.GetChipreaderType, ref Value); }
        public virtual int SetPrinterDefinitionBits(byte Value) { return Command(Cmd.SetDefBits, new byte[] { Value }); }
        public virtual int GetPrinterDefinitionBits(ref byte Value) { return ReadByte(Cmd.GetDefBits, ref Value); }
        public virtual int SetPrinterDefinitionBitsExt(byte Value) { return Command(Cmd.SetDefBitsExt, new byte[] { Value }); }
        public virtual int GetPrinterDefinitionBitsExt(ref byte Value) { return ReadByte(Cmd.GetDefBitsExt, ref Value); }
        public virtual int SetPrinterPositionCorrection(int Value) { return Command(Cmd.SetPositionCorrection, Int16(Value)); }
        public virtual int GetPrinterPositionCorrection(ref int Value) { return ReadInt(Cmd.GetPositionCorrection, ref Value); }
        public virtual int SetPrinterSerialNumber(string SerialNumber10Digit) { return Command(Cmd.SetSerial, Bytes(SerialNumber10Digit)); }
        public virtual int GetPrinterSerialNumber(ref string SerialNumber10Digit) { return ReadText(Cmd.GetSerial, ref SerialNumber10Digit); }
        public virtual int SetPrinterMAC(string MacNumber12Digit) { return Command(Cmd.SetMAC, Bytes(MacNumber12Digit)); }
        public virtual int GetPrinterMAC(ref string MacNumber12Digit) { return ReadText(Cmd.GetMAC, ref MacNumber12Digit); }
        public virtual int SetPrinterIP(string IPString) { return Command(Cmd.SetIP, Bytes(IPString)); }
        public virtual int GetPrinterIP(ref string IPString) { return ReadText(Cmd.GetIP, ref IPString); }
        public virtual int SetPrinterGW(string GWString) { return Command(Cmd.SetGW, Bytes(GWString)); }
        public virtual int GetPrinterGW(ref string GWString) { return ReadText(Cmd.GetGW, ref GWString); }
        public virtual int SetPrinterSubnetMask(string SubnetMask) { return Command(Cmd.SetSubnet, Bytes(SubnetMask)); }
        public virtual int GetPrinterSubnetMask(ref string SubnetMask) { return ReadText(Cmd.GetSubnet, ref SubnetMask); }
        public virtual int SetMaterialType(TrwMaterialType Type) { return Command(Cmd.SetMaterial, Int16((int)Type)); }
        public virtual int GetMaterialType(ref TrwMaterialType Type)
        {
            int value = (int)Type;
            int ret = ReadInt(Cmd.GetMaterial, ref value);
            Type = (TrwMaterialType)value;
            return ret;
        }
        public virtual int SetFactoryHeadPositionOffset(int Value) { return Command(Cmd.SetHeadPosOffset, Int16(Value)); }
        public virtual int GetFactoryHeadPositionOffset(ref int Value) { return ReadInt(Cmd.GetHeadPosOffset, ref Value); }
        public virtual int GetPrintEnergyPrintheadCorrectionOffset(ref int Value) { return ReadInt(Cmd.HeadCorrectionOffset, ref Value); }
        public virtual int GetPrintheadState(ref string Value) { return ReadText(Cmd.PrintheadState, ref Value); }
        public virtual int ReadPrinterCounter(ref string Value) { return ReadText(Cmd.PrinterCounter, ref Value); }
        public virtual int ReadPrintheadCounter(ref string Value) { return ReadText(Cmd.PrintheadCounter, ref Value); }
        public virtual int ReadCleaningCounter(ref string Value) { return ReadText(Cmd.CleaningCounter, ref Value); }
        public virtual int ResetAllCounters() { return Command(Cmd.ResetAllCounters); }
        public virtual int ResetPrintheadCounter() { return Command(Cmd.ResetPrintheadCounter); }
        public virtual int ReadErrorNumber(ref string Value) { return ReadText(Cmd.ErrorNumber, ref Value); }
        #endregion

        #region Raw data
        public virtual int SendPrinterData(ref byte[] bData, int iLen, bool StartToPrint = false)
        {
            return SendPrinterData(ref bData, iLen, 0, StartToPrint);
        }
        /// <summary>
        /// Sends iLen bytes unchanged; iRecLen is the number of reply bytes the job awaits, which
        /// the reply's message then carries as its Data.
        /// </summary>
        public virtual int SendPrinterData(ref byte[] bData, int iLen, int iRecLen, bool StartToPrint = false)
        {
            byte[] data = new byte[iLen];
            Buffer.BlockCopy(bData, 0, data, 0, iLen);
            return Command(Cmd.Raw, data, out _, out _, iRecLen, StartToPrint);
        }
        /// <summary>Takes up to iLen bytes the printer sent on its own; iRecLen gets their count.</summary>
        public virtual int ReadPrinterData(ref byte[] bData, int iLen, ref int iRecLen)
        {
            if (_ComPort == null || !_ComPort.IsOpen)
                return (int)PrinterErrorList.ERR_NO_DEVICE;
            lock (_PortLock)
                iRecLen = _ComPort.ReceiveData(bData, Math.Min(iLen, _ComPort.BytesAvailable));
            return 0;
        }
        #endregion

        #region Options and material
        public virtual string[] GetInternalOptions()
        {
            return (string[])InternalOptions.Clone();
        }
        /// <summary>The code a name carries as "(0xNN)"; GIGATEK's 0xFF for a name without one.</summary>
        public virtual byte GetInternalOptionValue(string OptionName)
        {
            int i = OptionName == null ? -1 : OptionName.LastIndexOf("(0x");
            byte value;
            if (i >= 0 && byte.TryParse(OptionName.Substring(i + 3).TrimEnd(')'), NumberStyles.HexNumber, null, out value))
                return value;
            return 0xFF;
        }
        public virtual string GetInternalOptionName(byte Value)
        {
            foreach (string name in InternalOptions)
                if (GetInternalOptionValue(name) == Value)
                    return name;
            return "UNKNOWN (0x" + Value.ToString("X2") + ")";
        }
        public static string[] GetMaterialTypes()
        {
            List<string> names = new List<string>(Enum.GetNames(typeof(TrwMaterialType)));
            names.Remove(TrwMaterialType.ERR.ToString());
            return names.ToArray();
        }
        public static string GetMaterialTypeName(TrwMaterialType Type)
        {
            if (Type == TrwMaterialType.ERR || !Enum.IsDefined(typeof(TrwMaterialType), Type))
                return "Unknown";
            return Type.ToString();
        }
        public static TrwMaterialType GetMaterialTypeValue(string Name)
        {
            if (Name == null || !Enum.IsDefined(typeof(TrwMaterialType), Name))
                return TrwMaterialType.ERR;
            return (TrwMaterialType)Enum.Parse(typeof(TrwMaterialType), Name);
        }
        #endregion
    }
}
