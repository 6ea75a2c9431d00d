namespace VELSATO.Printer
{
    /// <summary>
    /// Steps of the automatic erase cycle; int constants because _AutoState is an int.
    /// </summary>
    public static class AutoStates
    {
        public const int Reset = 0;
        public const int AskResetOK = 1;
        public const int AskExitCardOK = 2;
        public const int AskPrintCardOK = 3;
        public const int AskPrintedCardEjectOK = 4;
    }
}
