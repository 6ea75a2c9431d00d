using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace VELSATO.Interface
{
    /// <summary>
    /// A printer installed in Windows: Port is the printer's name. Data goes through the spooler
    /// as raw documents, answers come back with ReadPrinter. Needs Windows (winspool.drv).
    /// </summary>
    public class WindriverInterface : BasicInterface
    {
        private IntPtr _Printer = IntPtr.Zero;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private class DOCINFO
        {
            public string pDocName = "VELSATO";
            public string pOutputFile = null;
            public string pDataType = "RAW";
        }

        [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool OpenPrinter(string pPrinterName, out IntPtr phPrinter, IntPtr pDefault);
        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool ClosePrinter(IntPtr hPrinter);
        [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int StartDocPrinter(IntPtr hPrinter, int Level, [In] DOCINFO pDocInfo);
        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool EndDocPrinter(IntPtr hPrinter);
        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool WritePrinter(IntPtr hPrinter, byte[] pBuf, int cbBuf, out int pcWritten);
        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool ReadPrinter(IntPtr hPrinter, byte[] pBuf, int cbBuf, out int pNoBytesRead);

        public override bool IsOpen
        {
            get { return _Printer != IntPtr.Zero; }
        }

        /// <summary>The name of the Windows printer that Port stands for.</summary>
        protected virtual string PrinterName
        {
            get { return Port; }
        }

        public override int OpenPort()
        {
            ClosePort();
            IntPtr printer;
            try
            {
                if (!OpenPrinter(PrinterName, out printer, IntPtr.Zero))
                    throw new InvalidOperationException("Printer " + PrinterName + " not found");
            }
            catch (Exception ex)
            {
                Log("Open failed: " + ex.Message);
                return -1;
            }
            _Printer = printer;
            FlushReceiveBuffer();
            Thread reader = new Thread(ReadLoop);
            reader.IsBackground = true;
            reader.Start(printer);
            return 0;
        }

        private void ReadLoop(object Printer)
        {
            IntPtr printer = (IntPtr)Printer;
            byte[] buffer = new byte[4096];
            while (_Printer == printer)
            {
                int count;
                if (ReadPrinter(printer, buffer, buffer.Length, out count) && count > 0)
                    OnDataArrived(buffer, count);
                else
                    Thread.Sleep(20);
            }
        }

        public override int ClosePort()
        {
            IntPtr printer = _Printer;
            _Printer = IntPtr.Zero;
            if (printer != IntPtr.Zero) ClosePrinter(printer);
            return 0;
        }

        protected override void WritePort(byte[] Data, int Count)
        {
            int written;
            if (StartDocPrinter(_Printer, 1, new DOCINFO()) == 0)
                throw new InvalidOperationException("StartDocPrinter failed: " + Marshal.GetLastWin32Error());
            try
            {
                if (!WritePrinter(_Printer, Data, Count, out written) || written != Count)
                    throw new InvalidOperationException("WritePrinter failed: " + Marshal.GetLastWin32Error());
            }
            finally
            {
                EndDocPrinter(_Printer);
            }
        }
    }
}
