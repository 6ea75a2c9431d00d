namespace VELSATO.Printer
{
    /// <summary>
    /// Determines the type of the ribbon that is used for encoding the ID-card.
    /// </summary>
    public enum TrwMaterialType : int
    {
        /// <summary>
        /// Unknown ribbon-type
        /// </summary>
        UNKNOWN_TYPE    = 48,
        /// <summary>
        /// Blue ribbon with 180 prints (BlueItem 1).
        /// </summary>
        BLUE_TYPE_1  = 49,
        /// <summary>
        /// Black ribbon with 180 prints (BlackItem 1).
        /// </summary>
        BLACK_TYPE_1 = 50,
        /// <summary>
        /// Black ribbon with 360 prints (BlackItem 2).
        /// </summary>
        BLACK_TYPE_2   = 51,
        /// <summary>
        /// Special black ribbon using a black panel instead <br />
        /// of a once colored panel.
        /// </summary>
        HIGH_QUALITY    = 52,
        /// <summary>
        /// Special high quality ribbon using a blue panel instead <br />
        /// of a once colored panel.
        /// </summary>
        HIGH_QUALITY_BT1  = 53,
        /// <summary>
        /// No type read yet, or a name that is no type.
        /// </summary>
        ERR = -1
    }
}
