/*
 * Drives the main form, Form1, against a StandInPrinter reached over TCP on 127.0.0.1. MainWindow
 * starts the form on its own STA thread, opens the port, and reaches private controls, fields and
 * click handlers by reflection, passing every read, write and click through Form.Invoke. Tests
 * click handlers, then poll for text in the rtData log, control values, or new PNG cards in the
 * StandInPrinter's folder. Printed cards are compared by dark-dot count with the page the printer
 * object drew. Automatic tests are started and cancelled by the same handler, and each test
 * disposes its window.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using PrisaTix;
using VELSATO.Interface;
using Xunit;

namespace VELSATO.Tests
{
    /// <summary>Form1 on its own UI thread, opened on a stand-in printer as a user opens it.</summary>
    public sealed class MainWindow : IDisposable
    {
        /// <summary>
        /// Supplies the port the form connects to and the folder where cards appear as PNG files.
        /// It is disposed only after the form's thread has been joined.
        /// </summary>
        public readonly StandInPrinter StandIn;
        public Form1 Form;
        /// <summary>
        /// The thread that runs the form's message loop; every access to Form's controls goes
        /// through Invoke onto it.
        /// </summary>
        readonly Thread _Ui;

        /// <param name="index">Entry of the printer type box.</param>
        public MainWindow(string type, int index)
        {
            StandIn = new StandInPrinter(type);
            Exception failure = null;
            ManualResetEvent shown = new ManualResetEvent(false);
            // Form1 is created on this thread so its handles belong to the loop that
            // Application.Run starts here. An exception is stored and also releases the wait, so
            // the constructor fails with it instead of waiting out the 20 seconds.
            _Ui = new Thread(() =>
            {
                try
                {
                    Form = new Form1();
                    Form.Shown += (s, e) => shown.Set();
                    Application.Run(Form);
                }
                catch (Exception e) { failure = e; shown.Set(); }
            });
            // WinForms controls and dialogs need a single-threaded apartment.
            _Ui.SetApartmentState(ApartmentState.STA);
            _Ui.Start();
            Assert.True(shown.WaitOne(20000));
            Assert.Null(failure);
            // The port, printer type entry and address are set before the open handler below runs,
            // so it connects to this StandInPrinter.
            Run(() =>
            {
                Get<TcpInterface>("tcpPort").TcpPort = StandIn.Port;
                Get<ComboBox>("cmbPrinterDev").SelectedIndex = index;
                Get<ComboBox>("cmbPort").Text = "127.0.0.1";
            });
            Click("btnOpenClose_Click");
        }

        public T Get<T>(string field)
        {
            // Only private instance fields of Form1 are looked up, and an unknown name fails here.
            // The field itself is read on the calling thread, which is enough for getting a
            // control reference but not for reading its properties.
            return (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }
        public void Run(Action a)
        {
            // Invoke blocks until the action has run on the UI thread, so anything it assigns is
            // visible to the caller afterwards.
            Form.Invoke(a);
        }
        /// <summary>Sets a property of a control on the UI thread.</summary>
        public void Set(string control, string property, object value)
        {
            object c = Get<object>(control);
            // The property is looked up on the control's runtime type, so properties of the form's
            // own controls, such as ValueText, work too.
            Run(() => c.GetType().GetProperty(property).SetValue(c, value));
        }
        public object Value(string control, string property)
        {
            object c = Get<object>(control), v = null;
            Run(() => v = c.GetType().GetProperty(property).GetValue(c));
            return v;
        }
        /// <summary>Posts to this window's UI thread. Mono's WinForms context posts to the UI thread
        /// the process had first, which in a test run may be gone already.</summary>
        sealed class FormContext : SynchronizationContext
        {
            readonly Control _Form;
            public FormContext(Control form) { _Form = form; }
            /// <summary>
            /// Only Post is overridden; BeginInvoke queues the callback on this form's message
            /// loop.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state) { _Form.BeginInvoke(d, state); }
        }

        /// <summary>Runs a handler on the UI thread, as its button does.</summary>
        public void Click(string handler)
        {
            Run(() =>
            {
                // Set on the UI thread before each handler call, so an async handler's
                // continuations come back to this window.
                SynchronizationContext.SetSynchronizationContext(new FormContext(Form));
                // Handlers take sender and EventArgs, here the form and EventArgs.Empty. The
                // reflection wrapper is unwrapped so the handler's own exception surfaces with its
                // stack trace. Invoke returns once the handler's synchronous part is done, and
                // later work is waited for with Until.
                try { typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { Form, EventArgs.Empty }); }
                catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
            });
        }
        public string Log
        {
            get { return (string)Value("rtData", "Text"); }
        }
        /// <summary>Clears the log, runs the handler and waits until the log shows the text.</summary>
        public void Expect(string handler, string text)
        {
            // Clearing first keeps text from an earlier command from satisfying the wait.
            Run(() => Get<RichTextBox>("rtData").Clear());
            Click(handler);
            Until(() => Log.Contains(text), handler + " shows " + text);
        }
        public static void Until(Func<bool> done, string what, int ms = 5000)
        {
            // Polls every 50 ms. The condition is checked before the timeout, so one that is
            // already true passes at once. After ms milliseconds of false checks, the test fails
            // with the message.
            for (int t = 0; !done(); t += 50)
            {
                Assert.True(t < ms, "timed out: " + what);
                Thread.Sleep(50);
            }
        }
        public string[] Cards
        {
            // Sorted by name; Printed takes the last entry of this list as the card just written.
            get { return Directory.GetFiles(StandIn.Folder, "*.png").OrderBy(f => f).ToArray(); }
        }

        public void Dispose()
        {
            // Closed without saving its settings: the user's settings stay as they were.
            typeof(Form1).GetField("_Settings", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, null);
            // Closing the form ends Application.Run. The join waits up to 5 seconds before StandIn
            // is disposed.
            Run(() => Form.Close());
            _Ui.Join(5000);
            StandIn.Dispose();
        }
    }

    public class MainWindowJobsTests
    {
        /// <summary>Dark dots of a picture.</summary>
        static int Ink(Image image)
        {
            // LockBits needs a Bitmap, so any Image is copied into one. Asking for Format32bppArgb
            // then gives one int per dot.
            using (Bitmap b = new Bitmap(image))
            {
                BitmapData d = b.LockBits(new Rectangle(0, 0, b.Width, b.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                int[] px = new int[b.Width * b.Height];
                Marshal.Copy(d.Scan0, px, 0, px.Length);
                b.UnlockBits(d);
                // In that format the low byte of each int is blue, so a dot counts as ink when its
                // blue is below 128. Black and the grays used in these tests count; white does
                // not.
                return px.Count(c => (c & 0xFF) < 128);
            }
        }
        /// <summary>Dark dots of a card image, once the stand-in has written it.</summary>
        static int Ink(string file)
        {
            // The card may still be in the middle of being written when it appears, so each failed
            // load waits 50 ms. Once the fortieth retry has failed, the filter lets the exception
            // through.
            for (int t = 0; ; t++)
                try
                {
                    using (Image i = Image.FromFile(file))
                        return Ink(i);
                }
                catch (Exception) when (t < 40) { Thread.Sleep(50); }
        }

        /// <summary>Runs the handler; one card comes out, holding ink.</summary>
        static string Printed(MainWindow w, string handler)
        {
            // Counting first lets the wait see exactly this job's card, whatever earlier jobs of
            // the same window left in the folder.
            int n = w.Cards.Length;
            w.Click(handler);
            MainWindow.Until(() => w.Cards.Length > n, handler + " prints");
            string card = w.Cards.Last();
            // More than 100 dark dots tells a card carrying the job apart from an empty one.
            Assert.True(Ink(card) > 100, handler + " prints ink");
            return card;
        }

        /// <summary>Runs a rendered job: its card shows the page the handler drew.</summary>
        static void Drawn(MainWindow w, string handler)
        {
            string card = Printed(w, handler);
            // Equal dark-dot counts between PrintDC, the page the printer object rendered, and the
            // received card show that the whole page reached the card.
            Assert.Equal(Ink(Get(w).PrintDC), Ink(card));
        }

        static string HexFile(int records)
        {
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, Enumerable.Range(0, records).Select(r =>
            {
                // One Intel HEX data record of 4 bytes: the count 4, a 16-bit address of r × 4
                // split into a high and a low byte, type 0, then the data r, 1, 2, 3. For r = 1
                // this is 04 0004 00 01 01 02 03.
                byte[] rec = { 4, (byte)(r >> 6), (byte)(r << 2), 0, (byte)r, 1, 2, 3, 0 };
                // The checksum is the two's complement of the low byte of the sum of the first
                // eight bytes. For r = 1 the sum is 15, giving 0xF1. The end-of-file record
                // follows the last data record.
                rec[8] = (byte)-rec.Take(8).Sum(b => b);
                return ":" + BitConverter.ToString(rec).Replace("-", "");
            }).Concat(new[] { ":00000001FF" }));
            return file;
        }

        static int Items(MainWindow w, string list)
        {
            int n = 0;
            // Read through Run so the list is only touched on its own thread.
            w.Run(() => n = w.Get<ListBox>(list).Items.Count);
            return n;
        }

        /// <summary>Starts an automatic test by its button, waits for its work, cancels it by the button.</summary>
        static void StartAndCancel(MainWindow w, string handler, string button, Func<bool> working, string testField = "printerAutoTest")
        {
            // Clearing the log first makes log-based conditions count only this run's replies.
            w.Run(() => w.Get<RichTextBox>("rtData").Clear());
            w.Click(handler);
            // The button's text leaves "Start" while the test runs and returns to it after the
            // second click, which cancels.
            Assert.NotEqual("Start", w.Value(button, "Text"));
            MainWindow.Until(working, handler + " works", 10000);
            w.Click(handler);
            Assert.Equal("Start", w.Value(button, "Text"));
            // The running test's object in the named field is dropped once its work has ended. The
            // default field is printerAutoTest; QUARALIO passes bg.
            MainWindow.Until(() => w.Get<object>(testField) == null, handler + " ends");
        }

        [Fact]
        public void CardCommandsShowThePrintersAnswers()
        {
            using (MainWindow w = new MainWindow("easy", 4))
            {
                // With entry 4 chosen for an "easy" StandInPrinter, the label and the six command
                // tabs show that the form switched to that printer.
                Assert.Equal("COM is initialized to EasyPrinter", w.Value("lblComInit", "Text"));
                Assert.Equal(6, w.Value("tabCommand", "TabCount"));
                w.Expect("btnFirmware_Click", "EP V2.31");
                w.Expect("btnReadBuild_Click", "Build 0417");
                w.Expect("btnEnable_Click", "() :: 0x0c");
                // Direction detection reads D3A07C45D before btnResetDD and D00000000 after it, so
                // these steps must keep their order.
                w.Expect("btnDirectiondetection_Click", "D3A07C45D");
                w.Expect("btnResetDD_Click", "0x0c");
                w.Expect("btnDirectiondetection_Click", "D00000000");
                // Set as typed text before the two moves that follow.
                w.Set("numSteps", "Text", "300");
                w.Expect("btnBackward_Click", "() :: 0x04");
                w.Expect("btnForward_Click", "() :: 0x0c");
                w.Expect("btnExit_Click", "() :: 0x02");
                // Two state reads in a row expect 0x02 and then 0x00, so the answers depend on the
                // commands run before them.
                w.Expect("btPrinterState_Click", "() :: 0x02");
                w.Expect("btPrinterState_Click", "() :: 0x00");
                w.Expect("btnFeed_Click", "() :: 0x0c");
                w.Expect("btnDisable_Click", "Disable feed");
                w.Expect("btnTransparentmodeOn_Click", "0x0c");
                w.Expect("btnTranparentmodeOff_Click", "0x0c");
                w.Expect("btnReset1_Click", "0x0c");
                w.Expect("btnReset3_Click", "0x0c");
                w.Expect("btnReboot_Click", "0x0c");
            }
        }

        [Fact]
        public void RawAndRenderedJobsArriveAsTheCardsTheyDraw()
        {
            using (MainWindow w = new MainWindow("easy", 4))
            {
                // One file each for the raw PRN job, the same escape sequences written as hex
                // tokens, and an even gray 90 bitmap of 60x60 for the bitmap jobs.
                string prn = Path.GetTempFileName(), hex = Path.GetTempFileName(), bmp = Path.GetTempFileName() + ".bmp";
                File.WriteAllText(prn, "\x1bx10\x1by900\x1bKPRN FILE\x0c", System.Text.Encoding.ASCII);
                File.WriteAllText(hex, "0x1B 0x78 0x31 0x30 0x1B 0x79 0x39 0x30 0x30\r\n0x1B 0x4B 0x48 0x45 0x58 0x0C");
                using (Bitmap b = new Bitmap(60, 60))
                {
                    using (Graphics g = Graphics.FromImage(b))
                        g.Clear(Color.FromArgb(90, 90, 90));
                    b.Save(bmp);
                }
                // The file jobs take their file names from these labels and from the
                // strBitmapFileName field, so they are set directly instead of through the file
                // dialogs.
                w.Set("lblPrnFileName", "Text", prn);
                w.Set("lblPrnTxtFileName", "Text", hex);
                typeof(Form1).GetField("strBitmapFileName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(w.Form, bmp);
                foreach (string job in new[] { "btnPrint_Click", "btnPrintUpdate_Click", "btnPaperticket_Click", "btnErrorCard_Click", "btnPrintPrnFile_Click", "btnPrintPrnTxtFile_Click" })
                    Printed(w, job);
                // Besides carrying ink, each of these cards must match the drawn page dot count
                // for dot count.
                foreach (string job in new[] { "btnFont_Click", "btnFont90_Click", "btnFont180_Click", "btnFont240_Click", "btnFontLandscape_Click",
                    "btnPosition_Click", "btnPosition180_Click", "btnPrintPartialCard_Click", "btnUniSweden_Click",
                    "btnCheckErasePrintArea_Click", "btnAreaPicTest_Click", "btnPrintQuanenia_Click", "btnSELSATRO_Fetch2Cards_Click", "btnFontPotrait_Click" })
                    Drawn(w, job);
                // The portrait font card ends with the short line "yz{|}~" at 500.
                using (Bitmap page = new Bitmap(Get(w).PrintDC))
                using (Bitmap last = page.Clone(new Rectangle(0, 490, page.Width, 30), page.PixelFormat))
                    Assert.True(Ink(last) > 0);
                // Medium size and image mode instead of text change what the next two jobs draw,
                // and their cards must still match the new page.
                w.Set("rbMedium", "Checked", true);
                w.Set("rbText", "Checked", false);
                Drawn(w, "btnFontLandscape_Click");
                Drawn(w, "btnPrintQuanenia_Click");
                // The bitmap: each dithering gives its own card; the preview only draws PrinterDC.bmp.
                int none = Ink(Printed(w, "btnPrintBitmap_Click"));
                w.Set("rbFloyd", "Checked", true);
                int floyd = Ink(Printed(w, "btnPrintBitmap_Click"));
                w.Set("rbStucki", "Checked", true);
                Assert.InRange(Ink(Printed(w, "btnPrintBitmap_Click")), floyd * 9 / 10, floyd * 11 / 10);
                // Undithered gray 90 is dark at every dot, so Floyd-Steinberg must whiten between
                // a tenth and a half of those dots. Stucki must land within 10 % of Floyd's count.
                // For example, if none gave 3600 dots, floyd must fall within 1800..3240.
                Assert.InRange(floyd, none / 2, none * 9 / 10);
                int cards = w.Cards.Length;
                // Deleting the file first ensures the comparison below reads the preview just
                // written.
                File.Delete("PrinterDC.bmp");
                w.Set("chkPreView", "Checked", true);
                w.Click("btnPrintBitmap_Click");
                Assert.Equal(Ink(Get(w).PrintDC), Ink("PrinterDC.bmp"));
                // Gives a late card time to appear; an unchanged count shows that the preview sent
                // nothing.
                Thread.Sleep(300);
                Assert.Equal(cards, w.Cards.Length);
            }
        }

        [Fact]
        public void EveryServiceBoxSavesWhatItReadsBack()
        {
            using (MainWindow w = new MainWindow("easy", 4))
            {
                w.Click("tgbPrinterCounter_Read_Click");
                Assert.Equal("1532", w.Value("tgbPrinterCounter", "ValueText"));
                // Each row names a box, the property to set and the value to save. An optional
                // fourth entry is set before the read instead of the type's default.
                object[][] boxes = {
                    new object[] { "grpSerialnumber", "ValueText", "2025210042" }, new object[] { "grpMacAddress", "ValueText", "0050C2FFEE01" },
                    new object[] { "grpIPAddress", "ValueText", "192.0.2.7" }, new object[] { "grpSubnetMask", "ValueText", "255.255.0.0" },
                    new object[] { "grpGateway", "ValueText", "192.0.2.1" }, new object[] { "grpPrintEnergy", "ValueText", "-17" },
                    new object[] { "grpPrintEnergyFactory", "ValueText", "23" }, new object[] { "grpPrintPosition", "ValueText", "9" },
                    new object[] { "grpHeadPosition", "ValueText", "-4" }, new object[] { "ngbCardPositionOffset", "Value", (short)-120 },
                    new object[] { "eP_DefinitionBits1", "PrinterDefinitionBits", (byte)0xA5 },
                    new object[] { "eP_DefinitionBitsExt1", "PrinterDefinitionBitsExt", (byte)0x3C },
                    new object[] { "grpChipreadertype", "SelectedName", "TWN3_LEGIC (0x00)", "GIGATEK_EPS3 (0xFF)" },
                    new object[] { "grpMaterialType", "SelectedName", "HIGH_QUALITY", "BLUE_TYPE_1" } };
                foreach (object[] b in boxes)
                {
                    string box = (string)b[0], property = (string)b[1];
                    w.Set(box, property, b[2]);
                    w.Click(box + (box.StartsWith("eP_") ? "_Send_Click" : "_Save_Click"));
                    // Overwriting before the read proves the value comes back from the printer.
                    // The box gets the fourth entry if given, else "" for text or the type's
                    // default, so (short)-120 becomes (short)0 and must read back as -120. eP_
                    // boxes use Send instead of Save.
                    w.Set(box, property, b.Length > 3 ? b[3] : b[2] is string ? "" : Activator.CreateInstance(b[2].GetType()));
                    w.Click(box + "_Read_Click");
                    Assert.Equal(b[2], w.Value(box, property));
                }
                Assert.Contains("(Printer SetChipreaderType: TWN3_LEGIC (0x00) )", w.Log);
                w.Click("tgbPrinterCounter_Save_Click");
                w.Click("tgbPrintheadCounter_Read_Click");
                w.Click("tgbCleaningCounter_Read_Click");
                Assert.Equal("0", w.Value("tgbPrintheadCounter", "ValueText"));
                Assert.Equal("0", w.Value("tgbCleaningCounter", "ValueText"));
                w.Expect("tgbPrintheadCounter_Save_Click", "Reset Printhead Counter");
                w.Click("tgbErrorNumber_Read_Click");
                w.Click("btnReadPhState_Click");
                w.Click("tgbPrintheadCorrectionOffset_Read_Click");
                Assert.Equal("0", w.Value("tgbErrorNumber", "ValueText"));
                Assert.Equal("Printhead OK, 1180 Ohm", w.Value("txtPhState", "Text"));
                Assert.Equal("2", w.Value("tgbPrintheadCorrectionOffset", "ValueText"));
                w.Run(() => w.Get<RichTextBox>("rtData").Clear());
                w.Set("tbEraseTemp", "Value", 40);
                w.Click("numTemporaryPrintEnergy_Save_Click");
                // The save sends two commands, each answered 0x00: first the erase temperature 40,
                // then temporary print energy 0. \r is dropped so the pattern fits either line
                // break, and (?s) lets .* span lines.
                Assert.Matches(@"(?s)^\(\) :: 0x00\n\n\(Printer SetEraseTemperatur: 40 \).*\(\) :: 0x00\n\n\(Printer Temporary PrintEnergy: 0 \)", w.Log.Replace("\r", ""));
            }
        }

        [Fact]
        public void MagnetRfidAndSensorAreReadFromTheCard()
        {
            using (MainWindow w = new MainWindow("easy", 4))
            {
                // With no card inside, the read gives "000" and the log says so. After btnEnable,
                // the status answer is 0x8c and the reads succeed.
                w.Click("btnMagRead_Click");
                Assert.Equal("000", w.Value("txtMagData", "Text"));
                Assert.Contains("No card in printer", w.Log);
                w.Expect("btnEnable_Click", ":: 0x8c");
                w.Click("btnMagRead_Click");
                Assert.Equal("JIS2 TESTCARD 0042", w.Value("txtMagData", "Text"));
                w.Click("btnPrinterRfid_Click");
                Assert.Equal("0013530221", w.Value("txtReadRFID", "Text"));
                w.Click("btnReadRfidData_Click");
                Assert.Equal("VELSATO TESTCARD", w.Value("txtReadRFID", "Text"));
                // The sensor chart is saved as a JPEG under the name in txtSensorPicture, then
                // opened to check its size and ink.
                string jpeg = "/tmp/jobs_chart.jpg";
                w.Set("txtSensorPicture", "Text", jpeg);
                w.Click("btnReadSensorBuffer_Click");
                Assert.Equal("DD: D3A07C45D", w.Value("lblDDValues", "Text"));
                using (Image chart = Image.FromFile(jpeg))
                {
                    Assert.Equal(new Size(1024, 768), chart.Size);
                    Assert.True(Ink(chart) > 2000);
                }
            }
        }

        [Fact]
        public void EasyPrinterAutoTestsRunUntilCancelled()
        {
            // D:\HeadTemp.csv: with MONO_IOMAP=all the folder "D:" of the working directory.
            Directory.CreateDirectory("D:");
            // Deleted so the file's first lines are the ones this run writes, which the list is
            // compared with.
            File.Delete("D:/HeadTemp.csv");
            using (MainWindow w = new MainWindow("easy", 4))
            {
                StartAndCancel(w, "btnEasyPrinter_Auto_Click", "btnEasyPrinter_Auto", () => Items(w, "lstAdValue") >= 2);
                object[] ad = w.Get<ListBox>("lstAdValue").Items.Cast<object>().ToArray();
                // Entries are index;time;reading;reading;0, with the 02 D3 answer alternating
                // between the two reading columns. The CSV holds the same lines in the same order.
                Assert.Matches("^0;[0-9:]+;02 D3;;0$", ad[0].ToString());
                Assert.Matches("^1;[0-9:]+;;02 D3;0$", ad[1].ToString());
                Assert.Equal(ad.Select(a => a.ToString()), File.ReadAllLines("D:/HeadTemp.csv").Take(ad.Length));
                Assert.NotEmpty(w.Cards);
                StartAndCancel(w, "btnAutoDD_Easy_Click", "btnAutoDD_Easy", () => Items(w, "lstAutoDD_Easy") >= 2);
                Assert.Equal("3A 07 C4 5D ", w.Get<ListBox>("lstAutoDD_Easy").Items[1]);
                // Each echo that matches sends the next block: the replies go on.
                StartAndCancel(w, "btnDataTest_Click", "btnDataTest", () => w.Log.Split(new[] { "() :: 0x" }, StringSplitOptions.None).Length > 10);
                // Split gives one piece more than there are matches, so more than 3 pieces means
                // at least three 0x02 answers. The data test above counts replies the same way.
                StartAndCancel(w, "btnStateLoop_Click", "btnStateLoop", () => w.Log.Split(new[] { "() :: 0x02" }, StringSplitOptions.None).Length > 3);
                // QUARALIO counts as working once a new card has appeared, and its work is held in
                // the bg field.
                int cards = w.Cards.Length;
                StartAndCancel(w, "btnQUARALIO_Click", "btnQUARALIO", () => w.Cards.Length > cards, "bg");
            }
        }

        [Fact]
        public void SmartAndCXoneAutoTestsRunUntilCancelled()
        {
            using (Bitmap logo = new Bitmap(96, 12))
            {
                using (Graphics g = Graphics.FromImage(logo))
                    g.FillEllipse(Brushes.Black, 30, 0, 12, 12);
                // GDI+ opens D:\mvvlogosicher.bmp unmapped: a file of that name in the working directory.
                logo.Save("D:\\mvvlogosicher.bmp");
            }
            // The type given to StandInPrinter and the entry of the printer type box go together:
            // smart with entry 0, cxone with entry 1.
            using (MainWindow w = new MainWindow("smart", 0))
            {
                StartAndCancel(w, "btnDDAuto_Click", "btnDDAuto", () => Items(w, "lbDD") >= 1);
                Assert.Equal("3A 07 C4 5D 12", w.Get<ListBox>("lbDD").Items[0]);
                StartAndCancel(w, "btnAutoErase_Click", "btnAutoErase", () => w.Cards.Length >= 2);
                Drawn(w, "btnPrintGraphiktestSmart_Click");
            }
            using (MainWindow w = new MainWindow("cxone", 1))
            {
                // Both the 0x0c and the 0x02 answers must have appeared before the loop is
                // cancelled.
                StartAndCancel(w, "btnAutoPrintcard_Click", "btnAutoPrintcard", () => w.Log.Contains("() :: 0x0c") && w.Log.Contains("() :: 0x02"));
                StartAndCancel(w, "btnAutoCxPrint_Click", "btnAutoCxPrint", () => w.Cards.Length >= 2);
            }
        }

        [Fact]
        public void LoaderProgramsAHexFileAndIsCancelled()
        {
            using (MainWindow w = new MainWindow("easy", 4))
            {
                // 50 records of 4 bytes; progress must reach 100 and the log must report success.
                w.Set("txtLoaderFile", "Text", HexFile(50));
                w.Click("btnLoad_Click");
                MainWindow.Until(() => !w.Get<bool>("_bfLoaderRunning"), "loader ends");
                Assert.Equal(100, w.Value("pbLoader", "Value"));
                Assert.Contains("Loader: firmware programmed", w.Log);
                w.Set("chkRebootBeforeLoader", "Checked", true);
                // 5000 records with a reboot first keep the loader busy long enough for the second
                // click to cancel it, leaving progress below 100.
                w.Set("txtLoaderFile", "Text", HexFile(5000));
                w.Click("btnLoad_Click");
                w.Click("btnLoad_Click");
                MainWindow.Until(() => !w.Get<bool>("_bfLoaderRunning"), "loader cancelled");
                Assert.Contains("Loader: cancelled", w.Log);
                Assert.InRange((int)w.Value("pbLoader", "Value"), 0, 99);
                // A damaged file is refused before anything is sent.
                File.WriteAllText(w.Value("txtLoaderFile", "Text").ToString(), ":0400000001020304F1\r\n");
                w.Set("chkRebootBeforeLoader", "Checked", false);
                w.Click("btnLoad_Click");
                // The written record's checksum byte F1 does not fit: 04+01+02+03+04 = 14, whose
                // two's complement is F2, so the loader must log a checksum error and stop.
                MainWindow.Until(() => w.Log.Contains("checksum error") && !w.Get<bool>("_bfLoaderRunning"), "loader refuses the file");
            }
        }

        [Fact]
        public void LogFileMenuWritesThePortTraffic()
        {
            using (MainWindow w = new MainWindow("easy", 4))
            {
                string file = Path.GetTempFileName();
                // Deleted so the file exists afterwards only if the log wrote it.
                File.Delete(file);
                w.Set("openFileDialog", "FileName", file);
                // The menu handler shows a modal dialog, and Click waits for it. This timer is
                // started on the UI thread, so it keeps ticking inside the dialog's loop and
                // clicks the accept button of every other open form that has one.
                using (System.Windows.Forms.Timer ok = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    // Chooses the file in the dialog the menu opens.
                    w.Run(() =>
                    {
                        ok.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != w.Form && f.AcceptButton != null).ToArray()) f.AcceptButton.PerformClick(); };
                        ok.Start();
                    });
                    w.Click("logfileToolStripMenuItem_Click");
                }
                Assert.Equal("LogFile (" + file + ")", w.Value("logfileToolStripMenuItem", "Text"));
                // The file applies from the next open of the port.
                w.Click("btnOpenClose_Click");
                w.Click("btnOpenClose_Click");
                w.Expect("btnFirmware_Click", "EP V2.31");
                w.Click("logfileToolStripMenuItem_Click");
                string[] log = File.ReadAllLines(file);
                // The first two lines are the firmware request sent and its answer, each with
                // address, direction and byte count.
                Assert.Matches("127.0.0.1 TX 7: 1B-23-01-00-00-00-00$", log[0]);
                Assert.Matches("127.0.0.1 RX 16: 02-01-00-00-00-00-08-45-50-20-56-32-2E-33-31-03$", log[1]);
            }
        }

        /// <summary>
        /// The printer object behind the form's printerDispatcher; its PrintDC holds the page the
        /// last rendered job drew.
        /// </summary>
        static VELSATO.Printer.BasicPrinter Get(MainWindow w)
        {
            return w.Get<VELSATO.Printer.PrinterDispatcher>("printerDispatcher").Printer;
        }
    }
}
