namespace VELSATO.Interface
{
    /// <summary>
    /// Represents the method that handles the DataReceived event of the CInterfaceUART class.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">A DataReceivedEventArgs class that contains event data.</param>
    public delegate void DataReceivedEventHandler(object sender, DataReceivedEventArgs e);
}
