/*
 * Holds plain data for one piece of printer text: the string, its X and Y position and two
 * orientation flags. EasyPrinterText adds a font choice and a right-alignment flag. The properties
 * store and return values unchanged, with no validation or coupling between them.
 */
namespace VELSATO.Printer
{
    public class BasicPrinterText
    {
        /// <summary>
        /// Stays null until Text is assigned, because nothing here gives it a starting value.
        /// </summary>
        private string _Text; // Text
        /// <summary>
        /// Positions are unsigned, so they cannot be negative, and they start at zero.
        /// </summary>
        private uint _PosX; // X Position
        private uint _PosY; // Y Position
        private bool _Landscape; // Horizontaler Text
        private bool _Rotate180Degrees; // Text um 180 Grad drehen

        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }
        public uint PosX
        {
            get { return _PosX; }
            set { _PosX = value; }
        }
        public uint PosY
        {
            get { return _PosY; }
            set { _PosY = value; }
        }
        public bool Landscape
        {
            get { return _Landscape; }
            set { _Landscape = value; }
        }

        public bool Rotate180Degrees
        {
            get { return _Rotate180Degrees; }
            set { _Rotate180Degrees = value; }
        }

    }

    public class EasyPrinterText : BasicPrinterText
    {
        private PrinterFonts _FontSize; // Schriftgrösse
        private bool _RightAligned = false; // Rechtsbündig

        public PrinterFonts FontSize
        {
            get { return _FontSize; }
            set { _FontSize = value; }
        }

        public bool RightAligned
        {
            get { return _RightAligned; }
            set { _RightAligned = value; }
        }

    }

}
