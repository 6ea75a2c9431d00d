namespace VELSATO.Printer
{
    /// <summary>
    /// Determines where the ID-card is transport after the processing <br />
    /// by the VELSATO-Printer.
    /// </summary>
    public enum CollecterMode : int
    {
        /// <summary>
        /// The ID-card is transported in the upper card stacker <br />
        /// of the printer after operations (default).
        /// </summary>
        DROP_CARD   = 0,
        /// <summary>
        /// The ID-card is collected in the collector bin <br />
        /// of the printer after operations.
        /// </summary>
        STACK_CARD  = 1
    }
}
