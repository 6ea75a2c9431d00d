namespace VELSATO.Printer
{
    /// <summary>
    /// Represents the method that handles the ReceivedInfomationMessage event <br />
    /// of the CPrinter class.
    /// </summary>
    /// <param name="sender">
    /// The source of the event.
    /// </param>
    /// <param name="e">
    /// A InfomationEventArg class that contains message data.
    /// </param>
    public delegate void InformationEventHndler(object sender, InfomationEventArg e);
}
