using VELSATO;
using VELSATO.Printer;

namespace VELSATO.RFID
{
    /// <summary>
    /// This type is reserved to store data for the printer
    /// </summary>
    public class BasicChipReaderData
    {
        #region Members
        private string                    _PortName;
        private BasicPrinter              _PrinterInterface;
        #endregion

        #region properties
        /// <summary>
        /// PortName is reserved for chipreader which are connected to console port 
        /// indirectly over a printer interface..
        /// </summary>
        public string PortName
        {
            get { return _PortName;}
            set { _PortName = value;}
        }
        /// <summary>
        /// PrinterInterface is reserved for chipreader which are connected to printer 
        /// interface with additionalRFID reeader (GIGATEK for example..)
        /// </summary>
        public BasicPrinter PrinterInterface
        {
            // Only readers that reach the card through a printer use this; for a reader on a
            // serial port it can stay null.
            get { return _PrinterInterface;}
            set { _PrinterInterface = value;}
        }
        #endregion

        #region methods
        /// <summary>
        /// standard constructor
        /// </summary>
        public BasicChipReaderData()
        {
            // Both members start set, so PortName is never null; an empty string means no port,
            // and PrinterInterface stays null until a reader that talks through the printer gets
            // one assigned.
            _PortName           = "";
            _PrinterInterface   = null;
        }
        #endregion

    }
}
