/*
 * Subclasses BasicChipReaderData and adds only an empty parameterless constructor.
 */
namespace VELSATO.RFID
{
    public class ChipcardReaderData : BasicChipReaderData
    {

        public ChipcardReaderData()
        {
        }
    }
}
