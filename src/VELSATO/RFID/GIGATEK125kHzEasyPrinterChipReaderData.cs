using VELSATO;
using VELSATO.Printer;

namespace VELSATO.RFID
{
	/// <summary>
	/// Chip reader data for the GIGATEK 125 kHz reader of the printer.
	/// </summary>
	public class GIGATEK125kHzEasyPrinterChipReaderData: MifareChipReaderData
	{
		/// <summary>
		/// Adds nothing to MifareChipReaderData; the type only marks data for this reader, and
		/// SetAuthentificationData of that reader ignores it.
		/// </summary>
		public GIGATEK125kHzEasyPrinterChipReaderData()
		{
		}
	}
}
