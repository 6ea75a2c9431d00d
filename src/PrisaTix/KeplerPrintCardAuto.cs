/*
 * Drives a printer through a loop of status queries. StartCommand sends the first query, and each
 * message that reaches StateHandler picks the next step from the exact message text after a 500 ms
 * pause: it feeds a card from the front slot, calls ExitCard or resets the printer. Every branch
 * except the reset queries the status again.
 */
using VELSATO.Printer;

namespace PrisaTix
{
    class KeplerPrintCardAuto : BasicPrinterState
    {
        public KeplerPrintCardAuto()
        {
            MessageFilter = PrinterMessageEventArgs.PrinterMessageType.msgCXone;
        }
        protected override void StartCommand()
        {
            base.StartCommand();
            _printerDispatcher.PrinterState(ref _State);
        }
        protected override void StateHandler(object sender, PrinterMessageEventArgs e)
        {
            // While _bRun is false the message is dropped before the base handler sees it.
            if (_bRun == false)
                return;
            base.StateHandler(sender, e);
            System.Threading.Thread.Sleep(500);
            // Texts are compared exactly, spaces included, and any text not listed falls to the
            // final branch, which only queries again.
            if (e.Message == "() :: 0x00" || e.Message == "( ) :: 0x20")
            {
                _printerDispatcher.FeedCardFromFrontSlot();
                _printerDispatcher.PrinterState(ref _State);
            }
            else if (e.Message == "() :: 0x0c")
            {
                _printerDispatcher.ExitCard();
                _printerDispatcher.PrinterState(ref _State);
            }
            else if (e.Message == "() :: 0x19")
            {
                _printerDispatcher.PrinterState(ref _State);
            }
            else if (e.Message == "( ) :: 0x80")
            {
                // Unlike the other branches, this one sends no status query, so the loop continues
                // only if a message arrives after the reset.
                _printerDispatcher.PrinterReset1();
            }
            else if (e.Message == "() :: 0x02")
            {
                _printerDispatcher.PrinterState(ref _State);
            }
            else
            {
                _printerDispatcher.PrinterState(ref _State);
            }
        }
        protected override void StopCommand()
        {
            base.StopCommand();
        }
    }
}
