namespace VELSATO.Printer
{
    /// <summary>
    /// SMART printer: it answers in texts (">> RESET OK received!", "  * Ticket in printer" ...),
    /// raised as msgSMART messages.
    /// </summary>
    public class SmartComm : BasicPrinter
    {
        protected override PrinterMessageEventArgs.PrinterMessageType ReplyType
        {
            get { return PrinterMessageEventArgs.PrinterMessageType.msgSMART; }
        }

        protected override string ReplyText(Cmd Command, byte Status, byte[] Reply)
        {
            return Reply.Length > 0 ? Text(Reply) : base.ReplyText(Command, Status, Reply);
        }
    }
}
