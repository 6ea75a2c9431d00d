// Stand-in for a card printer (a device): placeholder of its bootloader (written in full on the
// printer-render branch, which replaces this file). It refuses every bootloader command.
using System.Text;

namespace PrinterStandIn
{
    public class Firmware
    {
        public byte Handle(byte cmd, byte[] payload, out byte[] reply)
        {
            reply = Encoding.ASCII.GetBytes("Bootloader not available");
            return 0xFF;
        }
    }
}
