/*
 * Runs a Windows Forms test bench for card and ticket printers. The port text picks the link:
 * serial, USB, TCP or Windows driver. The device combo picks the printer type, and both are bound
 * to the shared printerDispatcher. Buttons then send single commands or raw print data, or start
 * and stop one automated test at a time through the shared printerAutoTest field. Dispatcher
 * messages come back through MessageHandler into a status label and a log box. Form1_Load must
 * fill the combos before Open, and OpenPort must run before any command because it gives the
 * dispatcher its port; settings are saved when the form closes.
 */
namespace PrisaTix
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.IO.Ports;
    using VELSATO;
    using VELSATO.Printer;
    using VELSATO.Interface;
    using VELSATO.Controls;
    using System.Net;
    using System.Threading;
    using System.Text;

    public partial class Form1 : System.Windows.Forms.Form
    {
        private string strBitmapFileName = "";
        private Boolean bfChangeIntercard = true;

        public Form1()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The dispatcher is created once and reused across every open and close of a port;
            // only its Type and ComPort change in OpenPort.
            printerDispatcher = new PrinterDispatcher();
            _LogFileName = "";
            // All four link objects are built up front so OpenPort only has to choose one; their
            // Timeout and MinDataToRead values here are overwritten (2000 and 1) when a port is
            // opened.
            CreateComPort();            
            CreateTcpPort();
            CreateWinDriverPort();
            CreateUsbPort();
            // basicCom starts on the serial object so that btnOpenClose_Click can read
            // basicCom.IsOpen before any port has been opened.
            basicCom = comPort;
            _Loader = null;
            _bfLoaderRunning = false;
        }

        private void CreateTcpPort()
        {
            // TCP link on port 50020 with a 1000 ms timeout; the Port text itself is filled in by
            // OpenPort from the combo box.
            tcpPort = new TcpInterface();
            tcpPort.Asyncron = true;
            tcpPort.MinDataToRead = 0;
            tcpPort.Parent = null;
            tcpPort.Port = "";
            tcpPort.Timeout = 1000;
            tcpPort.TcpPort = 50020;
        }

        private void CreateWinDriverPort()
        {
            driverPort = new WindriverInterface();
            driverPort.Asyncron = true;
            driverPort.MinDataToRead = 0;
            driverPort.Parent = null;
            driverPort.Port = "";
            driverPort.Timeout = 5000;
        }

        private void CreateUsbPort()
        {
            usbPort = new UsbInterface();
            usbPort.Asyncron = true;
            usbPort.MinDataToRead = 0;
            usbPort.Parent = null;
            usbPort.Port = "";
            usbPort.Timeout = 5000;
        }

        private void CreateUdpPort()
        {
            // Builds a NetworkInterface with its protocol type set to Tcp and port number 50020.
            udpPort = new NetworkInterface();
            udpPort.ProtType = System.Net.Sockets.ProtocolType.Tcp;
            udpPort.Asyncron = true;
            udpPort.MinDataToRead = 0;
            udpPort.Parent = null;
            udpPort.Port = "";
            udpPort.Timeout = 1000;
            udpPort.UdpPort = 50020;
        }

        private void CreateComPort()
        {
            // Serial defaults are 9600 baud, 8 data bits, no parity and one stop bit on COM1;
            // OpenPort later replaces the baud rate with the combo selection.
            comPort = new SerialInterface();
            comPort.Asyncron = true;
            comPort.ComBaudRate = 9600;
            comPort.ComDataBits = 8;
            comPort.ComParity = System.IO.Ports.Parity.None;
            comPort.ComStopBits = System.IO.Ports.StopBits.One;
            comPort.MinDataToRead = 0;
            comPort.Parent = null;
            comPort.Port = "COM1";
            comPort.Timeout = 1000;
        }

        /// <summary>
        /// Handler for the display of all events triggered by printerDispatcher class.
        /// </summary>
        /// <param name="sender">The object which has raised the event.</param>
        /// <param name="e">The event instance.</param>
        private void MessageHandler(object sender, PrinterMessageEventArgs e)
        {
            // Only trailing CR and LF are stripped, so a message ending in "\r\n" is logged
            // without its own line break before LogMessage adds two.
            char[] Trims = {'\n','\r'};
            // While the loader flag is set, every dispatcher message is dropped, including those
            // routed here by PrinterCommandToLog.
            if (!_bfLoaderRunning)
            {
                // Invoke marshals the update onto the UI thread, since the dispatcher may raise
                // events from another thread; when called from the UI thread it runs at once.
                this.Invoke(
                    new System.Windows.Forms.MethodInvoker(
                        delegate()
                        {
                            // Info messages go to the label in blue, CX-one and SMART messages go
                            // to the log box, and data messages change neither; every other type
                            // is shown in red.
                            if (e.MessageType == PrinterMessageEventArgs.PrinterMessageType.msgInfo)
                            {
                                lblMsg.ForeColor = Color.Blue;
                                lblMsg.Text = e.Message;
                            }
                            else if (e.MessageType == PrinterMessageEventArgs.PrinterMessageType.msgCXone ||
                                     e.MessageType == PrinterMessageEventArgs.PrinterMessageType.msgSMART)
                            {
                                LogMessage(e.Message, Trims);
                            }
                            else if (e.MessageType != PrinterMessageEventArgs.PrinterMessageType.msgData)
                            {
                                lblMsg.ForeColor = Color.Red;
                                lblMsg.Text = e.Message;
                            }
                            // Invalidate is reached for every message type, including msgData, so
                            // the form repaints even when no control text changed.
                            Invalidate();
                        }));
             }
        }

        private void DisableControls()
        {
            // Only the form's top-level controls are switched, and child controls inside a
            // disabled container become unusable through their parent.
            Control control;

            // foreach control object
            foreach (object obj in Controls)
            {
                // retrieve control
                control = obj as Control;

                // update enabled state
                control.Enabled = false;
            }
        }

        private void EnableControls()
        {
            // This mirrors DisableControls over the same top-level controls, so every button is
            // usable again once a command returns.
            Control control;

            // foreach control object
            foreach (object obj in Controls)
            {
                // retrieve control
                control = obj as Control;

                // update enabled state
                control.Enabled = true;
            }
        }

        /// <summary>
        /// when form is initialized
        /// </summary>
        /// <param name="sender">the object that raised the event</param>
        /// <param name="e">the event object</param>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            this.Text = System.Windows.Forms.Application.ProductName + " v" + Application.ProductVersion;
            lblMsg.Text = "";
            LoadUserSettings();
        }

        private void LoadUserSettings()
        {
            // A fresh settings object reads the stored user values; the same instance is written
            // back in Form1_FormClosed.
            _Settings = new PrisaTix.Properties.Settings();
            if (_Settings != null)
            {
                // display logfile name
                _LogFileName = _Settings.LogFileName;
                if (_LogFileName != "")
                {
                    logfileToolStripMenuItem.Checked = true;
                    logfileToolStripMenuItem.Text = "LogFile (" + _LogFileName + ")";
                }
                else
                {
                    logfileToolStripMenuItem.Checked = false;
                    logfileToolStripMenuItem.Text = "LogFile...";
                }

                // The stored printer index is used only when the combo has that many entries; with
                // five entries a stored 7 falls back to index 4.
                if (cmbPrinterDev.Items.Count > _Settings.PrinterType)
                {
                    cmbPrinterDev.SelectedIndex = _Settings.PrinterType;
                }
                else
                {
                    // Changing the printer selection here can raise SelectedIndexChanged, which
                    // filters the test panels and rebuilds the tabs through FilterPanels.
                    cmbPrinterDev.SelectedIndex = 4;
                }
                // Sets the combo box port items
                cmbPort.Items.AddRange(SerialPort.GetPortNames());
                // Port list order is serial names first, then any USB printers, then the fixed
                // entries, and the first entry becomes the fallback selection.
                string[] szUsbPrinters = UsbInterface.GetUsbPrintersArray();
                if (szUsbPrinters != null)
                {
                    cmbPort.Items.AddRange(szUsbPrinters);
                }
                // Add Dummy Entries
                cmbPort.Items.Add("VELSATO EasyPrinter");
                cmbPort.Items.Add("192.168.1.2");
                cmbPort.Items.Add("192.168.0.236");
                if (cmbPort.Items.Count == 0)
                    cmbPort.SelectedIndex = -1;
                else
                {
                    // FindString matches the first item that begins with the stored text, ignoring
                    // case. A stored "COM1" therefore selects "COM10" if that is listed before
                    // "COM1", and a missing value selects index 0.
                    int nIndex = cmbPort.FindString(_Settings.ComPort);
                    if (nIndex >= 0)
                    {
                        cmbPort.SelectedIndex = nIndex;
                    }
                    else
                    {
                        cmbPort.SelectedIndex = 0;
                    }
                }

                // Sets the combo box baud items
                cmbBaud.Items.Add("9600");
                cmbBaud.Items.Add("38400");
                cmbBaud.Items.Add("57600");
                // The baud list is 9600, 38400 and 57600; a stored "57600" reselects index 2,
                // while an unknown value such as "115200" falls back to index 0 (9600).
                cmbBaud.SelectedIndex = 2;
                if (cmbBaud.Items.Count == 0)
                    cmbBaud.SelectedIndex = -1;
                else
                {
                    // FindString is a prefix match here too, so the stored baud text must equal
                    // the start of one of the three entries.
                    int nIndex = cmbBaud.FindString(_Settings.Baudrate);
                    if (nIndex >= 0)
                    {
                        cmbBaud.SelectedIndex = nIndex;
                    }
                    else
                    {
                        cmbBaud.SelectedIndex = 0;
                    }
                }
            }
            // Checks the first five direction detection entries by default; the list must already
            // hold at least five items or SetItemChecked throws.
            for (int n = 0; n < 5; n++)
            {
                chkBoxDD.SetItemChecked(n, true);
            }
        }

        /// <summary>
        /// Opens the selected com- port printer device.
        /// </summary>
        private void OpenPort()
        {
            // Text typed into the combo that is not yet in the list is added first, so the
            // Items[SelectedIndex] lookup below always finds it.
            if (!cmbPort.Items.Contains(cmbPort.Text))
            {
                cmbPort.Items.Add(cmbPort.Text);
                cmbPort.SelectedIndex = cmbPort.Items.IndexOf(cmbPort.Text);
            }
            else
            {
                cmbPort.SelectedIndex = cmbPort.Items.IndexOf(cmbPort.Text);
            }
            // The selected port text decides the link type, and it is also passed unchanged as the
            // link's Port value.
            String szPort = cmbPort.Items[cmbPort.SelectedIndex].ToString();
            // The check is a case-sensitive substring test: any text containing "COM" uses serial,
            // any text containing "USB:" uses USB, any text IPAddress.Parse accepts (IPv4 or IPv6)
            // uses TCP, and anything else is treated as a Windows printer driver name.
            if (szPort.Contains("COM"))
            {
                basicCom = comPort;
            }
            else if (szPort.Contains("USB:"))
            {
                basicCom = usbPort;
            }
            else 
            {
                if (IsIPAddress(szPort))
                {
                    basicCom = tcpPort;
                }
                else
                {
                    basicCom = driverPort;
                }
            }
            // A new logger is attached on each open, using the log file name chosen at that
            // moment; changing the log file in the menu takes effect only at the next open.
            basicCom.Logger = new Logger();
            basicCom.Logger.FileName = _LogFileName;
            basicCom.Logger.KeepLogFileOpen = false;
            basicCom.Logger.AppendToLogFile = true;
            basicCom.Port = cmbPort.Items[cmbPort.SelectedIndex].ToString();
            // These values override the per-link defaults from the Create methods: every link gets
            // a 2000 ms timeout and waits for at least one byte.
            basicCom.Timeout = 2000;
            basicCom.MinDataToRead = 1;
            // The baud, data, parity and stop settings are applied to the serial object even when
            // another link was chosen, so they matter only when basicCom is the serial port.
            comPort.ComBaudRate = Convert.ToInt32(cmbBaud.Items[cmbBaud.SelectedIndex].ToString());
            comPort.ComDataBits = 8;
            comPort.ComParity = Parity.None;
            comPort.ComStopBits = StopBits.One;
            // The handler is attached on every open and removed again in the close branch of
            // btnOpenClose_Click, so one open/close cycle leaves no extra subscription.
            printerDispatcher.MsgEvent += new PrinterMessageEventHandler(MessageHandler);
             
            // Initialize CX-One Dispatcher
            if (cmbPrinterDev.SelectedIndex == 1 || cmbPrinterDev.SelectedIndex == 2)
            {
                // Combo index 1 or 2 means CX-one, index 4 means EasyPrinter, and every other
                // index (0, 3 or anything else) falls to SMART. Only SMART runs the link in
                // asynchronous mode.
                printerDispatcher.Type = PrinterDispatcher.PrinterType.CXone;
                printerDispatcher.ComPort = basicCom;
                basicCom.Asyncron = false;
                basicCom.OpenPort();
            }
            else if (cmbPrinterDev.SelectedIndex == 4)
            {
                printerDispatcher.Type = PrinterDispatcher.PrinterType.EasyPrinter;
                printerDispatcher.ComPort = basicCom;
                basicCom.Asyncron = false;
                basicCom.OpenPort();
            }
            else
            {
                printerDispatcher.Type = PrinterDispatcher.PrinterType.SMART;
                printerDispatcher.ComPort = basicCom;
                basicCom.Asyncron = true;
                basicCom.OpenPort();
            }
        }

        private static Boolean IsIPAddress(String szCom)
        {
            // IPAddress.Parse throws FormatException on text it cannot read, and the catch turns
            // any exception into false; e.g. "COM1" or a driver name returns false.
            Boolean bfIsIP = true;
            try
            {
                IPAddress.Parse(szCom);
            }
            catch
            {
                bfIsIP = false;
            }
            return bfIsIP;
        }

        /// <summary>
        /// Opens or closes the selected port on click.
        /// </summary>
        /// <param name="sender">the object that raised the event</param>
        /// <param name="e">the event object</param>
        private void btnOpenClose_Click(object sender, System.EventArgs e)
        {
            // The button toggles on the link's open state, so the label and the printer type lock
            // follow whatever basicCom currently is.
            if (basicCom.IsOpen)
            {
                basicCom.ClosePort();
                this.btnOpenClose.Text = "Open";
                this.lblComInit.Text = "COM closed!";
                cmbPrinterDev.Enabled = true;
                // Removing a newly created delegate works because delegate equality compares
                // target and method, so it detaches the handler added in OpenPort.
                printerDispatcher.MsgEvent -= new PrinterMessageEventHandler(MessageHandler);
                basicCom.Logger = null;
            }
            else
            {
                // OpenPort already sets the dispatcher type; the branch below repeats the same
                // index mapping only to build the status text.
                OpenPort();
                this.btnOpenClose.Text = "Close";
                // Initialize basic printer class and button states
                if (cmbPrinterDev.SelectedIndex == 1 || cmbPrinterDev.SelectedIndex == 2)
                {
                    printerDispatcher.Type = PrinterDispatcher.PrinterType.CXone;
                    this.lblComInit.Text = "COM is initialized to " + PrinterDispatcher.PrinterType.CXone.ToString();
                }
                else if (cmbPrinterDev.SelectedIndex == 4)
                {
                    printerDispatcher.Type = PrinterDispatcher.PrinterType.EasyPrinter;
                    this.lblComInit.Text = "COM is initialized to " + PrinterDispatcher.PrinterType.EasyPrinter.ToString();
                }
                else
                {
                    printerDispatcher.Type = PrinterDispatcher.PrinterType.SMART;
                    this.lblComInit.Text = "COM is initialized to " + PrinterDispatcher.PrinterType.SMART.ToString();
                }
                // The chip reader options come from the printer object the dispatcher holds after
                // its Type was set, so this must follow OpenPort.
                grpChipreadertype.ComboItems = printerDispatcher.Printer.GetInternalOptions();
                grpMaterialType.ComboItems = BasicPrinter.GetMaterialTypes();
                // The printer type stays locked while the port is open, so the dispatcher type
                // cannot drift from the link settings chosen in OpenPort.
                cmbPrinterDev.Enabled = false;
            }
        }

        /// <summary>
        /// sends message to log control
        /// </summary>
        /// <param name="Msg">message</param>
        /// <param name="Trims">characters trimmed from the end of the message</param>
        private void LogMessage(string Msg, char[] Trims)
        {
            // Once the box holds more than 500 lines it is emptied before appending, which keeps
            // the text and the cost of the concatenation bounded.
            if (rtData.Lines.Length > 500)
                rtData.Clear();

            // Each entry is followed by two line breaks, so entries are separated by a blank line.
            rtData.Text += Msg.TrimEnd(Trims) + Environment.NewLine + Environment.NewLine;
            // make sure latest line is visible
            rtData.Select(rtData.Text.Length-1, 0);
            // The caret is placed on the last character first so that scrolling brings the newest
            // entry into view.
            rtData.ScrollToCaret();
        }

        /// <summary>
        /// sends message to log control
        /// </summary>
        /// <param name="Msg">message</param>
        private void PrinterCommandToLog(string Msg)
        {
            // Sets the label right away, then sends the text through MessageHandler as a CX-one
            // message so it lands in the log box like printer output.
            lblMsg.Text = Msg;
            // Because MessageHandler drops messages while the loader flag is set, command echoes
            // are not logged during that time either.
            MessageHandler(this, new PrinterMessageEventArgs(PrinterMessageEventArgs.PrinterMessageType.msgCXone,Msg,null,0,0));
        }

        /// <summary>
        /// clears the Message Window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnclearLog_Click(object sender, System.EventArgs e)
        {
            rtData.Text = "";
        }

        private void btnEnable_Click(object sender, System.EventArgs e)
        {
            EnablePrinter();
        }

        private void EnablePrinter()
        {
            // Command buttons share one pattern: disable the form, echo the command to the log,
            // call the dispatcher synchronously, turn the label black when it returns 0, and
            // re-enable the form.
            DisableControls();
            PrinterCommandToLog("Printercommand (Card from front) to " + comPort.Port + "!");
            // A non-zero return leaves the label text and colour as the dispatcher's messages set
            // them, typically red for an error message.
            if (printerDispatcher.FeedCardFromFrontSlot() == 0)
                lblMsg.ForeColor = System.Drawing.Color.Black;
            // Enable Controls
            EnableControls();
        }

        private void btnFeed_Click(object sender, System.EventArgs e)
        {
            DisableControls();
            PrinterCommandToLog("Printercommand (Card from feeder) to " + comPort.Port + "!");
            if (printerDispatcher.FeedCardFromHopper() == 0)
                lblMsg.ForeColor = System.Drawing.Color.Black;
            // Enable Controls
            EnableControls();
        }

        private void btnFirmware_Click(object sender, System.EventArgs e)
        {
            DisableControls();
            PrinterCommandToLog("Versioncommand to " + comPort.Port + "!");
            string FirmwareVersion = "";
            if (printerDispatcher.GetFirmware(ref FirmwareVersion) == 0)
                lblMsg.ForeColor = System.Drawing.Color.Black;
            // Enable Controls
            EnableControls();
        }

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            ExitCard();
        }

        /// <summary>
        /// the controller reads the card out of the stacker and
        /// transports the card to the default position (feeder is empty)
        /// or moves the card to the printer (if card was fed out of the stacker)
        /// or moves the card to the detection (if a card stopped behind the detection window)
        /// or the card is moved to the entrance position and the card is fed out of the card entrance.
        /// </summary>
        private void ExitCard()
        {
            DisableControls();
            PrinterCommandToLog("Printercommand (Exit card) to " + comPort.Port + "!");
            if (printerDispatcher.ExitCard() == 0)
                lblMsg.ForeColor = System.Drawing.Color.Black;
            // Enable Controls
            EnableControls();
        }

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            PrinterCommandToLog("Printdata to " + comPort.Port + "!");
            string szPrintData = "";
            // The command stream is a run of ESC (27) prefixed sequences joined as text; the part
            // after each ESC is passed to the printer unchanged.
            szPrintData += (char)27 + "d100999" + (char)27 + "e100999" + (char)27 + "N" + (char)27 + "U" + (char)27 + "b0" + (char)27 + "w0";
            szPrintData += (char)27 + "x10" + (char)27 + "y850" + (char)27 + "EANA-U GmbH";
            szPrintData += (char)27 + "x20" + (char)27 + "y850" + (char)27 + "DSample Street 1";
            szPrintData += (char)27 + "x25" + (char)27 + "y850" + (char)27 + "D1000 Sampletown";
            szPrintData += (char)27 + "x35" + (char)27 + "y850" + (char)27 + "DDEMOCARD";
            szPrintData += (char)27 + "x38" + (char)27 + "y850" + (char)27 + "CTESTTEXT";
            // The text is converted into a fixed 1024-byte buffer, and the returned count tells
            // SendPrinterData how many bytes of it are valid.
            byte[] PrintData = new byte[1024];
            int nPrintData = StringUtils.StringToByteArray(szPrintData, ref PrintData);
            // The third argument is true for the built-in samples and false for data loaded from
            // files.
            if (printerDispatcher.SendPrinterData(ref PrintData, nPrintData, true) == 0)
                lblMsg.ForeColor = System.Drawing.Color.Black;
            // Enable Controls
            EnableControls();
        }

        private void btnPrintUpdate_Click(object sender, System.EventArgs e)
        {
            DisableControls();
            PrinterCommandToLog("Update-Printdata to " + comPort.Port + "!");
            string szPrintData = "";
            szPrintData += (char)27 + "d100600" + (char)27 + "e100600" + (char)27 + "N" + (char)27 + "U" + (char)27 + "b0" + (char)27 + "w0";
            // The date and time are formatted with the current culture's short patterns, so the
            // printed text varies with the machine's regional settings.
            szPrintData += (char)27 + "x28" + (char)27 + "y500" + (char)27 + "D[VELSATO] " + DateTime.Today.ToShortDateString();
            szPrintData += (char)27 + "x31" + (char)27 + "y500" + (char)27 + "D[VELSATO] " + DateTime.Now.ToShortTimeString();
            byte[] PrintData = new byte[1024];
            int nPrintData = StringUtils.StringToByteArray(szPrintData, ref PrintData);
            if (printerDispatcher.SendPrinterData(ref PrintData, nPrintData, true) == 0)
                lblMsg.ForeColor = System.Drawing.Color.Black;
            // Enable Controls
            EnableControls();
        }

        private void btnResetDD_Click(object sender, System.EventArgs e)
        {
            DisableControls();
            PrinterCommandToLog("Reset Direction Detection Command to " + comPort.Port + "!");
            if (printerDispatcher.ResetDirectionDetection() == 0)
                lblMsg.ForeColor = System.Drawing.Color.Black;
            // Enable Controls
            EnableControls();
        }

        private void btnDirectiondetection_Click(object sender, System.EventArgs e)
        {
            DisableControls();
            PrinterCommandToLog("Direction Detection Command to " + comPort.Port + "!");
            if (printerDispatcher.ReadDirectionDetection() == 0)
                lblMsg.ForeColor = System.Drawing.Color.Black;
            // Enable Controls
            EnableControls();
        }

        private void btPrinterState_Click(object sender, System.EventArgs e)
        {
            DisableControls();
            PrinterCommandToLog("PrinterState Command to " + comPort.Port + "!");
            byte state = 0;
            if (printerDispatcher.PrinterState(ref state) == 0)
                lblMsg.ForeColor = System.Drawing.Color.Black;
            // Enable Controls
            EnableControls();
        }

        private void btnForward_Click(object sender, System.EventArgs e)
        {
            DisableControls();
            PrinterCommandToLog("Move Forward Command to " + comPort.Port + "!");
            // The step count is parsed from the control's text as a 16-bit value, so text outside
            // -32768..32767 or non-numeric text makes Convert.ToInt16 throw.
            if (printerDispatcher.MoveCardForward(Convert.ToInt16(numSteps.Text)) == 0)
                lblMsg.ForeColor = System.Drawing.Color.Black;
            // Enable Controls
            EnableControls();
        }

        private void btnBackward_Click(object sender, System.EventArgs e)
        {
            DisableControls();
            PrinterCommandToLog("Move Backward Command to " + comPort.Port + "!");
            if (printerDispatcher.MoveCardBackward(Convert.ToInt16(numSteps.Text)) == 0)
                lblMsg.ForeColor = System.Drawing.Color.Black;
            // Enable Controls
            EnableControls();
        }

        private void btnPaperticket_Click(object sender, System.EventArgs e)
        {
            DisableControls();
            PrinterCommandToLog("Paperticket-Printdata to " + comPort.Port + "!");
            string szPrintData = "";
            // The same ESC-prefixed layout as the card samples, but this stream starts with a "P"
            // sequence and uses "O" where the card samples use "N".
            szPrintData += (char)27 + "P" + (char)27 + "d100999" + (char)27 + "O" + (char)27 + "U" + (char)27 + "b0" + (char)27 + "w0";
            szPrintData += (char)27 + "x25" + (char)27 + "y500" + (char)27 + "D[VELSATO] " + DateTime.Today.ToShortDateString();
            szPrintData += (char)27 + "x25" + (char)27 + "y550" + (char)27 + "D[VELSATO] " + DateTime.Now.ToShortTimeString();
            szPrintData += (char)27 + "x10" + (char)27 + "y600" + (char)27 + "HTLEF htlef" + DateTime.Now.ToShortTimeString();
            byte[] PrintData = new byte[1024];
            int nPrintData = StringUtils.StringToByteArray(szPrintData, ref PrintData);
            if (printerDispatcher.SendPrinterData(ref PrintData, nPrintData, true) == 0)
                lblMsg.ForeColor = System.Drawing.Color.Black;
            // Enable Controls
            EnableControls();
        }

        private void btnErrorCard_Click(object sender, System.EventArgs e)
        {
            DisableControls();
            PrinterCommandToLog("Errordot-Printdata to " + comPort.Port + "!");
            string szPrintData = "";
            szPrintData += (char)27 + "d030990" + (char)27 + "e030990" + (char)27 + "O" + (char)27 + "U" + (char)27 + "b0" + (char)27 + "w0";
            szPrintData += (char)27 + "x00" + (char)27 + "y100";
            // cluster is the byte repeated across each raster row, and it starts with only the
            // lowest bit set.
            int cluster = 1;
            for (int LoopCount = 0; LoopCount < 800; LoopCount++)
            {
                // Row 0 is skipped so the first band keeps value 1. After that the value doubles
                // every 100 rows: rows 0-99 use 1, 100-199 use 2, and so on up to 700-799 using
                // 128. Each of the eight bands therefore sets a different single bit across the
                // full row.
                if (LoopCount > 0)
                {
                    if (LoopCount % 100 == 0)
                        cluster = cluster << 1;
                }
                // EasyPrinter rows use the "Q" raster sequence without a per-row feed, while other
                // printers use "G" followed by an explicit one-line feed.
                if (printerDispatcher.Type == PrinterDispatcher.PrinterType.EasyPrinter)
                {
                    szPrintData += (char)27 + "Q" + '\x30';
                }
                else
                {
                    szPrintData += (char)27 + "G" + '\x30';
                }
                for (int a = 0; a < 48; a++)                        // 48*8 = 384 Bits
                {
                    szPrintData += (char)cluster;
                }
                // nur für Druckkopf gen 1
                if (printerDispatcher.Type != PrinterDispatcher.PrinterType.EasyPrinter)
                {
                    szPrintData += (char)27 + "J" + '\x01';             // feed one line
                }
            }
            szPrintData += (char)12;    // Form Feed
            // The stream is much longer than the 1024-byte samples: about 54 characters per row
            // times 800 rows, roughly 43200, so a 100000-byte buffer is used.
            byte[] PrintData = new byte[100000];
            int nPrintData = StringUtils.StringToByteArray(szPrintData, ref PrintData);
            if (printerDispatcher.SendPrinterData(ref PrintData, nPrintData, true) == 0)
                lblMsg.ForeColor = System.Drawing.Color.Black;
            // Enable Controls
            EnableControls();
        }

        private void btnReset1_Click(object sender, System.EventArgs e)
        {
            DisableControls();
            PrinterCommandToLog("Reset 1 Command to " + comPort.Port + "!");
            if (printerDispatcher.PrinterReset1() == 0)
                lblMsg.ForeColor = System.Drawing.Color.Black;
            // Enable Controls
            EnableControls();
        }

        private void btnReset3_Click(object sender, System.EventArgs e)
        {
            DisableControls();
            PrinterCommandToLog("Reset 3 Command to " + comPort.Port + "!");
            if (printerDispatcher.PrinterReset3() == 0)
                lblMsg.ForeColor = System.Drawing.Color.Black;
            // Enable Controls
            EnableControls();
        }

        private void btnReboot_Click(object sender, System.EventArgs e)
        {
            DisableControls();
            PrinterCommandToLog("Reboot-Command to " + comPort.Port + "!");
            if (printerDispatcher.PrinterReboot() == 0)
                lblMsg.ForeColor = System.Drawing.Color.Black;
            // Enable Controls
            EnableControls();
        }

        private void btnAutoPrintcard_Click(object sender, System.EventArgs e)
        {
            // Only one auto test runs at a time, since all the start buttons share
            // printerAutoTest. Pressing the same button again stops the test and clears the
            // reference so a new one can start; another test's button does nothing meanwhile.
            if (printerAutoTest == null)
            {
                // The test object gets the shared dispatcher before it starts, so the port must
                // already be open through btnOpenClose_Click.
                printerAutoTest = new KeplerPrintCardAuto();
                printerAutoTest.PrinterDisp = printerDispatcher;
                printerAutoTest.StartPrintJob();
                btnAutoPrintcard.Text = "Cancel";
            }
            else if (printerAutoTest is KeplerPrintCardAuto)
            {
                printerAutoTest.StopPrintJob();
                if (printerAutoTest != null)
                {
                    printerAutoTest = null;
                }
                btnAutoPrintcard.Text = "Start";
            }
        }

        private void btnDDAuto_Click(object sender, System.EventArgs e)
        {
            if (printerDispatcher.Type != PrinterDispatcher.PrinterType.SMART)
            {
                PrinterCommandToLog("DD-Autotest not available for CXone!");
                return;
            }
            if (printerAutoTest == null)
            {
                lbDD.Items.Clear();
                printerAutoTest = new DD_Smart_Auto();
                printerAutoTest.PrinterDisp = printerDispatcher;
                // Only this test reports progress; its InfoEvent feeds the direction detection
                // list and the AD value list through printerAutoTest_InfoEvent.
                printerAutoTest.InfoEvent += new VELSATO.Printer.InformationEventHndler(printerAutoTest_InfoEvent);
                (printerAutoTest as DD_Smart_Auto).IncludeLegicRead = false;
                // The direction detection list is cleared before the start so it shows only this
                // run's readings.
                printerAutoTest.StartPrintJob();
                btnDDAuto.Text = "Cancel";
            }
            else if (printerAutoTest is DD_Smart_Auto)
            {
                printerAutoTest.StopPrintJob();
                if (printerAutoTest != null)
                {
                    printerAutoTest = null;
                }
                btnDDAuto.Text = "Start";
            }
        }

        private void printerAutoTest_InfoEvent(object sender, InfomationEventArg e)
        {
            this.Invoke(
                new System.Windows.Forms.MethodInvoker(
                    delegate() 
                    {
                        if (e.Prnfnc == PrinterFunc.pfDirectiondetection)
                        {
                            // Takes the ten characters after the first one and splits them into
                            // pairs. E.g. "X0123456789" gives "0123456789", and the four inserts
                            // turn it into "01 23 45 67 89". The message must hold at least 11
                            // characters or Substring throws.
                            String szDD = e.Msg.Substring(1, 10);
                            szDD = szDD.Insert(2, " ");
                            szDD = szDD.Insert(5, " ");
                            szDD = szDD.Insert(8, " ");
                            szDD = szDD.Insert(11, " ");
                            lbDD.SelectedIndex = lbDD.Items.Add(szDD);
                        }
                        if (e.Prnfnc == PrinterFunc.pfRFID)
                        {
                            lbDD.SelectedIndex = lbDD.Items.Add(e.Msg);
                        }
                        if (e.Prnfnc == PrinterFunc.pfADValue)
                        {
                            // Setting SelectedIndex to the index returned by Add keeps the newest
                            // entry selected and scrolled into view; the current head temperature
                            // is appended after a semicolon.
                            lstAdValue.SelectedIndex = lstAdValue.Items.Add(e.Msg + ";" + numHeadTempCelsium.Value.ToString());
                            LogADValueToFile(e.Msg);
                        }
                    }));
        }

        private void LogADValueToFile(String Msg)
        {
            // A new logger is created for each value and appends a single "value;temperature" line
            // to a fixed CSV path, giving one CSV row per AD reading.
            Logger adLogger = new Logger();
            adLogger.FileName = @"D:\HeadTemp.csv";
            adLogger.AppendToLogFile = true;
            adLogger.LogToFile(Msg + ";" + numHeadTempCelsium.Value.ToString());
            adLogger.StopLogging();
        }


        private void btnAutoErase_Click(object sender, System.EventArgs e)
        {
            if (printerDispatcher.Type != PrinterDispatcher.PrinterType.SMART)
            {
                PrinterCommandToLog("EraseCards not available for CXone!");
                return;
            }
            if (printerAutoTest == null)
            {
                printerAutoTest = new EraseCard_Auto();
                printerAutoTest.PrinterDisp = printerDispatcher;
                // The radio button decides whether the erase test takes its cards from the front
                // slot or not.
                if (rbFront.Checked)
                {
                    (printerAutoTest as EraseCard_Auto).InsertFromFrontSlot = true;
                }
                else 
                {
                    (printerAutoTest as EraseCard_Auto).InsertFromFrontSlot = false;
                }
                printerAutoTest.StartPrintJob();
                btnAutoErase.Text = "Cancel";
            }
            else if (printerAutoTest is EraseCard_Auto)
            {
                printerAutoTest.StopPrintJob();
                if (printerAutoTest != null)
                {
                    printerAutoTest = null;
                }
                btnAutoErase.Text = "Start";

            }
        }
        private void btnAutoCxPrint_Click(object sender, System.EventArgs e)
        {
            if (printerDispatcher.Type != PrinterDispatcher.PrinterType.CXone)
            {
                // Only a CX-one dispatcher may run this test; for any other type the message is
                // logged and nothing starts.
                PrinterCommandToLog("EraseCards not available for Smartprinter!");
                return;
            }
            if (printerAutoTest == null)
            {
                printerAutoTest = new CxPrintCard_Auto();
                printerAutoTest.PrinterDisp = printerDispatcher;
                if (rbCxFront.Checked)
                {
                    (printerAutoTest as CxPrintCard_Auto).InsertFromFrontSlot = true;
                }
                else
                {
                    (printerAutoTest as CxPrintCard_Auto).InsertFromFrontSlot = false;
                }
                printerAutoTest.StartPrintJob();
                btnAutoCxPrint.Text = "Cancel";
            }
            else if (printerAutoTest is CxPrintCard_Auto)
            {
                printerAutoTest.StopPrintJob();
                if (printerAutoTest != null)
                {
                    printerAutoTest = null;
                }
                btnAutoCxPrint.Text = "Start";

            }
        }

        private void logfileToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The check mark is flipped first and then confirmed. Cancelling the file dialog
            // unchecks it again and clears the name, so a checked item always means a file was
            // chosen.
            logfileToolStripMenuItem.Checked = !logfileToolStripMenuItem.Checked;
            if (logfileToolStripMenuItem.Checked)
            {
                // The chosen file is only stored here; it is handed to a logger the next time
                // OpenPort runs.
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    _LogFileName = openFileDialog.FileName;
                    logfileToolStripMenuItem.Text = "LogFile (" + _LogFileName + ")";
                }
                else
                {
                    logfileToolStripMenuItem.Checked = false;
                    _LogFileName = "";
                    logfileToolStripMenuItem.Text = "LogFile...";
                }
            }
            else
            {
                _LogFileName = "";
                logfileToolStripMenuItem.Text = "LogFile...";
            }
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_Settings != null)
            {
                _Settings.LogFileName = _LogFileName;
                // Saves the current selections so LoadUserSettings can restore them; this reads
                // Items[SelectedIndex], so it relies on both combos having a selection.
                _Settings.ComPort = cmbPort.Items[cmbPort.SelectedIndex].ToString();
                _Settings.Baudrate = cmbBaud.Items[cmbBaud.SelectedIndex].ToString();
                _Settings.PrinterType = cmbPrinterDev.SelectedIndex;
                _Settings.Save();
            }
        }

        private void lblPrnFileName_Click(object sender, EventArgs e)
        {
            if (openPrnFileDialog.ShowDialog() == DialogResult.OK)
            {
                lblPrnFileName.Text = openPrnFileDialog.FileName;
            }
        }

        private void btnPrintPrnFile_Click(object sender, EventArgs e)
        {
            // An empty or non-existent path in the label skips the send without any message.
            if (File.Exists(lblPrnFileName.Text))
            {
                using (FileStream fsPrintFile = new FileStream(lblPrnFileName.Text, FileMode.Open, FileAccess.Read))
                {
                    // The whole file is read one byte at a time into a buffer of exactly its
                    // length, and all of it is sent as raw printer data.
                    byte[] PrintData = new byte[fsPrintFile.Length];
                    for (int i = 0; i < fsPrintFile.Length; i++)
                    {
                        PrintData[i] = (byte) fsPrintFile.ReadByte();
                    }
                    // The length is cast to int, so the byte count passed to the dispatcher
                    // matches the buffer filled above.
                    printerDispatcher.SendPrinterData(ref PrintData,(int)fsPrintFile.Length,false);
                }
            }
        }

        private void cmbPrinterDev_SelectedIndexChanged(object sender, EventArgs e)
        {
            FilterPanels(sender);
        }
        
        private void FilterPanels(Object sender) 
        {
            // Combo index 0 shows SMART tests, 1 and 2 show CX-one, 3 shows MARS, 4 shows EPS3,
            // and any other index falls back to CX-one. Both test panels always get the same
            // pattern.
            switch ((sender as ComboBox).SelectedIndex)
            {
                case 0 :
                    ctrlStewardAutoTests.FilterPattern = "_SMART_";
                    ctrlStewardCustomerTests.FilterPattern = "_SMART_";
                    break;
                case 1 :
                    ctrlStewardAutoTests.FilterPattern = "_CXONE_";
                    ctrlStewardCustomerTests.FilterPattern = "_CXONE_";
                    break;
                case 2 :
                    ctrlStewardAutoTests.FilterPattern = "_CXONE_";
                    ctrlStewardCustomerTests.FilterPattern = "_CXONE_";
                    break;
                case 3 :
                    ctrlStewardAutoTests.FilterPattern = "_MARS_";
                    ctrlStewardCustomerTests.FilterPattern = "_MARS_";
                    break;
                case 4 :
                    ctrlStewardAutoTests.FilterPattern = "_EPS3_";
                    ctrlStewardCustomerTests.FilterPattern = "_EPS3_";
                    break;
                default :
                    ctrlStewardAutoTests.FilterPattern = "_CXONE_";
                    ctrlStewardCustomerTests.FilterPattern = "_CXONE_";
                    break;
            }
            // Both panels are refiltered after the pattern is set, because setting FilterPattern
            // alone leaves their visible controls unchanged here.
            ctrlStewardAutoTests.FilterControls();
            ctrlStewardCustomerTests.FilterControls();
            // The tabs are rebuilt after filtering so the visible pages match the newly selected
            // printer type.
            HandleTabs(sender);
        }

        private void HandleTabs(Object sender)
        {
            // All six pages are removed first and then re-added in a fixed order, so the tab order
            // is the same after every switch; removing a page that is not shown does nothing.
            tabCommand.TabPages.Remove(tabGeneralCommands);
            tabCommand.TabPages.Remove(tabAutoTests);
            tabCommand.TabPages.Remove(tabCustomerTests);
            tabCommand.TabPages.Remove(tabServiceS3);
            tabCommand.TabPages.Remove(tabOptionalHardware);
            tabCommand.TabPages.Remove(tabPeripherie);
            // Index 4 shows all six pages; every other selection shows only the general, auto test
            // and customer test pages.
            if ((sender as ComboBox).SelectedIndex == 4)
            {
                tabCommand.TabPages.Add(tabGeneralCommands);
                tabCommand.TabPages.Add(tabAutoTests);
                tabCommand.TabPages.Add(tabCustomerTests);
                tabCommand.TabPages.Add(tabServiceS3);
                tabCommand.TabPages.Add(tabOptionalHardware);
                tabCommand.TabPages.Add(tabPeripherie);
            }
            else
            {
                tabCommand.TabPages.Add(tabGeneralCommands);
                tabCommand.TabPages.Add(tabAutoTests);
                tabCommand.TabPages.Add(tabCustomerTests);
            }
        }

        private void btnPrintPrnTxtFile_Click(object sender, EventArgs e)
        {
            if (File.Exists(lblPrnTxtFileName.Text))
            {
                string strTxt;
                using (StreamReader reader = new StreamReader(lblPrnTxtFileName.Text, Encoding.ASCII))
                {
                    strTxt = reader.ReadToEnd();
                }
                // The text is turned into bare hex digits by dropping "0x" prefixes, spaces, CR
                // and LF. E.g. "0x1B 0x40\r\n" becomes "1B40", which makes a 2-byte buffer.
                strTxt = strTxt.Replace("0x", "");
                strTxt = strTxt.Replace(" ", "");
                strTxt = strTxt.Replace(((char)13).ToString(), "");
                strTxt = strTxt.Replace(((char)10).ToString(), "");
                // Integer division sizes the buffer as two digits per byte, so an odd digit count
                // gives one byte fewer than the digits would suggest.
                byte[] PrintData = new byte[strTxt.Length / 2];
                // The data is sent only when the conversion returns 0; any other result sends
                // nothing and shows no message.
                if (StringUtils.ConvertAsciiHexString2ByteArray(
                        ref PrintData,
                        strTxt) == 0)
                {
                    printerDispatcher.SendPrinterData(ref PrintData, 
                                                       PrintData.Length, 
                                                       false);
                }
            }
        }

    }
}
