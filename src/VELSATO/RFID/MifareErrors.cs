/*
 * Result codes for Mifare card and reader calls, stored as long; each failure matches the
 * ChipcardErrors member of the same name.
 */
namespace VELSATO.RFID {
    public enum MifareErrors : long {
        /// <summary>
        /// Success is -1000 here, not zero as in ChipcardErrors.
        /// </summary>
        NO_ERROR = -1000,
        AUTH_ERROR = -1001,        
        NO_CARD = -1002,
        DEFECTIVE_CARD = -1003,
        READER_IN_USE = -1004,
        NO_CARD_POWER = -1005,
        CANT_STARTUP = -1006,
        READ_ERROR = -1007,
        WRITE_ERROR = -1008,
        UNKNOWN_CARD = -1009,
        KEY_NOT_AVAILABLE = -1010,
        READER_NOT_AVAILABLE = -1011,
        READER_NOT_OPEN = -1012,
        READER_ERROR_AQUIRE_CARD = -1013
    }
}
