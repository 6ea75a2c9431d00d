using System;

namespace VELSATO.Printer
{
    /// <summary>
    /// One message of a printer: a reply, an error or an information for the user.
    /// </summary>
    public class PrinterMessageEventArgs : EventArgs
    {
        public enum PrinterMessageType
        {
            msgNone = 0,
            msgInfo,
            msgCXone,
            msgSMART,
            msgData,
            msgError
        }

        private PrinterMessageType _MessageType;
        private string _Message;
        private byte[] _Data;
        private int _DataCount;
        private int _ErrorNumber;

        public PrinterMessageType MessageType { get { return _MessageType; } }
        /// <summary>Display text; never null.</summary>
        public string Message { get { return _Message; } }
        /// <summary>Reply bytes (may be null); the first DataCount bytes are valid.</summary>
        public byte[] Data { get { return _Data; } }
        public int DataCount { get { return _DataCount; } }
        /// <summary>0 = no error.</summary>
        public int ErrorNumber { get { return _ErrorNumber; } }

        public PrinterMessageEventArgs(PrinterMessageType MessageType, string Message, byte[] Data, int DataCount, int ErrorNumber)
        {
            _MessageType = MessageType;
            _Message = Message ?? "";
            _Data = Data;
            _DataCount = DataCount;
            _ErrorNumber = ErrorNumber;
        }
    }
}
