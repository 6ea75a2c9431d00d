/*
 * Integration tests for MAC ranges, printer registration, search, editing, label printing and
 * error reporting against the ODBC data source. Helpers reach private fields and event handlers by
 * reflection and call the handlers with null arguments. A WinForms timer closes any modal form or
 * message box that a handler opens. Run and Oui stamp each test run, so the serials, customer
 * names and MAC addresses it creates do not collide with rows from earlier runs. Register and
 * FreeMac add a free MAC before each registration and use a counter shared by all tests in the
 * class.
 */
using System;
using System.Data.Odbc;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PrisaTix;
using VELSATO.Printer;
using Xunit;

namespace VELSATO.Tests
{
    // Against the MariaDB behind the data source "VELSATO Printers" that .ci/database sets up.
    public class DatabaseTests
    {
        const BindingFlags Priv = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Ten digits of month, day and time; they are put into every serial and customer name
        /// created by this run.
        /// </summary>
        static readonly string Run = DateTime.Now.ToString("MMddHHmmss");
        /// <summary>
        /// The low 24 bits of the clock ticks, written as six hex digits and used as the vendor
        /// part of every MAC address this run adds.
        /// </summary>
        static readonly string Oui = (DateTime.Now.Ticks & 0xFFFFFF).ToString("X6");
        static int _NextMac;

        /// <summary>
        /// Reads a private instance field by name; the name has to exist on the runtime type of the
        /// object.
        /// </summary>
        static T Get<T>(object o, string field) => (T)o.GetType().GetField(field, Priv).GetValue(o);
        /// <summary>
        /// Invokes a private handler with null sender and null event args, so the handler must not
        /// use them.
        /// </summary>
        static void Call(object o, string handler) => o.GetType().GetMethod(handler, Priv).Invoke(o, new object[] { null, null });

        // Runs a handler that opens a modal form of the named type, hands it to look and closes it;
        // a message box shown instead is closed unlooked.
        static void Modal(object form, string handler, string type, Action<Form> look)
        {
            // A WinForms timer ticks through the message loop that a modal dialog runs, so the
            // tick fires while Call is still blocked inside the handler.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The timer stops at the first matching form; look runs only for the named type,
                // and every match is closed so the handler can return.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == type || f.GetType().Name == "MessageBoxForm").ToList())
                { timer.Stop(); if (f.GetType().Name == type) look(f); f.Close(); }
            };
            timer.Start();
            // If the handler opens no form, look never runs; the finally block stops the timer
            // either way.
            try { Call(form, handler); } finally { timer.Stop(); }
        }

        // Runs a handler that ends in a message box and returns the box's text.
        static string Click(object form, string handler)
        {
            string text = null;
            // Returns null when no message box appeared.
            Modal(form, handler, "MessageBoxForm", f => text = Get<string>(f, "msgbox_text"));
            return text;
        }

        static object Scalar(string sql, params string[] values)
        {
            using (var c = new OdbcConnection("DSN=VELSATO Printers"))
            {
                c.Open();
                var cmd = new OdbcCommand(sql, c);
                // ODBC binds the ? markers by position in the order the parameters are added, so
                // the repeated name "@p" does not matter.
                foreach (string v in values) cmd.Parameters.AddWithValue("@p", v);
                return cmd.ExecuteScalar();
            }
        }

        static int Customer()
        {
            var db = new PrinterDb();
            Assert.Equal(0, db.AddCustomer("Customer " + Run));
            // Last is used because earlier tests in the same run add customers with the same name,
            // and the newest one is wanted.
            return db.GetCustomers().Last(c => c.Name == "Customer " + Run).ID;
        }

        static int FreeMac(PrinterDb db)
        {
            var ta = new TableActions();
            ta.ProgressChanged += p => { };
            // A one-address range, first equal to last, under this run's OUI; the counter gives
            // each call a new address.
            string a = (++_NextMac).ToString("X6");
            ta.Add_MACRange(a, a, Oui);
            Assert.Equal(0, db.GetFirstFreeMAC());
            // Returns the address that the database reports as first free after the addition.
            return ((Int32OdbcResult)db.Result[0]).TypeValue;
        }

