/*
 * Drives serial-port chip card readers and holds a key as text and as bytes. Both reader classes
 * take a PORT:BAUD string in Open and report results as integer codes, with the card number stored
 * in the inherited _CardNrId. TWN3LegicSerialChipReader writes nothing: ReadChipCardNumber arms a
 * one-shot timer whose ticks collect incoming bytes until a CR-terminated line with content
 * arrives, while the caller polls a flag that the ticks clear. TWN3LegicSerialChipReader_v1_4
 * writes a first command, waits for its reply and then writes a data command; its DataReceived
 * handler advances a shared state value that the caller polls. Open must succeed before any read,
 * or the reads return READER_NOT_OPEN.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;

namespace VELSATO.RFID
{
 #region MifareData
    /// <summary>
    /// Holds a key as hex text and as bytes, together with its type and number.
    /// </summary>
    public class MifareKey
    {
        private byte[] _KeyByte;
        public byte[] KeyByte { get { return _KeyByte; } }

        private string _Key;
        public string Key
        {
            get { return _Key; }
            set 
            { 
                // Setting Key refills KeyByte from each pair of hex digits, so 0102030405FF gives
                // the bytes 01 02 03 04 05 FF. The array has six bytes, so text longer than twelve
                // digits throws, an odd length throws on the last Substring, and shorter text
                // leaves the trailing bytes zero.
                _Key = value;
                _KeyByte = new byte[6];
                for (int i = 0; i < _Key.Length;i+=2)
                    _KeyByte[i/2] = byte.Parse(_Key.Substring(i, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
            }
        }
        

        private char _KeyType;
        public char KeyType
        {
            get { return _KeyType; }
            set { _KeyType = value; }
        }

        private byte _KeyNumber;
        public byte KeyNumber
        {
            get { return _KeyNumber; }
            set { _KeyNumber = value; }
        }
        public MifareKey()
        {

        }
    }
#endregion
    #region LEGIC Serial Chip Reader
    /// <summary>
    /// Reads a card number that the reader sends unprompted as a CR-terminated line, since this
    /// class writes nothing to the port.
    /// </summary>
    public class TWN3LegicSerialChipReader : BasicChipReader
    {
        /// <summary>
        /// Used both as the timer interval and as the polling interval, in milliseconds.
        /// </summary>
        private const int ReceiveIntervall = 10;

        private SerialPort _SerialPort;

        public long ReceiveTimeout
        {
            get { return _ReceiveTimeout; }
            set { _ReceiveTimeout = value; }
        }
        /// <summary>
        /// With 10000 ms and a 10 ms interval, ReadChipCardNumber gives up after more than 1000
        /// polls, and a negative value waits without limit.
        /// </summary>
        private long _ReceiveTimeout = 10000;  //ms

        /// <summary>
        /// These flags and the card number are written by the timer callback on a pool thread and
        /// read by the waiting loop in ReadChipCardNumber.
        /// </summary>
        bool _WaitingForAnswer;
        string _CardNumber;
        bool _ReadCardNrError;

        int _PayloadDataCount;
        bool _PayloadDataReady;
        bool _StartReceived;

        /// <summary>
        /// _acData holds the one byte currently being read, and _bCardData collects the line, up to
        /// 255 bytes.
        /// </summary>
        byte[] _acData;
        byte[] _bCardData;

        System.Timers.Timer _RecvTimer;
        //============================================================================

        public TWN3LegicSerialChipReader()
        {
            
            _SerialPort = new SerialPort();

            _WaitingForAnswer = false;
            _CardNumber = "";
            _ReadCardNrError = false;
            _PayloadDataCount = 0;
            _PayloadDataReady = false;
            _acData = new byte[2];
            _bCardData = new byte[255];

            _RecvTimer = new System.Timers.Timer();
            _RecvTimer.Elapsed += new System.Timers.ElapsedEventHandler(_RecvTimer_Elapsed);
        }

        /// <summary>
        /// Closes the port if it is still open when the object is collected.
        /// </summary>
        ~TWN3LegicSerialChipReader()
        {
            if (_SerialPort.IsOpen == true)
            {
                _SerialPort.Close();
            }
            _SerialPort = null;
            _acData = null;
            _bCardData = null;
        }

        //##################################################################################################################
        override public int Open(string strPortName)
        {
            string strPortNr = "";
            int iBaudRate = 9600;
            int iRet = 0;

            // A port that is already open is left as it is, and 0 is returned.
            if (_SerialPort.IsOpen == false)
            {
                try
                {
                    // strPortName is split at its last colon, so COM3:19200 gives COM3 and 19200.
                    // Without a colon, the port falls back to COM1 and the whole text is tried as
                    // the baud rate, with 9600 used if that fails.
                    strPortNr = strPortName.Substring(0, strPortName.LastIndexOf(":"));
                }
                catch
                {
                    strPortNr = "COM1";
                }
                try
                {
                    string strBaudRate = strPortName.Substring(
                        strPortName.LastIndexOf(":") + 1,
                        strPortName.Length - strPortName.LastIndexOf(":") - 1);
                    iBaudRate = Convert.ToInt32(strBaudRate);
                }
                catch
                {
                    iBaudRate = 9600;
                }

                _SerialPort.PortName = strPortNr;
                _SerialPort.BaudRate = iBaudRate;
                _SerialPort.DataBits = 8;
                _SerialPort.Parity = Parity.None;
                _SerialPort.StopBits = StopBits.One;
                _SerialPort.Handshake = Handshake.None;
                _SerialPort.ReadTimeout = 1500;
                _SerialPort.WriteTimeout = 1500;

                _SerialPort.Open();
                if (_SerialPort.IsOpen == false)
                {
                    iRet = -1;
                }
            }
            return iRet;
        }
        //------------------------------------------------------------------------------------------------------------------
        override public int Close()
        {
            // Returns 0 after closing, -1 if the port was not open and -2 if the port object is
            // gone.
            int iRet = 0;
            if (_SerialPort != null)
            {
                if (_SerialPort.IsOpen == true)
                {
                    _SerialPort.Close();
                    iRet = 0;
                }
                else
                {
                    iRet = -1;
                }
            }
            else
            {
                iRet = -2;
            }
            return iRet;
        }
        //##################################################################################################################
        //Description reading Legic Card Number
        override public int ReadChipCardNumber()
        {
            int iRetCode = 0;

            // Returns 0 with the number in _CardNrId, -1 on timeout, -2 on an exception, -3 when
            // the error flag is set, and READER_NOT_OPEN if the port is closed. After a timeout or
            // an exception the number is set empty.
            _ReadCardNrError = false;

            if (_SerialPort.IsOpen == true)
            {
                try
                {
                    StartReceiving();
                    int i = 0;
                    // StartReceiving set the flag, and the timer path clears it once a usable line
                    // is complete, while this loop checks it every 10 ms.
                    while (_WaitingForAnswer)
                    {
                        System.Threading.Thread.Sleep(ReceiveIntervall);
                        i++;
                        if (_ReceiveTimeout >= 0 && i > (_ReceiveTimeout / ReceiveIntervall))
                        {
                            iRetCode = -1;
                            break;
                        }
                    }
                    StopReceiving();
                    if (iRetCode == 0)
                    {
                        _CardNrId = _CardNumber;
                    }
                    else
                    {
                        _CardNrId = string.Empty;
                    }

                    // Any timer tick that ends without a complete usable line sets the error flag,
                    // so a read that times out after such a tick returns -3 rather than -1.
                    if (_ReadCardNrError != false)
                    {
                        iRetCode = -3;
                    }
                }
                catch (System.Exception)
                {
                    _CardNrId = string.Empty;
                    iRetCode = -2;
                }
            }
            else
            {
                _CardNrId = string.Empty;
                iRetCode = (int)ChipcardErrors.READER_NOT_OPEN;
            }
            return iRetCode;

        }
        //------------------------------------------------------------------------------------------------------------------
        private void StartReceiving()
        {
            _WaitingForAnswer = true;
            _PayloadDataCount = 0;
            _PayloadDataReady = false;
            _acData[0] = 0;
            // The first bytes are stored at once; after a CR, storing stops until the next
            // StartReceiving, unless the line was rejected: then the next line is collected.
            _StartReceived = true;
            
            // The timer fires once per Start, and the Elapsed handler restarts it itself, so one
            // tick finishes before the next is scheduled.
            _RecvTimer.AutoReset = false;
            _RecvTimer.Interval = ReceiveIntervall;
            _RecvTimer.Start();
            
        }
        //------------------------------------------------------------------------------------------------------------------
        private void StopReceiving()
        {
            _WaitingForAnswer = false;

            _RecvTimer.Stop();
        }
        //------------------------------------------------------------------------------------------------------------------
        private void ReceiveDataToBuffer()
        {
            try
            {
                // Reads only the bytes already waiting, one at a time, and stops early once a
                // usable line is complete.
                int dataCount = _SerialPort.BytesToRead;
                while (dataCount > 0 && !_PayloadDataReady)
                {
                    _SerialPort.Read(_acData, 0, 1);
                    dataCount--;
                    // 13 is the CR that ends a line, and the CR itself is never stored, because
                    // both branches break before the store below.
                    if (_acData[0] == 13)
                    {
                        _StartReceived = false;
                        bool bUsable = false;
                        for (int i = 0; i < _PayloadDataCount; i++)
                        {
                            // A line counts as usable if any stored byte is something other than 0
                            // or 48. A line holding only those bytes is dropped, and collection
                            // starts over with the next line.
                            if(_bCardData[i] != 0 && _bCardData[i] != 48)
                            {
                                bUsable = true;
                            }
                        }

                        if (bUsable == true)
                        {
                            _PayloadDataReady = true;
                            break;
                        }
                        else
                        {
                            _PayloadDataReady = false;
                            _PayloadDataCount = 0;
                            _acData[0] = 0;
                            _StartReceived = true;
                            break;
                        }
                    }
                    if (_StartReceived == true)
                    {
                        _bCardData[_PayloadDataCount] = _acData[0];
                        _PayloadDataCount++;
                    }
                }
                // A tick that does not finish a usable line marks an error and clears the number,
                // and a later tick that completes the line clears the error again.
                if (_PayloadDataReady == true)
                {
                    //Read Number
                    _CardNumber = StringUtils.ConvertDataToString(_bCardData, _PayloadDataCount, false);
                    _WaitingForAnswer = false;
                    _ReadCardNrError = false;
                }
                else
                {
                    _ReadCardNrError = true;
                    _CardNumber = "";
                }
            }
            catch (System.Exception)
            {
            }
        }

        private void _RecvTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Stopped first so it cannot fire again while this tick reads, and restarted only
            // while an answer is still awaited.
            _RecvTimer.Stop();

            ReceiveDataToBuffer();

            if (_WaitingForAnswer == true)
            {
                _RecvTimer.Start();
            }
            
        }
    }
    #endregion
#region LEGIC 1.4
    /// <summary>
    /// Holds reader settings. The defaults are port 2, the serial number element name chipID, empty
    /// names for the other elements and reader mode 0.
    /// </summary>
    public class Legic_Configuration
    {
        private int _PortNr;
        public int PortNr { get { return _PortNr; } set { _PortNr = value; } }
        private string _CardNumberElementName;
        public string CardNumberElementName { get { return _CardNumberElementName; } set { _CardNumberElementName = value; } }
        private string _CardSerialNumberElementName;
        public string CardSerialNumberElementName { get { return _CardSerialNumberElementName; } set { _CardSerialNumberElementName = value; } }
        private string _LibraryNumberElementName;
        public string LibraryNumberElementName { get { return _LibraryNumberElementName; } set { _LibraryNumberElementName = value; } }
        private int _ReaderMode;
        public int ReaderMode { get { return _ReaderMode; } set { _ReaderMode = value; } }
        public Legic_Configuration()
        {
            _PortNr = 2;
            _CardNumberElementName = "";
            _CardSerialNumberElementName = "chipID";
            _LibraryNumberElementName = "";
            _ReaderMode = 0;
        }
    }
    /// <summary>
    /// Sends commands and reads fixed-length replies in the DataReceived handler, which moves
    /// _CommandState between 1 (waiting for the first reply), 2 (waiting for the data reply), 3
    /// (data read) and 0 (error).
    /// </summary>
    public class TWN3LegicSerialChipReader_v1_4 : BasicChipReader
    {
        private const int ReceiveIntervall = 10;
        private SerialPort _SerialPort;

        public string CardSerialNumber { get { return _CardSerialNumber; } set { _CardSerialNumber = value; } }
        private string _CardSerialNumber ;
        public string LibraryNumber { get { return _LibNumber; } set { _LibNumber = value; } }
        private string _LibNumber;
        public long ReceiveTimeout
        {
            get { return _ReceiveTimeout; }
            set { _ReceiveTimeout = value; }
        }
        /// <summary>
        /// At 1000 ms with a 10 ms interval, each phase allows a little over 100 polls, and the 500
        /// ms pause in sp_DataReceived counts against that.
        /// </summary>
        private long _ReceiveTimeout = 1000;  //ms
        int _CommandState;
        string _ReadData;
        bool _ReadCardNrError;
        /// <summary>
        /// The number of data characters expected before the closing CR: 12 for card and library
        /// numbers and 8 for the card serial number.
        /// </summary>
        int _ReadLen;
        public TWN3LegicSerialChipReader_v1_4()
        {
            _SerialPort = new SerialPort();
            _CommandState = 0;
            _ReadData = "";
            _ReadCardNrError = false;
            _LibNumber = "";
            _ReadLen = 12;
            _CardNrId = "";
            _CardSerialNumber = "";
        }

        ~TWN3LegicSerialChipReader_v1_4()
        {
           
            if (_SerialPort.IsOpen == true)
            {
                _SerialPort.Close();
            }
            _SerialPort = null;
        }


        //##################################################################################################################
        override public int Open(string strPortName)
        {
            string strPortNr = "";
            int iBaudRate = 9600;
            int iRet = 0;

            // Parses PORT:BAUD the same way as the other reader and also attaches the DataReceived
            // handler.
            if (_SerialPort.IsOpen == false)
            {
                try
                {
                    strPortNr = strPortName.Substring(0, strPortName.LastIndexOf(":"));
                }
                catch
                {
                    strPortNr = "COM1";
                }
                try
                {
                    string strBaudRate = strPortName.Substring(
                        strPortName.LastIndexOf(":") + 1,
                        strPortName.Length - strPortName.LastIndexOf(":") - 1);
                    iBaudRate = Convert.ToInt32(strBaudRate);
                }
                catch
                {
                    iBaudRate = 9600;
                }

                _SerialPort.PortName = strPortNr;
                _SerialPort.BaudRate = iBaudRate;
                _SerialPort.DataBits = 8;
                _SerialPort.Parity = Parity.None;
                _SerialPort.StopBits = StopBits.One;
                _SerialPort.Handshake = Handshake.None;
                // Removed before it is added, so repeated open/close cycles keep a single handler.
                _SerialPort.DataReceived -= new SerialDataReceivedEventHandler(sp_DataReceived);
                _SerialPort.DataReceived += new SerialDataReceivedEventHandler(sp_DataReceived);


                _SerialPort.ReadTimeout = 1500;
                _SerialPort.WriteTimeout = 1500;


                _SerialPort.Open();
                if (_SerialPort.IsOpen == false)
                {
                    iRet = -1;
                }
            }
            return iRet;
        }
        //------------------------------------------------------------------------------------------------------------------
        override public int Close()
        {
            int iRet = 0;
            if (_SerialPort != null)
            {
                if (_SerialPort.IsOpen == true)
                {
                    _SerialPort.Close();
                    iRet = 0;
                }
                else
                {
                    iRet = -1;
                }
            }
            else
            {
                iRet = -2;
            }
            return iRet;
        }
        //##################################################################################################################
        //Description reading Legic Card Number
        override public int ReadChipCardNumber()
        {
            int iRetCode = 0;
            _ReadCardNrError = false;
            _ReadLen = 12;

            if (_SerialPort.IsOpen == true)
            {
                byte[] commanddatas = new byte[4];
                try
                {
                    // Stale bytes are discarded so that the first reply read in state 1 belongs to
                    // this command.
                    _SerialPort.DiscardInBuffer();
                    _SerialPort.DiscardOutBuffer();
                    commanddatas[0] = 0x54;
                    commanddatas[1] = 0x0D;
                    // The state is set before the write, so a reply that arrives at once is
                    // already handled as the first reply.
                    _CommandState = 1;
                    _SerialPort.Write(commanddatas, 0, 2);


                    int i = 0;
                    while (_CommandState == 1)
                    {
                        System.Threading.Thread.Sleep(ReceiveIntervall);
                        i++;
                        if (_ReceiveTimeout >= 0 && i > (_ReceiveTimeout / ReceiveIntervall))
                        {
                            iRetCode = -1;
                            break;
                        }
                    }

                    // The data command goes out only after a first reply ending in CR. State 0
                    // from a bad reply, or state 1 after a timeout, skips it.
                    if (_CommandState == 2)
                    {

                        //######## read card number ########
                        commanddatas[0] = 0x4e; //N
                        commanddatas[1] = 0x0D; //CR
                        _SerialPort.Write(commanddatas, 0, 2);


                        i = 0;
                        while (_CommandState == 2)
                        {
                            System.Threading.Thread.Sleep(ReceiveIntervall);
                            i++;
                            if (_ReceiveTimeout >= 0 && i > (_ReceiveTimeout / ReceiveIntervall))
                            {
                                iRetCode = -1;
                                break;
                            }
                        }
                    }
                    // State 3 means _ReadData holds the reply. If the handler set state 0 instead,
                    // iRetCode stays 0 here, but the error flag turns it into -3 below.
                    if (iRetCode == 0)
                    {
                        _CardNrId = _ReadData;
                    }
                    else
                    {
                        _CardNrId = string.Empty;
                    }

                    if (_ReadCardNrError != false)
                    {
                        iRetCode = -3;
                    }
                }
                catch (System.Exception)
                {
                    _CardNrId = string.Empty;
                    iRetCode = -2;
                }
            }
            else
            {
                _CardNrId = string.Empty;
                iRetCode = (int)ChipcardErrors.READER_NOT_OPEN;
            }
            return iRetCode;
        }
        /// <summary>
        /// Runs the same two-step exchange as ReadChipCardNumber with the B command and stores the
        /// result in LibraryNumber.
        /// </summary>
        public int ReadLibraryNumber()
        {
            int iRetCode = 0;
            _ReadCardNrError = false;
            _ReadLen = 12;
            if (_SerialPort.IsOpen == true)
            {
                byte[] commanddatas = new byte[4];
                try
                {
                    _SerialPort.DiscardInBuffer();
                    _SerialPort.DiscardOutBuffer();
                    commanddatas[0] = 0x54;
                    commanddatas[1] = 0x0D;
                    _CommandState = 1;
                    _SerialPort.Write(commanddatas, 0, 2);

                    int i = 0;
                    while (_CommandState == 1)
                    {
                        System.Threading.Thread.Sleep(ReceiveIntervall);
                        i++;
                        if (_ReceiveTimeout >= 0 && i > (_ReceiveTimeout / ReceiveIntervall))
                        {
                            iRetCode = -1;
                            break;
                        }
                    }
                    if (_CommandState == 2)
                    {
                        //######## read library number ########
                        commanddatas[0] = 0x42; //B
                        commanddatas[1] = 0x0D; //CR
                        _SerialPort.Write(commanddatas, 0, 2);

                        i = 0;
                        while (_CommandState == 2)
                        {
                            System.Threading.Thread.Sleep(ReceiveIntervall);
                            i++;
                            if (_ReceiveTimeout >= 0 && i > (_ReceiveTimeout / ReceiveIntervall))
                            {
                                iRetCode = -1;
                                break;
                            }
                        }
                    }
                    if (iRetCode == 0)
                    {
                        _LibNumber = _ReadData;
                    }
                    else
                    {
                        _LibNumber = string.Empty;
                    }

                    if (_ReadCardNrError != false)
                    {
                        iRetCode = -3;
                    }
                }
                catch (System.Exception)
                {
                    _LibNumber = string.Empty;
                    iRetCode = -2;
                }
            }
            else
            {
                _LibNumber = string.Empty;
                iRetCode = (int)ChipcardErrors.READER_NOT_OPEN;
            }
            return iRetCode;
        }
        /// <summary>
        /// Runs the same exchange with the C command, expecting 8 characters. CardSerialNumber is
        /// cleared first, so a failed read leaves it empty.
        /// </summary>
        public int ReadCardSerialNumber()
        {
            int iRetCode = 0;
            _ReadCardNrError = false;
            _ReadLen = 8;
            _CardSerialNumber = string.Empty;
            if (_SerialPort.IsOpen == true)
            {
                byte[] commanddatas = new byte[4];
                try
                {
                    _SerialPort.DiscardInBuffer();
                    _SerialPort.DiscardOutBuffer();
                    commanddatas[0] = 0x54;
                    commanddatas[1] = 0x0D;
                    _CommandState = 1;
                    _SerialPort.Write(commanddatas, 0, 2);

                    int i = 0;
                    while (_CommandState == 1)
                    {
                        System.Threading.Thread.Sleep(ReceiveIntervall);
                        i++;
                        if (_ReceiveTimeout >= 0 && i > (_ReceiveTimeout / ReceiveIntervall))
                        {
                            iRetCode = -1;
                            break;
                        }
                    }
                    if (_CommandState == 2)
                    {
                        //######## read card serial number ########
                        commanddatas[0] = 0x43; //C
                        commanddatas[1] = 0x0D; //CR
                        _SerialPort.Write(commanddatas, 0, 2);

                        i = 0;
                        while (_CommandState == 2)
                        {
                            System.Threading.Thread.Sleep(ReceiveIntervall);
                            i++;
                            if (_ReceiveTimeout >= 0 && i > (_ReceiveTimeout / ReceiveIntervall))
                            {
                                iRetCode = -1;
                                break;
                            }
                        }
                    }
                    if (iRetCode == 0)
                    {
                        _CardSerialNumber = _ReadData;
                    }
                    else
                    {
                        _CardSerialNumber = string.Empty;
                    }

                    if (_ReadCardNrError != false)
                    {
                        iRetCode = -3;
                    }
                }
                catch (System.Exception)
                {
                    _CardSerialNumber = string.Empty;
                    iRetCode = -2;
                }
            }
            else
            {
                iRetCode = (int)ChipcardErrors.READER_NOT_OPEN;
            }
            return iRetCode;
        }
        /// <summary>
        /// This reader does not use authentication data, and the call always returns 0.
        /// </summary>
        override public int SetAuthentificationData(BasicChipReaderData ChipreaderData)
        {
            return 0;
        }
        override public int Write(int iBlockNr, int NrOfBytes, byte[] bData)
        {
            return base.Write(iBlockNr, 0, bData);
        }
        /// <summary>
        /// Always returns -1.
        /// </summary>
        override public int AuthenticateToWrite(byte BlockNr, char KeyType, byte KeyNumber)
        {
            return -1;
        }
        /// <summary>
        /// Block reads always return -1, and setting bData to null changes only the local
        /// parameter, not the caller's array.
        /// </summary>
        override public int Read(int iBlockNr, int NrOfBytes, byte[] bData)
        {
            bData = null;
            return -1;

        }
        override public int AuthenticateToRead(byte BlockNr, char KeyType, byte KeyNumber)
        {
            return base.AuthenticateToRead(BlockNr, KeyType, KeyNumber);
        }

        #region Asynchroner Serial Port Read / Convert to string values.

        private void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                byte[] commanddatas = new byte[256];
                // The pause gives the reply time to arrive before Read. Read can still return
                // fewer bytes than requested, and a short read leaves a zero where the CR is
                // expected.
                System.Threading.Thread.Sleep(500);
                commanddatas[0] = 0;
                commanddatas[1] = 0;
                commanddatas[2] = 0;
                if (_CommandState == 1)
                {
                    // The first reply is read as three bytes, and only the last one is checked for
                    // CR. Any other reply leaves the state at 1, so the caller keeps waiting.
                    _SerialPort.Read(commanddatas, 0, 3);
                    if (commanddatas[2] == 13)
                    {
                        _CommandState = 2;
                    }
                }
                else if (_CommandState == 2)
                {
                    // Reads _ReadLen characters plus the CR, which is 9 bytes for a serial number,
                    // and keeps the characters only if byte _ReadLen is the CR.
                    _SerialPort.Read(commanddatas, 0, _ReadLen + 1);
                    if (commanddatas[_ReadLen] == 13)
                    {
                        _ReadData = "";
                        for (int i = 0; i < _ReadLen; i++)
                        {
                            // Each byte becomes one char directly, with no encoding step.
                            _ReadData = _ReadData + (char)commanddatas[i];
                        }
                        _CommandState = 3;
                    }
                    else
                    {
                        _ReadCardNrError = true;
                        _ReadData = "";
                        _CommandState = 0;
                    }
                }
            }
            catch (System.Exception)
            {
                // Any failure, such as a read that exceeds the 1500 ms ReadTimeout, ends the
                // exchange as an error in state 0.
                _ReadCardNrError = true;
                _ReadData = "";
                _CommandState = 0;
            }
        }
        #endregion
    }
#endregion
}
