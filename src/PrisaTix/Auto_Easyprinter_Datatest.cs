/*
 * Runs an endless data round-trip test. BuildData fills a 123-byte block with counting bytes and
 * keeps their running XOR, and StartCommand sends the block. Each reply that reaches StateHandler
 * is compared against that XOR. A match sends a fresh block, so the loop runs until an error or
 * mismatch sets _AutoState to 1 or _bRun is cleared.
 */
using System;

namespace PrisaTix
{
    class Auto_EasyPrinter_DataTest : VELSATO.Printer.BasicPrinterState
    {
        /// <summary>
        /// The header stores this length in one byte, and every send covers it plus three header
        /// bytes, 123 in total.
        /// </summary>
        private const int DataLen = 120;

        private byte bCheck;
        private byte[] bData = new byte[255];

        public Auto_EasyPrinter_DataTest()
            :
            base()
        {
            MessageFilter = VELSATO.Printer.PrinterMessageEventArgs.PrinterMessageType.msgCXone;
            _AutoState = 0;
            BuildData();
        }

        protected override void StartCommand()
        {
            base.StartCommand();
            _AutoState = 0;
            _printerDispatcher.Printer.SendPrinterData(ref bData, DataLen + 3, 1, false);
        }


        protected override void ErrorHandler(object sender, VELSATO.Printer.PrinterMessageEventArgs e)
        {
            DoInfo("Error: " + e.Message, VELSATO.Printer.PrinterFunc.pfStatus, -1);
        }

        protected override void StateHandler(object sender, VELSATO.Printer.PrinterMessageEventArgs e)
        {
            if (!_bRun)
                return;
            base.StateHandler(sender, e);
            System.Threading.Thread.Sleep(1);
            if (e.Message.Contains("VLS") || e.Message.Contains("PRINT-START"))
                return;
            if (e.ErrorNumber != 0)
            {
                _AutoState = 1;
                return;
            }
            // The one-byte reply must equal the XOR from BuildData; BuildData is called only after
            // this check, because it overwrites bCheck.
            if (e.Data[0] == bCheck)
            {
                BuildData();
                _printerDispatcher.Printer.SendPrinterData(ref bData, DataLen + 3, 1, false);
            }
            else
            {
                _AutoState = 1;
            }
        }
        private int RandomNumber(int min, int max)
        {
            return new Random().Next(min, max);
        }
        private void BuildData()
        {
            bCheck = 0xA5;
            bData[0] = 0x1B;
            bData[1] = 0x41;
            bData[2] = DataLen;
            // The upper bound is exclusive, so b runs 0 to 134 and the last payload byte b + 119
            // stays at most 253 without wrapping; b = 0 gives the payload 0, 1, ..., 119.
            byte b = (byte)RandomNumber(0, 0x87);
            for (int i = 3; i < DataLen + 3; i++)
            {
                bData[i] = b;
                bCheck = (byte)(bCheck ^ b++);
            }
        }

        protected override void StopCommand()
        {
            base.StopCommand();
        }

    }
}
