using System;
using System.IO.Ports;
using System.Threading;

namespace VELSATO.RFID
{
    /// <summary>
    /// This LEGIC chip reader class is used to access MIM22/1K/4k/128bit/256bit cards via a serial interface. 
    /// Timeouts are set because not all LEGIC readers (eg MIM22) send a timeout. 
    /// This LEGIC module does not support authentification or writing but reading of LEGIC MIM22/1k/4k/128bit/256bit cards.
    /// </summary>
    public class LegicReader : BasicChipReader
    {
        /// <summary>
        /// The serial port that is used to communicate with the LEGIC device
        /// </summary>
        private SerialPort m_cSerialPort;

        /// <summary>
        /// True if a command was already send
        /// </summary>
        private bool m_bfCommandSend;

        /// <summary>
        /// The card number that was received from the LEGIC device
        /// </summary>
        private string m_strCardNumber;

        private bool _ReadCardNrError;

 

        /// <summary>
        /// Initializes a new instance of the <see cref="LegicReader"/> class.
        /// </summary>
        public LegicReader()
        {
            this.m_cSerialPort = new SerialPort();
            this.m_bfCommandSend = false;
            this.m_strCardNumber = "";
            this._ReadCardNrError = false;

        }

        /// <summary>
        /// Destroys the instance of the <see cref="LegicReader"/> class.
        /// </summary>
        ~LegicReader()
        {
            if (this.m_cSerialPort.IsOpen)
            {
                this.m_cSerialPort.Close();
            }
            this.m_cSerialPort = null;
        }

        /// <summary>
        /// Opens serial port for communication with LEGIC device
        /// </summary>
        /// <param name="strPortName">Name of port to use in format COMx:nnnn where x is number of port and nnnn is baud rate. e.g. COM2:9600</param>
        /// <returns>Zero indicates success, otherwise it is an error code</returns>
        public override int Open(string strPortName)
        {
            string comPort = "";
            int iBaudrate = 9600;
            int iRet = 0;

            if (this.m_cSerialPort.IsOpen == false)
            {
                // get the name of the comport
                try
                {
                    comPort = strPortName.Substring(0, strPortName.LastIndexOf(":"));
                }
                catch
                {
                    comPort = "COM1";
                }
                // get the baudrate
                try
                {
                    string strBaudrate = strPortName.Substring(strPortName.LastIndexOf(":") + 1, (strPortName.Length - strPortName.LastIndexOf(":") - 1));

                    iBaudrate = Convert.ToInt32(strBaudrate);
                }
                catch
                {
                    iBaudrate = 9600;
                }
                this.m_cSerialPort.PortName = comPort;
                this.m_cSerialPort.BaudRate = iBaudrate;
                this.m_cSerialPort.DataBits = 8;
                this.m_cSerialPort.Parity = Parity.None;
                this.m_cSerialPort.StopBits = StopBits.One;
	            this.m_cSerialPort.Handshake = Handshake.None;

                // The handler is removed before it is added, so reopening after Close keeps a
                // single handler for each reply.
                this.m_cSerialPort.DataReceived -= new SerialDataReceivedEventHandler(sp_DataReceived);
                this.m_cSerialPort.DataReceived +=new SerialDataReceivedEventHandler(sp_DataReceived);

                //We set a ReadTimeOut and a WriteTimeOut 
                this.m_cSerialPort.ReadTimeout = 1500;
                this.m_cSerialPort.WriteTimeout = 1500;

                this.m_cSerialPort.Open();

                if (this.m_cSerialPort.IsOpen == false)
                    iRet = -1;
            }
            return iRet;
        }

        /// <summary>
        /// Closes the serial port for communication with LEGIC device
        /// </summary>
        /// <returns>Zero indicates success, otherwise it is an error code</returns>
        public override int Close()
        {
            if (this.m_cSerialPort != null)
            {
                if (this.m_cSerialPort.IsOpen)
                {
                    this.m_cSerialPort.Close();
                    return 0;
                }
                return -1;
            }
            return -2;
        }

