namespace VELSATO.Printer
{
    /// <summary>
    /// MARS printer: it speaks like the SMART printer.
    /// </summary>
    public class MarsComm : SmartComm
    {
    }
}
