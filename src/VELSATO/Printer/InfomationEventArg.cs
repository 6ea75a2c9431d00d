/*
 * Event data that carries a message text, a PrinterFunc value and a window state. The window state
 * defaults to -1 and is the only value that can be changed after construction.
 */
using System;

namespace VELSATO.Printer
{
    public class InfomationEventArg : EventArgs
    {
        private string  _msg;
        private  PrinterFunc _prnfnc;
        private int _WindowState;

        public string Msg
        {
            get { return _msg; }
        }
        public PrinterFunc Prnfnc
        {
            get { return _prnfnc; }
        }
        public int WindowState
        {
            get { return _WindowState; }
            set { _WindowState = value; }
        }

        /// <summary>
        /// Leaves WindowState at -1. The other constructor sets it to the given value.
        /// </summary>
        public InfomationEventArg(string Message, PrinterFunc PFunc)
        {
            _msg    = Message;
            _prnfnc = PFunc;
            _WindowState = -1;
        }
        public InfomationEventArg(string Message, PrinterFunc PFunc, int NewWindowState)
        {
            _msg = Message;
            _prnfnc = PFunc;
            _WindowState = NewWindowState;
        }

    }
}
