namespace VELSATO.RFID {
    /// <summary>
    /// Error codes are negative and count down from -1001, so any value below zero means failure.
    /// The base type is long, so conversions to int need an explicit cast.
    /// </summary>
    public enum ChipcardErrors : long {
        NO_ERROR = 0,
        AUTH_ERROR = -1001, //authentication error
        NO_CARD = -1002, // no smart card in reader
        DEFECTIVE_CARD = -1003, // data struct on chipcard is defect
        READER_IN_USE = -1004, // reader is locked by other thread / process
        NO_CARD_POWER = -1005, // smart card cannot be powered up
        CANT_STARTUP = -1006, // no communication with smart card is possible
        READ_ERROR = -1007,
        WRITE_ERROR = -1008,
        UNKNOWN_CARD = -1009, // Unknown card type
        KEY_NOT_AVAILABLE = -1010,
        READER_NOT_AVAILABLE = -1011, // Card reader not initialized correctly
        READER_NOT_OPEN = -1012,
        READER_ERROR_AQUIRE_CARD = -1013, // Reader error by Aquire card
    }
}