        /// <summary>
        /// Fixed field values; the search test reads energy back under numPrintEnergyOffsetFactory,
        /// and the edit test reads 0xC8, the option text, the date and 5 from their own columns.
        /// </summary>
        static PrinterData Printer(string serial, int mac, int customer, short energy = 10) =>
            new PrinterData(serial, "V1.23", 0xC8, "GIGATEK_EPS3 (0xFF)", "", mac, new DateTime(2024, 12, 13), customer, "memo", 5, energy, -20, 3, 4, 50, 5, -6);

        static string Register(string tag, int customer, short energy = 10)
        {
            var db = new PrinterDb();
            string serial = "T" + Run + tag;
            Assert.Equal(0, db.RegisterPrinterInDatabase(Printer(serial, FreeMac(db), customer, energy)));
            return serial;
        }

        /// <summary>
        /// Result is expected to contain an entry with this name; First throws otherwise.
        /// </summary>
        static string Value(PrinterDb db, string name) => db.Result.First(r => r.Name == name).GetValueString();

        [Fact]
        public void AddRangeWritesEachAddressOfTheRange()
        {
            var form = new AddMACRange();
            Get<TextBox>(form, "txtOUI").Text = Oui;
            Get<TextBox>(form, "txtFirstAddress").Text = "00FFFE";
            Get<TextBox>(form, "txtLastAddress").Text = "010000";
            Assert.StartsWith("MAC addresses", Click(form, "btnAdd_Click"));
            // The range 00FFFE to 010000 carries across 0xFFFF and so covers exactly three
            // addresses, which are all expected in tabMAC.
            Assert.Equal(3, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM tabMAC WHERE txtMAC IN (?, ?, ?)", Oui + "00FFFE", Oui + "00FFFF", Oui + "010000")));
        }

        [Fact]
        public void RegisterStoresTheConnectedPrinterAndWritesSerialAndMacBackToIt()
        {
            int customer = Customer();
            // Makes sure a free MAC exists before the form asks the database for one.
            FreeMac(new PrinterDb());
            using (var standIn = new StandInPrinter("easy"))
            {
                var printer = StandInPrinter.Connect(PrinterDispatcher.PrinterType.EasyPrinter, standIn.Port).Printer;
                var form = new RegisterPrinter2Db((EasyPrinterComm)printer);
                form.Show();
                Call(form, "btnGetSerialnumber_Click");
                Call(form, "btnGetMAC_Click");
                // The user ticks an extended configuration bit; closing writes it to the printer too.
                CheckBox bit3 = (CheckBox)Get<EP_DefinitionBitsExt>(form, "eP_DefinitionBitsExt").Controls[3];
                bit3.Checked = !bit3.Checked;
                Get<ComboBox>(form, "cmbCustomer").SelectedItem = Get<ComboBox>(form, "cmbCustomer").Items.Cast<Customer>().First(c => c.ID == customer);
                Assert.Equal("Printer has been registered successfully", Click(form, "btnRegisterPrinter_Click"));
                Assert.Equal(DialogResult.OK, form.DialogResult);
                string serial = "", mac = "";
                byte ext = 0;
                printer.GetPrinterSerialNumber(ref serial);
                printer.GetPrinterMAC(ref mac);
                printer.GetPrinterDefinitionBitsExt(ref ext);
                // The serial and extended flags read back from the printer must match what the
                // form holds, which shows that registering wrote them to the device.
                Assert.Equal(form.PrinterInfo.Serialnumber, serial);
                Assert.Equal(form.PrinterInfo.ConfigFlagsExt, ext);
                var db = new PrinterDb();
                Assert.Equal(0, db.GetPrinterFromDatabase(serial));
                Assert.Equal(mac, Value(db, "txtMAC"));
                Assert.Equal("Customer " + Run, Value(db, "txtCustomer"));
            }
        }

        [Fact]
        public void ASecondRegisterOfTheSamePrinterUpdatesIt()
        {
            int customer = Customer();
            string serial = Register("U", customer);
            var db = new PrinterDb();
            Assert.Equal(0, db.GetPrinterFromDatabase(serial));
            // MAC -1 is passed, because this update is expected to change memo and config bits but
            // not the address.
            var p = Printer(serial, -1, customer);
            p.Memo = "second";
            p.ConfigFlags = 7;
            Assert.Equal(0, db.UpdatePrinterInDatabase(p));
            db.GetPrinterFromDatabase(serial);
            Assert.Equal("second", Value(db, "txtMemo"));
            Assert.Equal("7", Value(db, "txtConfigBits"));
        }

        [Fact]
        public void SearchFindsByLikeAndConditionInOrderWithValuesUnderTheirHeaders()
        {
            int customer = Customer();
            // Registers three printers with energies 10, 20 and 30.
            for (short i = 1; i <= 3; i++) Register("S" + i, customer, (short)(i * 10));
            var f = new Search_Printer();
            f.Show();
            // A condition row without a column is reported, not thrown.
            Assert.StartsWith("Fehler bei der Datenbankoperation", Click(f, "Start_Search"));
            Get<CheckedListBox>(f, "chklstSelColumns").SetItemChecked(14, true);
            Call(f, "chklstSelColumns_SelectedIndexChanged");
            // Three condition rows: serials of this run matched with LIKE, energy above 10, and
            // the fixed production date.
            Get<NumericUpDown>(f, "nmrcond").Value = 3;
            Get<ComboBox>(f, "cmbColumn1").SelectedItem = "Serialnumber";
            Get<ComboBox>(f, "cmbOperand1").SelectedItem = "LIKE";
            Get<TextBox>(f, "txtValue1").Text = "T" + Run + "S*";
            Get<ComboBox>(f, "cmbColumn2").SelectedItem = "numPrintEnergyOffsetFactory";
            Get<ComboBox>(f, "cmbOperand2").SelectedItem = ">";
            Get<TextBox>(f, "txtValue2").Text = "10";
            Get<ComboBox>(f, "cmbColumn3").SelectedItem = "Production Date";
            Get<ComboBox>(f, "cmbOperand3").SelectedItem = "=";
            Get<TextBox>(f, "txtValue3").Text = "2024-12-13";
            Get<ComboBox>(f, "cmbOrderBy1").SelectedItem = "numPrintEnergyOffsetFactory";
            Get<ComboBox>(f, "cmbOrderAscDesc1").SelectedItem = "Desc";
            // Null means no message box appeared, because Click found no box to read.
            Assert.Null(Click(f, "Start_Search"));
            var list = Get<ListView>(f, "lstResult");
            var headers = list.Columns.Cast<ColumnHeader>().Select(h => h.Text).ToList();
            // The energy filter drops S1 at 10, and descending order puts S3 at 30 before S2 at
            // 20; cells are found by header text, so column order does not matter.
            Assert.Equal(new[] { "T" + Run + "S3", "T" + Run + "S2" }, list.Items.Cast<ListViewItem>().Select(r => r.SubItems[headers.IndexOf("Serialnumber")].Text));
            Assert.Equal(new[] { "30", "20" }, list.Items.Cast<ListViewItem>().Select(r => r.SubItems[headers.IndexOf("numPrintEnergyOffsetFactory")].Text));
            // The second row is S2, and double-clicking it must open the edit dialog on that
            // printer.
            list.Items[1].Selected = true;
            string shown = null;
            Modal(f, "lstResult_MouseDoubleClick", "Edit_Printer_in_Database", e => shown = Get<TextBox>(e, "txtSerialnumber").Text);
            Assert.Equal("T" + Run + "S2", shown);
        }

        [Fact]
        public void SaveInTheEditDialogWritesEachFieldIntoItsColumn()
        {
            string serial = Register("E", Customer());
            int id = Convert.ToInt32(Scalar("SELECT IDPrinter FROM tabPrinter WHERE txtSerialnumber=?", serial));
            var search = new Search_Printer();
            // The edit dialog's data is built from the search form's own private column lists, the
            // same input that search passes it.
            var info = new TableActions().GetPrinterInfobyID(id, Get<string[]>(search, "_NameOfAllAvailableColumns"), Get<string[]>(search, "_AllColumnsWithTabname"));
            var edit = new Edit_Printer_in_Database(info);
            Call(edit, "Edit_Printer_in_Database_Load");
            Get<TextBox>(edit, "txtMemo").Text = "edited";
            Assert.Equal("Update Successful", Click(edit, "btnSave_Click"));
            Assert.Equal("edited", Scalar("SELECT txtMemo FROM tabPrinter WHERE txtSerialnumber=?", serial));
            // The fields that were not edited must come back unchanged, each in its own column,
            // which shows that save did not shift values between columns.
            Assert.Equal("0xC8", Scalar("SELECT txtConfigBits FROM tabPrinter WHERE txtSerialnumber=?", serial));
            Assert.Equal("5", Scalar("SELECT txtConfigBitsExt FROM tabPrinter WHERE txtSerialnumber=?", serial));
            Assert.Equal(new DateTime(2024, 12, 13), Scalar("SELECT datProdDate FROM tabPrinter WHERE txtSerialnumber=?", serial));
            Assert.Equal("GIGATEK_EPS3 (0xFF)", Scalar("SELECT txtInternalOption FROM tabPrinter WHERE txtSerialnumber=?", serial));
        }

        // Needs the label printer "LabelPrinter" that .ci/labelprinter sets up.
        [Fact]
        public void PrintLabelShowsTheLabelInThePreview()
        {
            // Stores the printer name in the application settings before the form reads it.
            new PrisaTix.Properties.Settings { LabelPrinterName = "LabelPrinter" }.Save();
            var form = new RegisterPrinter2Db();
            form.PrinterInfo.Serialnumber = "T" + Run + "L";
            PreviewPageInfo[] pages = null;
            Modal(form, "btnPrintLabel_Click", "PrintPreviewDialog", f =>
            {
                var label = (LabelDocument)((PrintPreviewDialog)f).Document;
                // A PreviewPrintController renders the pages in memory instead of sending them to
                // the printer.
                var preview = new PreviewPrintController();
                label.PrintController = preview;
                label.Print();
                pages = preview.GetPreviewPageInfo();
                Assert.Equal("T" + Run + "L", label.SerialNumber);
            });
            Assert.Single(pages);
        }

        [Fact]
        public void NoFreeMacIsReported()
        {
            var db = new PrinterDb();
            int customer = Customer(), n = 0;
            // Uses up every free MAC by registering a printer on it, stopping when GetFirstFreeMAC
            // fails or after 1000 printers.
            while (db.GetFirstFreeMAC() == 0 && n < 1000)
                Assert.Equal(0, db.RegisterPrinterInDatabase(Printer("T" + Run + "N" + n++, ((Int32OdbcResult)db.Result[0]).TypeValue, customer)));
            Assert.Equal("No free MAC-Address available!", db.ErrorMsg);
        }

        [Fact]
        public void ASerialNotInTheDatabaseIsReported()
        {
            var db = new PrinterDb();
            Assert.Equal(-1, db.GetPrinterFromDatabase("T" + Run + "X"));
            Assert.Equal("No matching Data!", db.ErrorMsg);
            // Updating an unknown serial returns -2, while a failed lookup returns -1.
            Assert.Equal(-2, db.UpdatePrinterInDatabase(Printer("T" + Run + "X", -1, -1)));
        }
    }
}
