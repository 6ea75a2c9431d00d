/*
 * Tests EasyPrinter_RepairForm and EasyPrinterData, using a new temp folder for each test as the
 * repair folder. Click invokes private button handlers through reflection, while Closing runs a
 * WinForms timer that closes the message boxes those handlers show. The start handler writes an
 * _OPEN document from a template. The finish handler replaces it with a finished ODF document
 * whose fields hold printer values from start and end. Export writes a summary file whose name is
 * built from the serial number and the date.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using PrisaTix;
using VELSATO.Printer;
using Xunit;

namespace VELSATO.Tests
{
    public class RepairTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own empty folder;
        /// FullName gives its absolute path.
        /// </summary>
        readonly string _Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "repair-" + Guid.NewGuid().ToString("N"))).FullName;

        /// <summary>Runs a button handler of the form; the message boxes it shows are closed as OK.</summary>
        static void Click(Form form, string handler)
        {
            Closing(() =>
            {
                // The handlers are private instance methods, hence NonPublic | Instance, and get a
                // null sender. Reflection wraps their exceptions in TargetInvocationException, so
                // the inner one is rethrown for Assert.Throws to see.
                try { form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty }); }
                catch (TargetInvocationException e) { throw e.InnerException; }
            });
        }

        /// <summary>Runs the action; the message boxes it shows are closed as OK.</summary>
        static void Closing(Action run)
        {
            // A WinForms Timer ticks through the thread's message loop, which a modal message box
            // keeps running, so the tick fires while run is blocked inside the box.
            using (Timer closer = new Timer { Interval = 100 })
            {
                // Boxes are found by the class name MessageBoxForm; the InvokeRequired check keeps
                // to forms of this thread, which can be closed directly.
                closer.Tick += (s, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && !f.InvokeRequired).ToArray()) box.Close(); };
                closer.Start();
                run();
            }
        }

        /// <summary>
        /// The cast requires the dispatcher's Printer to be an EasyPrinterComm, or it throws.
        /// </summary>
        EasyPrinter_RepairForm Form(PrinterDispatcher printer, string template)
        {
            // As Form1 opens it, with a folder in Windows notation; "true" stands for the office program.
            return new EasyPrinter_RepairForm { EasyPrinter = (EasyPrinterComm)printer.Printer, RepairFolder = _Folder + "\\", RepairTemplate = template, OpenOfficeExec = "true" };
        }

        [Fact]
        public void StartThenFinishGivesTheFinishedDocument()
        {
            using (StandInPrinter standIn = new StandInPrinter("easy"))
            {
                PrinterDispatcher printer = StandInPrinter.Connect(PrinterDispatcher.PrinterType.EasyPrinter, standIn.Port);
                // Energy 7 is set before start and -3 before finish, so the document shows which
                // moment each field comes from.
                Assert.Equal(0, printer.SetPrintEnergy(7));
                EasyPrinter_RepairForm form = Form(printer, "Reparaturauftrag.odt");
                Click(form, "btnStart_Click");
                Assert.Single(Directory.GetFiles(_Folder, "*_OPEN.odt"));
                // WaitForAnswer is set true after the start handler, so the -3 write is confirmed
                // before finish reads it.
                printer.Printer.WaitForAnswer = true;
                Assert.Equal(0, printer.SetPrintEnergy(-3));
                Click(form, "btnFinish_Click");

                // Finish removes the _OPEN file and leaves exactly one document.
                Assert.Empty(Directory.GetFiles(_Folder, "*_OPEN.odt"));
                string doc = Directory.GetFiles(_Folder).Single();
                XElement content;
                // An .odt file is a zip archive whose content.xml holds the body; fields are
                // text-input elements that carry a description attribute.
                using (ZipArchive zip = ZipFile.OpenRead(doc))
                using (Stream s = zip.GetEntry("content.xml").Open())
                    content = XElement.Load(s);
                XNamespace text = "urn:oasis:names:tc:opendocument:xmlns:text:1.0";
                // Single throws if a description is missing or repeated, so each field must appear
                // exactly once.
                Func<string, string> field = name => content.Descendants(text + "text-input").Single(f => (string)f.Attribute(text + "description") == name).Value;
                Assert.Equal("7", field("UserPrintEnergy"));
                Assert.Equal("-3", field("UserPrintEnergy_Ende"));
                // The file name starts with the serial number and an underscore.
                Assert.StartsWith(field("SerialNumber") + "_", Path.GetFileName(doc));
                Assert.Equal(field("SerialNumber"), field("SerialNumber_Ende"));
                // Both sides use the current culture's short date text, so this compares strings,
                // not date values.
                Assert.Equal(DateTime.Now.ToShortDateString(), field("Datum_Ende"));
            }
        }

        [Fact]
        public void ExportNamesTheSummaryWithDotsForTheSlashesOfTheDate()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            // en-US puts slashes in the date; the finally restores the original culture even if an
            // assert fails.
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            try
            {
                // -9 lets the assert tell a result that was never set apart from a real 0.
                int result = -9;
                Closing(() => result = new EasyPrinterData { SerialNumber = "4711" }.ExportToTxt(_Folder + "/"));
                Assert.Equal(0, result);
                // en-US gives month/day/year without leading zeros, and the name replaces the
                // slashes with dots: 4711_, then month.day.year, then .eps3.
                Assert.Equal("4711_" + DateTime.Now.ToString("M.d.yyyy") + ".eps3", Path.GetFileName(Directory.GetFiles(_Folder).Single()));
            }
            finally { CultureInfo.CurrentCulture = culture; }
        }

        [Fact]
        public void StartWithoutTemplateWritesNoDocument()
        {
            using (StandInPrinter standIn = new StandInPrinter("easy"))
            {
                EasyPrinter_RepairForm form = Form(StandInPrinter.Connect(PrinterDispatcher.PrinterType.EasyPrinter, standIn.Port), "Fehlt.odt");
                // A missing template makes the start handler throw FileNotFoundException, which
                // Click unwraps.
                Assert.Throws<FileNotFoundException>(() => Click(form, "btnStart_Click"));
                // Not even an _OPEN file is left behind.
                Assert.Empty(Directory.GetFiles(_Folder));
            }
        }
    }
}
