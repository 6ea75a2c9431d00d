// Stand-in for a card printer (a device): placeholder of its print engine (written in full on the
// printer-render branch, which replaces this file). It collects the job and writes a blank card.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace PrinterStandIn
{
    public class CardRenderer
    {
        readonly List<byte> _Job = new List<byte>();

        public byte[] Feed(byte[] data)
        {
            _Job.AddRange(data);
            return null;
        }

        public string PrintCard(string folder, int cardNumber)
        {
            string file = Path.Combine(folder, "card" + cardNumber.ToString("D4") + ".png");
            using (Bitmap bmp = new Bitmap(768, 1200))
                bmp.Save(file, ImageFormat.Png);
            _Job.Clear();
            return file;
        }
    }
}
