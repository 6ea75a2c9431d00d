namespace VELSATO.Printer
{
    /// <summary>
    /// CXone printer (also the CompatibilityBox): replies are msgCXone messages whose text is the
    /// status, "(c) :: 0xnn", with the status byte in Data[0].
    /// </summary>
    public class CXoneComm : BasicPrinter
    {
        protected override PrinterMessageEventArgs.PrinterMessageType ReplyType
        {
            get { return PrinterMessageEventArgs.PrinterMessageType.msgCXone; }
        }
    }
}
