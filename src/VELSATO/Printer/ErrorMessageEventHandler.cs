using System;

namespace VELSATO.Printer
{
    /// <summary>
    /// Represents the method that handles the ReceivedErrorMessage event <br />
    /// of the CPrinter class.
    /// </summary>
    /// <param name="sender">
    /// The source of the event.
    /// </param>
    /// <param name="e">
    /// A String class that contains message data.
    /// </param>
    public delegate void ErrorMessageEventHandler(object sender, String e);
}
