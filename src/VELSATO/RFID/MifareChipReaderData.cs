using System.Collections.Generic;

namespace VELSATO.RFID
{
    /// <summary>
    /// This subtype is reserved to store data for authentification to a mifare card
    /// </summary>
    public class MifareChipReaderData : BasicChipReaderData
    {
        #region Members
        private List<MifareKey>             _Keys;
        private List<MifareDataDefinition>  _DataDef;
        #endregion

        #region properties
        /// <summary>
        /// Keys is reserved for storing all keys in a parameterblock
        /// </summary>
        public List<MifareKey> Keys
        {
            get { return _Keys;  }
            set { _Keys = value; }
        }
        public List<MifareDataDefinition> DataDef
        {
            get { return _DataDef;  }
            set { _DataDef = value; }
        }
        #endregion

        #region methods
        /// <summary>
        /// constructor of class
        /// </summary>
        public MifareChipReaderData()
        {
            // Both lists are created here so AddKey, GetDataDef and the clear methods can work on
            // a new object without a null check.
            _Keys    = new List<MifareKey>();
            _DataDef = new List<MifareDataDefinition>();
        }
        /// <summary>
        /// destructor of class
        /// </summary>
        ~MifareChipReaderData()
        {
            // Clear runs before the lists are set to null because ClearKeys and ClearDataDef index
            // into them; in the other order they would throw.
            Clear();
            _Keys = null;
            _DataDef = null;
        }
        /// <summary>
        /// With AddKey you can add a mifare keyblock to be stored in the chipreader 
        /// parameterblock 
        /// </summary>
        /// <param name="KeyType">
        /// KeyType following rules: 'A' == Keytype A, 'B' == Keytype B
        /// </param>
        /// <param name="KeyNumber">
        /// KeyNumber in the range 0 - 15
        /// </param>
        /// <param name="Key">
        /// Key
        /// </param>
        public void AddKey(char KeyType, byte KeyNumber, string Key)
        {
            MifareKey newKey  = new MifareKey();
            newKey.KeyType    = KeyType;
            newKey.KeyNumber  = KeyNumber;
            newKey.Key        = Key;
            // Keys are appended without a check, so the same type and number can be stored twice,
            // and KeyNumber is not held to the range 0 - 15.
            _Keys.Add(newKey);
        }
        /// <summary>
        /// With ClearKeys a key list can be freed
        /// </summary>
        public void ClearKeys()
        {
            int iSearch;
            for(iSearch = 0;iSearch < Keys.Count;iSearch++)
            {
                // Each slot is set to null before the list itself is emptied; after Clear the list
                // has Count 0.
                Keys[iSearch] = null;
            }
            Keys.Clear();
        }
        /// <summary>
        /// Clear releases all members of the class
        /// </summary>
        private void Clear()
        {
            ClearKeys();
            ClearDataDef();
        }
        /// <summary>
        /// with AddDataDef you can create a datadefinition, advantage of the data definition
        /// is that the readfunction has not to handle the datablocknumbers and the keys, because
        /// it has this already in ist parameters..
        /// </summary>
        /// <param name="name">
        /// name of the definition e.g. customerid		
        /// </param>
        /// <param name="keyToUse">
        /// keytype letter plus number (number in range 0-15), e.g. a0
        /// </param>
        /// <param name="dataBlockNumber">
        /// for the mifare card (1 Kbyte) the block number is in the range 0 - 63
        /// </param>
        /// <param name="dataBlockOffset">
        /// to pick out several values blockwise of a mifare card
        /// </param>
        /// <param name="dataLen">
        /// length buffer for e.g. customerid: 3, serialnumber: 4
        /// </param>
        public void AddDataDef(string name, string keyToUse, int dataBlockNumber, int dataBlockOffset, int dataLen)
        {
            // This guard skips the add once the finalizer has set the list to null; the other
            // methods here have no such guard.
            if(_DataDef != null)
            {
                MifareDataDefinition def = new MifareDataDefinition(name);
                def.DataBlockNumber      = dataBlockNumber;
                def.DataBlockOffset      = dataBlockOffset;
                def.KeyToUse             = keyToUse;
                def.DataLen              = dataLen;
                _DataDef.Add(def);
            }
        }
        /// <summary>
        /// GetDataDef reads out a data definition
        /// </summary>
        /// <param name="name">
        /// e.g. customerid
        /// </param>
        /// <returns>
        /// if found, a pointer to the structure is delivered, if not NULL is delivered
        /// </returns>
        public MifareDataDefinition GetDataDef(string name)
        {
            MifareDataDefinition retPtr = null;
            // The loop does not stop at the first match, so if two definitions share a name, the
            // one added last is returned. Names are compared case-sensitively.
            foreach(MifareDataDefinition def in _DataDef)
            {
                if(def.Name == name)
                {
                    retPtr = def;
                }
            }
            // Null here means no definition has that name, and callers must check for it.
            return retPtr;
        }
        /// <summary>
        /// ClearDataDef releases data conainer which holds the data definition
        /// </summary>
        public void ClearDataDef()
        {
            int iSearch;
            for(iSearch = 0;iSearch < _DataDef.Count;iSearch++)
            {
                _DataDef[iSearch] = null;
            }
            _DataDef.Clear();
        }
        #endregion
    }
}
