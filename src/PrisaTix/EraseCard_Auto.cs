/*
 * Drives a printer through a repeating card cycle, one step per incoming printer message.
 * StartCommand resets the printer, and StateHandler reads each message and uses _AutoState to pick
 * the next command. The order is: wait for the reset reply, query state, feed a card from the
 * front slot or the hopper, send a fixed data block once a ticket is reported, then eject until no
 * ticket is reported. Reaching the end returns _AutoState to Reset, so the next message starts the
 * cycle again. StopCommand resets the printer once more after the base class stops.
 */
using System;
using System.Linq;
using System.Threading;
using VELSATO.Printer;

namespace PrisaTix
{
    class EraseCard_Auto : BasicPrinterState
    {
        /// <summary>
        /// Each feed reads this value when it happens, so a change during a run affects the next
        /// feed.
        /// </summary>
        private bool _InsertFromFrontSlot = true;

        public bool InsertFromFrontSlot 
        { 
            get { return _InsertFromFrontSlot; }
            set { _InsertFromFrontSlot = value; }
        }

        public EraseCard_Auto()
        {
            MessageFilter = PrinterMessageEventArgs.PrinterMessageType.msgSMART;
            _AutoState = AutoStates.Reset;
        }

        /// <summary>
        /// Starts directly in AskResetOK rather than Reset, because the reset command is sent here
        /// and the next message is its reply.
        /// </summary>
        protected override void StartCommand()
        {
            base.StartCommand();
            _AutoState = AutoStates.AskResetOK;
            _printerDispatcher.PrinterReset3();
        }

        protected override void StateHandler(object sender, PrinterMessageEventArgs e)
        {
            if (!_bRun) return;
            base.StateHandler(sender, e);
            Thread.Sleep(10);
            // These messages are skipped without moving the state, so they never count as a reply
            // to the pending command.
            if (e.Message.Contains("VLS") || e.Message.Contains("PRINT-START")) return;

            if (_AutoState == AutoStates.Reset)
            {
                _AutoState = AutoStates.AskResetOK;
                _printerDispatcher.PrinterReset3();
            }
            else if (_AutoState == AutoStates.AskResetOK)
            {
                if (e.Message.Contains("RESET OK received!"))
                {
                    // Any reply other than the expected text resends the reset, so this state
                    // repeats until the printer confirms.
                    _AutoState = AutoStates.AskExitCardOK;
                    _printerDispatcher.PrinterState(ref _State);
                    _printerDispatcher.PrinterState(ref _State);
                }
                else
                    _printerDispatcher.PrinterReset3();
            }
            else if (_AutoState == AutoStates.AskExitCardOK)
            {
                // Any message that reaches this state triggers the feed, whatever its text.
                _AutoState = AutoStates.AskPrintCardOK;
                if (_InsertFromFrontSlot)
                    _printerDispatcher.FeedCardFromFrontSlot();
                else
                    _printerDispatcher.FeedCardFromHopper();
            }
            else if (_AutoState == AutoStates.AskPrintCardOK)
            {
                // The match is case-sensitive and includes the two leading spaces and the
                // asterisk. Any other message feeds again.
                if (e.Message.Contains("  * Ticket in printer"))
                {
                    _AutoState = AutoStates.AskPrintedCardEjectOK;

                    // Sends a fixed 13-byte block. i counts the bytes written, so only those 13
                    // bytes of the 100-byte array are sent.
                    byte[] Buffer = new byte[100];
                    int i = 0;

                    Buffer[i++] = 0x1B;
                    Buffer[i++] = 0x4C;
                    Buffer[i++] = 0x31;
                    Buffer[i++] = 0x30;
                    Buffer[i++] = 0x30;
                    Buffer[i++] = 0x30;
                    Buffer[i++] = 0x33;
                    Buffer[i++] = 0x30;
                    Buffer[i++] = 0x34;
                    Buffer[i++] = 0x38;
                    Buffer[i++] = 0x39;
                    Buffer[i++] = 0x39;
                    Buffer[i++] = 0x30;
                    _printerDispatcher.SendPrinterData(ref Buffer, i, true);
                }
                else
                {
                    if (_InsertFromFrontSlot)
                        _printerDispatcher.FeedCardFromFrontSlot();
                    else
                        _printerDispatcher.FeedCardFromHopper();
                }

            }
            else if (_AutoState == AutoStates.AskPrintedCardEjectOK)
            {
                // ExitCard is sent again on every message until the printer reports no ticket. The
                // cycle then goes back to Reset.
                if (e.Message.Contains("  * No ticket in printer"))
                {
                    _AutoState = AutoStates.Reset;
                    _printerDispatcher.PrinterState(ref _State);
                }
                else
                    _printerDispatcher.ExitCard();
            }
            else
                _printerDispatcher.PrinterState(ref _State);
        }

        /// <summary>
        /// The reset follows base.StopCommand, so the printer is returned to a known state after
        /// the run ends.
        /// </summary>
        protected override void StopCommand()
        {
            base.StopCommand();
            _printerDispatcher.PrinterReset3();
        }
    }
}
