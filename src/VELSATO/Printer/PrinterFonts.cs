namespace VELSATO.Printer
{
    /// <summary>
    /// Specifies the font that must be used to print <br />
    /// the specified text. <br  />
    /// There are three sizes (Small, Medium and Large) and <br />
    /// there are four ways to size a font for every size (no resizing, double width, double height and double width and height).
    /// </summary>
    public enum PrinterFonts : int
    {
        /// <summary>
        /// 6x8 dots
        /// </summary>
        Small,
        /// <summary>
        /// 12x8 dots
        /// </summary>
        SmallDoubleWidth,
        /// <summary>
        /// 6x16 dots
        /// </summary>
        SmallDoubleHeight,
        /// <summary>
        /// 12x16 dots
        /// </summary>
        SmallDoubleAll,
        /// <summary>
        /// 8x12 dots
        /// </summary>
        Medium,
        /// <summary>
        /// 16x12 dots
        /// </summary>
        MediumDoubleWidth,
        /// <summary>
        /// 8x24 dots
        /// </summary>
        MediumDoubleHeight,
        /// <summary>
        /// 16x24 dots
        /// </summary>
        MediumDoubleAll,
        /// <summary>
        /// 14x16 dots
        /// </summary>
        Large,
        /// <summary>
        /// 28x16 dots
        /// </summary>
        LargeDoubleWidth,
        /// <summary>
        /// 14x32 dots
        /// </summary>
        LargeDoubleHeight,
        /// <summary>
        /// 28x32 dots
        /// </summary>
        LargeDoubleAll
    }
}
