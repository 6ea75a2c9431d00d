/*
 * Runs an automatic card cycle on the printer as a state machine held in _AutoState. Each status
 * answer that reaches StateHandler picks the next printer command and then asks for status again,
 * so the cycle keeps going while _bRun is true. StartCommand sets state 1 and sends the first
 * status query. StopCommand ejects the card and resets the printer.
 */
using System;
using System.Threading;
using VELSATO.Printer;

namespace PrisaTix
{
  class CxPrintCard_Auto : BasicPrinterState
  {

    private Boolean _InsertFromFrontSlot = true;
    public Boolean InsertFromFrontSlot
    {
      get { return _InsertFromFrontSlot; }
      set { _InsertFromFrontSlot = value; }
    }

    public CxPrintCard_Auto()
    {
      MessageFilter = PrinterMessageEventArgs.PrinterMessageType.msgCXone;

      _AutoState = 0;
    }

    protected override void StartCommand()
    {
      base.StartCommand();

      _AutoState = 1;
      _printerDispatcher.PrinterReset1();
      _printerDispatcher.PrinterState(ref _State);
    }

    protected override void ErrorHandler(object sender, PrinterMessageEventArgs e)
    {
      DoInfo(@"Error: " + e.Message, PrinterFunc.pfStatus, -1);
    }

    protected override void StateHandler(object sender, PrinterMessageEventArgs e)
    {
      if (!_bRun) return;

      base.StateHandler(sender, e);

      Thread.Sleep(250);

      // Answers that contain these markers are skipped: _AutoState stays the same and no new
      // status is requested.
      if (e.Message.Contains(@"VLS") || e.Message.Contains(@"PRINT-START")) return;

      // Any nonzero error resets the printer, ejects the card and sets state 0. The next answer
      // then moves the cycle on to state 1.
      if (e.ErrorNumber != 0)
      {
        _printerDispatcher.PrinterReset1();
        _printerDispatcher.ExitCard();

        _printerDispatcher.PrinterState(ref _State);

        _AutoState = 0;
        return;
      }

      if (_AutoState == 0)
      {
        _AutoState = 1;
        _printerDispatcher.PrinterState(ref _State);
      }
      else
        if (_AutoState == 1)
        {
          // State 1: if bit 0x08 of the first status byte is clear, a card is fed from the chosen
          // source and state 2 waits for it. If the bit is set, the card is ejected and state 1 is
          // checked again on the next answer.
          if ((e.Data[0] & 0x08) == 0)
          {
            if (_InsertFromFrontSlot)
              _printerDispatcher.FeedCardFromFrontSlot();
            else
              _printerDispatcher.FeedCardFromHopper();                   
                                  
            _AutoState = 2;
          }
          else
            _printerDispatcher.ExitCard();
          _printerDispatcher.PrinterState(ref _State);
        }
        else
          if (_AutoState == 2)
          {
            if ((e.Data[0] & 0x08) != 0)
            {
              // State 2 waits for bit 0x08 to be set. It then sends a zeroed two-byte buffer with
              // a count of 1 and moves to state 3.
              byte[] data = new byte[2];
              data[0] = 0;
              data[1] = 0;

              _printerDispatcher.SendPrinterData(ref data, 1, true);

              _AutoState = 3;
            }
            _printerDispatcher.PrinterState(ref _State);
          }
          else
            if (_AutoState == 3)
            {
              // State 3 keeps polling until bit 0x20 is set. It then falls back to 0, so the
              // following answer starts a new cycle.
              if ((e.Data[0] & 0x20) != 0)
              {
                _AutoState = 0;
              }
              _printerDispatcher.PrinterState(ref _State);
            }
    }

    protected override void StopCommand()
    {
      base.StopCommand();
      _printerDispatcher.ExitCard();
      _printerDispatcher.PrinterReset1();
    }

  }
}
