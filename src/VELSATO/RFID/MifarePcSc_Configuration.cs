/*
 * Holds the two settings used with a PC/SC Mifare reader: the reader name and the name of the
 * card-number element.
 */
namespace VELSATO.RFID
{
    public class MifarePcSc_Configuration
    {
        //******************************************************************************
        private string _ReaderName;
        private string _CardNrElementName;

        //******************************************************************************
        public string ReaderName
        {
            get { return _ReaderName; }
            set { _ReaderName = value; }
        }
        //******************************************************************************
        public string CardNrElementName
        {
            get { return _CardNrElementName; }
            set { _CardNrElementName = value; }
        }

        //******************************************************************************
        public MifarePcSc_Configuration()
        {
            // Defaults are "ACS" and "CardNr"; the setters accept any value, null included,
            // without checks.
            _ReaderName = "ACS";
            _CardNrElementName = "CardNr";
        }
    }
}
