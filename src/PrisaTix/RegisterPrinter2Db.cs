/*
 * Gathers one printer's identity and configuration, stores it in the printer database and, once a
 * store succeeds, writes the values back to the connected printer when the form closes. All data
 * meets in `_PrinterInfo`: it is filled from the printer (when one was passed in) and from any
 * matching database record, then changed by the edit handlers, each of which calls `ViewData` to
 * refresh the controls and the summary text. `RegisterPrinter2Db_Load` decides between register
 * and update mode from a database lookup by serial number, and only then fills the combo boxes and
 * allows display. `RegisterPrinter2Db_FormClosed` sends the values to the printer only after
 * register or update has set `_status` to "OK".
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Windows.Forms;
using VELSATO.Printer;

namespace PrisaTix
{
    public partial class RegisterPrinter2Db : Form
    {
        /// <summary>
        /// Only the value "OK" is checked, in `RegisterPrinter2Db_FormClosed`; any other value,
        /// including null, closes the form with `DialogResult.Cancel` and sends nothing to the
        /// printer.
        /// </summary>
        private string _status;
        /// <summary>
        /// True only when built with a printer; it decides whether Load reads from the printer and
        /// whether closing writes back to it.
        /// </summary>
        private bool _useEasyprinterComm;

        /// <summary>
        /// Stays null when the parameterless constructor is used; each use of it is guarded by
        /// `_useEasyprinterComm`.
        /// </summary>
        private EasyPrinterComm _EasyPrinter = null;
        public EasyPrinterComm EasyPrinter
        {
            get { return _EasyPrinter; }
            set { _EasyPrinter = value; }
        }

        /// <summary>
        /// The single record that every handler edits and that register, update and close all read.
        /// </summary>
        private PrinterData _PrinterInfo = null;
        /// <summary>
        /// While true, `ViewData` returns at once, so control events raised during setup cannot
        /// redraw from half-loaded data; Load clears it only after both combo boxes are filled.
        /// </summary>
        private bool _bfInit = true;

        /// <summary>
        /// Printer mode: values are read from `Printer` in Load and written back to it on a
        /// successful close.
        /// </summary>
        public RegisterPrinter2Db(EasyPrinterComm Printer)
        {
            InitializeComponent();
            _useEasyprinterComm = true;
            _bfInit = true;
            _EasyPrinter = Printer;
            _PrinterInfo = new PrinterData("", "", 0, "", "", -1, DateTime.Today, -1, "", 0, -1, -1, -1, -1, 0, 0, 0);
        }

        private void GetPrinterInformation()
        {
            string s = "";
            byte b = 0;
            int i = 0;
            TrwMaterialType mt = TrwMaterialType.UNKNOWN_TYPE;

            // Each query below needs the printer's reply before its output variable is read.
            _EasyPrinter.WaitForAnswer = true;

            int ret;           

            // Each query returns 0 on success; on any other result the matching `PrinterInfo`
            // field keeps its constructor default. `s`, `b` and `i` are reused, so they are read
            // only right after a successful call.
            ret = _EasyPrinter.GetPrinterSerialNumber(ref s);
            if (ret == 0)
                PrinterInfo.Serialnumber = s;

            ret = _EasyPrinter.GetFirmware(ref s);
            if (ret == 0)
                PrinterInfo.FirmwareVersion = s;

            ret = _EasyPrinter.GetPrinterMAC(ref s);
            if (ret == 0)
                PrinterInfo.MAC = s;

            ret = _EasyPrinter.GetChipreaderType(ref b);
            if (ret == 0)
                PrinterInfo.InternalOption = _EasyPrinter.GetInternalOptionName(b);

            ret = _EasyPrinter.GetPrinterDefinitionBits(ref b);
            if (ret == 0)
                PrinterInfo.ConfigFlags = b;

            ret = _EasyPrinter.GetPrinterDefinitionBitsExt(ref b);
            if (ret == 0)
                PrinterInfo.ConfigFlagsExt = b;

            ret = _EasyPrinter.GetFactoryPrintEnergy(ref i);
            // The int results are cast to short, so values outside the short range wrap.
            if (ret == 0)
                PrinterInfo.PrintEnergyOffsetFactory = (short)i;

            ret = _EasyPrinter.GetFactoryCardPositionOffset(ref i);
            if (ret == 0)
                PrinterInfo.CardPositionOffsetFactory = (short)i;

            ret = _EasyPrinter.GetFactoryHeadPositionOffset(ref i);
            if (ret == 0)
                PrinterInfo.HeadPositionOffsetFactory = (short)i;

            ret = _EasyPrinter.GetPrintEnergyPrintheadCorrectionOffset(ref i);
            if (ret == 0)
                PrinterInfo.PrintHeadEnergyOffsetFactory = (short)i;

            ret = _EasyPrinter.GetMaterialType(ref mt);
            if (ret == 0)
                PrinterInfo.MaterialType = (short)mt;

            ret = _EasyPrinter.GetPrinterPositionCorrection(ref i);
            if (ret == 0)
                PrinterInfo.PrintPositionOffsetFactory = (short)i;

            ret = _EasyPrinter.GetPrintEnergy(ref i);
            if (ret == 0)
                PrinterInfo.UserPrintEnergy = (short)i;
        }

        /// <summary>
        /// Manual mode: nothing is read from or written to a printer, and `_bfInit` keeps its field
        /// default of true until Load clears it.
        /// </summary>
        public RegisterPrinter2Db()
        {
            InitializeComponent();
            _useEasyprinterComm = false;
            _PrinterInfo = new PrinterData("", "", 0, "", "", -1, DateTime.Today, -1, "", 0, -1, -1, -1, -1, 0, 0, 0);
        }

        /// <summary>
        /// Assigning a new object here does not refresh the controls; `ViewData` shows it only on
        /// its next call.
        /// </summary>
        public PrinterData PrinterInfo
        {
            get { return _PrinterInfo; }
            set { _PrinterInfo = value; }
        }

        /// <summary>
        /// Builds one text line with column n beginning near character `TabPos[n]`. `strText` needs
        /// at least as many entries as `TabPos`. Line breaks inside a value become spaces so that
        /// one entry stays on one line.
        /// </summary>
        private string ViewLine(int[] TabPos, string[] strText)
        {
            int i, x;
            int n;
            string line = "";

            i = TabPos.Length;
            n = 0;
            x = 0;
            while (n < i)
            {
                // Pads with spaces until `x` reaches the stop. With a first column 20 characters
                // long and a stop of 30, spaces are added until the line is 32 characters long, so
                // the second text starts there. A first column longer than the stop still gets one
                // space, because `x` is 0 when the loop is entered.
                while (x < TabPos[n])
                {
                    x = line.Length - 1;
                    line += " ";
                }
                line += strText[n].Trim().Replace('\r', ' ').Replace('\n', ' ');
                n++;
            }
            line += Environment.NewLine;

            return line;
        }


        /// <summary>
        /// Pushes `_PrinterInfo` into the editing controls and rebuilds the eight-line summary.
        /// Setting those controls can raise their change handlers, which write the same values back
        /// and call this method again.
        /// </summary>
        private void ViewData()
        {
            if (_bfInit == true) return;

            // The summary label inherits Courier New from grpSummary, and the padding only lines up
            // because that font is monospaced.
            int[] TabPos = new int[] { 0, 30 };

            eP_DefinitionBits.PrinterDefinitionBits = _PrinterInfo.ConfigFlags;
            eP_DefinitionBitsExt.PrinterDefinitionBitsExt = _PrinterInfo.ConfigFlagsExt;

            // Selects the option whose text equals the stored name; `IndexOf` returns -1 when
            // nothing matches.
            cmbInternalOption.SelectedIndex = cmbInternalOption.Items.IndexOf(_PrinterInfo.InternalOption);

            lblPrinterValues.Text =
                ViewLine(TabPos, new string[] { "Serialnumber: " + _PrinterInfo.Serialnumber, "Firmware: " + _PrinterInfo.FirmwareVersion }) +
                ViewLine(TabPos, new string[] { "MAC: " + _PrinterInfo.MAC, "Configuration: 0x" + _PrinterInfo.ConfigFlags.ToString("X2") }) +
                ViewLine(TabPos, new string[] { "Internal Option: " + _PrinterInfo.InternalOption, "Production Date: " + _PrinterInfo.ProdDate.ToShortDateString() }) +
                ViewLine(TabPos, new string[] { "Customer: " + _PrinterInfo.Customer, "MaterialType: " + BasicPrinter.GetMaterialTypeName((TrwMaterialType)_PrinterInfo.MaterialType) }) +
                ViewLine(TabPos, new string[] { "Factory Printenergy Offset: " + _PrinterInfo.PrintEnergyOffsetFactory.ToString(), "Factory Cardposition Offset: " + _PrinterInfo.CardPositionOffsetFactory.ToString() }) +
                ViewLine(TabPos, new string[] { "Factory Headposition Offset: " + _PrinterInfo.HeadPositionOffsetFactory.ToString(), "Headresistance Printenergy Offset: " + _PrinterInfo.PrintHeadEnergyOffsetFactory.ToString() }) +
                ViewLine(TabPos, new string[] { "Memo: " + _PrinterInfo.Memo, "User Print Energy Offset: " + _PrinterInfo.UserPrintEnergy }) +
                ViewLine(TabPos, new string[] { "Print Position Offset: " + _PrinterInfo.PrintPositionOffsetFactory, "" });


            txtMemo.Text = _PrinterInfo.Memo;
            // Runs last, after the summary text has been built.
            ShowSelectedCustomer();

        }

        /// <summary>
        /// Searches the combo box for the entry whose `ID` equals `_PrinterInfo.Customer`. If none
        /// matches, the first entry is chosen. If that changes the selection,
        /// `cmbCustomer_SelectedIndexChanged` replaces the stored customer with that entry's ID. An
        /// empty list leaves the selection alone.
        /// </summary>
        private void ShowSelectedCustomer()
        {
            int i;
            for (i = 0; i < cmbCustomer.Items.Count; i++)
            {
                if (((Customer)cmbCustomer.Items[i]).ID == _PrinterInfo.Customer) break;
            }
            if (cmbCustomer.Items.Count > 0)
            {
                if (i >= cmbCustomer.Items.Count)
                {
                    cmbCustomer.SelectedIndex = 0;
                }
                else
                    cmbCustomer.SelectedIndex = i;
            }
        }

        /// <summary>
        /// The order matters: the printer is read first, then the database record, then the combo
        /// boxes are filled, and only then is display allowed, so that `ViewData` can find the
        /// stored option and customer in the lists.
        /// </summary>
        private void RegisterPrinter2Db_Load(object sender, EventArgs e)
        {
            _bfInit = true;

            if (_useEasyprinterComm) GetPrinterInformation();

            PrinterDb db = new PrinterDb();
            // A result of 0 means a record with this serial exists. The form then switches to
            // update mode, where register and the MAC and serial generators are disabled.
            if (db.GetPrinterFromDatabase(_PrinterInfo.Serialnumber) == 0)
            {
                btnRegisterPrinter.Enabled = false;
                btnGetMAC.Enabled = false;
                btnGetSerialnumber.Enabled = false;

                btnUpdatePrinter.Enabled = true;

                // Copies the memo and customer from the record into `_PrinterInfo`, so the stored
                // values replace what came from the printer.
                ViewPrinterFromDataBase(db);
            }
            else
            {
                btnRegisterPrinter.Enabled = true;
                btnGetMAC.Enabled = true;
                btnGetSerialnumber.Enabled = true;

                btnUpdatePrinter.Enabled = false;
            }

            FillCustomerComboBox();
            FillInternalOtionsComboBox();

            _bfInit = false;
            ViewData();
        }

        private void FillInternalOtionsComboBox()
        {
            cmbInternalOption.Items.Clear();
            // Uses a fresh instance, so the list is also filled when `_EasyPrinter` is null in
            // manual mode.
            cmbInternalOption.Items.AddRange(new EasyPrinterComm().GetInternalOptions());
        }

        /// <summary>
        /// Shows the database record as a single list row with one column per result field. The
        /// header drops the first three characters of the field name. If reading a header or value
        /// throws, that cell is left empty.
        /// </summary>
        private void ViewPrinterFromDataBase(PrinterDb pd)
        {
            lstPrinterInDatabase.Columns.Clear();
            lstPrinterInDatabase.Items.Clear();

            string[] s = new string[pd.Result.Count];

            for (int i = 0; i < pd.Result.Count; i++)
            {
                try
                {
                    lstPrinterInDatabase.Columns.Add(pd.Result[i].Name.Substring(3));//"lng" / "txt"
                    s[i] = pd.Result[i].GetValueString();
                }
                catch
                {
                    s[i] = "";
                }

                // Any field whose name contains "Memo" supplies the memo; the customer is read as
                // an Int32 result.
                if (pd.Result[i].Name.Contains("Memo"))
                {
                    _PrinterInfo.Memo = pd.Result[i].Value.ToString();
                }
                else if (pd.Result[i].Name.Contains("lngCustomer"))
                {
                    _PrinterInfo.Customer = ((Int32OdbcResult)pd.Result[i]).TypeValue;
                }
            }

            lstPrinterInDatabase.Items.Add(new ListViewItem(s));

            for (int i = 0; i < pd.Result.Count; i++)
            {
                // A width of -1 sizes each column to its longest entry.
                lstPrinterInDatabase.Columns[i].Width = -1;
            }
        }

        /// <summary>
        /// Reloads every customer from the database. Clearing removes the current selection, so
        /// callers choose a customer again afterwards. The list is sorted because `Sorted` is set.
        /// </summary>
        private void FillCustomerComboBox()
        {
            cmbCustomer.Items.Clear();
            PrinterDb db = new PrinterDb();
            foreach (Customer c in db.GetCustomers())
            {
                cmbCustomer.Items.Add(c);
            }
            db = null;
        }

        private void dtProductionDate_ValueChanged(object sender, EventArgs e)
        {
            // This and the handlers below copy the control's value into `_PrinterInfo` before
            // redrawing. During Load the value is still stored even though `ViewData` returns
            // early.
            _PrinterInfo.ProdDate = dtProductionDate.Value;
            ViewData();
        }

        private void txtMemo_TextChanged(object sender, EventArgs e)
        {
            _PrinterInfo.Memo = txtMemo.Text;
            ViewData();
        }

        private void btnRegisterPrinter_Click(object sender, EventArgs e)
        {
            // A result of 0 means the insert succeeded. Setting `_status` to "OK" is what makes
            // the close handler write the values to the printer.
            PrinterDb db = new PrinterDb();

            if (db.RegisterPrinterInDatabase(_PrinterInfo) == 0)
            {
                _status = "OK";
                MessageBox.Show("Printer has been registered successfully");
                Close();
                return;
            }
            else
            {
                MessageBox.Show(db.ErrorMsg);
            }

            db = null;
            ViewData();
        }

        private void btnGetMAC_Click(object sender, EventArgs e)
        {
            PrinterDb db = new PrinterDb();
            // A result other than 0 is an error. On success, the free address and its index are
            // read from the result fields with the exact names "txtMAC" and "IDMAC".
            if (db.GetFirstFreeMAC() != 0)
            {
                MessageBox.Show(db.ErrorMsg);
            }
            else
            {
                foreach (BasicOdbcResult res in db.Result)
                {
                    if (res.Name == "txtMAC") _PrinterInfo.MAC = ((StringOdbcResult)res).TypeValue;
                    if (res.Name == "IDMAC") _PrinterInfo.MACIdx = ((Int32OdbcResult)res).TypeValue;
                }
            }

            db = null;
            ViewData();
        }

        private void cmbCustomer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbCustomer.SelectedItem == null) return;
            _PrinterInfo.Customer = ((Customer)cmbCustomer.SelectedItem).ID;
            ViewData();
        }

        private void btnAddCustomer_Click(object sender, EventArgs e)
        {
            PrinterDb db = new PrinterDb();

            // The typed combo text becomes the new customer name. After the reload, every entry
            // with that `Name` is selected in turn, so the last match ends up selected. That
            // selection updates `_PrinterInfo.Customer` through the selection handler.
            string customer = cmbCustomer.Text;
            if (db.AddCustomer(customer) == 0)
            {
                cmbCustomer.Text = "";
                cmbCustomer.SelectedIndex = -1;
                FillCustomerComboBox();
                foreach (Customer item in cmbCustomer.Items)
                {
                    if (item.Name == customer)
                    {
                        cmbCustomer.SelectedIndex = cmbCustomer.Items.IndexOf(item);
                    }
                }
            }
            else
            {
                MessageBox.Show(db.ErrorMsg);
            }

            db = null;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void eP_DefinitionBits_Data_Changed(object sender, EventArgs e)
        {
            _PrinterInfo.ConfigFlags = eP_DefinitionBits.PrinterDefinitionBits;
            ViewData();
        }

        private void cmbInternalOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the option by its display text; `FormClosed` turns it back into a value with
            // `GetInternalOptionValue`.
            _PrinterInfo.InternalOption = cmbInternalOption.SelectedItem.ToString();
            ViewData();
        }

        private void btnGetSerialnumber_Click(object sender, EventArgs e)
        {
            // Serial layout is the year in four digits, the week in two digits, then a four-digit
            // counter per week. If the last serial with this prefix ends in "0012", the new one
            // ends in "0013". The first serial of a week ends in "0000". D4 pads but does not cut,
            // so a count past 9999 adds a fifth digit. Year and week are those of the week's
            // Thursday, so the first days of January stay in the old year's last week.
            DateTime Thursday = DateTime.Now.AddDays(3 - ((int)DateTime.Now.DayOfWeek + 6) % 7);
            // `(DayOfWeek + 6) % 7` counts Monday as 0 and Sunday as 6. A Monday therefore moves
            // ahead 3 days, and a Sunday moves back 3 days to the Thursday before it.
            _PrinterInfo.Serialnumber = Thursday.Year.ToString("D4") + GetWeekNumber(Thursday).ToString("D2");
            PrinterDb db = new PrinterDb();
            // An empty string means no serial with this prefix exists yet. Otherwise
            // `Substring(6)` takes everything after the six prefix characters as the counter.
            string last = db.GetLastPrinterSerial(_PrinterInfo.Serialnumber);
            if (last != "")
            {
                _PrinterInfo.Serialnumber += (Convert.ToInt32(last.Substring(6)) + 1).ToString("D4");
            }
            else
            {
                _PrinterInfo.Serialnumber += "0000";
            }
            ViewData();
        }
        /// <summary>
        /// With `FirstFourDayWeek` and Monday as the first day, the result is a week number from 1
        /// to 53, taken from the current culture's calendar.
        /// </summary>
        private int GetWeekNumber(DateTime dtPassed)
        {
            // GetWeekOfYear returns 52 or 53 for the first days of January; the caller passes the
            // week's Thursday, whose week and year belong together.
            return System.Globalization.CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(dtPassed, System.Globalization.CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
        }

        private void btnUpdatePrinter_Click(object sender, EventArgs e)
        {
            PrinterDb db = new PrinterDb();

            // On success the lists are reloaded, the record is read again so the list row shows
            // the stored state, and `_status` is set so that closing writes to the printer.
            // `btnCancel` is relabelled "OK" because closing now applies the changes.
            if (db.UpdatePrinterInDatabase(_PrinterInfo) == 0)
            {
                MessageBox.Show("Update Successful");
                FillCustomerComboBox();
                FillInternalOtionsComboBox();
                ViewData();

                db.GetPrinterFromDatabase(_PrinterInfo.Serialnumber);
                ViewPrinterFromDataBase(db);
                btnCancel.Text = "OK";
                _status = "OK";
                return;
            }
            else
            {
                MessageBox.Show(db.ErrorMsg);
            }

            db = null;
            ViewData();
        }

        private void RegisterPrinter2Db_FormClosed(object sender, FormClosedEventArgs e)
        {
            int ret = 0;
            byte ps = 0;

            // Register or update has not succeeded, so the printer is left unchanged.
            if (_status != "OK")
            {
                DialogResult = DialogResult.Cancel;
                return;
            }

            if (_useEasyprinterComm)
            {
                // The writes run in a fixed order, each followed by a state query, and stop at the
                // first result other than 0. Counters are reset only after every write has
                // succeeded. `ret` starts at 0 so that the first write runs.
                if (ret == 0) ret = _EasyPrinter.SetPrinterSerialNumber(_PrinterInfo.Serialnumber);
                if (ret == 0) ret = _EasyPrinter.PrinterState(ref ps);
                if (ret == 0) ret = _EasyPrinter.SetPrinterMAC(_PrinterInfo.MAC);
                if (ret == 0) ret = _EasyPrinter.PrinterState(ref ps);
                if (ret == 0) ret = _EasyPrinter.SetPrinterDefinitionBits(_PrinterInfo.ConfigFlags);
                if (ret == 0) ret = _EasyPrinter.PrinterState(ref ps);
                if (ret == 0) ret = _EasyPrinter.SetPrinterDefinitionBitsExt(_PrinterInfo.ConfigFlagsExt);
                if (ret == 0) ret = _EasyPrinter.PrinterState(ref ps);
                if (ret == 0) ret = _EasyPrinter.SetChipreaderType(_EasyPrinter.GetInternalOptionValue(_PrinterInfo.InternalOption));
                if (ret == 0) ret = _EasyPrinter.PrinterState(ref ps);
                if (ret == 0) ret = _EasyPrinter.ResetAllCounters();


                if (ret == 0)
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("Error: Can't set printers configuration!", "Error - Printer communication", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DialogResult = DialogResult.Cancel;
                }
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void btnAddMACRange_Click(object sender, EventArgs e)
        {
            // Opens the range editor modally and disposes it afterwards; the MAC already in
            // `_PrinterInfo` is not changed.
            AddMACRange m = new AddMACRange();
            m.ShowDialog();
            m.Dispose();
        }

        private void eP_DefinitionBitsExt_Data_Changed(object sender, EventArgs e)
        {
            _PrinterInfo.ConfigFlagsExt = eP_DefinitionBitsExt.PrinterDefinitionBitsExt;
            ViewData();
        }

        private void btnPrintLabel_Click(object sender, EventArgs e)
        {            
            string printer = "";

            try
            {
                // The label printer comes from the application settings; if reading them throws, a
                // fixed printer name is used and the user is told which one.
                printer = new PrisaTix.Properties.Settings().LabelPrinterName;
            }
            catch
            {               
                printer = "DYMO LabelWriter 450 DUO Tape";
                MessageBox.Show("Settingsfile wurde nicht gefunden!"+ Environment.NewLine + " Es wird versucht folgenden Drucker zu verwenden: "+ Environment.NewLine +printer, "Fehler bei Druckerauswahl", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // The label carries only the serial number and the MAC as they are at this moment;
            // printing happens from the preview dialog.
            LabelDocument d = new LabelDocument();
            d.SerialNumber = PrinterInfo.Serialnumber;
            d.MAC = PrinterInfo.MAC;
            d.PrinterName = printer;
            dlgLabelPreview.Document = d;
            dlgLabelPreview.ShowDialog();
        }
    }
}
