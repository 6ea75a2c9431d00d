/*
 * Runs an endless card cycle on an EasyPrinterComm device: it feeds a card from the hopper, reads
 * an AD value, prints a timestamped line over the full print area, reads the AD value again, logs
 * both readings and starts over. StartCommand resets the printer and asks for status. Each
 * msgCXone reply that the base class passes to StateHandler moves _AutoState on by one step, and
 * most steps end with another status request, so the printer's replies drive the loop. A reply
 * with a nonzero error number resets the printer, ejects the card and returns to state 0.
 * StopCommand first stops the base timer, then ejects the card and resets the printer.
 */
using System;
using System.Threading;
using VELSATO;
using System.Drawing;
using System.IO;

using VELSATO.Printer;
using VELSATO.Imaging;

namespace PrisaTix
{
   class Auto_EasyPrinter_PrintCard : BasicPrinterState
   {
      /// <summary>
      /// Passed by ref to GetAdValue; the log lines are built from the reply's Data bytes, not from
      /// this field.
      /// </summary>
      private int _AdValue = 0;
      /// <summary>
      /// Count of finished cards. LogPostADValue raises it before writing, so the two lines for one
      /// card differ by one: the first card logs 0 before printing and 1 after.
      /// </summary>
      private int _CardNumber = 0;

      private bool _InsertFromFrontSlot = true;
      public bool InsertFromFrontSlot
      {
         get { return _InsertFromFrontSlot; }
         set { _InsertFromFrontSlot = value; }
      }


      public Auto_EasyPrinter_PrintCard()
         : base()
      {
         // Only msgCXone replies reach StateHandler. If the filter were left at msgNone, the base
         // class would throw on every tick that has a queued message.
         MessageFilter = PrinterMessageEventArgs.PrinterMessageType.msgCXone;
         _AutoState = 0;
         _CardNumber = 0;
      }

      protected override void StartCommand()
      {
         base.StartCommand();

         _AutoState = 1;

         // The job starts from a reset printer in state 1, so the first status reply goes straight
         // to the feed step.
         _printerDispatcher.PrinterReset1();
         _printerDispatcher.PrinterState(ref _State);
      }

      /// <summary>
      /// Errors are only reported here. Recovery happens in StateHandler, which the base class
      /// still calls for error replies while HandleStateAfterError is true, as it is by default.
      /// </summary>
      protected override void ErrorHandler(object sender, PrinterMessageEventArgs e)
      {
         DoInfo("Error: " + e.Message, PrinterFunc.pfStatus);
      }


      protected override void StateHandler(object sender, PrinterMessageEventArgs e)
      {
         // Replies still queued after StopPrintJob cleared _bRun are dropped.
         if (!_bRun)
            return;
         base.StateHandler(sender, e);

         // This runs on the base timer thread, and the timer is off during a tick, so the pause
         // delays the next queued reply by 10 ms.
         Thread.Sleep(10);

         // A reply whose text contains VLS or PRINT-START leaves the state unchanged and sends no
         // request, so the machine waits for the next reply. This check comes before the error
         // check, so such a reply is not recovered even when it carries an error number.
         if (e.Message.Contains("VLS") || e.Message.Contains("PRINT-START"))
             return;
         // On any error the printer is reset, the card ejected and status requested; state 0 then
         // moves to 1 on the next reply and the feed is tried again.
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
            return;
         }
         else if (_AutoState == 1)
         {   //Karte vorzeihen -> Karte darf nicht vorhanden sein ohne Karte messen, erste vorhandene Karte messen
             // Bit value 8 of the first data byte decides the step. When it is clear, a card is
             // fed from the hopper and the machine waits in state 11. When it is set, the card is
             // ejected and the state stays 1, so the check repeats on the next status reply.
             if ((e.Data[0] & 8) == 0)
             {
                 _printerDispatcher.FeedCardFromHopper();
                 _AutoState = 11;
             }
             else
                 _printerDispatcher.ExitCard();
             _printerDispatcher.PrinterState(ref _State);
             return;
         }
         else if (_AutoState == 11)
         {
             // State 11 polls status until bit value 8 is set, then requests the AD value with 4
             // as given. No status request follows, so state 2 logs the Data of whatever msgCXone
             // reply arrives next.
             if ((e.Data[0] & 8) != 0)
             {
                 _printerDispatcher.GetAdValue(ref _AdValue, 4);
                 _AutoState = 2;
             }
             else
                 _printerDispatcher.PrinterState(ref _State);
             return;
         }
         else if (_AutoState == 2)
         {   //Karte vorhanden -> Text drucken
             // Logs the reading taken before printing, then builds the print data and prints it.
             LogPreADValue(e);
             EraseCard();
             ((EasyPrinterComm)_printerDispatcher.Printer).PrintCard();
             _AutoState = 3;
             _printerDispatcher.PrinterState(ref _State);
             return;
         }
         else if (_AutoState == 3)
         {
             // Polls status until bit value 32 of the first data byte is set, then asks for the
             // second AD value; the next reply is handled by state 31.
             if ((e.Data[0] & 32) != 0)
             {
                 _printerDispatcher.GetAdValue(ref _AdValue, 4);
                 _AutoState = 31;
             }
             else
                 _printerDispatcher.PrinterState(ref _State);
             return;
         }
         else if (_AutoState == 31)
         {

             // Logs the reading taken after printing and returns to state 0, so the next reply
             // starts another card.
             LogPostADValue(e);
             _AutoState = 0;
             _printerDispatcher.PrinterState(ref _State);
             return;
         }
      }

