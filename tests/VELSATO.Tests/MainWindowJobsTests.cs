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
        public readonly StandInPrinter StandIn;
        public Form1 Form;
        readonly Thread _Ui;

        /// <param name="index">Entry of the printer type box.</param>
        public MainWindow(string type, int index)
        {
            StandIn = new StandInPrinter(type);
            Exception failure = null;
            ManualResetEvent shown = new ManualResetEvent(false);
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
            _Ui.SetApartmentState(ApartmentState.STA);
            _Ui.Start();
            Assert.True(shown.WaitOne(20000));
            Assert.Null(failure);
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
            return (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }
        public void Run(Action a)
        {
            Form.Invoke(a);
        }
        /// <summary>Sets a property of a control on the UI thread.</summary>
        public void Set(string control, string property, object value)
        {
            object c = Get<object>(control);
            Run(() => c.GetType().GetProperty(property).SetValue(c, value));
        }
        public object Value(string control, string property)
        {
            object c = Get<object>(control), v = null;
            Run(() => v = c.GetType().GetProperty(property).GetValue(c));
            return v;
        }
        /// <summary>Runs a handler on the UI thread, as its button does.</summary>
        public void Click(string handler)
        {
            Run(() =>
            {
                try { typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { Form, EventArgs.Empty }); }
                catch (TargetInvocationException e) { throw e.InnerException; }
            });
        }
        public string Log
        {
            get { return (string)Value("rtData", "Text"); }
        }
        /// <summary>Clears the log, runs the handler and waits until the log shows the text.</summary>
        public void Expect(string handler, string text)
        {
            Run(() => Get<RichTextBox>("rtData").Clear());
            Click(handler);
            Until(() => Log.Contains(text), handler + " shows " + text);
        }
        public static void Until(Func<bool> done, string what, int ms = 5000)
        {
            for (int t = 0; !done(); t += 50)
            {
                Assert.True(t < ms, "timed out: " + what);
                Thread.Sleep(50);
            }
        }
        public string[] Cards
        {
            get { return Directory.GetFiles(StandIn.Folder, "*.png").OrderBy(f => f).ToArray(); }
        }

        public void Dispose()
        {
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
            using (Bitmap b = new Bitmap(image))
            {
                BitmapData d = b.LockBits(new Rectangle(0, 0, b.Width, b.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                int[] px = new int[b.Width * b.Height];
                Marshal.Copy(d.Scan0, px, 0, px.Length);
                b.UnlockBits(d);
                return px.Count(c => (c & 0xFF) < 128);
            }
        }
        /// <summary>Dark dots of a card image, once the stand-in has written it.</summary>
        static int Ink(string file)
        {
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
            int n = w.Cards.Length;
            w.Click(handler);
            MainWindow.Until(() => w.Cards.Length > n, handler + " prints");
            string card = w.Cards.Last();
            Assert.True(Ink(card) > 100, handler + " prints ink");
            return card;
        }

        /// <summary>Runs a rendered job: its card shows the page the handler drew.</summary>
        static void Drawn(MainWindow w, string handler)
        {
            string card = Printed(w, handler);
            Assert.Equal(Ink(Get(w).PrintDC), Ink(card));
        }

        static string HexFile(int records)
        {
            string file = Path.GetTempFileName(), text = "";
            for (int r = 0; r < records; r++)
            {
                byte[] rec = { 4, (byte)(r >> 6), (byte)(r << 2), 0, (byte)r, 1, 2, 3, 0 };
                rec[8] = (byte)-rec.Take(8).Sum(b => b);
                text += ":" + BitConverter.ToString(rec).Replace("-", "") + "\r\n";
            }
            File.WriteAllText(file, text + ":00000001FF\r\n");
            return file;
        }

        [Fact]
        public void CardCommandsShowThePrintersAnswers()
        {
            using (MainWindow w = new MainWindow("easy", 4))
            {
                w.Expect("btnFirmware_Click", "EP V2.31");
                w.Expect("btnReadBuild_Click", "Build 0417");
                w.Expect("btnEnable_Click", "() :: 0x0c");
                w.Expect("btnDirectiondetection_Click", "D3A07C45D");
                w.Expect("btnResetDD_Click", "0x0c");
                w.Expect("btnDirectiondetection_Click", "D00000000");
                w.Set("numSteps", "Text", "300");
                w.Expect("btnBackward_Click", "() :: 0x04");
                w.Expect("btnForward_Click", "() :: 0x0c");
                w.Expect("btnExit_Click", "() :: 0x02");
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
                string prn = Path.GetTempFileName(), hex = Path.GetTempFileName(), bmp = Path.GetTempFileName() + ".bmp";
                File.WriteAllText(prn, "\x1bx10\x1by900\x1bKPRN FILE\x0c", System.Text.Encoding.ASCII);
                File.WriteAllText(hex, "0x1B 0x78 0x31 0x30 0x1B 0x79 0x39 0x30 0x30\r\n0x1B 0x4B 0x48 0x45 0x58 0x0C");
                using (Bitmap b = new Bitmap(60, 60))
                {
                    using (Graphics g = Graphics.FromImage(b))
                        g.Clear(Color.FromArgb(90, 90, 90));
                    b.Save(bmp);
                }
                w.Set("lblPrnFileName", "Text", prn);
                w.Set("lblPrnTxtFileName", "Text", hex);
                typeof(Form1).GetField("strBitmapFileName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(w.Form, bmp);
                foreach (string job in new[] { "btnPrint_Click", "btnPrintUpdate_Click", "btnPaperticket_Click", "btnErrorCard_Click", "btnPrintPrnFile_Click", "btnPrintPrnTxtFile_Click" })
                    Printed(w, job);
                foreach (string job in new[] { "btnFont_Click", "btnFont90_Click", "btnFont180_Click", "btnFont240_Click", "btnFontLandscape_Click",
                    "btnFontPotrait_Click", "btnPosition_Click", "btnPosition180_Click", "btnPrintPartialCard_Click", "btnUniSweden_Click",
                    "btnCheckErasePrintArea_Click", "btnAreaPicTest_Click", "btnPrintQuanenia_Click", "btnSELSATRO_Fetch2Cards_Click" })
                    Drawn(w, job);
                w.Set("rbMedium", "Checked", true);
                w.Set("rbText", "Checked", false);
                Drawn(w, "btnFontLandscape_Click");
                Drawn(w, "btnPrintQuanenia_Click");
                // The bitmap: each dithering gives its own card; the preview only draws PrinterDC.bmp.
                int none = Ink(Printed(w, "button1_Click"));
                w.Set("rbFloyd", "Checked", true);
                int floyd = Ink(Printed(w, "button1_Click"));
                w.Set("rbStucki", "Checked", true);
                Assert.InRange(Ink(Printed(w, "button1_Click")), floyd * 9 / 10, floyd * 11 / 10);
                Assert.InRange(floyd, none / 2, none * 9 / 10);
                int cards = w.Cards.Length;
                File.Delete("PrinterDC.bmp");
                w.Set("chkPreView", "Checked", true);
                w.Click("button1_Click");
                Assert.Equal(Ink(Get(w).PrintDC), Ink("PrinterDC.bmp"));
                Thread.Sleep(300);
                Assert.Equal(cards, w.Cards.Length);
            }
        }

        static VELSATO.Printer.BasicPrinter Get(MainWindow w)
        {
            return w.Get<VELSATO.Printer.PrinterDispatcher>("printerDispatcher").Printer;
        }
    }
}
