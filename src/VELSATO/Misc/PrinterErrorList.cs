namespace VELSATO.Misc
{
    /// <summary>
    /// Results of the printer commands: 0 is success, every error is negative.
    /// </summary>
    public enum PrinterErrorList : int
    {
        ERR_NONE = 0,
        /// <summary>No printer type chosen (PrinterDispatcher).</summary>
        ERR_NO_PRINTER = -1,
        /// <summary>The command could not be written to the port.</summary>
        ERR_SEND = -2,
        /// <summary>No port, or the port is not open.</summary>
        ERR_NO_DEVICE = -3,
        ERR_NOT_SUPPORTED = -4,
        /// <summary>No reply within the port's Timeout.</summary>
        ERR_TIMEOUT = -5,
        /// <summary>The printer answered with an error.</summary>
        ERR_PRINTER = -6,
        /// <summary>The reply was not a valid frame.</summary>
        ERR_ANSWER = -7
    }
}