      /// <summary>
      /// Sets a print area and adds the bitmap only if D:\CARD.bmp exists; without the file, the
      /// print data holds just the area.
      /// </summary>
      private void FormatImageCard()
      {
         _printerDispatcher.Printer.InitPrintData();
         _printerDispatcher.Printer.AddPrintArea(0, 0x60, 100, 1150);


         if (File.Exists("D:\\CARD.bmp"))
            _printerDispatcher.Printer.AddBitmap(0, 125, new Bitmap("D:\\CARD.bmp"), 84, 1000, Ditheringalgorithm.None);
      }
      /// <summary>
      /// Fills the print data with rows of repeated characters at positions 5 to 85 in steps of 5.
      /// Every row uses 1100 as its third argument, and large and small fonts are mixed.
      /// </summary>
      private void FormatTextCard()
      {
         ((EasyPrinterComm)_printerDispatcher.Printer).InitPrintData();
         ((EasyPrinterComm)_printerDispatcher.Printer).AddText("AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA", 5, 1100, true, false, PrinterFonts.Large, false);
         ((EasyPrinterComm)_printerDispatcher.Printer).AddText("BBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBB", 10, 1100, true, false, PrinterFonts.Large, false);
         ((EasyPrinterComm)_printerDispatcher.Printer).AddText("CCCCCCCCCCCCCCCCCCCCCCCCCCCCCCCCC", 15, 1100, true, false, PrinterFonts.Small, false);
         ((EasyPrinterComm)_printerDispatcher.Printer).AddText("DDDDDDDDDDDDDDDDDDDDDDDDDDDDDDDDD", 20, 1100, true, false, PrinterFonts.Large, false);

         ((EasyPrinterComm)_printerDispatcher.Printer).AddText("EEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEE", 25, 1100, true, false, PrinterFonts.Large, false);
         ((EasyPrinterComm)_printerDispatcher.Printer).AddText("FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF", 30, 1100, true, false, PrinterFonts.Small, false);
         ((EasyPrinterComm)_printerDispatcher.Printer).AddText("GGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGG", 35, 1100, true, false, PrinterFonts.Large, false);
         ((EasyPrinterComm)_printerDispatcher.Printer).AddText("HHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHH", 40, 1100, true, false, PrinterFonts.Large, false);
         ((EasyPrinterComm)_printerDispatcher.Printer).AddText("IIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIII", 45, 1100, true, false, PrinterFonts.Large, false);

         ((EasyPrinterComm)_printerDispatcher.Printer).AddText("------------------------------------------------------------------------------------------------------------------------------------", 50, 1100, true, false, PrinterFonts.Small, false);
         ((EasyPrinterComm)_printerDispatcher.Printer).AddText("_______________________________________________", 55, 1100, true, false, PrinterFonts.Large, false);
         ((EasyPrinterComm)_printerDispatcher.Printer).AddText("##################################################", 60, 1100, true, false, PrinterFonts.Large, false);
         ((EasyPrinterComm)_printerDispatcher.Printer).AddText("....................................................................................................................................", 65, 1100, true, false, PrinterFonts.Small, false);

         ((EasyPrinterComm)_printerDispatcher.Printer).AddText("LLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLL", 70, 1100, true, false, PrinterFonts.Large, false);
         ((EasyPrinterComm)_printerDispatcher.Printer).AddText("MMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMM", 75, 1100, true, false, PrinterFonts.Large, false);
         ((EasyPrinterComm)_printerDispatcher.Printer).AddText("OOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOO", 80, 1100, true, false, PrinterFonts.Large, false);
         ((EasyPrinterComm)_printerDispatcher.Printer).AddText(";;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;", 85, 1100, true, false, PrinterFonts.Large, false);

      }
      /// <summary>
      /// Builds two blocks of five short rows, at positions 25 to 45 with 300 and at 55 to 75 with
      /// 900, without calling AddPrintArea.
      /// </summary>
      private void FormatTextCardPart()
      {
         ((EasyPrinterComm)_printerDispatcher.Printer).InitPrintData();
         ((EasyPrinterComm)_printerDispatcher.Printer).AddText("AAAAA", 25, 300, true, false, PrinterFonts.Large, false);
         ((EasyPrinterComm)_printerDispatcher.Printer).AddText("MMMMM", 30, 300, true, false, PrinterFonts.Large, false);
         ((EasyPrinterComm)_printerDispatcher.Printer).AddText("|||||", 35, 300, true, false, PrinterFonts.Small, false);
         ((EasyPrinterComm)_printerDispatcher.Printer).AddText(".....", 40, 300, true, false, PrinterFonts.Large, false);
         ((EasyPrinterComm)_printerDispatcher.Printer).AddText(";;;;;", 45, 300, true, false, PrinterFonts.Large, false);

         ((EasyPrinterComm)_printerDispatcher.Printer).AddText("AAAAA", 55, 900, true, false, PrinterFonts.Large, false);
         ((EasyPrinterComm)_printerDispatcher.Printer).AddText("MMMMM", 60, 900, true, false, PrinterFonts.Large, false);
         ((EasyPrinterComm)_printerDispatcher.Printer).AddText("|||||", 65, 900, true, false, PrinterFonts.Small, false);
         ((EasyPrinterComm)_printerDispatcher.Printer).AddText(".....", 70, 900, true, false, PrinterFonts.Large, false);
         ((EasyPrinterComm)_printerDispatcher.Printer).AddText(";;;;;", 75, 900, true, false, PrinterFonts.Large, false);
      }
      /// <summary>
      /// Uses the same rows as FormatTextCardPart but swaps 300 and 900 between the blocks, after
      /// setting a print area whose last argument is 300.
      /// </summary>
      private void FormatTextCardPart1()
      {
         ((EasyPrinterComm)_printerDispatcher.Printer).InitPrintData();
         ((EasyPrinterComm)_printerDispatcher.Printer).AddPrintArea(0, 0x60, 100, 300);

         ((EasyPrinterComm)_printerDispatcher.Printer).AddText("AAAAA", 25, 900, true, false, PrinterFonts.Large, false);
         ((EasyPrinterComm)_printerDispatcher.Printer).AddText("MMMMM", 30, 900, true, false, PrinterFonts.Large, false);
         ((EasyPrinterComm)_printerDispatcher.Printer).AddText("|||||", 35, 900, true, false, PrinterFonts.Small, false);
         ((EasyPrinterComm)_printerDispatcher.Printer).AddText(".....", 40, 900, true, false, PrinterFonts.Large, false);
         ((EasyPrinterComm)_printerDispatcher.Printer).AddText(";;;;;", 45, 900, true, false, PrinterFonts.Large, false);

         ((EasyPrinterComm)_printerDispatcher.Printer).AddText("AAAAA", 55, 300, true, false, PrinterFonts.Large, false);
         ((EasyPrinterComm)_printerDispatcher.Printer).AddText("MMMMM", 60, 300, true, false, PrinterFonts.Large, false);
         ((EasyPrinterComm)_printerDispatcher.Printer).AddText("|||||", 65, 300, true, false, PrinterFonts.Small, false);
         ((EasyPrinterComm)_printerDispatcher.Printer).AddText(".....", 70, 300, true, false, PrinterFonts.Large, false);
         ((EasyPrinterComm)_printerDispatcher.Printer).AddText(";;;;;", 75, 300, true, false, PrinterFonts.Large, false);
      }

