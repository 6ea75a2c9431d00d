namespace VELSATO.Printer
{
   /// <summary>
   /// Represents the method that handles the ReceivedPrinterMessage event <br />
   /// of the CPrinter class.
   /// </summary>
   /// <param name="sender">
   /// The source of the event.
   /// </param>
   /// <param name="e">
   /// A PrinterMessageEventArgs class that contains message data.
   /// </param>
    public delegate void PrinterMessageEventHandler(object sender, PrinterMessageEventArgs e);
}
