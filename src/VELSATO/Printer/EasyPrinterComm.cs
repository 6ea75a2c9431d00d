namespace VELSATO.Printer
{
    /// <summary>
    /// EasyPrinter: replies are msgCXone messages with the status byte in Data[0]; 96 bytes per
    /// raster line. Adds the erase, sensor and peripheral commands.
    /// </summary>
    public class EasyPrinterComm : BasicPrinter
    {
        public enum EasyAreaEraseType
        {
            NONE = 0,
            /// <summary>Erases up to the edge of the card.</summary>
            CARD_EDGE = 1
        }

        protected override PrinterMessageEventArgs.PrinterMessageType ReplyType
        {
            get { return PrinterMessageEventArgs.PrinterMessageType.msgCXone; }
        }
        protected internal override int RasterLineBytes { get { return 96; } }
        protected internal override byte RasterCommand { get { return (byte)'Q'; } }

        /// <summary>
        /// While false, replies are not raised as MessageEvent (they belong to the waiting call).
        /// </summary>
        public bool MessageToStateHandler
        {
            get { return _MessageToStateHandler; }
            set { _MessageToStateHandler = value; }
        }

        /// <summary>Area to erase before the next print; the length range (Y) comes first.</summary>
        public int SendEraseArea(int YStart, int YEnd, int XStart, int XEnd, EasyAreaEraseType EraseType)
        {
            byte[] payload = new byte[9];
            int[] values = { YStart, YEnd, XStart, XEnd };
            for (int i = 0; i < 4; i++)
                Int16(values[i]).CopyTo(payload, 2 * i);
            payload[8] = (byte)EraseType;
            return Command(Cmd.EraseArea, payload);
        }
        public int SetEraseTemperatur(int Value) { return Command(Cmd.EraseTemperature, Int16(Value)); }
        public int ToggleCardPeripherialPosition() { return Command(Cmd.TogglePeripheral); }
        public int ReadSensorBuffer(ref short[] Data) { return ReadShorts(Cmd.SensorBuffer, Data); }
        public int ReadSensorValue(ref short Value)
        {
            short[] value = { Value };
            int ret = ReadShorts(Cmd.SensorValue, value);
            Value = value[0];
            return ret;
        }
        public int ReadSensorBorders(ref short[] Borders) { return ReadShorts(Cmd.SensorBorders, Borders); }
        public int ReadSensorAreas(ref short[] Areas) { return ReadShorts(Cmd.SensorAreas, Areas); }
    }
}
