/*
 * Event handlers for a Windows Forms printer test tool that drive a card printer through the
 * shared printerDispatcher: test print layouts, magnetic and RFID reads, reading and saving
 * printer settings and counters, and a chart of the direction-detection sensor. Most handlers call
 * DisableControls, switch Printer.WaitForAnswer on before a read, and compare the dispatcher's int
 * result with PrinterErrorList.ERR_NONE. On success they set lblMsg black, write two lines through
 * PrinterCommandToLog and copy any value into a grouped control, then call EnableControls. The
 * printerAutoTest field is shared by the two automatic-test buttons, so only one of those tests
 * can run at a time. chartSensor's named series are filled by ShowChart and shown or hidden by the
 * checklist handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using VELSATO.Interface;
using VELSATO.Printer;
using VELSATO.Controls;
using VELSATO.Misc;
using VELSATO.Imaging;

using PrisaTix.Properties;

using System.Drawing.Imaging;
using System.Windows.Forms.DataVisualization.Charting;



namespace PrisaTix
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Queues nine short text lines on one card. y drops from 900 to 100 in steps of 100 while
        /// x rises from 10 to 50 in steps of 5. The &amp;&amp; chain short-circuits, so the first
        /// call that does not return ERR_NONE stops the rest, and PrintCard runs only if
        /// InitPrintData and all nine AddText calls succeeded. lblMsg turns black only when the
        /// whole chain succeeds. This handler calls EnableControls without first calling
        /// DisableControls.
        /// </summary>
        private void btnPosition180_Click(object sender, EventArgs e)
        {
            PrinterCommandToLog("Print Font to " + comPort.Port + "!");

            if ((printerDispatcher.Printer.InitPrintData() == (int)PrinterErrorList.ERR_NONE)
               && (printerDispatcher.Printer.AddText("I 900", 10, 900, true, true) == (int)PrinterErrorList.ERR_NONE)
               && (printerDispatcher.Printer.AddText("I 800", 15, 800, true, true) == (int)PrinterErrorList.ERR_NONE)
               && (printerDispatcher.Printer.AddText("I 700", 20, 700, true, true) == (int)PrinterErrorList.ERR_NONE)
               && (printerDispatcher.Printer.AddText("I 600", 25, 600, true, true) == (int)PrinterErrorList.ERR_NONE)
               && (printerDispatcher.Printer.AddText("I 500", 30, 500, true, true) == (int)PrinterErrorList.ERR_NONE)
               && (printerDispatcher.Printer.AddText("I 400", 35, 400, true, true) == (int)PrinterErrorList.ERR_NONE)
               && (printerDispatcher.Printer.AddText("I 300", 40, 300, true, true) == (int)PrinterErrorList.ERR_NONE)
               && (printerDispatcher.Printer.AddText("I 200", 45, 200, true, true) == (int)PrinterErrorList.ERR_NONE)
               && (printerDispatcher.Printer.AddText("I 100", 50, 100, true, true) == (int)PrinterErrorList.ERR_NONE)
               && (printerDispatcher.PrintCard() == (int)PrinterErrorList.ERR_NONE))
            {
                lblMsg.ForeColor = Color.Black;
            }

            EnableControls();
        }

        /// <summary>
        /// Reads the JIS_II magnetic track into magData through the dispatcher and shows the result
        /// in txtMagData.
        /// </summary>
        void btnMagRead_Click(object sender, EventArgs e)
        {
            string magData = "";

            DisableControls();

            // WaitForAnswer is switched on only around the read. It is switched back off
            // afterwards on both the success and the failure path.
            printerDispatcher.Printer.WaitForAnswer = true;


            if (printerDispatcher.ReadMagnetData(MagnetTrack.JIS_II, ref magData) == (int)PrinterErrorList.ERR_NONE)
            {
                lblMsg.ForeColor = Color.Black;
                PrinterCommandToLog("(Printer Magdata: " + magData + " )");
                PrinterCommandToLog("Printercommand (Read MagData) to " + comPort.Port + "!");

                txtMagData.Text = magData.ToString();

            }
            else
            {
                // On a failed read the text box shows "000" rather than keeping the previous
                // card's data, so old data is not mistaken for a new read.
                txtMagData.Text = "000";
            }

            printerDispatcher.Printer.WaitForAnswer = false;

            EnableControls();
        }

        /// <summary>
        /// Delegates to the shared EnablePrinter routine, which the sensor tab's enable button also
        /// uses.
        /// </summary>
        private void btnMagEnable_Click(object sender, EventArgs e)
        {
            EnablePrinter();
        }

        /// <summary>
        /// Delegates to the shared ExitCard routine, which the sensor tab's exit button also uses.
        /// </summary>
        private void btnMagExit_Click(object sender, EventArgs e)
        {
            ExitCard();
        }

        /// <summary>
        /// One button both starts and cancels the data test. A null printerAutoTest means no test
        /// is running. The field is shared with the state-loop test below, so a click while the
        /// other test runs does nothing.
        /// </summary>
        private void btnDataTest_Click(object sender, EventArgs e)
        {
            if (printerAutoTest == null)
            {
                printerAutoTest = new Auto_EasyPrinter_DataTest();
                printerAutoTest.PrinterDisp = printerDispatcher;

                printerAutoTest.StartPrintJob();

                btnDataTest.Text = "Cancel";
            }
            else if (printerAutoTest is Auto_EasyPrinter_DataTest)
            {
                // The running test is told to stop before the field is cleared. The next click
                // then sees null and starts a fresh test object.
                printerAutoTest.StopPrintJob();

                if (printerAutoTest != null)
                {
                    printerAutoTest = null;
                }


                btnDataTest.Text = "Start";
            }

        }

        /// <summary>
        /// Mirrors btnDataTest_Click with a state-loop test in the same printerAutoTest field. If a
        /// data test is running, the field is neither null nor a state-loop test, so the click
        /// falls through both branches and changes nothing.
        /// </summary>
        private void btnStateLoop_Click(object sender, EventArgs e)
        {
            if (printerAutoTest == null)
            {
                printerAutoTest = new Auto_EasyPrinter_StateLoop();
                printerAutoTest.PrinterDisp = printerDispatcher;

                printerAutoTest.StartPrintJob();

                // The button text shows what the next click will do: "Cancel" while the test runs,
                // and "Start" again after it is stopped.
                btnStateLoop.Text = "Cancel";
            }
            else if (printerAutoTest is Auto_EasyPrinter_StateLoop)
            {
                printerAutoTest.StopPrintJob();

                if (printerAutoTest != null)
                {
                    printerAutoTest = null;
                }


                btnStateLoop.Text = "Start";
            }
        }

        /// <summary>
        /// Reads the RFID card number through the dispatcher into txtReadRFID. On failure the text
        /// box keeps its previous content.
        /// </summary>
        private void btnPrinterRfid_Click(object sender, EventArgs e)
        {
            DisableControls();

            PrinterCommandToLog("Read Printer Rfid Command to " + comPort.Port + "!");

            string cardNumber = "";

            // WaitForAnswer is set here but not cleared in this handler.
            printerDispatcher.Printer.WaitForAnswer = true;

            if (printerDispatcher.ReadRfidCardNumber(ref cardNumber) == (int)PrinterErrorList.ERR_NONE)
            {
                txtReadRFID.Text = cardNumber;
                lblMsg.ForeColor = Color.Black;
            }


            EnableControls();
        }

        /// <summary>
        /// Reads the printer's subnet mask as a string and shows it in the grpSubnetMask group. The
        /// control is updated only on ERR_NONE.
        /// </summary>
        private void grpSubnetMask_Read_Click(object sender, EventArgs e)
        {

            string Value = "";

            DisableControls();

            printerDispatcher.Printer.WaitForAnswer = true;

            if (printerDispatcher.GetPrinterSubnetMask(ref Value) == (int)PrinterErrorList.ERR_NONE)
            {
                lblMsg.ForeColor = Color.Black;
                PrinterCommandToLog("(Printer Subnetmask: " + Value.ToString() + " )");
                PrinterCommandToLog("Printercommand (Printer Subnetmask) to " + comPort.Port + "!");

                grpSubnetMask.ValueText = Value.ToString();
            }

            EnableControls();
        }

        /// <summary>
        /// Sends the text of grpSubnetMask exactly as typed. No format check is made in this
        /// handler, so any check is up to SetPrinterSubnetMask or the printer.
        /// </summary>
        private void grpSubnetMask_Save_Click(object sender, EventArgs e)
        {
            DisableControls();

            if (printerDispatcher.SetPrinterSubnetMask(grpSubnetMask.ValueText) == (int)PrinterErrorList.ERR_NONE)
            {
                lblMsg.ForeColor = Color.Black;
                PrinterCommandToLog("(Printer Subnetmask: " + grpSubnetMask.ValueText + " )");
                PrinterCommandToLog("Printercommand (Printer Subnetmask) to " + comPort.Port + "!");
            }

            EnableControls();
        }

        /// <summary>
        /// Passes the selected display name of the chip reader group to SetChipreaderType, between
        /// disabling and re-enabling the controls.
        /// </summary>
        private void grpChipreadertype_Save_Click(object sender, EventArgs e)
        {
            DisableControls();

            SetChipreaderType(grpChipreadertype.SelectedName);

            EnableControls();
        }

        /// <summary>
        /// Converts a chip reader display name into the printer's internal option value with
        /// Printer.GetInternalOptionValue, then sends it. Both the chip reader save button and the
        /// registration dialog use it. It does not disable or re-enable controls itself, so callers
        /// must do that.
        /// </summary>
        private void SetChipreaderType(string Value)
        {
            if (printerDispatcher.SetChipreaderType(printerDispatcher.Printer.GetInternalOptionValue(Value)) == (int)PrinterErrorList.ERR_NONE)
            {
                lblMsg.ForeColor = Color.Black;
                PrinterCommandToLog("(Printer SetChipreaderType: " + Value + " )");
                PrinterCommandToLog("Printercommand (Printer SetChipreaderType) to " + comPort.Port + "!");
            }
        }

        /// <summary>
        /// Reads the chip reader type as a byte code. Printer.GetInternalOptionName maps it back to
        /// the same display names that SetChipreaderType accepts, which keeps a read followed by a
        /// save consistent.
        /// </summary>
        private void grpChipreadertype_Read_Click(object sender, EventArgs e)
        {
            DisableControls();

            byte Value = 0;

            printerDispatcher.Printer.WaitForAnswer = true;

            if (printerDispatcher.GetChipreaderType(ref Value) == (int)PrinterErrorList.ERR_NONE)
            {
                lblMsg.ForeColor = Color.Black;
                PrinterCommandToLog("(Printer SetChipreaderType: " + printerDispatcher.Printer.GetInternalOptionName(Value) + " )");
                PrinterCommandToLog("Printercommand (Printer SetChipreaderType) to " + comPort.Port + "!");

                grpChipreadertype.SelectedName = printerDispatcher.Printer.GetInternalOptionName(Value);
            }

            EnableControls();
        }

        /// <summary>
        /// Collects serial number, firmware, MAC, chip reader type and definition bits into
        /// registerForm.PrinterInfo. Each field is filled only if its own read returns ERR_NONE.
        /// tempString and tempValue are reused for every read, so each field is assigned right
        /// after its read succeeds.
        /// </summary>
        private void btnRegisterPrinter_Click(object sender, EventArgs e)
        {
            RegisterPrinter2Db registerForm = new RegisterPrinter2Db();

            string tempString = "";
            byte tempValue = 0;

            printerDispatcher.Printer.WaitForAnswer = true;

            int resultValue = printerDispatcher.GetPrinterSerialNumber(ref tempString);
            if (resultValue == (int)PrinterErrorList.ERR_NONE)
            {
                registerForm.PrinterInfo.Serialnumber = tempString;
            }

            
            resultValue = printerDispatcher.GetFirmware(ref tempString);
            if (resultValue == (int)PrinterErrorList.ERR_NONE)
            {
                registerForm.PrinterInfo.FirmwareVersion = tempString;
            }


            resultValue = printerDispatcher.GetPrinterMAC(ref tempString);
            if (resultValue == (int)PrinterErrorList.ERR_NONE)
            {
                registerForm.PrinterInfo.MAC = tempString;
            }


            // The chip reader code is stored by name, so it can go straight back into
            // SetChipreaderType when the dialog is confirmed.
            resultValue = printerDispatcher.GetChipreaderType(ref tempValue);
            if (resultValue == (int)PrinterErrorList.ERR_NONE)
            {
                registerForm.PrinterInfo.InternalOption = printerDispatcher.Printer.GetInternalOptionName(tempValue);
            }


            resultValue = printerDispatcher.GetPrinterDefinitionBits(ref tempValue);
            if (resultValue == (int)PrinterErrorList.ERR_NONE)
            {
                registerForm.PrinterInfo.ConfigFlags = tempValue;
            }

            // resultValue now holds only the definition-bits result. An earlier failed read does
            // not stop the dialog; the matching PrinterInfo field just stays as the form set it. A
            // failed definition-bits read skips the dialog and shows the error box.
            if (resultValue == (int)PrinterErrorList.ERR_NONE)
            {
                if (registerForm.ShowDialog() == DialogResult.OK)
                {

                    // After OK, four values are written back in this order: serial number, MAC,
                    // definition bits, chip reader type. The firmware version is only read. The
                    // results of these calls are not checked here, so the confirmation message
                    // appears after OK whatever they return.
                    SetSerialnumber(registerForm.PrinterInfo.Serialnumber);
                    SetMACAddress(registerForm.PrinterInfo.MAC);
                    SetDefinitionBits(registerForm.PrinterInfo.ConfigFlags);
                    SetChipreaderType(registerForm.PrinterInfo.InternalOption);

                    MessageBox.Show("Printers Serialnumber and MAC set!");
                }

                // The dialog is disposed on both paths, whether or not it was shown.
                registerForm.Dispose();
            }
            else
            {
                registerForm.Dispose();
                MessageBox.Show("Error: getting printers actual settings/configuration!");
            }

        }

        private void grpSerialnumber_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the registration dialog through its constructor that takes the printer object. The
        /// explicit cast throws InvalidCastException if the dispatcher's printer is not an
        /// EasyPrinterComm.
        /// </summary>
        private void btnRegisterPrinternew_Click(object sender, EventArgs e)
        {

            RegisterPrinter2Db registerForm = new RegisterPrinter2Db((EasyPrinterComm)printerDispatcher.Printer);

            registerForm.ShowDialog();
            registerForm.Dispose();
        }

        /// <summary>
        /// Shows the search dialog modally and disposes it once it closes.
        /// </summary>
        private void btnSearchPrinter_Click(object sender, EventArgs e)
        {
            Search_Printer searchForm = new Search_Printer();
            searchForm.ShowDialog();
            searchForm.Dispose();

        }

        /// <summary>
        /// Feeds a card from the front slot and sets up the print job. Text is queued only if both
        /// steps succeed.
        /// </summary>
        private void btnPrintPartialCard_Click(object sender, EventArgs e)
        {
            PrinterCommandToLog("Print Partial Card to" + comPort.Port + "!");

            if ((printerDispatcher.Printer.FeedCardFromFrontSlot() == (int)PrinterErrorList.ERR_NONE)
               && (printerDispatcher.Printer.InitPrintData() == (int)PrinterErrorList.ERR_NONE))
            {

                // The print area's last argument is 1160 when full length is checked and 750
                // otherwise. The return value of AddPrintArea is not checked in this handler.
                if (chkFullLength.Checked == true)
                {
                    ((EasyPrinterComm)printerDispatcher.Printer).AddPrintArea(58, 90, 0, 1160 );
                }
                else
                {
                    ((EasyPrinterComm)printerDispatcher.Printer).AddPrintArea(58, 90, 0, 750 );
                }


                // Three text lines share y 700 and step x down from 80 to 72 to 64. PrintCard runs
                // only if all three AddText calls succeed.
                if ((printerDispatcher.Printer.AddText("EEEEEEEEEEEEEEEEEE", 80, 700, true, false, PrinterFonts.Large) == (int)PrinterErrorList.ERR_NONE)
                   && (printerDispatcher.Printer.AddText("EASYPRINTER S3", 72, 700, true, false, PrinterFonts.Large) == (int)PrinterErrorList.ERR_NONE)
                   && (printerDispatcher.Printer.AddText("DRALEFEN-U GmbH", 64, 700, true, false, PrinterFonts.Medium) == (int)PrinterErrorList.ERR_NONE)
                   && (printerDispatcher.PrintCard() == (int)PrinterErrorList.ERR_NONE))
                {
                    lblMsg.ForeColor = Color.Black;
                }

            }

            EnableControls();

        }

        /// <summary>
        /// Feeds a card and prints into the area (0, 90, 870, 1160). The queued texts use y 900 to
        /// 1000, inside the area's 870 to 1160 range.
        /// </summary>
        private void btnUniSweden_Click(object sender, EventArgs e)
        {
            PrinterCommandToLog("Print Uni Sweden to" + comPort.Port + "!");

            if ((printerDispatcher.Printer.FeedCardFromFrontSlot() == (int)PrinterErrorList.ERR_NONE)
               && (printerDispatcher.Printer.InitPrintData() == (int)PrinterErrorList.ERR_NONE))
            {

                ((EasyPrinterComm)printerDispatcher.Printer).AddPrintArea(0, 90, 870, 1160);

                // In erase-only mode a single space is queued at y 950 instead of the text lines,
                // and its result is ignored.
                if (chkEraseOnly.Checked == true)
                {
                    printerDispatcher.Printer.AddText(" ", 30, 950, false, false, PrinterFonts.Large);

                }
                else if ((printerDispatcher.Printer.AddText(DateTime.Now.ToLongTimeString(), 30, 900, false, false, PrinterFonts.Large) == (int)PrinterErrorList.ERR_NONE)
                   && (printerDispatcher.Printer.AddText("EASYPRINTER S3", 30, 950, false, false, PrinterFonts.Large) == (int)PrinterErrorList.ERR_NONE))
                {
                    printerDispatcher.Printer.AddText("DRALEFEN-U GmbH", 30, 1000, false, false, PrinterFonts.Medium);
                }

                // PrintCard runs on every path that got past feeding and init, even when an
                // AddText call in the branches above failed.
                if (printerDispatcher.PrintCard() == (int)PrinterErrorList.ERR_NONE)
                {
                    lblMsg.ForeColor = Color.Black;
                }

            }

            EnableControls();


        }


        /// <summary>
        /// Switches the printer's transparent mode on. The off button below sends the same call
        /// with false.
        /// </summary>
        private void btnTransparentmodeOn_Click(object sender, EventArgs e)
        {
            DisableControls();

            if (printerDispatcher.Printer.TransparentMode(true) == (int)PrinterErrorList.ERR_NONE)
            {
                lblMsg.ForeColor = Color.Black;
                PrinterCommandToLog("Transparentmode On sent!");
            }


            EnableControls();
        }

        private void btnTranparentmodeOff_Click(object sender, EventArgs e)
        {
            DisableControls();

            if (printerDispatcher.Printer.TransparentMode(false) == (int)PrinterErrorList.ERR_NONE)
            {
                lblMsg.ForeColor = Color.Black;
                PrinterCommandToLog("Transparentmode Off sent!");
            }

            EnableControls();
        }






        /// <summary>
        /// Reads the factory print energy as an int and shows it in grpPrintEnergyFactory.
        /// </summary>
        private void grpPrintEnergyFactory_Read_Click(object sender, EventArgs e)
        {
            int Value = 0;

            DisableControls();

            printerDispatcher.Printer.WaitForAnswer = true;


            if (printerDispatcher.GetFactoryPrintEnergy(ref Value) == (int)PrinterErrorList.ERR_NONE)
            {
                lblMsg.ForeColor = Color.Black;
                PrinterCommandToLog("(Printer Factory PrintEnergy: " + Value.ToString() + " )");
                PrinterCommandToLog("Printercommand (Printer Factory PrintEnergy) to " + comPort.Port + "!");

                grpPrintEnergyFactory.ValueText = Value.ToString();
            }

            EnableControls();
        }

        private void grpPrintEnergyFactory_Save_Click(object sender, EventArgs e)
        {
            int Value = 0;

            // The text is parsed before DisableControls. If parsing fails, the early return leaves
            // the controls enabled, so no matching EnableControls call is needed.
            if (ConvertTextToInt(grpPrintEnergyFactory.ValueText, ref Value) == false)
                return;
 
            DisableControls();


            if (printerDispatcher.SetFactoryPrintEnergy(Value) == (int)PrinterErrorList.ERR_NONE)
            {
                lblMsg.ForeColor = Color.Black;
                PrinterCommandToLog("(Printer Factory PrintEnergy: " + Value.ToString() + " )");
                PrinterCommandToLog("Printercommand (Printer Factory PrintEnergy) to " + comPort.Port + "!");
            }

            EnableControls();
        }

        /// <summary>
        /// Takes the value straight from the numeric control, so no text parsing is needed before
        /// sending the temporary print energy.
        /// </summary>
        private void numTemporaryPrintEnergy_Save_Click(object sender, EventArgs e)
        {
            int Value = numTemporaryPrintEnergy.Value;

            DisableControls();

            if (printerDispatcher.SetTemporaryPrintEnergy(Value) == (int)PrinterErrorList.ERR_NONE)
            {
                lblMsg.ForeColor = Color.Black;
                PrinterCommandToLog("(Printer Temporary PrintEnergy: " + Value.ToString() + " )");
                PrinterCommandToLog("Printercommand (Printer Temporary PrintEnergy) to " + comPort.Port + "!");
            }

            EnableControls();
        }


        /// <summary>
        /// Feeds a card and queues a print area of (0, 86, 0, 1100) plus two lines in the Small
        /// font at y 1100, x 40 and 50. Unlike the partial-card test, the AddPrintArea result is
        /// part of the &amp;&amp; chain, so a failed area setup also skips the texts and PrintCard.
        /// </summary>
        private void btnCheckErasePrintArea_Click(object sender, EventArgs e)
        {
            PrinterCommandToLog("Print Font to " + comPort.Port + "!");

            if ((printerDispatcher.Printer.FeedCardFromFrontSlot() == (int)PrinterErrorList.ERR_NONE)
               && (printerDispatcher.Printer.InitPrintData() == (int)PrinterErrorList.ERR_NONE)
               && (printerDispatcher.Printer.AddPrintArea(0,86,0,1100) == (int)PrinterErrorList.ERR_NONE)
               && (printerDispatcher.Printer.AddText("ABCDEFGHIJKLMNOPQRSTUVWXYZABCDEFGHIJKLMNOPQRSTUVW", 40, 1100, true, false, PrinterFonts.Small) == (int)PrinterErrorList.ERR_NONE)
               && (printerDispatcher.Printer.AddText("abcdefghijklmnopqrstuvwxyz °!§$%&/()=?", 50, 1100, true, false, PrinterFonts.Small) == (int)PrinterErrorList.ERR_NONE)
               && (printerDispatcher.PrintCard() == (int)PrinterErrorList.ERR_NONE))
            {
                lblMsg.ForeColor = Color.Black;
            }

            EnableControls();
        }

        private void grpPrintPosition_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads the printer counter as a string and shows it in tgbPrinterCounter only when the
        /// read succeeds.
        /// </summary>
        private void tgbPrinterCounter_Read_Click(object sender, EventArgs e)
        {
            string tempValue = "";

            DisableControls();

            printerDispatcher.Printer.WaitForAnswer = true;

            if (printerDispatcher.Printer.ReadPrinterCounter(ref tempValue) == (int)PrinterErrorList.ERR_NONE)
            {
                lblMsg.ForeColor = Color.Black;
                PrinterCommandToLog("(Printer Counter: " + tempValue.ToString() + " )");
                PrinterCommandToLog("Printercommand (Printer Counter) to " + comPort.Port + "!");

                tgbPrinterCounter.ValueText = tempValue.ToString();
            }

            EnableControls();

        }

        /// <summary>
        /// Same pattern as the printer counter, using ReadPrintheadCounter and tgbPrintheadCounter.
        /// </summary>
        private void tgbPrintheadCounter_Read_Click(object sender, EventArgs e)
        {
            string tempValue = "";

            DisableControls();

            printerDispatcher.Printer.WaitForAnswer = true;

            if (printerDispatcher.Printer.ReadPrintheadCounter(ref tempValue) == (int)PrinterErrorList.ERR_NONE)
            {
                lblMsg.ForeColor = Color.Black;
                PrinterCommandToLog("(Printhead Counter: " + tempValue.ToString() + " )");
                PrinterCommandToLog("Printercommand (Printhead Counter) to " + comPort.Port + "!");

                tgbPrintheadCounter.ValueText = tempValue.ToString();
            }

            EnableControls();

        }

        /// <summary>
        /// Same pattern again, using ReadCleaningCounter and tgbCleaningCounter.
        /// </summary>
        private void tgbCleaningCounter_Read_Click(object sender, EventArgs e)
        {
            string tempValue = "";

            DisableControls();

            printerDispatcher.Printer.WaitForAnswer = true;

            if (printerDispatcher.Printer.ReadCleaningCounter(ref tempValue) == (int)PrinterErrorList.ERR_NONE)
            {
                lblMsg.ForeColor = Color.Black;
                PrinterCommandToLog("(Cleaning Counter: " + tempValue.ToString() + " )");
                PrinterCommandToLog("Printercommand (Cleaning Counter) to " + comPort.Port + "!");

                tgbCleaningCounter.ValueText = tempValue.ToString();
            }

            EnableControls();


        }

        /// <summary>
        /// The save button of the printer-counter group calls ResetAllCounters, which covers more
        /// than the counter this group shows. The printhead group below resets only its own
        /// counter.
        /// </summary>
        private void tgbPrinterCounter_Save_Click(object sender, EventArgs e)
        {
            DisableControls();


            if (printerDispatcher.Printer.ResetAllCounters() == (int)PrinterErrorList.ERR_NONE)
            {
                lblMsg.ForeColor = Color.Black;
                PrinterCommandToLog("(Printer Reset All Counters)");
                PrinterCommandToLog("Printercommand (Reset All Counters) to " + comPort.Port + "!");
            }

            EnableControls();
        }

        private void tgbPrintheadCounter_Save_Click(object sender, EventArgs e)
        {
            DisableControls();


            if (printerDispatcher.Printer.ResetPrintheadCounter() == (int)PrinterErrorList.ERR_NONE)
            {
                lblMsg.ForeColor = Color.Black;
                PrinterCommandToLog("(Printer Reset Printhead Counter)");
                PrinterCommandToLog("Printercommand (Reset Printhead Counter) to " + comPort.Port + "!");
            }

            EnableControls();
        }

        /// <summary>
        /// Reads the printer's error number as a string and shows it in tgbErrorNumber.
        /// </summary>
        private void tgbErrorNumber_Read_Click(object sender, EventArgs e)
        {
            DisableControls();

            string tempValue = "";

            printerDispatcher.Printer.WaitForAnswer = true;

            if (printerDispatcher.Printer.ReadErrorNumber(ref tempValue) == (int)PrinterErrorList.ERR_NONE)
            {
                tgbErrorNumber.ValueText = tempValue;

                lblMsg.ForeColor = Color.Black;
                PrinterCommandToLog("(Printer Read Error Number: " + tempValue + ")");
                PrinterCommandToLog("Printercommand (Read Error Number) to " + comPort.Port + "!");
            }

            EnableControls();
        }

        /// <summary>
        /// Sends the numeric control's value as the factory card position offset. The control's own
        /// range limits what can be entered.
        /// </summary>
        private void ngbCardPositionOffset_Save_Click(object sender, EventArgs e)
        {
            int Value = ngbCardPositionOffset.Value;

            DisableControls();

            if (printerDispatcher.SetFactoryCardPositionOffset(Value) == (int)PrinterErrorList.ERR_NONE)
            {
                lblMsg.ForeColor = Color.Black;
                PrinterCommandToLog("(CardPositionOffset: " + Value.ToString() + " )");
                PrinterCommandToLog("Printercommand (CardPositionOffset) to " + comPort.Port + "!");
            }

            EnableControls();

        }

        private void ngbCardPositionOffset_Read_Click(object sender, EventArgs e)
        {
            DisableControls();

            int Value = 0;

            printerDispatcher.Printer.WaitForAnswer = true;

            // The offset comes back as an int but the control takes a short. In the default
            // unchecked context, values outside -32768 to 32767 wrap: for example, 40000 becomes
            // -25536.
            if (printerDispatcher.Printer.GetFactoryCardPositionOffset(ref Value) == (int)PrinterErrorList.ERR_NONE)
            {
                ngbCardPositionOffset.Value = (short)Value;

                lblMsg.ForeColor = Color.Black;
                PrinterCommandToLog("(Printer Read CardPositionOffset: " + Value.ToString() + ")");
                PrinterCommandToLog("Printercommand (Read CardPositionOffset) to " + comPort.Port + "!");
            }


            EnableControls();
        }

        private void btnAreaPicTest_Click(object sender, EventArgs e)
        {
            PrinterCommandToLog("Print Font to " + comPort.Port + "!");

            if ((printerDispatcher.Printer.FeedCardFromFrontSlot() == (int)PrinterErrorList.ERR_NONE)
               && (printerDispatcher.Printer.InitPrintData() == (int)PrinterErrorList.ERR_NONE)
               && (printerDispatcher.Printer.AddPrintArea(0, 86, 0, 1100) == (int)PrinterErrorList.ERR_NONE))
            {
                // The bitmap is created only after feeding, init and area setup have succeeded.
                Bitmap bitmap = new Bitmap(200, 1);

                for (int x = 20; x < 180; x++)
                {
                    bitmap.SetPixel(x, 0, Color.Black);
                }

                if ((printerDispatcher.Printer.AddBitmap(20, 200, bitmap, 60, 1, Ditheringalgorithm.None) == (int)PrinterErrorList.ERR_NONE)
                   && (printerDispatcher.Printer.AddBitmap(20, 300, bitmap, 60, 1, Ditheringalgorithm.None) == (int)PrinterErrorList.ERR_NONE)
                   && (printerDispatcher.Printer.AddBitmap(20, 400, bitmap, 60, 1, Ditheringalgorithm.None) == (int)PrinterErrorList.ERR_NONE)
                   && (printerDispatcher.Printer.AddBitmap(20, 500, bitmap, 60, 1, Ditheringalgorithm.None) == (int)PrinterErrorList.ERR_NONE)
                   && (printerDispatcher.Printer.AddBitmap(20, 600, bitmap, 60, 1, Ditheringalgorithm.None) == (int)PrinterErrorList.ERR_NONE)
                   && (printerDispatcher.Printer.AddBitmap(20, 700, bitmap, 60, 1, Ditheringalgorithm.None) == (int)PrinterErrorList.ERR_NONE)
                   && (printerDispatcher.Printer.AddBitmap(20, 800, bitmap, 60, 1, Ditheringalgorithm.None) == (int)PrinterErrorList.ERR_NONE)
                   && (printerDispatcher.Printer.AddBitmap(20, 900, bitmap, 60, 1, Ditheringalgorithm.None) == (int)PrinterErrorList.ERR_NONE)
                   && (printerDispatcher.Printer.AddBitmap(20, 1000, bitmap, 60, 1, Ditheringalgorithm.None) == (int)PrinterErrorList.ERR_NONE)
                   && (printerDispatcher.Printer.AddBitmap(20, 1100, bitmap, 60, 1, Ditheringalgorithm.None) == (int)PrinterErrorList.ERR_NONE)
                   && (printerDispatcher.Printer.AddText("ABCDEFGHIJKLMNOPQRSTUVWXYZABCDEFGHIJKLMNOPQRSTUVW", 40, 1100, true, false, PrinterFonts.Small) == (int)PrinterErrorList.ERR_NONE)
                   && (printerDispatcher.Printer.AddText("abcdefghijklmnopqrstuvwxyz °!§$%&/()=?", 50, 1100, true, false, PrinterFonts.Small) == (int)PrinterErrorList.ERR_NONE)
                   && (printerDispatcher.PrintCard() == (int)PrinterErrorList.ERR_NONE))
                {
                    lblMsg.ForeColor = Color.Black;
                }
                // The bitmap is disposed whether or not the print chain succeeded. A failure in
                // the && chain only skips the remaining calls.
                bitmap.Dispose();
            }
            EnableControls();
        }

        /// <summary>
        /// Reads the sensor buffer (400 samples), the current sensor value, two borders and eight
        /// area positions, plus the direction-detection string. It charts them and saves a 1024x768
        /// JPEG of the chart. The array sizes match what ShowChart indexes: borders[0..1] and
        /// areas[0..7].
        /// </summary>
        private void btnReadSensorBuffer_Click(object sender, EventArgs e)
        {
            short[] data = new short[400];
            short[] borders = new short[2];
            short[] areas = new short[2 * 4];
            string dd = "";
            short sensorValue = 0;

            ((EasyPrinterComm)printerDispatcher.Printer).WaitForAnswer = true;

            ((EasyPrinterComm)printerDispatcher.Printer).ReadSensorBuffer(ref data);
            ((EasyPrinterComm)printerDispatcher.Printer).ReadSensorValue(ref sensorValue);
            ((EasyPrinterComm)printerDispatcher.Printer).ReadSensorBorders(ref borders);
            ((EasyPrinterComm)printerDispatcher.Printer).ReadSensorAreas(ref areas);
            printerDispatcher.Printer.ReadDirectionDetection(ref dd);

            printerDispatcher.Printer.WaitForAnswer = false;

            lblDDValues.Text = "DD: " + dd;

            ShowChart(data, sensorValue, borders, areas);

            // The chart is resized to 1024x768 and Update forces it to repaint at that size before
            // DrawToBitmap. The exported image size then does not depend on the window layout. The
            // original size is restored afterwards.
            int width = chartSensor.Width;
            int height = chartSensor.Height;

            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(1024, 768);

            chartSensor.Width = 1024;
            chartSensor.Height = 768;
            chartSensor.Update();
            chartSensor.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, 1024, 768));

            chartSensor.Width = width;
            chartSensor.Height = height;

            // The file path comes from txtSensorPicture. Any exception from Save, such as an empty
            // or invalid path, is swallowed, so the export is skipped without a message and the
            // bitmap is still disposed.
            try
            {
                bitmap.Save(txtSensorPicture.Text, ImageFormat.Jpeg);
            }
            catch (Exception)
            { }
            bitmap.Dispose();


        }

        /// <summary>
        /// Fills five series looked up by name. FindByName returns null for an unknown name, and
        /// the Clear calls would then throw, so the names must match the chart's designer settings.
        /// Every series is cleared first, so repeated reads replace the plot instead of adding to
        /// it.
        /// </summary>
        void ShowChart(short[] iData, short iVal, short[] iBorders, short[] iAreas)
        {
            System.Windows.Forms.DataVisualization.Charting.Series seriesData = chartSensor.Series.FindByName("DD Sensor");
            System.Windows.Forms.DataVisualization.Charting.Series seriesDataVal = chartSensor.Series.FindByName("DD Sensor Akt");
            System.Windows.Forms.DataVisualization.Charting.Series seriesMark = chartSensor.Series.FindByName("DD Mark");
            System.Windows.Forms.DataVisualization.Charting.Series seriesMax = chartSensor.Series.FindByName("DD Max Border");
            System.Windows.Forms.DataVisualization.Charting.Series seriesMin = chartSensor.Series.FindByName("DD Min Border");

            seriesData.Points.Clear();
            seriesDataVal.Points.Clear();
            seriesMax.Points.Clear();
            seriesMin.Points.Clear();
            seriesMark.Points.Clear();

            // Turns on cursor selection and zooming on both axes each time the chart is drawn.
            // chartSensor_DoubleClick undoes that zoom.
            chartSensor.ChartAreas["ChartArea1"].CursorX.IsUserEnabled = true;
            chartSensor.ChartAreas["ChartArea1"].CursorX.IsUserSelectionEnabled = true;
            chartSensor.ChartAreas["ChartArea1"].AxisX.ScaleView.Zoomable = true;
            chartSensor.ChartAreas["ChartArea1"].CursorX.LineColor = Color.Blue;

            chartSensor.ChartAreas["ChartArea1"].CursorY.IsUserEnabled = true;
            chartSensor.ChartAreas["ChartArea1"].CursorY.IsUserSelectionEnabled = true;
            chartSensor.ChartAreas["ChartArea1"].CursorY.LineColor = Color.Blue;
            chartSensor.ChartAreas["ChartArea1"].AxisY.ScaleView.Zoomable = true;




            seriesData.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;

            // The loop stops at index Length-2, so the line series leaves out the last slot. The
            // current sensor value is plotted alone at x = Length-1 in its own series; with 400
            // samples that is x 399.
            for (int i = 0; i < iData.Length - 1; i++)
            {
                seriesData.Points.AddXY(i, iData[i]);
            }

            seriesDataVal.Points.AddXY(iData.Length - 1, iVal);
            
            // Draws the four areas as rectangular pulses between 0 and 1023. Each pair (0,1),
            // (2,3), (4,5), (6,7) rises at its first value, runs across at 1023 and drops at its
            // second value; between pairs the line runs along 0. For example, areas[0]=50 and
            // areas[1]=80 give points (50,0), (50,1023), (80,1023), (80,0).
            seriesMark.Points.AddXY(0, 0);
            seriesMark.Points.AddXY(iAreas[0], 0);
            seriesMark.Points.AddXY(iAreas[0], 1023);
            seriesMark.Points.AddXY(iAreas[1], 1023);
            seriesMark.Points.AddXY(iAreas[1], 0);
            seriesMark.Points.AddXY(iAreas[2], 0);
            seriesMark.Points.AddXY(iAreas[2], 1023);
            seriesMark.Points.AddXY(iAreas[3], 1023);
            seriesMark.Points.AddXY(iAreas[3], 0);
            seriesMark.Points.AddXY(iAreas[4], 0);
            seriesMark.Points.AddXY(iAreas[4], 1023);
            seriesMark.Points.AddXY(iAreas[5], 1023);
            seriesMark.Points.AddXY(iAreas[5], 0);
            seriesMark.Points.AddXY(iAreas[6], 0);
            seriesMark.Points.AddXY(iAreas[6], 1023);
            seriesMark.Points.AddXY(iAreas[7], 1023);
            seriesMark.Points.AddXY(iAreas[7], 0);


            // The borders become two horizontal lines across the full sample range: borders[1] as
            // the max line and borders[0] as the min line.
            seriesMax.Points.AddXY(0, iBorders[1]);
            seriesMax.Points.AddXY(iData.Length - 1, iBorders[1]);

            seriesMin.Points.AddXY(0, iBorders[0]);
            seriesMin.Points.AddXY(iData.Length - 1, iBorders[0]);
        }


        /// <summary>
        /// Double-clicking resets the zoom on both axes. Passing 0 to ZoomReset undoes all stored
        /// zoom steps at once, not just the last one.
        /// </summary>
        private void chartSensor_DoubleClick(object sender, EventArgs e)
        {
            chartSensor.ChartAreas["ChartArea1"].AxisX.ScaleView.ZoomReset(0);
            chartSensor.ChartAreas["ChartArea1"].AxisY.ScaleView.ZoomReset(0);
        }

        private void chkBoxDD_SelectedValueChanged(object sender, EventArgs e)
        {



        }

        /// <summary>
        /// Checkbox item n toggles chartSensor.Series[n] by index, not by name. The order of the
        /// checklist items must therefore match the order of the series collection, and both lists
        /// need at least five entries.
        /// </summary>
        private void chkBoxDD_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.chartSensor.Series[0].Enabled = (chkBoxDD.GetItemCheckState(0) == CheckState.Checked);
            this.chartSensor.Series[1].Enabled = (chkBoxDD.GetItemCheckState(1) == CheckState.Checked);
            this.chartSensor.Series[2].Enabled = (chkBoxDD.GetItemCheckState(2) == CheckState.Checked);
            this.chartSensor.Series[3].Enabled = (chkBoxDD.GetItemCheckState(3) == CheckState.Checked);
            this.chartSensor.Series[4].Enabled = (chkBoxDD.GetItemCheckState(4) == CheckState.Checked);

            // Invalidate makes the chart redraw with the new Enabled flags.
            chartSensor.Invalidate();
        }

        /// <summary>
        /// Reads RFID card data into txtReadRFID, the same box that btnPrinterRfid_Click fills with
        /// the card number. The last read overwrites the other.
        /// </summary>
        private void btnReadRfidData_Click(object sender, EventArgs e)
        {
            DisableControls();

            PrinterCommandToLog("Read Printer Rfid Data Command to " + comPort.Port + "!");

            string data = "";

            printerDispatcher.Printer.WaitForAnswer = true;
    
            if (printerDispatcher.ReadRfidCardData(ref data) == (int)PrinterErrorList.ERR_NONE)
            {
                txtReadRFID.Text = data;
                lblMsg.ForeColor = Color.Black;
            }


            EnableControls();
        }

        private void btnEnableSensor_Click(object sender, EventArgs e)
        {
            EnablePrinter();
        }

        private void btnExitSensor_Click(object sender, EventArgs e)
        {
            ExitCard();
        }

        /// <summary>
        /// Opens the repair dialog only when the dispatcher's printer is an EasyPrinterComm. The
        /// dialog gets the printer, the repair folder, the template and the office executable path
        /// from _Settings. Any other printer type only gets a log line.
        /// </summary>
        private void btnStartRepair_Click(object sender, EventArgs e)
        {
            EasyPrinter_RepairForm repairForm = new EasyPrinter_RepairForm();

            if (printerDispatcher.Printer is EasyPrinterComm)
            {
                repairForm.EasyPrinter = (EasyPrinterComm)printerDispatcher.Printer;

                repairForm.RepairFolder = _Settings.RepairFileFolder;
                repairForm.RepairTemplate = _Settings.RepairTemplate;
                repairForm.OpenOfficeExec = _Settings.OpenOfficeExec;

                repairForm.ShowDialog();
                repairForm.Dispose();
            }
            else
            {
                PrinterCommandToLog("Repairmode not available for this printer!");

            }
        }

        /// <summary>
        /// bfChangeIntercard flips on every click before printing, so successive prints alternate
        /// its value. rbText chooses between the text print and the hash print routines.
        /// </summary>
        private void btnPrintQuanenia_Click(object sender, EventArgs e)
        {

            bfChangeIntercard = !bfChangeIntercard;

            if (rbText.Checked == true)
            {
                PrinterCommandToLog("Print Intercard TEXT to " + comPort.Port + "!");

                IntercardPrintText();
            }
            else
            {
                PrinterCommandToLog("Print Intercard ### to " + comPort.Port + "!");

                IntercardPrintHashes();
            }

            EnableControls();


        }





    }
}
