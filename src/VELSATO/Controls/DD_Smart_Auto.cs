/*
 * Runs a Smart card printer through a repeating automatic cycle: reset, firmware query, empty
 * check, direction-detection reset, feed, direction-detection read, an optional Legic chip read,
 * then eject. StartCommand sends the first reset, and StateHandler handles each incoming SMART
 * message. StateHandler uses _AutoState to decide what the reply means. A matching reply advances
 * the state and sends the next printer command, while most other replies repeat the current
 * command. Each printer reply therefore drives exactly one next step. StopCommand ends the cycle
 * with another reset.
 */
using System;
using VELSATO.Printer;
using VELSATO.RFID;
using System.Windows.Forms;
using System.Threading;

namespace VELSATO.Controls
{
    public class DD_Smart_Auto : BasicPrinterState
    {
        /// <summary>
        /// When true, state 6 detours through states 60 and 61 to read the card's Legic number
        /// before the card is ejected.
        /// </summary>
        private bool _IncludeLegicRead;
        public bool IncludeLegicRead
        {
            get { return _IncludeLegicRead; }
            set { _IncludeLegicRead = value; }
        }
        public string LegicPort
        {
            get { return _LegicPort; }
            set { _LegicPort = value; }
        }
        /// <summary>
        /// Serial port name that state 60 extends with ":9600" to build the reader's open string,
        /// e.g. "COM3" becomes "COM3:9600".
        /// </summary>
        private string _LegicPort = "";

        //**********************************************************************
        public DD_Smart_Auto()
        {
            // Only SMART printer messages are handled; state 0 means the next message starts the
            // cycle with a reset.
            MessageFilter = PrinterMessageEventArgs.PrinterMessageType.msgSMART;
            _AutoState = 0;
        }

        //**********************************************************************
        // This function is called within the base class function DoGetState.
        protected override void StartCommand()
        {
            base.StartCommand();
            // The reset is already sent here, so the first reply is checked against state 1, the
            // reset confirmation.
            _AutoState = 1; // Der erste Schritt ist bereits durchgeführt.
            _printerDispatcher.PrinterReset3();
        }

        //**********************************************************************
        protected override void ErrorHandler(object sender, PrinterMessageEventArgs e)
        {
        }

        //**********************************************************************
        protected override void StateHandler(object sender, PrinterMessageEventArgs e)
        {
            // Messages arriving after the cycle is stopped are dropped, so no further command goes
            // to the printer.
            if (!_bRun)
                return;
            base.StateHandler(sender, e);
            Thread.Sleep(10);
            // A message containing "VLS" leaves the state unchanged and sends nothing, so the
            // cycle simply waits for the next message.
            if (e.Message.Contains("VLS"))
                return;
            if (_AutoState == 0)
            {
                _AutoState = 1;
                _printerDispatcher.PrinterReset3();
                return;
            }
            else if (_AutoState == 1)
            {
                // ">> RESET OK received!"
                if (e.Message.Contains("RESET OK received!"))
                {
                    _AutoState = 2;
                    string FirmVersion = "";
                    _printerDispatcher.GetFirmware(ref FirmVersion);
                }
                else
                    _printerDispatcher.PrinterReset3();
                return;
            }
            else if (_AutoState == 2)
            {
                // "SM00"
                if (e.Message.Contains("SM"))
                {
                    _AutoState = 3;
                    _printerDispatcher.PrinterState(ref _State);
                }
                else
                {
                    _AutoState = 1;
                    _printerDispatcher.PrinterReset3();
                }
                return;
            }
            else if (_AutoState == 3)
            {
                // "  * No ticket in printer"
                if (e.Message.Contains("  * No ticket in printer"))
                {
                    _AutoState = 4;
                    _printerDispatcher.ResetDirectionDetection();
                }
                else if (e.Message.Contains("  * Ticket in printer"))
                {
                    _printerDispatcher.ExitCard();
                }
                else
                    _printerDispatcher.PrinterState(ref _State);
                return;
            }
            else if (_AutoState == 4)
            {
                // "(1)"
                if (e.Message.Contains("(1)"))
                {
                    _AutoState = 5;
                    _printerDispatcher.FeedCardFromFrontSlot();
                }
                else
                    _printerDispatcher.ResetDirectionDetection();
                return;
            }
            else if (_AutoState == 5)
            {
                // The feed is repeated until the printer reports a ticket inside.
                if (e.Message.Contains("  * Ticket in printer"))
                {
                    _AutoState = 6;
                    _printerDispatcher.ReadDirectionDetection();
                }
                else
                    _printerDispatcher.FeedCardFromFrontSlot();
                return;
            }
            else if (_AutoState == 6)
            {
                // Whatever message arrives here is reported as the direction-detection result
                // without checking its content.
                DoInfo(e.Message, PrinterFunc.pfDirectiondetection, -1);
                if (_IncludeLegicRead)
                {
                    _AutoState = 60;
                    // The card goes backward by 80 before the Legic read and forward by 80 in
                    // state 61, so the two moves cancel out.
                    _printerDispatcher.MoveCardBackward(80);
                }
                else
                {
                    _AutoState = 7;
                    _printerDispatcher.ExitCard();
                }
                return;
            }
            else if (_AutoState == 60)
            {
                // The reader is opened, read and closed inside this one handler call, and the
                // incoming message is not examined.
                LegicReader reader = new LegicReader();
                reader.Open(_LegicPort + ":9600");
                reader.ReadChipCardNumber();
                string Legic = reader.CardNrId;
                DoInfo("LegicNumber: " + Legic,  PrinterFunc.pfRFID, -1);
                reader.Close();
                _AutoState = 61;
                _printerDispatcher.MoveCardForward(80);
                return;
            }
            else if (_AutoState == 61)
            {
                // The reply to the forward move is not checked; ejection follows at once.
                _AutoState = 7;
                _printerDispatcher.ExitCard();
                return;
            }
            else if (_AutoState == 7)
            {
                // Ejection repeats until the printer reports it is empty. State 0 then makes the
                // next message start a new cycle with a reset.
                if (e.Message.Contains("  * No ticket in printer"))
                {
                    _AutoState = 0;
                    _printerDispatcher.PrinterState(ref _State);
                }
                else
                    _printerDispatcher.ExitCard();
                return;
            }
            // Reached only for a state value not handled above; it queries printer state without
            // changing _AutoState.
            _printerDispatcher.PrinterState(ref _State);
        }

        //**********************************************************************
        protected override void StopCommand()
        {
            base.StopCommand();
            _printerDispatcher.PrinterReset3();
        }
    }
}
