// Stand-in for a card printer (a device): its print engine. It collects the raw job bytes,
// answers the data-echo job and renders each printed card (ESC text job or raster lines) into a
// PNG image: X across the head in bytes of 8 dots, Y lines along the card.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace PrinterStandIn
{
    public class CardRenderer
    {
        const int Width = 96 * 8, Lines = 1200;
        const byte ESC = 0x1B, FF = 0x0C;
        // Dot cell heights of the twelve printer fonts; text letters A..L pick them in turn.
        static readonly int[] FontHeights = { 8, 8, 16, 16, 12, 12, 24, 24, 16, 16, 32, 32 };

        readonly List<byte> _Job = new List<byte>();
        int _Pos, _X, _Y;
        bool[] _Dots = new bool[Width * Lines];
        readonly List<Tuple<int, int, char, string>> _Texts = new List<Tuple<int, int, char, string>>();
        readonly Dictionary<char, string> _Settings = new Dictionary<char, string>();
        /// <summary>Set when a form feed has ended the page: the printer prints it then.</summary>
        public bool PageEnded;

        /// <summary>Appends RAW bytes to the job; returns the reply of a data-echo job, else null.</summary>
        public byte[] Feed(byte[] data)
        {
            _Job.AddRange(data);
            return Parse(false);
        }

        /// <summary>Renders the collected job into folder/card&lt;number&gt;.png and clears it.</summary>
        public string PrintCard(string folder, int cardNumber)
        {
            Parse(true);
            string file = Path.Combine(folder, "card" + cardNumber.ToString("D4") + ".png");
            using (Bitmap bmp = new Bitmap(Width, Lines))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    // Text runs from its line towards smaller Y, the glyphs' foot towards larger X.
                    foreach (var t in _Texts)
                        using (Font font = new Font(FontFamily.GenericMonospace, FontHeights[(t.Item3 - 'A') % 12], GraphicsUnit.Pixel))
                        {
                            g.ResetTransform();
                            g.TranslateTransform(t.Item1 * 8, t.Item2);
                            g.RotateTransform(-90);
                            g.DrawString(t.Item4, font, Brushes.Black, 0, 0);
                        }
                }
                for (int i = 0; i < _Dots.Length; i++)
                    if (_Dots[i])
                        bmp.SetPixel(i % Width, i / Width, Color.Black);
                bmp.Save(file, ImageFormat.Png);
            }
            _Job.Clear();
            PageEnded = false;
            _Texts.Clear();
            _Dots = new bool[Width * Lines];
            _Pos = _X = _Y = 0;
            return file;
        }

        // Walks the job from _Pos; a command not yet complete waits for more bytes unless final.
        byte[] Parse(bool final)
        {
            byte[] reply = null;
            int n = _Job.Count;
            while (_Pos < n)
            {
                if (_Job[_Pos] != ESC) // form feed and stray bytes
                {
                    PageEnded |= _Job[_Pos] == FF;
                    _Pos++;
                    continue;
                }
                if (_Pos + 1 >= n)
                    break;
                char c = (char)_Job[_Pos + 1];
                int p = _Pos + 2;
                if ("NUOP".IndexOf(c) >= 0)
                    _Settings[c] = "";
                else if (c >= 'A' && c <= 'Z' && "AGJLQ".IndexOf(c) < 0)
                {
                    // text in font letter c, up to the next ESC or form feed
                    while (p < n && _Job[p] != ESC && _Job[p] != FF)
                        p++;
                    if (p == n && !final)
                        break;
                    _Texts.Add(Tuple.Create(_X, _Y, c, Encoding.GetEncoding(28591).GetString(_Job.GetRange(_Pos + 2, p - _Pos - 2).ToArray())));
                }
                else if ("AGJQ".IndexOf(c) >= 0)
                {
                    // counted commands: ESC c <count> [count bytes]
                    if (p >= n)
                        break;
                    int count = _Job[p++];
                    if (c == 'J')
                        _Y += count;
                    else if (p + count > n)
                        break;
                    else if (c == 'A')
                    {
                        byte x = 0xA5;
                        for (int i = 0; i < count; i++)
                            x ^= _Job[p + i];
                        reply = new byte[] { x };
                        p += count;
                    }
                    else
                    {
                        for (int i = 0; i < count * 8; i++)
                        {
                            int dot = _X * 8 + i;
                            if (dot < Width && _Y >= 0 && _Y < Lines && (_Job[p + i / 8] & (0x80 >> (i % 8))) != 0)
                                _Dots[_Y * Width + dot] = true;
                        }
                        p += count;
                        if (c == 'Q') // ESC Q moves the card on by one line itself
                            _Y++;
                    }
                }
                else
                {
                    // ESC d/e/b/w/x/y/L <digits>, and unknown ESC codes
                    while (p < n && _Job[p] >= '0' && _Job[p] <= '9')
                        p++;
                    if (p == n && !final)
                        break;
                    string digits = Encoding.ASCII.GetString(_Job.GetRange(_Pos + 2, p - _Pos - 2).ToArray());
                    _Settings[c] = digits;
                    if (c == 'x' && digits.Length > 0)
                        _X = int.Parse(digits);
                    if (c == 'y' && digits.Length > 0)
                        _Y = int.Parse(digits);
                }
                _Pos = p;
            }
            _Job.RemoveRange(0, _Pos);
            _Pos = 0;
            return reply;
        }
    }
}
