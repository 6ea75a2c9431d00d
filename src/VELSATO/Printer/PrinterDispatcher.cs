/*
 * Keeps one printer protocol object chosen by Type and forwards each printer command to it,
 * returning that object's result code. The object's MessageEvent is routed through DeliverMessage
 * to MsgEvent, and the Type setter moves this subscription whenever it replaces the object, so
 * MsgEvent listeners keep getting messages across type changes. Type must be set before ComPort,
 * because the port setter hands the port straight to the object. PrinterReset3 is the only command
 * that checks the type itself.
 */
using System;
using VELSATO.Misc;

namespace VELSATO.Printer
{
    /// <summary>
    /// Passes every command on to the printer object made for the chosen type; every command
    /// returns ERR_NO_PRINTER while no type has been set.
    /// </summary>
    public class PrinterDispatcher
    {
        #region Properties
        /// <summary>
        /// Assigning the current type again does nothing, so the existing object and its port are
        /// kept. Any other value unsubscribes the old object and builds a new one, which has no
        /// port until ComPort is set again.
        /// </summary>
        public PrinterType Type
        {
            get { return _printerType; }
            set
            {
                if (_printerType != value)
                {
                    if (printer != null)
                        printer.MessageEvent -= new PrinterMessageEventHandler(DeliverMessage);

                    _printerType = value;
                    switch (_printerType)
                    {
                        case PrinterType.CXone:
                            // Each supported type gets a fresh object, so settings held in the
                            // previous object are not carried over.
                            printer = new CXoneComm();
                            break;
                        case PrinterType.SMART:
                            printer = new SmartComm();
                            break;
                        case PrinterType.MARS:
                            printer = new MarsComm();
                            break;
                        case PrinterType.EasyPrinter:
                            printer = new EasyPrinterComm();
                            break;
                        default:
                            // UNKNOWN drops the printer, so every command returns ERR_NO_PRINTER again.
                            printer = null;
                            break;
                    }
                    if (printer != null)
                        printer.MessageEvent += new PrinterMessageEventHandler(DeliverMessage);
                }
            }
        }
        /// <summary>
        /// Gives direct access to the protocol object and bypasses the null checks of the
        /// forwarding methods; it is null while no supported type is set.
        /// </summary>
        public BasicPrinter Printer
        {
            get
            {
                return printer;
            }
        }

        public VELSATO.Interface.BasicInterface ComPort
        {
            // Forces synchronous mode on the port before passing it on; with no printer chosen the
            // last line throws NullReferenceException, so set Type first.
            set
            {
                _comPort = value;
                _comPort.Asyncron = false;
                printer.ComPort = _comPort;
            }
            get { return _comPort; }
        }
        #endregion

        #region Data
        #region PrinterType
        /// <summary>
        /// UNKNOWN is 0, which is also the default value of _printerType, so a new dispatcher
        /// starts with no printer and assigning UNKNOWN to it changes nothing.
        /// </summary>
        public enum PrinterType
        {
            UNKNOWN = 0,
            SMART = 1,
            CXone = 2,
            MARS = 3,
            EasyPrinter = 4
        };
        #endregion
        #region Services
        #region Data
        /// <summary>
        /// The current protocol object; it is null while no supported type is set, and every
        /// command checks this first.
        /// </summary>
        private BasicPrinter printer;
        private PrinterType _printerType;
        #endregion
        #region Accessors
        #endregion
        #region Operations
        #endregion
        #endregion
        #region Events
        /// <summary>
        /// Raised for every message from the current printer object and for the not-supported
        /// notice from PrinterReset3.
        /// </summary>
        public event PrinterMessageEventHandler MsgEvent;
        /// <summary>
        /// Event notification handler, delivers message to the outside world (generic)
        /// </summary>
        private void DeliverMessage(object sender, PrinterMessageEventArgs e)
        {
            // Passes the printer's own sender and arguments through unchanged; when nothing is
            // subscribed, the message is dropped.
            if (this.MsgEvent != null)
                this.MsgEvent(sender, e);
        }
        #endregion
        #region Data
        private VELSATO.Interface.BasicInterface _comPort;
        #endregion
        #endregion

        public PrinterDispatcher()
        {
        }
        /// <summary>
        /// Detaches DeliverMessage from the printer object that is still held.
        /// </summary>
        ~PrinterDispatcher()
        {
            if (printer != null)
                printer.MessageEvent -= new PrinterMessageEventHandler(DeliverMessage);
        }
        #region PrinterCommands

