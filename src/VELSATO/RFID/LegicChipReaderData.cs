using System.Drawing.Design;

namespace VELSATO.RFID
{
    /// <summary>
    /// Global  Datatypes.
    /// NOTE: Parameters are interpreted differently in respect to their LEGIC mode.
    /// MIM128/256 : The SC specifies the key size. NULL indicates 128 bit key and 0x40 indicates extended 256 bit key.
    ///              The SSC possess the secrecy level of the transfer protection. Indicates the size of the authentication result.
    /// MIM22/1K/4K: SC = NUL indicates that this known card type is used. SC = 0xBF indicates that the SSC specifies the card type,
    ///              but only the high nibble is used. The size of the authentification result is fixed to the smallest possible value, which is 4 bit for 
    ///              MIM22 and 8 bit for MIM 1K/4K.
    ///              The SSC has additional functionality only if SC == 0xBF.
    ///              Set bit 0 of SSC = 0: normal authentication, application remains selected
    ///              Set bit 0 of SSC = 1: authentication with key file setting, after authentication the interrogator and selects the application
    /// </summary>
    public class LegicChipReaderData : BasicChipReaderData
    {
        /// <summary>
        /// These are plain settings with defaults: mode 0, empty SC and SSC, port number 2 and 9600
        /// baud. Nothing in this class checks them.
        /// </summary>
        private int _ReaderMode;
        private string _SC;
        private string _SSC;
        private int _PortNr;
        private int _Baudrate;


        public LegicChipReaderData()
        {
            this._ReaderMode = 0;

            // SC and SSC are kept as strings. The summary above describes how their values are
            // read in each LEGIC mode.
            this._SC = "";
            this._SSC = "";

            // This default port number is separate from the port string parsed by
            // LegicReader.Open.
            this._PortNr = 2;
            this._Baudrate = 9600;
        }

        public int ReaderMode
        {
            get { return this._ReaderMode; }
            set { this._ReaderMode = value; }
        }
        
        public string SC
        {
            get { return this._SC; }
            set { this._SC = value; }
        }
        public string SSC
        {
            get { return this._SSC; }
            set { this._SSC = value; }
        }

        public int PortNr
        {
            get { return this._PortNr; }
            set { this._PortNr = value; }
        }
        public int Baudrate
        {
            get { return this._Baudrate; }
            set { this._Baudrate = value; }
        }
    }
}
