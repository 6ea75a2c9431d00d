using System;
using System.Collections.Generic;
using VELSATO.Printer;

namespace VELSATO.Interface
{
    /// <summary>
    /// A printer on a USB port of Windows, listed as "USB:" and the printer's name; it is reached
    /// through its driver like a WindriverInterface. Needs Windows.
    /// </summary>
    public class UsbInterface : WindriverInterface
    {
        private const string Prefix = "USB:";

        protected override string PrinterName
        {
            get { return Port.StartsWith(Prefix) ? Port.Substring(Prefix.Length) : Port; }
        }

        /// <summary>The online printers on a USB port, or null where none can be listed.</summary>
        public static string[] GetUsbPrintersArray()
        {
            try
            {
                List<string> printers = new List<string>();
                foreach (string name in WindowsPrinter.GetOnlinePrinters())
                {
                    if (WindowsPrinter.GetPrinterPort(name).StartsWith("USB", StringComparison.OrdinalIgnoreCase))
                        printers.Add(Prefix + name);
                }
                return printers.Count > 0 ? printers.ToArray() : null;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