        /// <summary>
        /// Returns an empty string rather than an error code when no printer is set.
        /// </summary>
        protected string GetComString()
        {
            if (printer == null)
                return "";
            return printer.ComString;
        }
        /// <summary>
        /// Opening and closing are left to the printer object, which only has a port if one was
        /// assigned through ComPort after the last type change.
        /// </summary>
        public int Open()
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.Open();
        }
        public int Close()
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.Close();
        }

        /// <summary>
        /// This overload reads the version into a local, discards it, and returns only the result
        /// code.
        /// </summary>
        public int GetFirmware()
        {
            string Version = "";
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.GetFirmware(ref Version);
        }

        /// <summary>
        /// Version is filled by the printer object; it is left as passed when no printer is set.
        /// </summary>
        public int GetFirmware(ref string Version)
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.GetFirmware(ref Version);
        }

        /* Feeding */
        public int DisableFeed()
        {
            // Feed commands pass straight through; the dispatcher keeps no card state between
            // them, so any ordering checks rest with the printer object.
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.DisableFeed();
        }

        public int FeedCardFromFrontSlot()
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.FeedCardFromFrontSlot();
        }

        public int FeedCardFromHopper()
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.FeedCardFromHopper();
        }

        public int AbortFeed()
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.AbortFeed();
        }

        public int ExitCard()
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.ExitCard();
        }

        /// <summary>
        /// Result codes come back unchanged, so callers see protocol errors and ERR_NO_PRINTER in
        /// the same int.
        /// </summary>
        public int PrintCard()
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.PrintCard();
        }

        public int ReadRfidCardNumber(ref string Data)
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.ReadRfidCardNumber(ref Data);
        }

        public int ReadRfidCardData(ref string Data)
        {
            // Always passes 0 as the second argument of the printer's ReadRfidCardData, and
            // callers of this method cannot choose it.
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.ReadRfidCardData(ref Data, 0);
        }

        /* Magnet */
        public int ReadMagnetData(MagnetTrack Type, ref string Data)
        {
            // The track is forwarded unchanged; inside this method the parameter name Type hides
            // the Type property.
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.ReadMagnetData(Type, ref Data);
        }

        /* UCard Detecion */
        public int ResetDirectionDetection()
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.ResetDirectionDetection();
        }

        /// <summary>
        /// This overload reads the detection result into a local and returns only the code.
        /// </summary>
        public int ReadDirectionDetection()
        {
            string Data = "";
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.ReadDirectionDetection(ref Data);
        }

        public int ReadDirectionDetection(ref string Data)
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.ReadDirectionDetection(ref Data);
        }

        /// <summary>
        /// Works like GetFirmware(): the state byte is read and thrown away, leaving only the
        /// result code.
        /// </summary>
        public int PrinterState()
        {
            byte State = 0;
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.PrinterState(ref State);
        }
        public int PrinterState(ref byte State)
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.PrinterState(ref State);
        }
        /// <summary>
        /// Resets 1 and 2 are forwarded for every printer type; only reset 3 is filtered by type.
        /// </summary>
        public int PrinterReset1()
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.PrinterReset1();
        }

        public int PrinterReset2()
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.PrinterReset2();
        }

        public int PrinterReset3()
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            // CXone does not get this command: listeners get a msgInfo carrying ERR_NOT_SUPPORTED,
            // and the method returns -3 without contacting the printer.
            if (_printerType == VELSATO.Printer.PrinterDispatcher.PrinterType.CXone)
            {
                DoCmdNotSupported();
                return -3;
            }
            else
                return printer.PrinterReset3();
        }
        public int PrinterReboot()
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.PrinterReboot();
        }

        /// <summary>
        /// Steps is forwarded as given; no sign or range check is done here, so any limits are up
        /// to the printer object.
        /// </summary>
        public int MoveCardForward(int Steps)
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.MoveCardForward(Steps);
        }
        public int MoveCardBackward(int Steps)
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.MoveCardBackward(Steps);
        }
        public int SetFactoryCardPositionOffset(int Value)
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.SetFactoryCardPositionOffset(Value);
        }
        public int GetFactoryCardPositionOffset(ref int Value)
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.GetFactoryCardPositionOffset(ref Value);
        }
        /// <summary>
        /// Print and erase energy use separate calls, and the factory and temporary setters below
        /// call other methods of the printer object; each value is forwarded unchanged.
        /// </summary>
        public int SetPrintEnergy(int Value)
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.SetPrintEnergy(Value);
        }
        public int SetEraseEnergy(int Value)
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.SetEraseEnergy(Value);
        }
        public int GetPrintEnergy(ref int Value)
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.GetPrintEnergy(ref Value);
        }
        public int SetFactoryPrintEnergy(int Value)
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.SetFactoryPrintEnergy(Value);
        }
        public int GetFactoryPrintEnergy(ref int Value)
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.GetFactoryPrintEnergy(ref Value);
        }
        public int SetTemporaryPrintEnergy(int Value)
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.SetTemporaryPrintEnergy(Value);
        }

        /// <summary>
        /// The chip reader type and both definition-bit bytes are single bytes passed through as
        /// given.
        /// </summary>
        public int SetChipreaderType(byte Value)
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.SetChipreaderType(Value);
        }

        public int GetChipreaderType(ref byte Value)
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.GetChipreaderType(ref Value);
        }

        public int SetPrinterDefinitionBits(byte Value)
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.SetPrinterDefinitionBits(Value);
        }
        public int GetPrinterDefinitionBits(ref byte Value)
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.GetPrinterDefinitionBits(ref Value);
        }
        public int SetPrinterDefinitionBitsExt(byte Value)
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.SetPrinterDefinitionBitsExt(Value);
        }
        public int GetPrinterDefinitionBitsExt(ref byte Value)
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.GetPrinterDefinitionBitsExt(ref Value);
        }

        /// <summary>
        /// Position correction and offset values are plain ints forwarded as given; the get
        /// variants fill Value through ref and leave it as passed on ERR_NO_PRINTER.
        /// </summary>
        public int SetPrinterPositionCorrection(int Value)
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.SetPrinterPositionCorrection(Value);
        }
        public int GetPrinterPositionCorrection(ref int Value)
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.GetPrinterPositionCorrection(ref Value);
        }

        /// <summary>
        /// No length or format check is made here; the string goes unchanged to the printer object,
        /// and so do the MAC and network strings below.
        /// </summary>
        public int SetPrinterSerialNumber(string SerialNumber10Digit)
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.SetPrinterSerialNumber(SerialNumber10Digit);
        }
        public int GetPrinterSerialNumber(ref string SerialNumber10Digit)
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.GetPrinterSerialNumber(ref SerialNumber10Digit);
        }

        public int SetPrinterMAC(string MacNumber12Digit)
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.SetPrinterMAC(MacNumber12Digit);
        }
        public int GetPrinterMAC(ref string MacNumber12Digit)
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.GetPrinterMAC(ref MacNumber12Digit);
        }

        public int SetPrinterIP(string IPString)
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.SetPrinterIP(IPString);
        }
        public int GetPrinterIP(ref string IPString)
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.GetPrinterIP(ref IPString);
        }

        public int SetPrinterGW(string GWString)
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.SetPrinterGW(GWString);
        }
        public int GetPrinterGW(ref string GWString)
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.GetPrinterGW(ref GWString);
        }

        public int SetPrinterSubnetMask(string SubnetMask)
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.SetPrinterSubnetMask(SubnetMask);
        }
        public int GetPrinterSubnetMask(ref string SubnetMask)
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.GetPrinterSubnetMask(ref SubnetMask);
        }

        /// <summary>
        /// Sends iLen bytes of bData; the overload below also forwards iRecLen.
        /// </summary>
        public int SendPrinterData(ref byte[] bData, int iLen, Boolean StartToPrint = false)
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.SendPrinterData(ref bData, iLen, StartToPrint);
        }

        /// <summary>
        /// Being virtual, it can be replaced in a subclass; the default forwards all four arguments
        /// unchanged.
        /// </summary>
        public virtual int SendPrinterData(ref byte[] bData, int iLen, int iRecLen, Boolean StartToPrint = false)
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.SendPrinterData(ref bData, iLen, iRecLen, StartToPrint);
        }

        /// <summary>
        /// iRecLen is filled by the printer object through ref; on ERR_NO_PRINTER it keeps the
        /// caller's value.
        /// </summary>
        public virtual int ReadPrinterData(ref byte[] bData, int iLen, ref int iRecLen)
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.ReadPrinterData(ref bData, iLen, ref iRecLen);
        }

        /// <summary>
        /// Returns only a result code; nothing else comes back through this method.
        /// </summary>
        public virtual int ReadBuildString()
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.ReadBuildString();
        }


        /// <summary>
        /// Sent with the dispatcher as sender, unlike forwarded messages, and carries
        /// ERR_NOT_SUPPORTED; it goes out only when MsgEvent has subscribers.
        /// </summary>
        private void DoCmdNotSupported()
        {
            if (MsgEvent != null)
                MsgEvent(this, new PrinterMessageEventArgs(PrinterMessageEventArgs.PrinterMessageType.msgInfo, "Printercommand not supported!", null, 0, (int)PrinterErrorList.ERR_NOT_SUPPORTED));
        }

        #endregion


        /// <summary>
        /// Reads the value for the given channel into Value; like the other commands, it returns
        /// ERR_NO_PRINTER and leaves Value as passed when no type is set.
        /// </summary>
        public virtual int GetAdValue(ref int Value, int Channel)
        {
            if (printer == null)
                return (int)PrinterErrorList.ERR_NO_PRINTER;
            return printer.GetAdValue(ref Value, Channel);
        }
    }
}
