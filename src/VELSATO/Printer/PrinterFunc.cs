using System.Linq;

namespace VELSATO.Printer
{
    /// <summary>
    /// Determines the function that is called when the a communication-message between <br />
    /// PC and VELSATO-Printer appears.
    /// </summary>
    public enum PrinterFunc : int
    {
        /// <summary>
        /// Message only contains the status-byte of the VELSATO-Printer.
        /// </summary>
        pfStatus              = 0,
        /// <summary>
        /// Hides message that contains the firmwareversion of the printer. <br />
        /// Should be used at the opening of the port from the CPrinter class.
        /// </summary>
        pfFirmwareversion     = 1,
        /// <summary>
        /// Detects VLS-events (always active).
        /// </summary>
        pfVLSEvent            = 2,
        /// <summary>
        /// Detects direction-events (always active).
        /// </summary>
        pfDirectiondetection  = 3,
        /// <summary>
        /// No further processing.
        /// </summary>
        pfRFID                = 4,
        /// <summary>
        /// No further processing.
        /// </summary>
        pfLoader              = 5,
        /// <summary>
        /// No further processing.
        /// </summary>
        pfADValue             = 6

    }
}
