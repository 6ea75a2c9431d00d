/*
 * Checks the pages BasicPrinter renders on its PrintDC bitmap and, for one job, that the
 * StandInPrinter's card matches that page dot for dot. Black counts dark pixels in a rectangle,
 * and Filled makes solid 20x20 source bitmaps. As the checks show, AddText and AddBitmap take
 * positions and widths in bytes of 8 dots across and in dots down.
 */
using System.Drawing;
using System.IO;
using VELSATO.Imaging;
using VELSATO.Printer;
using Xunit;

namespace VELSATO.Tests
{
    public class PrintRenderingTests
    {
        /// <summary>
        /// A dot counts as dark when its brightness is below 0.5, read one pixel at a time.
        /// </summary>
        static int Black(Bitmap b, int x0, int y0, int w, int h)
        {
            int n = 0;
            for (int y = y0; y < y0 + h; y++)
                for (int x = x0; x < x0 + w; x++)
                    if (b.GetPixel(x, y).GetBrightness() < 0.5f)
                        n++;
            return n;
        }

        static Bitmap Filled(Color c)
        {
            Bitmap b = new Bitmap(20, 20);
            using (Graphics g = Graphics.FromImage(b))
                g.Clear(c);
            return b;
        }

        [Fact]
        public void RenderedJobIsPrintedAsItsRasterLines()
        {
            using (StandInPrinter standIn = new StandInPrinter("easy"))
            {
                PrinterDispatcher d = StandInPrinter.Connect(PrinterDispatcher.PrinterType.EasyPrinter, standIn.Port);
                BasicPrinter p = d.Printer;
                Assert.Equal(0, p.InitPrintData());
                Assert.Equal(0, p.AddPrintArea(0, 96, 100, 1100));
                Assert.Equal(0, p.AddText("TEST", 10, 600, true, false, PrinterFonts.Large));
                Assert.Equal(0, p.AddBitmap(40, 200, Filled(Color.Black), 4, 32, Ditheringalgorithm.None));
                Assert.Equal(0, p.AddText("OUTSIDE", 10, 90, true, false));
                Bitmap dc = p.PrintDC;
                // Landscape text: row 10 (dots 80..95), running from line 600 towards smaller Y.
                Assert.True(Black(dc, 80, 600 - 4 * 14, 16, 4 * 14) > 50);
                Assert.Equal(32 * 32, Black(dc, 320, 200, 32, 32));
                Assert.Equal(0, Black(dc, 0, 0, 768, 100));
                // PrintCard sends the page, and exactly one PNG is expected; it is compared on
                // every second row.
                Assert.Equal(0, d.PrintCard());
                using (Bitmap card = new Bitmap(Assert.Single(Directory.GetFiles(standIn.Folder, "*.png"))))
                    for (int y = 0; y < dc.Height; y += 2)
                        for (int x = 0; x < dc.Width; x++)
                            Assert.Equal(dc.GetPixel(x, y).GetBrightness() < 0.5f, card.GetPixel(x, y).GetBrightness() < 0.5f);
            }
        }

        [Fact]
        public void GrayIsDitheredByTheChosenAlgorithm()
        {
            // Rendering needs no connection: a bare EasyPrinterComm draws into its own PrintDC.
            BasicPrinter p = new EasyPrinterComm();
            p.InitPrintData();
            // The same gray is placed at bytes 0, 8 and 16, that is dots 0, 64 and 128, each
            // 64x64. Undithered, gray 100 is dark at all 4096 dots.
            p.AddBitmap(0, 0, Filled(Color.FromArgb(100, 100, 100)), 8, 64, Ditheringalgorithm.None);
            p.AddBitmap(8, 0, Filled(Color.FromArgb(100, 100, 100)), 8, 64, Ditheringalgorithm.FloydSteinberg);
            p.AddBitmap(16, 0, Filled(Color.FromArgb(100, 100, 100)), 8, 64, Ditheringalgorithm.Stucki);
            Assert.Equal(64 * 64, Black(p.PrintDC, 0, 0, 64, 64));
            // 100 of 255 is bright: about 61 % of the dots stay black.
            Assert.InRange(Black(p.PrintDC, 64, 0, 64, 64), 2300, 2700);
            Assert.InRange(Black(p.PrintDC, 128, 0, 64, 64), 2300, 2700);
        }

        [Fact]
        public void PrintAreaOutsideTheHeadIsRefused()
        {
            BasicPrinter p = new CXoneComm();
            // The Easy printer accepted an area ending at 1100, while CXone refuses the same start
            // ending at 999 with -1.
            Assert.Equal(-1, p.AddPrintArea(0, 96, 100, 999));
        }
    }
}
