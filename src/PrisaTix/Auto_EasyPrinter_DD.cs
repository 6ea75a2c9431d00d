/*
 * Runs a card loop on the printer: feed a card from the front slot, run direction detection on it,
 * eject it, wait for the path to clear, then start again. StartCommand resets the printer, flushes
 * its receive buffer and asks for status. Each status reply reaching StateHandler moves _AutoState
 * through steps 0 to 4, and most steps ask for a new status, so the replies drive the loop. A
 * reply with a nonzero error number resets the printer, ejects the card and restarts at step 0.
 * StopCommand ejects the card and resets.
 */
using System;
using System.Threading;

using VELSATO.Printer;

namespace PrisaTix
{
    /// <summary>
    /// Auto EasyPrinter states
    /// </summary>
    class Auto_EasyPrinter_DD : BasicPrinterState
    {
        private bool _InsertFromFrontSlot = true;

        public bool InsertFromFrontSlot
        {
            get { return this._InsertFromFrontSlot; }
            set { this._InsertFromFrontSlot = value; }
        }
        public Auto_EasyPrinter_DD()
        {
            MessageFilter = PrinterMessageEventArgs.PrinterMessageType.msgCXone;
            // Step 0 only asks for a new status before the card cycle begins.
            _AutoState = 0;
        }
        protected override void StartCommand()
        {
            base.StartCommand();
            // Starting at step 1 skips that idle step, so the first status reply already checks
            // for a card.
            _AutoState = 1;
            this._printerDispatcher.PrinterReset1();
            this._printerDispatcher.Printer.FlushReceiveBuffer();
            this._printerDispatcher.PrinterState(ref this._State);
        }
        protected override void StopCommand()
        {
            base.StopCommand();
            this._printerDispatcher.ExitCard();
            this._printerDispatcher.PrinterReset1();
        }
        protected override void ErrorHandler(object sender, PrinterMessageEventArgs e)
        {
            DoInfo("Error: " + e.Message, PrinterFunc.pfStatus, -1);
        }
        protected override void StateHandler(object sender, PrinterMessageEventArgs e)
        {
            if (!this._bRun)
            {
                return;
            }
            base.StateHandler(sender, e);
            Thread.Sleep(25);
            // These replies return without asking for a new status, so they never advance the
            // cycle.
            if (e.Message.Contains("VLS") == true ||
                e.Message.Contains("PRINT-START") == true)
            {
                return;
            }
            else if (e.ErrorNumber != 0) // error occurs
            {
                this._printerDispatcher.PrinterReset1();
                this._printerDispatcher.ExitCard();
                this._printerDispatcher.PrinterState(ref this._State);
                this._AutoState = 0;
                return;
            }
            if (this._AutoState == 0)
            {
                this._AutoState = 1;
                this._printerDispatcher.PrinterState(ref _State);
            }
            else if (this._AutoState == 1) // to be buffer
            {
                // Bit 8 of the first status byte marks a card present. For example, a byte of 0x0C
                // has it set, so the card is ejected instead of fed.
                if ((e.Data[0] & 8) == 0) // If no card, go buffer
                {
                    this._printerDispatcher.FeedCardFromFrontSlot();
                    this._AutoState = 2;
                }
                else // if has card, retract
                {
                    this._printerDispatcher.ExitCard();
                }
                // The step stays 1 after an eject, so later replies keep rechecking until the path
                // is empty.
                this._printerDispatcher.PrinterState(ref this._State);
            }
            else if (this._AutoState == 2)
            {
                if ((e.Data[0] & 8) != 0) // if has card in buffer
                {
                    // The reply to this detection request is the one reported in step 3.
                    this._printerDispatcher.ReadDirectionDetection();
                    this._AutoState = 3;
                }
                else
                {
                    this._printerDispatcher.FeedCardFromFrontSlot();
                    this._printerDispatcher.PrinterState(ref this._State);
                }
            }
            else if (this._AutoState == 3)
            {
                DoInfo(e.Message, PrinterFunc.pfDirectiondetection, -1);
                this._printerDispatcher.ExitCard();
                this._AutoState = 4;
                this._printerDispatcher.PrinterState(ref this._State);
            }
            else if (this._AutoState == 4)
            {
                // Bits 8, 4 and 2 all clear, for example a byte of 0x01, means the card has left
                // and the cycle restarts. Otherwise polling continues in step 4.
                if (((e.Data[0] & 8) == 0) && ((e.Data[0] & 4) == 0) && ((e.Data[0] & 2) == 0))
                {
                    this._AutoState = 0;
                }
                this._printerDispatcher.PrinterState(ref this._State);
            }
        }
    }
}
