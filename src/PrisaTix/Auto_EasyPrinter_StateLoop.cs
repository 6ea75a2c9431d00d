/*
 * Runs an endless insert-and-eject test as a three-state machine in _AutoState, driven only by
 * replies arriving at StateHandler. StartCommand resets the state and the cycle counter and sends
 * the first status request. From then on, each reply handled in states 0 to 2 sends exactly one
 * new command, either a card move or another status request. StopCommand ejects a card left
 * inside.
 */
using System;
using System.Threading;

using VELSATO.Printer;

namespace PrisaTix
{
    /// <summary>
    /// Inserts a card from the front slot and ejects it again, over and over, polling the
    /// printer state in between. Every answer is the reply to exactly one command.
    /// </summary>
    class Auto_EasyPrinter_StateLoop : BasicPrinterState
    {
        private int _Cycles;

        public Auto_EasyPrinter_StateLoop()
        {
            MessageFilter = PrinterMessageEventArgs.PrinterMessageType.msgCXone;
            _AutoState = 0;
        }
        protected override void StartCommand()
        {
            base.StartCommand();
            _AutoState = 0;
            _Cycles = 0;
            this._printerDispatcher.PrinterState(ref this._State);
        }
        protected override void StopCommand()
        {
            base.StopCommand();
            this._printerDispatcher.ExitCard();
        }
        protected override void ErrorHandler(object sender, PrinterMessageEventArgs e)
        {
            DoInfo("Error: " + e.Message, PrinterFunc.pfStatus, -1);
        }
        protected override void StateHandler(object sender, PrinterMessageEventArgs e)
        {
            // While _bRun is false, replies are dropped and send no further command, which ends
            // the loop.
            if (!this._bRun)
                return;
            base.StateHandler(sender, e);
            Thread.Sleep(25);
            if (e.Message.Contains("VLS") || e.Message.Contains("PRINT-START"))
                return;
            // A reply with an error starts over at state 0 and asks for the status again.
            if (e.ErrorNumber != 0)
            {
                this._AutoState = 0;
                this._printerDispatcher.PrinterState(ref this._State);
                return;
            }
            // Bit 3 (value 8) of the first data byte is read as card inside, so Data[0] = 0x0A
            // gives true.
            bool cardInside = (e.Data[0] & 8) != 0;
            if (this._AutoState == 0)
            {
                // No card: take one from the front slot; a card still inside is ejected first.
                if (!cardInside)
                {
                    this._printerDispatcher.FeedCardFromFrontSlot();
                    this._AutoState = 1;
                }
                else
                {
                    this._printerDispatcher.ExitCard();
                    this._AutoState = 2;
                }
            }
            else if (this._AutoState == 1)
            {
                if (cardInside)
                {
                    DoInfo("Card inserted", PrinterFunc.pfStatus, -1);
                    this._printerDispatcher.ExitCard();
                    this._AutoState = 2;
                }
                else
                    this._printerDispatcher.PrinterState(ref this._State);
            }
            else if (this._AutoState == 2)
            {
                // Mask 0x0E covers bits 1 to 3, so the eject counts as finished only when the card
                // bit and the two bits below it are all clear; 0x04 keeps the loop polling.
                if ((e.Data[0] & 0x0E) == 0)
                {
                    // The counter is raised before it is shown, so the first finished eject
                    // reports cycle 1.
                    DoInfo("Card ejected, cycle " + (++_Cycles), PrinterFunc.pfStatus, -1);
                    this._AutoState = 0;
                }
                this._printerDispatcher.PrinterState(ref this._State);
            }
        }
    }
}