        /// <summary>
        /// Reads the chip card number.
        /// </summary>
        /// <returns></returns>
        public override int ReadChipCardNumber()
        {
            int iRet = 0;

            this._ReadCardNrError = false;

            if (this.m_cSerialPort.IsOpen)
            {
                // Command to send to LEGIC device to request chip card number
                byte[] bCommand = new byte[8];

                bCommand[0] = 7;    //Pck size
                bCommand[1] = 50;   //get card number and type
                bCommand[2] = 0;    //Segment ID Distr Byte2
                bCommand[3] = 0;    //Segment ID time
                bCommand[4] = 7;    //Segment ID year
                bCommand[5] = 1;    //Transponder card 
                bCommand[6] = 255;  //Xor
                bCommand[7] = 204;  //CRC

                try
                {
                    // send command to LEGIC device
                    this.m_bfCommandSend = true;
                    this.m_cSerialPort.Write(bCommand, 0, 8);

                    int iTo = 0;
                    // wait until we received a response from the LEGIC device or we are hitting a timeout
                    while (this.m_bfCommandSend)
                    {
                        Thread.Sleep(10);
                        iTo++;
                        if (iTo > 1000)
                        {
                            iRet = -1;
                            break;
                        }
                    }

                    // Store the card number that we received from the LEGIC device
                    if (iRet == 0)
                    {
                        this._CardNrId = this.m_strCardNumber;

                    }
                    else
                    {
                        this._CardNrId = string.Empty;
                    }

                    // Check if response from LEGIC device was as expected

                    if (this._ReadCardNrError)
                    {
                        iRet = -3;
                    }
                }
                catch (Exception ex)
                {
                    this._CardNrId = string.Empty;
                    iRet = -2;
                }
            }
            else
            {
                this._CardNrId = string.Empty;
                iRet = (int)ChipcardErrors.READER_NOT_OPEN;
            }
            return iRet;
        }

        /// <summary>
        /// This LEGIC chip reader does not need authentification data
        /// </summary>
        /// <param name="ChipreaderData"></param>
        /// <returns>Zero</returns>
        public override int SetAuthentificationData(BasicChipReaderData ChipreaderData)
        {
            return 0;
        }

        /// <summary>
        /// Base class does authentify, we do not need to do so
        /// </summary>
        /// <param name="iBlockNr"></param>
        /// <param name="NrOfBytes"></param>
        /// <param name="bData"></param>
        /// <returns>Result of the base class write.</returns>
        public override int Write(int iBlockNr, int NrOfBytes, byte[] bData)
        {
            // calls BasicChipReader::Write with zero bytes
            return base.Write(iBlockNr, 0, bData);
        }

        /// <summary>
        /// This chip reader does not need authentification, we do not need to do so
        /// </summary>
        /// <param name="BlockNr"></param>
        /// <param name="KeyType"></param>
        /// <param name="KeyNumber"></param>
        /// <returns>-1</returns>
        public override int AuthenticateToWrite(byte BlockNr, char KeyType, byte KeyNumber)
        {
            return -1;
        }

        /// <summary>
        /// Legic Reader does not support reading block content.
        /// </summary>
        /// <param name="iBlockNr"></param>
        /// <param name="NrOfBytes"></param>
        /// <param name="bData"></param>
        /// <returns>-1</returns>
        public override int Read(int iBlockNr, int NrOfBytes, byte[] bData)
        {
            bData = null;
            return -1;
        }

        /// <summary>
        /// Base class does authentify, we do not need to do so
        /// </summary>
        /// <param name="BlockNr"></param>
        /// <param name="KeyType"></param>
        /// <param name="KeyNumber"></param>
        /// <returns></returns>
        public override int AuthenticateToRead(byte BlockNr, char KeyType, byte KeyNumber)
        {
            return base.AuthenticateToRead(BlockNr, KeyType, KeyNumber);
        }

        /// <summary>
        /// serial port receives answer from LEGIC device. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // Read header of answer from LEGIC device
                byte[] cAns = new byte[256];

                // give LEGIC device time to respond
                Thread.Sleep(500);

                cAns[0] = 0;

                // Read may return fewer bytes than asked, so it is repeated until the announced
                // count has arrived; a reply that stops short ends in a timeout.
                m_cSerialPort.Read(cAns, 0, 1);

                int iRead = 1;
                while (iRead <= cAns[0])
                {
                    iRead += m_cSerialPort.Read(cAns, iRead, cAns[0] + 1 - iRead);
                }

                // store response to command
                if (cAns[1] == 0x32)
                {
                    // store card number
                    m_strCardNumber = String.Format("{0:x2}{1:x2}{2:x2}", cAns[6], cAns[7], cAns[8]);
                }
                else
                {


                    this._ReadCardNrError = true;

                    this.m_strCardNumber = "";
                }
            }
            catch (Exception ex)
            {
                this._ReadCardNrError = true;
                this.m_strCardNumber = "";
            }
            
            // clear to break blocking loop while waiting for answer
            m_bfCommandSend = false;
        }
    }
}