      /// <summary>
      /// Only builds print data and sends nothing: the full area, as in FormatImageCard, plus one
      /// line of "ERASED: " and the short time, for example "ERASED: 14:05" under a 24-hour
      /// culture.
      /// </summary>
      private void EraseCard()
      {
         ((EasyPrinterComm)_printerDispatcher.Printer).InitPrintData();
         ((EasyPrinterComm)_printerDispatcher.Printer).AddPrintArea(0, 0x60, 100, 1150);

         ((EasyPrinterComm)_printerDispatcher.Printer).AddText("ERASED: " + System.DateTime.Now.ToShortTimeString(), 55, 700, true, false, PrinterFonts.Large, false);
      }

      private void LogPreADValue(PrinterMessageEventArgs e)
      {
         // Line shape is number;time;data; with an empty fourth field, for example
         // "0;14:05:10;<data>;".
         string msg = _CardNumber.ToString() + ";" + System.DateTime.Now.ToLongTimeString()
                    + ";" + StringUtils.ByteArrayToString(e.Data) + ";";
         DoInfo(msg, PrinterFunc.pfADValue);
      }
      private void LogPostADValue(PrinterMessageEventArgs e)
      {
         // Raises the counter before use and leaves the third field empty, so the pre-print and
         // post-print data land in separate columns, for example "1;14:05:20;;<data>".
         string msg = (++_CardNumber).ToString() + ";" + System.DateTime.Now.ToLongTimeString()
                    + ";;" + StringUtils.ByteArrayToString(e.Data);
         DoInfo(msg, PrinterFunc.pfADValue);
      }

      protected override void StopCommand()
      {
         // The base call stops the timer and waits for a running tick, so unless that wait times
         // out no StateHandler step can send a command during the eject and reset.
         base.StopCommand();

         _printerDispatcher.ExitCard();
         _printerDispatcher.PrinterReset1();
      }

   }
}
