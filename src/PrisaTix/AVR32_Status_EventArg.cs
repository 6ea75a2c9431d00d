using System;

namespace PrisaTix
{
    /// <summary>
    /// EventArgument for AVR32-Events that is used in the Manual_Tool
    /// </summary>
    public class AVR32_Status_EventArg
    {
        /// <summary>
        /// Message that is send with the event
        /// </summary>
        private String _Message;

        /// <summary>
        /// Error number of event
        /// </summary>
        private int _ErrorNumber;

        /// <summary>
        /// Init the event
        /// </summary>
        /// <param name="Message">Message that is sent</param>
        /// <param name="ErrorNbr">ErrorNumber that is sent</param>
        public AVR32_Status_EventArg(String Message, int ErrorNbr)
        {
            _Message = Message;
            _ErrorNumber = ErrorNbr;
        }

        /// <summary>
        /// Get/Write the message.
        /// </summary>
        public String Msg
        {
            get
            {
                return _Message;
            }
            set
            {
                _Message = value;
            } 
        }

        /// <summary>
        /// Get/Write the ErrorNumber.
        /// </summary>
        public int ErrorNumber
        {
            get
            {
                return _ErrorNumber;
            }
            set
            {
                _ErrorNumber = value;
            }
        }
    }
}
