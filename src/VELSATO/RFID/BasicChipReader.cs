using System.IO.Ports;
using VELSATO;
using VELSATO.Printer;

namespace VELSATO.RFID
{ 
    /// <summary>
    /// Base class of the chip readers.
    /// </summary>
    public class BasicChipReader
    {
        #region Members
        /// <summary>
        /// here the read out card number from a  chipcard is stored
        /// </summary>
        protected string _CardNrId;
        /// <summary>
        /// in some reader it be necessary to format a chipcardnr (e.g. making it to 10 digits)
        /// </summary>
        protected int _CardIdNrLen;
        /// <summary>
        /// this affects that if it is true that the return messages of the printer are 
        /// routet to the state handler of the printer interface 
        /// e.g. if the data are read with pn532 the state handler should be affected, if the 
        /// card is read with the printer 
        /// </summary>
        private bool _RouteDataToStateHandler;
        /// <summary>
        /// this is a descriptible name of the chipreader (e.g. Masterlok)
        /// </summary>
        protected string _ReaderName;
        /// <summary>
        /// here also the readereader states are stored, there are other states in the 
        /// chipreader...
        /// </summary>
        protected ChipcardErrors _ErrorState;
        #endregion

        #region properties
        /// <summary>
        /// ReaderName is reserved for storing a descriptible name for the chipreader
        /// </summary>
        public string ReaderName
        {
            get { return _ReaderName;}
            set { _ReaderName = value;}
        }
        /// <summary>
        /// ErrorState is reserved for storing the state of the chipreader
        /// </summary>
        public ChipcardErrors ErrorState
        {
            get { return _ErrorState;}
        }
        /// <summary>
        /// CardNr is reserved for storing the read out card number
        /// </summary>
        public string CardNrId
        {
            get { return _CardNrId;   }
        }
        /// <summary>
        /// CardIdNrLen is reserved for storing the length of the card number
        /// </summary>
        public int CardIdNrLen
        {
            get { return _CardIdNrLen;  }
            set { _CardIdNrLen = value; }
        }
        /// <summary>
        /// RouteDataToStateHandler is used to route the data in the state handler 
        /// of the printer interface
        /// </summary>
        public bool RouteDataToStateHandler
        {
            get { return _RouteDataToStateHandler;  }
            set { _RouteDataToStateHandler = value; }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Constructor
        /// </summary>
        public BasicChipReader()
        {
            // The card number starts as an empty string rather than null, so FormatCardIdNr and
            // callers can read Length before the first read.
            _CardNrId = string.Empty;
            // A length of 0 lets FormatCardIdNr fall back to cutting the number to at most 10
            // characters.
            _CardIdNrLen = 0;
            // By default printer replies go to the state handler; a reader that waits for a direct
            // reply switches this off around its own request.
            _RouteDataToStateHandler = true;
            _ReaderName = "";
        }
        /// <summary>
        /// Destructor
        /// </summary>
        ~BasicChipReader()
        {
            _CardNrId = string.Empty;
        }

        public virtual string[] GetReaders()
        {
            // The base class reports one placeholder entry instead of an empty array, so the array
            // always has at least one element.
            return new string[] { "No Reader found!" };
        }

        /// <summary>
        /// for opening a port which is connected to a chipreader. It must be a SerialComm
        /// and a chipreader port!!
        /// </summary>
        /// <param name="strPortName">
        /// string with the portname e.g. "COM1"
        /// </param>
        /// <returns>
        /// the return value is 0 if the port could properly be opened,
        /// -1 if not
        /// </returns>
        public virtual int Open(string strPortName)
        {
            // All base methods return -1 so that a reader type which does not override an
            // operation reports it as failed.
            return -1;
        }
        /// <summary>
        /// for opening a port which is connected to a RFID reader. It must be a RfidTester 
        /// and a RFID reader port!!
        /// </summary>
        /// <param name="Printer">
        /// Printer object
        /// </param>
        /// <returns>
        /// the return value is 0 if the port could properly be opened,
        /// -1 if not
        /// </returns>
        public virtual int Open(BasicPrinter Printer)
        {
            return -1;
        }

        /// <summary>
        /// closes all resources for the printer.
        /// </summary>
        public virtual int Close()
        {
            return -1;
        }
        /// <summary>
        /// ReadChipCardNumber does read out a chipcard number, does operate in polling mode. This function has to be
        /// called cyclically for polling the chipcard..
        /// </summary>
        public virtual int ReadChipCardNumber()
        {
            return -1;
        }
        /// <summary>
        /// Write does write iBlockNr with NrOfBytes to chipcard..
        /// </summary>
        /// <param name="iBlockNr">
        /// is the blocknumber which should be written
        /// </param>
        /// <param name="NrOfBytes">
        /// NrOfBytes which are ment to be written
        /// </param>
        /// <param name="bData">
        /// is a databuffer with the data to be written
        /// </param>
        /// <returns>
        /// on Success 0 is delivered, on error -1
        /// </returns>
        public virtual int Write(int iBlockNr, int NrOfBytes,byte []bData)
        {
            return -1;
        }
        /// <summary>
        /// Read does read iBlockNr with NrOfBytes to chipcard..
        /// </summary>
        /// <param name="iBlockNr">
        /// is the blocknumber which should be written
        /// </param>
        /// <param name="NrOfBytes">
        /// NrOfBytes which are ment to be read
        /// </param>
        /// <param name="bData">
        /// is a databuffer with the read data data to be written
        /// </param>
        /// <returns>
        /// on Success 0 is delivered, on error -1
        /// </returns>
        public virtual int Read(int iBlockNr,int NrOfBytes,byte[] bData)
        {
            // Setting the parameter to null changes only the local copy; the caller's buffer stays
            // as it was.
            bData = null;
            return -1;
        }
        /// <summary>
        /// SetAuthentificationData does store parameters for authentificating to a chipcard,
        /// e.g. it stores mifare card keys with its accompained key numbers. Further it is planned 
        /// to store ascii blocks with offsets here in this struct
        /// </summary> 
        /// <param name="ChipreaderData">
        /// datastructure with authentification parameters of class type BasicChipReaderData
        /// </param>
        /// <returns>
        /// on Success 0 is delivered, on error -1
        /// </returns>
        public virtual int SetAuthentificationData(BasicChipReaderData ChipreaderData)
        {
            return -1;
        }
        /// <summary>
        /// AuthenticateToWrite does authenticate to a chipcard for write access
        /// e.g. it forwards the authentification information to a mifare card.
        /// </summary>
        /// <param name="BlockNr">
        /// number of the block to be authenticated
        /// </param>
        /// <param name="KeyType">
        /// type of the key
        /// </param>
        /// <param name="KeyNumber">
        /// number of the key
        /// </param>
        /// <returns>
        /// on Success 0 is delivered, on error -1
        /// </returns>
        public virtual int AuthenticateToWrite(byte BlockNr, char KeyType, byte KeyNumber)
        {
            return -1;
        }
        /// <summary>
        /// AuthenticateToRead does authenticate to a chipcard for read access
        /// e.g. it forwards the authentification information to a mifare card.
        /// </summary>
        /// <param name="BlockNr">
        /// number of the block to be authenticated
        /// </param>
        /// <param name="KeyType">
        /// type of the key
        /// </param>
        /// <param name="KeyNumber">
        /// number of the key
        /// </param>
        /// <returns>
        /// on Success 0 is delivered, on error -1
        /// </returns>
        public virtual int AuthenticateToRead(byte BlockNr, char KeyType, byte KeyNumber)
        {
            return -1;
        }
        /// <summary>
        /// FormatCardIdNr does format the card number, what means that it does form the 
        /// card-number to the format indicated with the member _CArdIdNrLen
        /// </summary>
        protected void FormatCardIdNr()
        {
            // With a set length the number is fitted to exactly that many characters: 123456789012
            // with length 10 keeps the last ten, 3456789012, and 4711 becomes 0000004711.
            if(_CardIdNrLen > 0)
            {
                if(_CardNrId.Length > _CardIdNrLen)
                {
                    // The low-order end is kept, so leading digits are the ones dropped.
                    _CardNrId = _CardNrId.Substring(_CardNrId.Length - _CardIdNrLen);
                }				
                else
                {
                    while(_CardNrId.Length < _CardIdNrLen)
                    {
                        _CardNrId = "0" + _CardNrId;
                    }
                }
            }
            else if(_CardNrId.Length > 10)
            {
                _CardNrId = _CardNrId.Substring(0,10);
            }
        }
        #endregion

    }
}
