/*
 * Event handlers of the main form that run printer tests and read or write printer settings
 * through printerDispatcher. Most settings handlers share one pattern. They call DisableControls,
 * set WaitForAnswer before a read, and then call a Get or Set method. On a zero result they turn
 * lblMsg black, write two log lines that name comPort.Port and copy the value into its control.
 * Then they call EnableControls. The print tests feed a card, build print data with InitPrintData,
 * AddPrintArea and AddText, and finish with PrintCard. The BackgroundWorker in bg repeats a timed
 * print cycle until it is cancelled, and WaitForCard and WaitForCardExit poll the status byte
 * between steps.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Security.Cryptography;
using VELSATO.Printer;
using VELSATO.Interface;
using VELSATO.Controls;

namespace PrisaTix
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Prints a test pattern into a 40-unit band starting at numQuaneniaX. Each step runs only
        /// when the previous one returned 0. The first nonzero result stops the chain, so no card
        /// is printed and lblMsg keeps its colour. Example: numQuaneniaX = 100 gives the band
        /// 100..140, dashed lines at 110..116, 138 and 139, and letter rows at 120, 125, 130 and
        /// 135.
        /// </summary>
        private void IntercardPrintText()
        {
            // Because && short-circuits, InitPrintData is called only after FeedCardFromFrontSlot
            // returned 0.
            if ((printerDispatcher.Printer.FeedCardFromFrontSlot() == 0) && (printerDispatcher.Printer.InitPrintData() == 0))
            {
                // The erase type stays NONE unless chkEraseCardEdge is checked.
                EasyPrinterComm.EasyAreaEraseType erasetype = EasyPrinterComm.EasyAreaEraseType.NONE;
                if (chkEraseCardEdge.Checked)
                {
                    erasetype = EasyPrinterComm.EasyAreaEraseType.CARD_EDGE;
                }
                // The cast needs an EasyPrinterComm; any other printer type yields null and the
                // call throws NullReferenceException. SendEraseArea takes the 0..1160 span first
                // and AddPrintArea takes it last, so both get the same band. The uint casts throw
                // OverflowException for a negative numQuaneniaX.
                if ((printerDispatcher.Printer as EasyPrinterComm).SendEraseArea(0, 1160, (int)numQuaneniaX.Value, (int)numQuaneniaX.Value + 40, erasetype) == 0)
                    if(printerDispatcher.Printer.AddPrintArea((uint)numQuaneniaX.Value, (uint)numQuaneniaX.Value + 40, 0, 1160)==0)
                        if (printerDispatcher.Printer.AddText("--------------------------------------------------------------------------------------------------------------------------------------------------------------------", (uint)numQuaneniaX.Value + 10, 1200, true, chkRotateQuanenia.Checked, PrinterFonts.Small,false) == 0)
                            if (printerDispatcher.Printer.AddText("--------------------------------------------------------------------------------------------------------------------------------------------------------------------", (uint)numQuaneniaX.Value + 11, 1200, true, chkRotateQuanenia.Checked, PrinterFonts.Small, false) == 0)
                                if (printerDispatcher.Printer.AddText("--------------------------------------------------------------------------------------------------------------------------------------------------------------------", (uint)numQuaneniaX.Value + 12, 1200, true, chkRotateQuanenia.Checked, PrinterFonts.Small, false) == 0)
                                    if (printerDispatcher.Printer.AddText("--------------------------------------------------------------------------------------------------------------------------------------------------------------------", (uint)numQuaneniaX.Value + 13, 1200, true, chkRotateQuanenia.Checked, PrinterFonts.Small, false) == 0)
                                        if (printerDispatcher.Printer.AddText("--------------------------------------------------------------------------------------------------------------------------------------------------------------------", (uint)numQuaneniaX.Value + 14, 1200, true, chkRotateQuanenia.Checked, PrinterFonts.Small, false) == 0)
                                            if (printerDispatcher.Printer.AddText("--------------------------------------------------------------------------------------------------------------------------------------------------------------------", (uint)numQuaneniaX.Value + 15, 1200, true, chkRotateQuanenia.Checked, PrinterFonts.Small, false) == 0)
                                                if (printerDispatcher.Printer.AddText("--------------------------------------------------------------------------------------------------------------------------------------------------------------------", (uint)numQuaneniaX.Value + 16, 1200, true, chkRotateQuanenia.Checked, PrinterFonts.Small, false) == 0)
                                                    if (printerDispatcher.Printer.AddText("--------------------------------------------------------------------------------------------------------------------------------------------------------------------", (uint)numQuaneniaX.Value + 38, 1200, true, chkRotateQuanenia.Checked, PrinterFonts.Small, false) == 0)
                                                        if (printerDispatcher.Printer.AddText("--------------------------------------------------------------------------------------------------------------------------------------------------------------------", (uint)numQuaneniaX.Value + 39, 1200, true, chkRotateQuanenia.Checked, PrinterFonts.Small, false) == 0)
                                                            if (printerDispatcher.Printer.AddText("ABCDEFGHIJKLMNOPQRSTUVWXYZABCDEFGHIJKLMNOPQRSTUVW", (uint)numQuaneniaX.Value + 20, 1100, true, chkRotateQuanenia.Checked, PrinterFonts.Small, false) == 0)
                                                                if (printerDispatcher.Printer.AddText("abcdefghijklmnopqrstuvwxyz °!§$%&/()=?", (uint)numQuaneniaX.Value + 25, 1100, true, chkRotateQuanenia.Checked, PrinterFonts.Small, false) == 0)
                                                                    if (printerDispatcher.Printer.AddText("ABCDEFGHIJKLMNOPQRSTUVWXYZABCDEFGHIJKLMNOPQRSTUVW", (uint)numQuaneniaX.Value + 30, 1100, true, chkRotateQuanenia.Checked, PrinterFonts.Small, false) == 0)
                                                                        if (printerDispatcher.Printer.AddText("abcdefghijklmnopqrstuvwxyz °!§$%&/()=?", (uint)numQuaneniaX.Value + 35, 1100, true, chkRotateQuanenia.Checked, PrinterFonts.Small, false) == 0)
                                                                            if (printerDispatcher.PrintCard() == 0)
                                                                            {
                                                                                lblMsg.ForeColor = Color.Black;
                                                                            }									
            }
        }

        /// <summary>
        /// Uses the same band and chain as IntercardPrintText, but with two rows at offsets 25 and 30
        /// and rotation always off, so chkRotateQuanenia has no effect here.
        /// </summary>
        private void IntercardPrintHashes()
        {
            // Same feed-then-init guard as IntercardPrintText: a failed feed skips the whole
            // print.
            if ((printerDispatcher.Printer.FeedCardFromFrontSlot() == 0) && (printerDispatcher.Printer.InitPrintData() == 0))
            {
                EasyPrinterComm.EasyAreaEraseType erasetype = EasyPrinterComm.EasyAreaEraseType.NONE;
                if (chkEraseCardEdge.Checked)
                {
                    erasetype = EasyPrinterComm.EasyAreaEraseType.CARD_EDGE;
                }
                if ((printerDispatcher.Printer as EasyPrinterComm).SendEraseArea(0, 1160, (int)numQuaneniaX.Value, (int)numQuaneniaX.Value + 40, erasetype) == 0)
                    if (printerDispatcher.Printer.AddPrintArea((uint)numQuaneniaX.Value, (uint)numQuaneniaX.Value + 40, 0, 1160) == 0)
                        if (printerDispatcher.Printer.AddText("############################################################################################################################", (uint)numQuaneniaX.Value + 25, 1100, true, false, PrinterFonts.Small,false) == 0)
                            if (printerDispatcher.Printer.AddText("############################################################################################################################", (uint)numQuaneniaX.Value + 30, 1100, true, false, PrinterFonts.Small, false) == 0)
                                if (printerDispatcher.PrintCard() == 0)
                                {
                                    lblMsg.ForeColor = Color.Black;
                                }
            }
        }

        /// <summary>
        /// value starts as ERR and is only used after GetMaterialType returns 0. On failure the
        /// selection and the log stay unchanged, and EnableControls still runs.
        /// </summary>
        private void grpMaterialType_Read_Click(object sender, EventArgs e)
        {
            DisableControls();

            TrwMaterialType value = TrwMaterialType.ERR;
            printerDispatcher.Printer.WaitForAnswer = true;
            if (printerDispatcher.Printer.GetMaterialType(ref value) == 0)
            {
                lblMsg.ForeColor = Color.Black;
                PrinterCommandToLog("(Printer GetMaterialType: " + BasicPrinter.GetMaterialTypeName(value) + " )");
                PrinterCommandToLog("Printercommand (Printer GetMaterialType) to " + comPort.Port + "!");
                // The control is selected by the name from GetMaterialTypeName. SetMaterialType
                // maps that same text back through GetMaterialTypeValue, so read and save use one
                // set of names.
                grpMaterialType.SelectedName = BasicPrinter.GetMaterialTypeName(value);
            }

            EnableControls();
        }

        private void grpMaterialType_Save_Click(object sender, EventArgs e)
        {
            DisableControls();

            SetMaterialType(grpMaterialType.SelectedName);

            EnableControls();
        }

        /// <summary>
        /// Converts the display name back to a material value and sends it. A nonzero result only
        /// skips the log lines and shows no message.
        /// </summary>
        private void SetMaterialType(string Value)
        {
            if (printerDispatcher.Printer.SetMaterialType(BasicPrinter.GetMaterialTypeValue(Value)) == 0)
            {
                lblMsg.ForeColor = Color.Black;
                PrinterCommandToLog("(Printer SetMaterialType: " + Value + " )");
                PrinterCommandToLog("Printercommand (Printer SetMaterialType) to " + comPort.Port + "!");
            }
        }

        private void eP_DefinitionBitsExt1_Read_Click(object sender, EventArgs e)
        {
            // value stays 0 if the read fails. The control keeps its old bits because it is only
            // assigned on success.
            byte value = 0;
            DisableControls();

            printerDispatcher.Printer.WaitForAnswer = true;
            if (printerDispatcher.GetPrinterDefinitionBitsExt(ref value) == 0)
            {
                lblMsg.ForeColor = Color.Black;
                PrinterCommandToLog("(Printer DefinitionBits Extended: " + value + " )");
                PrinterCommandToLog("Printercommand (Printer DefinitionBits Extended) to " + comPort.Port + "!");

                eP_DefinitionBitsExt1.PrinterDefinitionBitsExt = value;
            }

            EnableControls();
        }

        private void eP_DefinitionBitsExt1_Send_Click(object sender, EventArgs e)
        {
            DisableControls();

            if (printerDispatcher.SetPrinterDefinitionBitsExt(eP_DefinitionBitsExt1.PrinterDefinitionBitsExt) == 0)
            {
                lblMsg.ForeColor = Color.Black;
                // Logged as two hex digits: a value of 10 is written as 0x0A.
                PrinterCommandToLog("(Printer Definition Bits Extended :: 0x" + eP_DefinitionBitsExt1.PrinterDefinitionBitsExt.ToString("X2") + " )");
                PrinterCommandToLog("Printercommand (Printer Definition Bits Extended) to " + comPort.Port + "!");
            }
            else
            {
                // Unlike the other setters in this form, a failed send here also shows a message
                // box.
                MessageBox.Show("Error: setting definition bits!");
            }

            EnableControls();
        }

        private void grpHeadPosition_Read_Click(object sender, EventArgs e)
        {
            int value = 0;
            DisableControls();

            printerDispatcher.Printer.WaitForAnswer = true;
            if (printerDispatcher.Printer.GetFactoryHeadPositionOffset(ref value) == 0)
            {
                lblMsg.ForeColor = Color.Black;
                PrinterCommandToLog("(Printer GetFactoryHeadPositionOffset: " + value + " )");
                PrinterCommandToLog("Printercommand (Printer GetFactoryHeadPositionOffset) to " + comPort.Port + "!");

                grpHeadPosition.ValueText = value.ToString();

            }

            EnableControls();
        }

        private void grpHeadPosition_Save_Click(object sender, EventArgs e)
        {
            int value = 0;
            // An unparsable text returns before DisableControls, so on that path nothing is
            // disabled and nothing needs re-enabling.
            if (ConvertTextToInt(grpHeadPosition.ValueText, ref value) == false)
                return;


            DisableControls();

            if (printerDispatcher.Printer.SetFactoryHeadPositionOffset(value) == 0)
            {
                lblMsg.ForeColor = Color.Black;
                PrinterCommandToLog("(Printer SetFactoryHeadPositionOffset: " + value + " )");
                PrinterCommandToLog("Printercommand (Printer SetFactoryHeadPositionOffset) to " + comPort.Port + "!");
            }

            EnableControls();
        }

        /// <summary>
        /// Prints two short rows at 40 and 50 inside the area 0..86 by 250..700. It uses the same
        /// stop-at-first-nonzero chain as the other print tests.
        /// </summary>
        private void btnSELSATRO_Fetch2Cards_Click(object sender, EventArgs e)
        {

            PrinterCommandToLog("Print Fetch to " + comPort.Port + "!");

            if (printerDispatcher.Printer.FeedCardFromFrontSlot() == 0)
                if (printerDispatcher.Printer.InitPrintData() == 0)
                    if (printerDispatcher.Printer.AddPrintArea(0,86,250,700)==0)
                        if (printerDispatcher.Printer.AddText("ABCDEF",40, 400, true, false, PrinterFonts.Small, false) == 0)
                            if (printerDispatcher.Printer.AddText("abcdef", 50, 400, true, false, PrinterFonts.Small, false) == 0)
                                if (printerDispatcher.PrintCard() == 0)
                                {
                                    lblMsg.ForeColor = Color.Black;
                                }

            EnableControls();
        }

        private void btnReadPhState_Click(object sender, EventArgs e)
        {
            string value = "";
            DisableControls();

            printerDispatcher.Printer.WaitForAnswer = true;
            if (printerDispatcher.Printer.GetPrintheadState(ref value) == 0)
            {
                lblMsg.ForeColor = Color.Black;
                PrinterCommandToLog("(Printer GetPrintheadState: " + value + " )");
                PrinterCommandToLog("Printercommand (Printer GetPrintheadState) to " + comPort.Port + "!");

                // The printhead state text is shown as returned by GetPrintheadState.
                txtPhState.Text = value.ToString();

            }

            EnableControls();
        }


        private void tgbPrintheadCorrectionOffset_Read_Click(object sender, EventArgs e)
        {
            int value = 0;
            DisableControls();

            printerDispatcher.Printer.WaitForAnswer = true;
            if (printerDispatcher.Printer.GetPrintEnergyPrintheadCorrectionOffset(ref value) == 0)
            {
                lblMsg.ForeColor = Color.Black;
                PrinterCommandToLog("(Printer GetPrintEnergyPrintheadCorrectionOffset: " + value + " )");
                PrinterCommandToLog("Printercommand (Printer GetPrintEnergyPrintheadCorrectionOffset) to " + comPort.Port + "!");

                // The offset is written into the control only on success; after a failed read the
                // control keeps its previous text.
                tgbPrintheadCorrectionOffset.ValueText = value.ToString();
            }

            EnableControls();
        }

        /// <summary>
        /// Runs on every change of the trackbar value, so each step of a drag sends its own
        /// SetEraseTemperatur call.
        /// </summary>
        private void tbEraseTemp_ValueChanged(object sender, EventArgs e)
        {
            int value = tbEraseTemp.Value;
            DisableControls();

            printerDispatcher.Printer.WaitForAnswer = true;
            // Needs an EasyPrinterComm, as in IntercardPrintText.
            if ((printerDispatcher.Printer as EasyPrinterComm).SetEraseTemperatur(value) == 0)
            {
                lblMsg.ForeColor = Color.Black;
                PrinterCommandToLog("(Printer SetEraseTemperatur: " + value + " )");
                PrinterCommandToLog("Printercommand (Printer SetEraseTemperatur) to " + comPort.Port + "!");
            }

            EnableControls();
        }

        /// <summary>
        /// Unlike the chained tests, no return code is checked here, so every step runs even after
        /// an earlier failure. It adds five identical text rows at 10 to 50 and a bitmap at 10,600
        /// inside the area 0..48 by 100..999.
        /// </summary>
        private void btnPrintGraphiktestSmart_Click(object sender, EventArgs e)
        {
            printerDispatcher.Printer.InitPrintData();
            printerDispatcher.Printer.AddPrintArea(0,48,100,999);
            printerDispatcher.Printer.AddText("DALDALIO Logo Test: ",10,500,true,false,PrinterFonts.Medium,false);
            printerDispatcher.Printer.AddText("DALDALIO Logo Test: ",20,500,true,false,PrinterFonts.Medium, false);
            printerDispatcher.Printer.AddText("DALDALIO Logo Test: ",30,500,true,false,PrinterFonts.Medium, false);
            printerDispatcher.Printer.AddText("DALDALIO Logo Test: ",40,500,true,false,PrinterFonts.Medium, false);
            printerDispatcher.Printer.AddText("DALDALIO Logo Test: ",50,500,true,false,PrinterFonts.Medium, false);

           // The Bitmap constructor throws ArgumentException when the file cannot be found, and
           // this handler does not catch it.
           System.Drawing.Bitmap logo = new Bitmap("D:\\mvvlogosicher.bmp");

			// Rotate90FlipX turns the image 90 degrees clockwise and then mirrors it horizontally
			// before it is added.
			logo.RotateFlip(RotateFlipType.Rotate90FlipX);

            printerDispatcher.Printer.AddBitmap(10, 600, logo, 12, 96, VELSATO.Imaging.Ditheringalgorithm.None);
            // The bitmap is disposed before PrintCard, so its pixels must already have been taken
            // over during AddBitmap.
            logo.Dispose();

            printerDispatcher.PrintCard();
        }

        /// <summary>
        /// Acts as a start/stop toggle. While bg is null it starts a worker and relabels the button
        /// Stop. Otherwise it only requests cancellation. bg is cleared only in bg_Completed_Print,
        /// so a second Stop click before the worker ends just repeats the cancel request.
        /// </summary>
        private void btnQUARALIO_Click(object sender, EventArgs e)
        {
            printerDispatcher.Printer.WaitForAnswer = true;
            if (bg == null)
            {
                btnQUARALIO.Text = "Stop";
                bg = new BackgroundWorker();
                bg.WorkerSupportsCancellation = true;

                

                bg.DoWork += new DoWorkEventHandler(bg_DoWork_Print);
                bg.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bg_Completed_Print);

                // The checkbox is read once and passed as the worker argument, so changing it
                // later has no effect on a running loop.
                bg.RunWorkerAsync(chkQUARALIOTogglePosition.Checked);
            }
            else
            {
                btnQUARALIO.Text = "Start";
                bg.CancelAsync();
                
            }
        }

        /// <summary>
        /// Runs after DoWork returns. Setting bg to null lets the next click create a fresh worker.
        /// </summary>
        void bg_Completed_Print(object sender, RunWorkerCompletedEventArgs e)
        {

            bg.Dispose();
            bg = null;
        }
        void bg_DoWork_Print(object sender, DoWorkEventArgs e)
        {
            // Cancellation is checked only between whole cycles and inside the two wait loops.
            // After a Stop click, the current cycle's fixed sleeps still run to the end.
            while (bg.CancellationPending == false)
            {
                // e.Argument is the boolean boxed by RunWorkerAsync; the cast would throw for any
                // other type.
                PrintQUARALIO((bool)e.Argument);
            }


            // After the loop, the wait flag is cleared and the card still in the printer is
            // ejected.
            bfWaitForCard = false;

            printerDispatcher.Printer.ExitCard();


        }

        /// <summary>
        /// Polls PrinterState every 500 ms until bit 0x08 of the returned byte is set or
        /// cancellation is requested. A nonzero return from PrinterState is treated like an unset
        /// bit. v is reset to 0 before each call so every check starts from 0.
        /// </summary>
        private void WaitForCard()
        {
            byte v;
            bfWaitForCard = true;
            while (bfWaitForCard && !bg.CancellationPending)
            {
                v = 0;
                if (printerDispatcher.Printer.PrinterState(ref v) == 0)
                {
                    if ((v & 0x08) > 0)
                        bfWaitForCard = false;
                    else
                        Thread.Sleep(500);
                }
                else
                    Thread.Sleep(500);
            }
        }
        /// <summary>
        /// Uses the same polling, but ends only when the low four bits are all clear. For example,
        /// a status of 0x20 ends the wait, while 0x28 keeps it waiting because 0x28 &amp; 0x0F is
        /// 0x08.
        /// </summary>
        private void WaitForCardExit()
        {
            byte v;
            bfWaitForCard = true;
            while (bfWaitForCard && !bg.CancellationPending)
            {
                v = 0;
                if (printerDispatcher.Printer.PrinterState(ref v) == 0)
                {
                    if ((v & 0x0F) == 0)
                        bfWaitForCard = false;
                    else
                        Thread.Sleep(500);
                }
                else
                    Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Runs one cycle: feed from the front slot and wait for the card. Unless cancelled, it
        /// pauses, optionally toggles the card position, and prints the current time in the area
        /// 60..70 by 100..550. It then waits for the card to leave. Return codes are ignored, and
        /// any exception becomes a message box, after which the DoWork loop starts the next cycle.
        /// </summary>
        private void PrintQUARALIO(bool TogglePosition = false)
        {
            try
            {
                if (printerDispatcher.Printer != null)
                {

                    printerDispatcher.Printer.FeedCardFromFrontSlot();
                    WaitForCard();

                    if (!bg.CancellationPending)
                    {
                        // For QUARALIO Serie 140 wait
                        Thread.Sleep(3000);

                        if (TogglePosition)
                        {
                            (printerDispatcher.Printer as VELSATO.Printer.EasyPrinterComm).ToggleCardPeripherialPosition();
                            Thread.Sleep(6000);
                        }

                        printerDispatcher.Printer.InitPrintData();
                        printerDispatcher.Printer.AddPrintArea(60, 70, 100, 550);
                        // The time comes from ToLongTimeString, so its format follows the current
                        // culture.
                        printerDispatcher.Printer.AddText(DateTime.Now.ToLongTimeString(), 68, 400, false, false, PrinterFonts.Medium, false);
                        printerDispatcher.Printer.PrintCard();
                    }
                    // Called even after cancellation, but its loop checks CancellationPending
                    // first and then returns at once.
                    WaitForCardExit();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Error: " + err.Message);
            }
        }


        #region Cloud-Gateway
        private void grpGateway_Read_Click(object sender, EventArgs e)
        {
            string value = "";
            DisableControls();

            printerDispatcher.Printer.WaitForAnswer = true;
            if (printerDispatcher.GetPrinterGW(ref value) == 0)
            {
                lblMsg.ForeColor = Color.Black;
                PrinterCommandToLog("(Printer Gateway: " + value + " )");
                PrinterCommandToLog("Printercommand (Printer Gateway) to " + comPort.Port + "!");

                // The gateway text is shown exactly as returned, and only when the read succeeds.
                grpGateway.ValueText = value;

            }

            EnableControls();
        }

        private void grpGateway_Save_Click(object sender, EventArgs e)
        {
            DisableControls();

            // The text is sent as typed in grpGateway and logged the same way on success.
            if (printerDispatcher.SetPrinterGW(grpGateway.ValueText) == 0)
            {
                lblMsg.ForeColor = Color.Black;
                PrinterCommandToLog("(Printer Gateway: " + grpGateway.ValueText + " )");
                PrinterCommandToLog("Printercommand (Gateway) to " + comPort.Port + "!");
            }

            EnableControls();
        }



        #endregion



    }
}
