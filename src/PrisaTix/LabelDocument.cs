using System;
using System.Drawing;
using System.Drawing.Printing;


namespace PrisaTix
{
    /// <summary>
    /// Prints one label with the MAC, the serial number as a Code 39 barcode, and the readable
    /// serial number.
    /// </summary>
    public class LabelDocument : PrintDocument 
    {
        string _MAC;
        string _SerialNumber;
        string _PrinterName;

        public string MAC
        {
            get { return _MAC; }
            set { _MAC = value; }
        }
        public string SerialNumber
        {
            get { return _SerialNumber; }
            set { _SerialNumber = value; }
        }
        public string PrinterName
        {
            get { return _PrinterName; }
            set { _PrinterName = value; }
        }

        public LabelDocument()
        {
            _MAC = "";
            _SerialNumber = "";

            // This is the default target; it can be overridden through PrinterName before
            // printing.
            _PrinterName = "DYMO LabelWriter 450 DUO Tape";
        }



        protected override void OnBeginPrint(PrintEventArgs e)
        {
            DocumentName = "EasyPrinter Label";
            PrinterSettings.PrinterName = _PrinterName;   
            // StandardPrintController prints without showing the progress dialog; a preview keeps
            // its own controller, which Mono reads only after this method.
            if (!PrintController.IsPreview) PrintController = new StandardPrintController();

            // The printer's default page settings come as a new copy on each read, so one copy is
            // taken. PaperSize is in hundredths of an inch, so this page is 0.5 by 2.3 inches.
            PageSettings LabelPage = PrinterSettings.DefaultPageSettings;
            LabelPage.PaperSize = new PaperSize("EsayPrinterLabel", 50, 230);
            LabelPage.Margins = new Margins(0, 0, 0, 0);

            // Handing on the copy makes each page use the custom label size and the zero margins.
            base.DefaultPageSettings = LabelPage;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            // Millimetre units, so the positions given to DrawString below are in mm.
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;
            e.Graphics.Clear(Color.White);

            Graphics Gfx = e.Graphics;
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Center;
            System.Drawing.Font textFont = new System.Drawing.Font("Courier New", 8, FontStyle.Bold);
            System.Drawing.Font barcodeFont = new System.Drawing.Font("Bar-Code 39", 14, FontStyle.Regular);

            Gfx.DrawString("MAC: " + _MAC.Trim(), textFont, Brushes.Black, 5, 2, sf);
            // Code 39 needs '*' start and stop characters around the data for the barcode to be
            // read.
            Gfx.DrawString("*" + _SerialNumber.Trim() + "*", barcodeFont, Brushes.Black, 2, 6, sf);
            Gfx.DrawString(" S/N: " + _SerialNumber.Trim(), textFont, Brushes.Black, 5, 10, sf);

            sf.Dispose();
            sf = null;
            textFont.Dispose();
            textFont = null;
            barcodeFont.Dispose();
            barcodeFont = null;
        }
    }
}
