/*
 * Describes where one named data item lies on a Mifare card: which key to use, the block number,
 * the offset inside that block and the data length. Both constructors set identical defaults and
 * differ only in the name.
 */
namespace VELSATO.RFID
{
    public class MifareDataDefinition
    {
        //******************************************************************************
        private string _Name;
        /// <summary>
        /// Stored as given; the string is not checked against any key list.
        /// </summary>
        private string _KeyToUse;
        private int _DataBlockNumber;
        private int _DataBlockOffset;
        private int _DataLen;

        //******************************************************************************
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        //******************************************************************************
        public string KeyToUse
        {
            get { return _KeyToUse; }
            set { _KeyToUse = value; }
        }
        //******************************************************************************
        public int DataBlockNumber
        {
            get { return _DataBlockNumber; }
            set { _DataBlockNumber = value; }
        }
        //******************************************************************************
        public int DataBlockOffset
        {
            get { return _DataBlockOffset; }
            set { _DataBlockOffset = value; }
        }
        //******************************************************************************
        public int DataLen
        {
            get { return _DataLen; }
            set { _DataLen = value; }
        }

        //******************************************************************************
        public MifareDataDefinition()
        {
            // Defaults are key "A1", block 1, offset 0 and length 1, i.e. a single item at the
            // start of block 1; no property setter checks ranges.
            _Name = "";
            _KeyToUse = "A1";
            _DataBlockNumber = 1;
            _DataBlockOffset = 0;
            _DataLen = 1;
        }

        //******************************************************************************
        public MifareDataDefinition(string name)
        {
            // The name is taken as passed, including null or duplicates of other definitions.
            _Name = name;
            _KeyToUse = "A1";
            _DataBlockNumber = 1;
            _DataBlockOffset = 0;
            _DataLen = 1;
        }
    }
}
