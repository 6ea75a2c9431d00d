using System;
using VELSATO;
using VELSATO.Printer;
using System.IO.Ports;

namespace VELSATO.RFID
{
	/// <summary>
	/// 125 kHz RFID reader which is read through the printer.
	/// </summary>
	public class GIGATEK125kHzEasyPrinterChipReader: BasicChipReader
	{
		#region members
		private EasyPrinterComm             _Printer;		
		#endregion

		#region methods
		/// <summary>
		/// Constructor
		/// </summary>
		public GIGATEK125kHzEasyPrinterChipReader()
		{
			_Printer = null;
			// This reader always formats card numbers to 10 characters unless CardIdNrLen is
			// changed later.
			_CardIdNrLen = 10;
		}
		/// <summary>
		/// Destructor
		/// </summary>
		~GIGATEK125kHzEasyPrinterChipReader()
		{
			// Close only drops the printer reference; the printer object is owned and closed
			// elsewhere.
			Close();
		}
        /// <summary>
        /// for opening a port which is connected to a RFID reader. It must be a RfidTester 
        /// and a RFID reader port!!
        /// </summary>
        /// <param name="Printer">
        /// Printer object
        /// </param>
        /// <returns>
        /// the return value is 0 if the port could properly be opened,
        /// -1 if not
        /// </returns>
        public override int Open(BasicPrinter Printer)
        {
            int retVal = 0;
            try
            {
                if (Printer != null)
                {
                    // The cast throws for a printer that is not an EasyPrinterComm, and the catch
                    // below turns that into -1, as it does when opening fails.
                    _Printer = (EasyPrinterComm)Printer;
                    _Printer.Open();
                }
                else
                {
                    // -2 tells a missing printer object apart from a printer that could not be
                    // opened.
                    retVal = -2; // no printer interface passed to chip reader
                }
            }
            catch
            {
                retVal = -1; // no printer connected 
            }
            return retVal;
        }
        /// <summary>
        /// for opening a port which is connected to a RFID reader. It must be a RfidTester 
        /// and a RFID reader port!!
        /// </summary>
        /// <param name="strPortName">
        /// string with the portname e.g. "COM1", normally not used in this case, because
        /// it makes not sence!
        /// </param>
        /// <returns>
        /// the return value is 0 if the port could properly be opened,
        /// -1 if not
        /// </returns>
        public override int Open(string strPortName)
        {
            // There is no port of its own to open, so this reports success without doing anything.
            return 0;
        }

		/// <summary>
		/// closes all resources for the printer.
		/// </summary>
		public override int Close()
		{
			_Printer = null;
			return 0;
		}
		/// <summary>
		/// ReadChipCardNumber does read out a chipcard number, does operate in polling mode. This function has to be
		/// called cyclically for polling the chipcard..
		/// </summary>
		public override int ReadChipCardNumber()
		{
			int retVal = 0;
			string chipcard = "";

			if(_Printer != null)
			{
				// While the card number is being read, the reply has to come back to this call and
				// not to the state handler; both flags are restored right after.
				_Printer.WaitForAnswer = true;
				_Printer.MessageToStateHandler = false;
				int result = _Printer.ReadRfidCardNumber(ref chipcard);
				_Printer.WaitForAnswer = false;
				_Printer.MessageToStateHandler = true;
				if(result == 0)
				{
					_CardNrId = chipcard;
					FormatCardIdNr();
				}
				else
				{
					_CardNrId = String.Empty;
					// On a failed read the old number is cleared, so CardNrId never shows a card
					// that is no longer there.
					retVal = (int)ChipcardErrors.NO_CARD;
				}
			}
			else 
			{
				_CardNrId = String.Empty;
				// READER_NOT_AVAILABLE means Open was not called with a printer, or Close has run since then.
				retVal = (int)ChipcardErrors.READER_NOT_AVAILABLE;
			}
			return retVal;
		}
        /// <summary>
        /// GIGATEK125kHzEasyPrinterChipReader does not need any initializing paramters,
        /// so it is a dummy function for the intereface
        /// </summary> 
        /// <param name="ChipreaderData">
        /// datastructure with authentification parameters of class type BasicChipReaderData
        /// </param>
        /// <returns>
        /// on Success 0 is delivered, on error -1
        /// </returns>
        public override int SetAuthentificationData(BasicChipReaderData ChipreaderData)
        {
            return 0;
        }

        #endregion

	}
}
