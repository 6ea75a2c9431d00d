using System.IO.Ports ;
using System.Windows.Forms;
using VELSATO;
using VELSATO.Interface ;
using VELSATO.Controls ;
using VELSATO.Printer;
namespace PrisaTix
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea6 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series8 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series9 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series10 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series11 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.lblMsg = new System.Windows.Forms.Label();
            this.rtData = new System.Windows.Forms.RichTextBox();
            this.btnclearLog = new System.Windows.Forms.Button();
            this.grpCardActions = new System.Windows.Forms.GroupBox();
            this.btnDisable = new System.Windows.Forms.Button();
            this.numSteps = new System.Windows.Forms.MaskedTextBox();
            this.btnBackward = new System.Windows.Forms.Button();
            this.btnForward = new System.Windows.Forms.Button();
            this.btnFeed = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnEnable = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.grpGeneralFunctions = new System.Windows.Forms.GroupBox();
            this.btnReboot = new System.Windows.Forms.Button();
            this.btnReset3 = new System.Windows.Forms.Button();
            this.btnReset1 = new System.Windows.Forms.Button();
            this.btPrinterState = new System.Windows.Forms.Button();
            this.btnFirmware = new System.Windows.Forms.Button();
            this.grpGenerals = new System.Windows.Forms.GroupBox();
            this.cmbPrinterDev = new System.Windows.Forms.ComboBox();
            this.lblComInit = new System.Windows.Forms.Label();
            this.cmbBaud = new System.Windows.Forms.ComboBox();
            this.cmbPort = new System.Windows.Forms.ComboBox();
            this.btnOpenClose = new System.Windows.Forms.Button();
            this.grpDirectionDetection = new System.Windows.Forms.GroupBox();
            this.btnResetDD = new System.Windows.Forms.Button();
            this.btnDirectiondetection = new System.Windows.Forms.Button();
            this.grpPrint = new System.Windows.Forms.GroupBox();
            this.btnPosition180 = new System.Windows.Forms.Button();
            this.btnFont240 = new System.Windows.Forms.Button();
            this.btnFont180 = new System.Windows.Forms.Button();
            this.btnFont90 = new System.Windows.Forms.Button();
            this.btnPosition = new System.Windows.Forms.Button();
            this.btnFont = new System.Windows.Forms.Button();
            this.btnErrorCard = new System.Windows.Forms.Button();
            this.btnPaperticket = new System.Windows.Forms.Button();
            this.btnPrintUpdate = new System.Windows.Forms.Button();
            this.grpLog = new System.Windows.Forms.GroupBox();
            this.tabAutoTests = new System.Windows.Forms.TabPage();
            this.panAutoTests = new System.Windows.Forms.Panel();
            this.pan_SMART_Graphiktest = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.btnPrintGraphiktestSmart = new System.Windows.Forms.Button();
            this.pan_EPS3_StateLoop = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.btnStateLoop = new System.Windows.Forms.Button();
            this.pan_EPS3_AutoDataTest = new System.Windows.Forms.Panel();
            this.btnDataTest = new System.Windows.Forms.Button();
            this.pan_SMART_DD = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.lbDD = new System.Windows.Forms.ListBox();
            this.btnDDAuto = new System.Windows.Forms.Button();
            this.pan_EPS3_AutoDD = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.lstAutoDD_Easy = new System.Windows.Forms.ListBox();
            this.btnAutoDD_Easy = new System.Windows.Forms.Button();
            this.pan_SMART_Erase = new System.Windows.Forms.Panel();
            this.rbFeeder = new System.Windows.Forms.RadioButton();
            this.rbFront = new System.Windows.Forms.RadioButton();
            this.btnAutoErase = new System.Windows.Forms.Button();
            this.pan_EPS3_Print = new System.Windows.Forms.Panel();
            this.numHeadTempCelsium = new System.Windows.Forms.NumericUpDown();
            this.lstAdValue = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnEasyPrinter_Auto = new System.Windows.Forms.Button();
            this.pan_CXONE_Print = new System.Windows.Forms.Panel();
            this.rbCxBack = new System.Windows.Forms.RadioButton();
            this.rbCxFront = new System.Windows.Forms.RadioButton();
            this.btnAutoCxPrint = new System.Windows.Forms.Button();
            this.tabCommand = new System.Windows.Forms.TabControl();
            this.tabGeneralCommands = new System.Windows.Forms.TabPage();
            this.grpFontTests = new System.Windows.Forms.GroupBox();
            this.rbLarge = new System.Windows.Forms.RadioButton();
            this.rbMedium = new System.Windows.Forms.RadioButton();
            this.rbSmall = new System.Windows.Forms.RadioButton();
            this.btnFontLandscape = new System.Windows.Forms.Button();
            this.btnFontPotrait = new System.Windows.Forms.Button();
            this.grpPicture = new System.Windows.Forms.GroupBox();
            this.chkPreView = new System.Windows.Forms.CheckBox();
            this.grpDithering = new System.Windows.Forms.GroupBox();
            this.rbStucki = new System.Windows.Forms.RadioButton();
            this.rbFloyd = new System.Windows.Forms.RadioButton();
            this.rbNone = new System.Windows.Forms.RadioButton();
            this.btnPrintBitmap = new System.Windows.Forms.Button();
            this.btnSelectBmp = new System.Windows.Forms.Button();
            this.ImagesForFileOps = new System.Windows.Forms.ImageList(this.components);
            this.pbPreview = new System.Windows.Forms.PictureBox();
            this.tabCustomerTests = new System.Windows.Forms.TabPage();
            this.pan_EPS3_QUARALIO = new System.Windows.Forms.Panel();
            this.chkQUARALIOTogglePosition = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btnQUARALIO = new System.Windows.Forms.Button();
            this.pan_EPS3_Quanenia = new System.Windows.Forms.Panel();
            this.chkRotateQuanenia = new System.Windows.Forms.CheckBox();
            this.chkEraseCardEdge = new System.Windows.Forms.CheckBox();
            this.rbNum = new System.Windows.Forms.RadioButton();
            this.rbText = new System.Windows.Forms.RadioButton();
            this.numQuaneniaX = new System.Windows.Forms.NumericUpDown();
            this.btnPrintQuanenia = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.pan_EPS3_AreaTests = new System.Windows.Forms.Panel();
            this.btnSELSATRO_Fetch2Cards = new System.Windows.Forms.Button();
            this.btnAreaPicTest = new System.Windows.Forms.Button();
            this.btnCheckErasePrintArea = new System.Windows.Forms.Button();
            this.lblSELSATRO = new System.Windows.Forms.Label();
            this.pan_EPS3_PrintPartialCardUniSweden = new System.Windows.Forms.Panel();
            this.chkEraseOnly = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnUniSweden = new System.Windows.Forms.Button();
            this.pan_EPS3_PrintPartialCard = new System.Windows.Forms.Panel();
            this.chkFullLength = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnPrintPartialCard = new System.Windows.Forms.Button();
            this.pan_CXONE_PrintTxtFile = new System.Windows.Forms.Panel();
            this.lblPrnTxtFileName = new System.Windows.Forms.Label();
            this.btnPrintPrnTxtFile = new System.Windows.Forms.Button();
            this.pan_CXONE_KeplerDll = new System.Windows.Forms.Panel();
            this.btnAutoPrintcard = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.pan_CXONE_PrintFile = new System.Windows.Forms.Panel();
            this.lblPrnFileName = new System.Windows.Forms.Label();
            this.btnPrintPrnFile = new System.Windows.Forms.Button();
            this.tabServiceS3 = new System.Windows.Forms.TabPage();
            this.btnStartRepair = new System.Windows.Forms.Button();
            this.tabService = new System.Windows.Forms.TabControl();
            this.tabSerialEthernet = new System.Windows.Forms.TabPage();
            this.grpSerialEthernet = new System.Windows.Forms.GroupBox();
            this.tgbErrorNumber = new VELSATO.Controls.EingabeTextGroupBox();
            this.grpGateway = new VELSATO.Controls.EingabeTextGroupBox();
            this.grpSubnetMask = new VELSATO.Controls.EingabeTextGroupBox();
            this.grpIPAddress = new VELSATO.Controls.EingabeTextGroupBox();
            this.grpMacAddress = new VELSATO.Controls.EingabeTextGroupBox();
            this.grpSerialnumber = new VELSATO.Controls.EingabeTextGroupBox();
            this.tabOptionSettings = new System.Windows.Forms.TabPage();
            this.eP_DefinitionBitsExt1 = new EP_DefinitionBitsExt();
            this.grpChipreadertype = new EingabeComboGroupBox();
            this.eP_DefinitionBits1 = new EP_DefinitionBits();
            this.tabEnergySettings = new System.Windows.Forms.TabPage();
            this.grpPrintPosition = new VELSATO.Controls.EingabeTextGroupBox();
            this.grpPrintEnergy = new VELSATO.Controls.EingabeTextGroupBox();
            this.grpPrintEnergyFactory = new VELSATO.Controls.EingabeTextGroupBox();
            this.numTemporaryPrintEnergy = new VELSATO.Controls.EingabeNumberGroupBox();
            this.ngbCardPositionOffset = new VELSATO.Controls.EingabeNumberGroupBox();
            this.grpMaterialType = new EingabeComboGroupBox();
            this.tabCounters = new System.Windows.Forms.TabPage();
            this.tgbPrintheadCorrectionOffset = new VELSATO.Controls.EingabeTextGroupBox();
            this.grpPrintheadState = new System.Windows.Forms.GroupBox();
            this.txtPhState = new System.Windows.Forms.TextBox();
            this.btnReadPhState = new System.Windows.Forms.Button();
            this.tgbPrintheadCounter = new VELSATO.Controls.EingabeTextGroupBox();
            this.tgbPrinterCounter = new VELSATO.Controls.EingabeTextGroupBox();
            this.tgbCleaningCounter = new VELSATO.Controls.EingabeTextGroupBox();
            this.tabSensors = new System.Windows.Forms.TabPage();
            this.label9 = new System.Windows.Forms.Label();
            this.txtSensorPicture = new System.Windows.Forms.TextBox();
            this.btnExitSensor = new System.Windows.Forms.Button();
            this.btnEnableSensor = new System.Windows.Forms.Button();
            this.chkBoxDD = new System.Windows.Forms.CheckedListBox();
            this.lblDDValues = new System.Windows.Forms.Label();
            this.chartSensor = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.btnReadSensorBuffer = new System.Windows.Forms.Button();
            this.tabHeadPosition = new System.Windows.Forms.TabPage();
            this.grpHeadPosition = new VELSATO.Controls.EingabeTextGroupBox();
            this.btnSearchPrinter = new System.Windows.Forms.Button();
            this.btnRegisterPrinternew = new System.Windows.Forms.Button();
            this.grpLoader = new System.Windows.Forms.GroupBox();
            this.chkRebootBeforeLoader = new System.Windows.Forms.CheckBox();
            this.btnLoaderFile = new System.Windows.Forms.Button();
            this.btnReadBuild = new System.Windows.Forms.Button();
            this.txtLoaderFile = new System.Windows.Forms.TextBox();
            this.pbLoader = new System.Windows.Forms.ProgressBar();
            this.btnLoad = new System.Windows.Forms.Button();
            this.tabOptionalHardware = new System.Windows.Forms.TabPage();
            this.btnReadRfidData = new System.Windows.Forms.Button();
            this.btnTranparentmodeOff = new System.Windows.Forms.Button();
            this.btnTransparentmodeOn = new System.Windows.Forms.Button();
            this.txtReadRFID = new System.Windows.Forms.TextBox();
            this.btnPrinterRfid = new System.Windows.Forms.Button();
            this.grpMagnetcardReader = new System.Windows.Forms.GroupBox();
            this.txtMagData = new System.Windows.Forms.TextBox();
            this.btnMagRead = new System.Windows.Forms.Button();
            this.btnMagExit = new System.Windows.Forms.Button();
            this.btnMagEnable = new System.Windows.Forms.Button();
            this.tabPeripherie = new System.Windows.Forms.TabPage();
            this.grpEraseTemperature = new System.Windows.Forms.GroupBox();
            this.tbEraseTemp = new System.Windows.Forms.TrackBar();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openPrnFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.openLoaderFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.openBitmapFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.ctrlStewardAutoTests = new VELSATO.Controls.CtrlSteward();
            this.ctrlStewardCustomerTests = new VELSATO.Controls.CtrlSteward();
            this.CardCollector = new KYT_CardCollector();
            this.avr32Programmer = new AVR32_Programmer();
            this.serviceController1 = new System.ServiceProcess.ServiceController();
            this.grpCardActions.SuspendLayout();
            this.grpGeneralFunctions.SuspendLayout();
            this.grpGenerals.SuspendLayout();
            this.grpDirectionDetection.SuspendLayout();
            this.grpPrint.SuspendLayout();
            this.grpLog.SuspendLayout();
            this.tabAutoTests.SuspendLayout();
            this.panAutoTests.SuspendLayout();
            this.pan_SMART_Graphiktest.SuspendLayout();
            this.pan_EPS3_StateLoop.SuspendLayout();
            this.pan_EPS3_AutoDataTest.SuspendLayout();
            this.pan_SMART_DD.SuspendLayout();
            this.pan_EPS3_AutoDD.SuspendLayout();
            this.pan_SMART_Erase.SuspendLayout();
            this.pan_EPS3_Print.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHeadTempCelsium)).BeginInit();
            this.pan_CXONE_Print.SuspendLayout();
            this.tabCommand.SuspendLayout();
            this.tabGeneralCommands.SuspendLayout();
            this.grpFontTests.SuspendLayout();
            this.grpPicture.SuspendLayout();
            this.grpDithering.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreview)).BeginInit();
            this.tabCustomerTests.SuspendLayout();
            this.pan_EPS3_QUARALIO.SuspendLayout();
            this.pan_EPS3_Quanenia.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numQuaneniaX)).BeginInit();
            this.pan_EPS3_AreaTests.SuspendLayout();
            this.pan_EPS3_PrintPartialCardUniSweden.SuspendLayout();
            this.pan_EPS3_PrintPartialCard.SuspendLayout();
            this.pan_CXONE_PrintTxtFile.SuspendLayout();
            this.pan_CXONE_KeplerDll.SuspendLayout();
            this.pan_CXONE_PrintFile.SuspendLayout();
            this.tabServiceS3.SuspendLayout();
            this.tabService.SuspendLayout();
            this.tabSerialEthernet.SuspendLayout();
            this.grpSerialEthernet.SuspendLayout();
            this.tabOptionSettings.SuspendLayout();
            this.tabEnergySettings.SuspendLayout();
            this.tabCounters.SuspendLayout();
            this.grpPrintheadState.SuspendLayout();
            this.tabSensors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartSensor)).BeginInit();
            this.tabHeadPosition.SuspendLayout();
            this.grpLoader.SuspendLayout();
            this.tabOptionalHardware.SuspendLayout();
            this.grpMagnetcardReader.SuspendLayout();
            this.tabPeripherie.SuspendLayout();
            this.grpEraseTemperature.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbEraseTemp)).BeginInit();
            this.menuStripMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMsg
            // 
            this.lblMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMsg.ForeColor = System.Drawing.Color.Blue;
            this.lblMsg.Location = new System.Drawing.Point(10, 648);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(728, 15);
            this.lblMsg.TabIndex = 4;
            this.lblMsg.Text = "lblMsg";
            // 
            // rtData
            // 
            this.rtData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtData.Location = new System.Drawing.Point(6, 43);
            this.rtData.Name = "rtData";
            this.rtData.Size = new System.Drawing.Size(717, 72);
            this.rtData.TabIndex = 0;
            this.rtData.Text = "";
            // 
            // btnclearLog
            // 
            this.btnclearLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnclearLog.Location = new System.Drawing.Point(648, 14);
            this.btnclearLog.Name = "btnclearLog";
            this.btnclearLog.Size = new System.Drawing.Size(75, 23);
            this.btnclearLog.TabIndex = 1;
            this.btnclearLog.Text = "Clear";
            this.btnclearLog.UseVisualStyleBackColor = true;
            this.btnclearLog.Click += new System.EventHandler(this.btnclearLog_Click);
            // 
            // grpCardActions
            // 
            this.grpCardActions.Controls.Add(this.btnDisable);
            this.grpCardActions.Controls.Add(this.numSteps);
            this.grpCardActions.Controls.Add(this.btnBackward);
            this.grpCardActions.Controls.Add(this.btnForward);
            this.grpCardActions.Controls.Add(this.btnFeed);
            this.grpCardActions.Controls.Add(this.btnExit);
            this.grpCardActions.Controls.Add(this.btnEnable);
            this.grpCardActions.Location = new System.Drawing.Point(3, 64);
            this.grpCardActions.Name = "grpCardActions";
            this.grpCardActions.Size = new System.Drawing.Size(414, 81);
            this.grpCardActions.TabIndex = 1;
            this.grpCardActions.TabStop = false;
            this.grpCardActions.Text = "Card Actions";
            // 
            // btnDisable
            // 
            this.btnDisable.Location = new System.Drawing.Point(249, 18);
            this.btnDisable.Name = "btnDisable";
            this.btnDisable.Size = new System.Drawing.Size(75, 23);
            this.btnDisable.TabIndex = 2;
            this.btnDisable.Text = "Disable";
            this.btnDisable.UseVisualStyleBackColor = true;
            this.btnDisable.Click += new System.EventHandler(this.btnDisable_Click);
            // 
            // numSteps
            // 
            this.numSteps.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numSteps.Location = new System.Drawing.Point(168, 49);
            this.numSteps.Mask = "###";
            this.numSteps.Name = "numSteps";
            this.numSteps.Size = new System.Drawing.Size(29, 20);
            this.numSteps.TabIndex = 6;
            this.numSteps.Text = "010";
            // 
            // btnBackward
            // 
            this.btnBackward.Location = new System.Drawing.Point(87, 47);
            this.btnBackward.Name = "btnBackward";
            this.btnBackward.Size = new System.Drawing.Size(75, 23);
            this.btnBackward.TabIndex = 5;
            this.btnBackward.Text = "Backward";
            this.btnBackward.UseVisualStyleBackColor = true;
            this.btnBackward.Click += new System.EventHandler(this.btnBackward_Click);
            // 
            // btnForward
            // 
            this.btnForward.Location = new System.Drawing.Point(6, 48);
            this.btnForward.Name = "btnForward";
            this.btnForward.Size = new System.Drawing.Size(75, 23);
            this.btnForward.TabIndex = 4;
            this.btnForward.Text = "Forward";
            this.btnForward.UseVisualStyleBackColor = true;
            this.btnForward.Click += new System.EventHandler(this.btnForward_Click);
            // 
            // btnFeed
            // 
            this.btnFeed.Location = new System.Drawing.Point(87, 18);
            this.btnFeed.Name = "btnFeed";
            this.btnFeed.Size = new System.Drawing.Size(75, 23);
            this.btnFeed.TabIndex = 1;
            this.btnFeed.Text = "Feed";
            this.btnFeed.UseVisualStyleBackColor = true;
            this.btnFeed.Click += new System.EventHandler(this.btnFeed_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(330, 18);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "Exit Card";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnEnable
            // 
            this.btnEnable.Location = new System.Drawing.Point(6, 19);
            this.btnEnable.Name = "btnEnable";
            this.btnEnable.Size = new System.Drawing.Size(75, 23);
            this.btnEnable.TabIndex = 0;
            this.btnEnable.Text = "Enable";
            this.btnEnable.UseVisualStyleBackColor = true;
            this.btnEnable.Click += new System.EventHandler(this.btnEnable_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(6, 19);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 0;
            this.btnPrint.Text = "Print Badge";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // grpGeneralFunctions
            // 
            this.grpGeneralFunctions.Controls.Add(this.btnReboot);
            this.grpGeneralFunctions.Controls.Add(this.btnReset3);
            this.grpGeneralFunctions.Controls.Add(this.btnReset1);
            this.grpGeneralFunctions.Controls.Add(this.btPrinterState);
            this.grpGeneralFunctions.Controls.Add(this.btnFirmware);
            this.grpGeneralFunctions.Location = new System.Drawing.Point(3, 4);
            this.grpGeneralFunctions.Name = "grpGeneralFunctions";
            this.grpGeneralFunctions.Size = new System.Drawing.Size(414, 54);
            this.grpGeneralFunctions.TabIndex = 0;
            this.grpGeneralFunctions.TabStop = false;
            this.grpGeneralFunctions.Text = "General Functions";
            // 
            // btnReboot
            // 
            this.btnReboot.Location = new System.Drawing.Point(330, 19);
            this.btnReboot.Name = "btnReboot";
            this.btnReboot.Size = new System.Drawing.Size(75, 23);
            this.btnReboot.TabIndex = 4;
            this.btnReboot.Text = "Reboot";
            this.btnReboot.UseVisualStyleBackColor = true;
            this.btnReboot.Click += new System.EventHandler(this.btnReboot_Click);
            // 
            // btnReset3
            // 
            this.btnReset3.Location = new System.Drawing.Point(249, 19);
            this.btnReset3.Name = "btnReset3";
            this.btnReset3.Size = new System.Drawing.Size(75, 23);
            this.btnReset3.TabIndex = 3;
            this.btnReset3.Text = "Reset 3";
            this.btnReset3.UseVisualStyleBackColor = true;
            this.btnReset3.Click += new System.EventHandler(this.btnReset3_Click);
            // 
            // btnReset1
            // 
            this.btnReset1.Location = new System.Drawing.Point(168, 19);
            this.btnReset1.Name = "btnReset1";
            this.btnReset1.Size = new System.Drawing.Size(75, 23);
            this.btnReset1.TabIndex = 2;
            this.btnReset1.Text = "Reset1";
            this.btnReset1.UseVisualStyleBackColor = true;
            this.btnReset1.Click += new System.EventHandler(this.btnReset1_Click);
            // 
            // btPrinterState
            // 
            this.btPrinterState.Location = new System.Drawing.Point(87, 19);
            this.btPrinterState.Name = "btPrinterState";
            this.btPrinterState.Size = new System.Drawing.Size(75, 23);
            this.btPrinterState.TabIndex = 1;
            this.btPrinterState.Text = "Printer State";
            this.btPrinterState.UseVisualStyleBackColor = true;
            this.btPrinterState.Click += new System.EventHandler(this.btPrinterState_Click);
            // 
            // btnFirmware
            // 
            this.btnFirmware.Location = new System.Drawing.Point(6, 19);
            this.btnFirmware.Name = "btnFirmware";
            this.btnFirmware.Size = new System.Drawing.Size(75, 23);
            this.btnFirmware.TabIndex = 0;
            this.btnFirmware.Text = "Firmware";
            this.btnFirmware.UseVisualStyleBackColor = true;
            this.btnFirmware.Click += new System.EventHandler(this.btnFirmware_Click);
            // 
            // grpGenerals
            // 
            this.grpGenerals.Controls.Add(this.cmbPrinterDev);
            this.grpGenerals.Controls.Add(this.lblComInit);
            this.grpGenerals.Controls.Add(this.cmbBaud);
            this.grpGenerals.Controls.Add(this.cmbPort);
            this.grpGenerals.Controls.Add(this.btnOpenClose);
            this.grpGenerals.Location = new System.Drawing.Point(13, 27);
            this.grpGenerals.Name = "grpGenerals";
            this.grpGenerals.Size = new System.Drawing.Size(468, 82);
            this.grpGenerals.TabIndex = 1;
            this.grpGenerals.TabStop = false;
            this.grpGenerals.Text = "Gernal Settings";
            // 
            // cmbPrinterDev
            // 
            this.cmbPrinterDev.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrinterDev.FormattingEnabled = true;
            this.cmbPrinterDev.Items.AddRange(new object[] {
            "Smartprinter",
            "CXone",
            "CompatibilityBox",
            "Mars",
            "EasyPrinter"});
            this.cmbPrinterDev.Location = new System.Drawing.Point(319, 21);
            this.cmbPrinterDev.Name = "cmbPrinterDev";
            this.cmbPrinterDev.Size = new System.Drawing.Size(143, 21);
            this.cmbPrinterDev.TabIndex = 6;
            this.cmbPrinterDev.SelectedIndexChanged += new System.EventHandler(this.cmbPrinterDev_SelectedIndexChanged);
            // 
            // lblComInit
            // 
            this.lblComInit.AutoSize = true;
            this.lblComInit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lblComInit.Location = new System.Drawing.Point(13, 49);
            this.lblComInit.Name = "lblComInit";
            this.lblComInit.Size = new System.Drawing.Size(68, 13);
            this.lblComInit.TabIndex = 5;
            this.lblComInit.Text = "COM closed!";
            // 
            // cmbBaud
            // 
            this.cmbBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaud.FormattingEnabled = true;
            this.cmbBaud.Location = new System.Drawing.Point(238, 21);
            this.cmbBaud.Name = "cmbBaud";
            this.cmbBaud.Size = new System.Drawing.Size(75, 21);
            this.cmbBaud.TabIndex = 2;
            // 
            // cmbPort
            // 
            this.cmbPort.FormattingEnabled = true;
            this.cmbPort.Location = new System.Drawing.Point(97, 21);
            this.cmbPort.Name = "cmbPort";
            this.cmbPort.Size = new System.Drawing.Size(135, 21);
            this.cmbPort.TabIndex = 1;
            this.cmbPort.SelectedIndexChanged += new System.EventHandler(this.cmbPort_SelectedIndexChanged);
            // 
            // btnOpenClose
            // 
            this.btnOpenClose.Location = new System.Drawing.Point(16, 19);
            this.btnOpenClose.Name = "btnOpenClose";
            this.btnOpenClose.Size = new System.Drawing.Size(75, 23);
            this.btnOpenClose.TabIndex = 0;
            this.btnOpenClose.Text = "Open";
            this.btnOpenClose.UseVisualStyleBackColor = true;
            this.btnOpenClose.Click += new System.EventHandler(this.btnOpenClose_Click);
            // 
            // grpDirectionDetection
            // 
            this.grpDirectionDetection.Controls.Add(this.btnResetDD);
            this.grpDirectionDetection.Controls.Add(this.btnDirectiondetection);
            this.grpDirectionDetection.Location = new System.Drawing.Point(6, 165);
            this.grpDirectionDetection.Name = "grpDirectionDetection";
            this.grpDirectionDetection.Size = new System.Drawing.Size(355, 50);
            this.grpDirectionDetection.TabIndex = 14;
            this.grpDirectionDetection.TabStop = false;
            this.grpDirectionDetection.Text = "Direction Detection";
            // 
            // btnResetDD
            // 
            this.btnResetDD.Location = new System.Drawing.Point(6, 19);
            this.btnResetDD.Name = "btnResetDD";
            this.btnResetDD.Size = new System.Drawing.Size(75, 23);
            this.btnResetDD.TabIndex = 1;
            this.btnResetDD.Text = "Reset DD";
            this.btnResetDD.UseVisualStyleBackColor = true;
            this.btnResetDD.Click += new System.EventHandler(this.btnResetDD_Click);
            // 
            // btnDirectiondetection
            // 
            this.btnDirectiondetection.Location = new System.Drawing.Point(87, 19);
            this.btnDirectiondetection.Name = "btnDirectiondetection";
            this.btnDirectiondetection.Size = new System.Drawing.Size(75, 23);
            this.btnDirectiondetection.TabIndex = 0;
            this.btnDirectiondetection.Text = "Read DD";
            this.btnDirectiondetection.UseVisualStyleBackColor = true;
            this.btnDirectiondetection.Click += new System.EventHandler(this.btnDirectiondetection_Click);
            // 
            // grpPrint
            // 
            this.grpPrint.Controls.Add(this.btnPosition180);
            this.grpPrint.Controls.Add(this.btnFont240);
            this.grpPrint.Controls.Add(this.btnFont180);
            this.grpPrint.Controls.Add(this.btnFont90);
            this.grpPrint.Controls.Add(this.btnPosition);
            this.grpPrint.Controls.Add(this.btnFont);
            this.grpPrint.Controls.Add(this.btnErrorCard);
            this.grpPrint.Controls.Add(this.btnPaperticket);
            this.grpPrint.Controls.Add(this.btnPrintUpdate);
            this.grpPrint.Controls.Add(this.btnPrint);
            this.grpPrint.Location = new System.Drawing.Point(3, 151);
            this.grpPrint.Name = "grpPrint";
            this.grpPrint.Size = new System.Drawing.Size(414, 90);
            this.grpPrint.TabIndex = 2;
            this.grpPrint.TabStop = false;
            this.grpPrint.Text = "Testcards (Printer has to be enabled/card inserted before!)";
            // 
            // btnPosition180
            // 
            this.btnPosition180.Location = new System.Drawing.Point(168, 48);
            this.btnPosition180.Name = "btnPosition180";
            this.btnPosition180.Size = new System.Drawing.Size(75, 23);
            this.btnPosition180.TabIndex = 7;
            this.btnPosition180.Text = "Position 180";
            this.btnPosition180.UseVisualStyleBackColor = true;
            this.btnPosition180.Click += new System.EventHandler(this.btnPosition180_Click);
            // 
            // btnFont240
            // 
            this.btnFont240.Location = new System.Drawing.Point(330, 48);
            this.btnFont240.Name = "btnFont240";
            this.btnFont240.Size = new System.Drawing.Size(75, 23);
            this.btnFont240.TabIndex = 9;
            this.btnFont240.Text = "Font 240°";
            this.btnFont240.UseVisualStyleBackColor = true;
            this.btnFont240.Click += new System.EventHandler(this.btnFont240_Click);
            // 
            // btnFont180
            // 
            this.btnFont180.Location = new System.Drawing.Point(249, 48);
            this.btnFont180.Name = "btnFont180";
            this.btnFont180.Size = new System.Drawing.Size(75, 23);
            this.btnFont180.TabIndex = 8;
            this.btnFont180.Text = "Font 180°";
            this.btnFont180.UseVisualStyleBackColor = true;
            this.btnFont180.Click += new System.EventHandler(this.btnFont180_Click);
            // 
            // btnFont90
            // 
            this.btnFont90.Location = new System.Drawing.Point(330, 19);
            this.btnFont90.Name = "btnFont90";
            this.btnFont90.Size = new System.Drawing.Size(75, 23);
            this.btnFont90.TabIndex = 4;
            this.btnFont90.Text = "Font 90°";
            this.btnFont90.UseVisualStyleBackColor = true;
            this.btnFont90.Click += new System.EventHandler(this.btnFont90_Click);
            // 
            // btnPosition
            // 
            this.btnPosition.Location = new System.Drawing.Point(168, 19);
            this.btnPosition.Name = "btnPosition";
            this.btnPosition.Size = new System.Drawing.Size(75, 23);
            this.btnPosition.TabIndex = 2;
            this.btnPosition.Text = "Position";
            this.btnPosition.UseVisualStyleBackColor = true;
            this.btnPosition.Click += new System.EventHandler(this.btnPosition_Click);
            // 
            // btnFont
            // 
            this.btnFont.Location = new System.Drawing.Point(249, 19);
            this.btnFont.Name = "btnFont";
            this.btnFont.Size = new System.Drawing.Size(75, 23);
            this.btnFont.TabIndex = 3;
            this.btnFont.Text = "Font";
            this.btnFont.UseVisualStyleBackColor = true;
            this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // btnErrorCard
            // 
            this.btnErrorCard.Location = new System.Drawing.Point(87, 19);
            this.btnErrorCard.Name = "btnErrorCard";
            this.btnErrorCard.Size = new System.Drawing.Size(75, 23);
            this.btnErrorCard.TabIndex = 1;
            this.btnErrorCard.Text = "ErrorCard";
            this.btnErrorCard.UseVisualStyleBackColor = true;
            this.btnErrorCard.Click += new System.EventHandler(this.btnErrorCard_Click);
            // 
            // btnPaperticket
            // 
            this.btnPaperticket.Location = new System.Drawing.Point(87, 48);
            this.btnPaperticket.Name = "btnPaperticket";
            this.btnPaperticket.Size = new System.Drawing.Size(75, 23);
            this.btnPaperticket.TabIndex = 6;
            this.btnPaperticket.Text = "Paperticket";
            this.btnPaperticket.UseVisualStyleBackColor = true;
            this.btnPaperticket.Click += new System.EventHandler(this.btnPaperticket_Click);
            // 
            // btnPrintUpdate
            // 
            this.btnPrintUpdate.Location = new System.Drawing.Point(6, 48);
            this.btnPrintUpdate.Name = "btnPrintUpdate";
            this.btnPrintUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnPrintUpdate.TabIndex = 5;
            this.btnPrintUpdate.Text = "Update";
            this.btnPrintUpdate.UseVisualStyleBackColor = true;
            this.btnPrintUpdate.Click += new System.EventHandler(this.btnPrintUpdate_Click);
            // 
            // grpLog
            // 
            this.grpLog.Controls.Add(this.btnclearLog);
            this.grpLog.Controls.Add(this.rtData);
            this.grpLog.Location = new System.Drawing.Point(13, 524);
            this.grpLog.Name = "grpLog";
            this.grpLog.Size = new System.Drawing.Size(729, 121);
            this.grpLog.TabIndex = 3;
            this.grpLog.TabStop = false;
            this.grpLog.Text = "Answer-Log";
            // 
            // tabAutoTests
            // 
            this.tabAutoTests.Controls.Add(this.panAutoTests);
            this.tabAutoTests.Location = new System.Drawing.Point(4, 22);
            this.tabAutoTests.Name = "tabAutoTests";
            this.tabAutoTests.Padding = new System.Windows.Forms.Padding(3);
            this.tabAutoTests.Size = new System.Drawing.Size(721, 362);
            this.tabAutoTests.TabIndex = 0;
            this.tabAutoTests.Text = "Auto Tests";
            this.tabAutoTests.UseVisualStyleBackColor = true;
            // 
            // panAutoTests
            // 
            this.panAutoTests.AutoScroll = true;
            this.panAutoTests.Controls.Add(this.pan_SMART_Graphiktest);
            this.panAutoTests.Controls.Add(this.ctrlStewardAutoTests);
            this.panAutoTests.Controls.Add(this.pan_EPS3_StateLoop);
            this.panAutoTests.Controls.Add(this.pan_EPS3_AutoDataTest);
            this.panAutoTests.Controls.Add(this.pan_SMART_DD);
            this.panAutoTests.Controls.Add(this.pan_EPS3_AutoDD);
            this.panAutoTests.Controls.Add(this.pan_SMART_Erase);
            this.panAutoTests.Controls.Add(this.pan_EPS3_Print);
            this.panAutoTests.Controls.Add(this.pan_CXONE_Print);
            this.panAutoTests.Location = new System.Drawing.Point(6, 0);
            this.panAutoTests.Name = "panAutoTests";
            this.panAutoTests.Size = new System.Drawing.Size(712, 312);
            this.panAutoTests.TabIndex = 16;
            // 
            // pan_SMART_Graphiktest
            // 
            this.pan_SMART_Graphiktest.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pan_SMART_Graphiktest.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pan_SMART_Graphiktest.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pan_SMART_Graphiktest.Controls.Add(this.label8);
            this.pan_SMART_Graphiktest.Controls.Add(this.btnPrintGraphiktestSmart);
            this.pan_SMART_Graphiktest.Location = new System.Drawing.Point(2, 412);
            this.pan_SMART_Graphiktest.Name = "pan_SMART_Graphiktest";
            this.pan_SMART_Graphiktest.Size = new System.Drawing.Size(596, 35);
            this.pan_SMART_Graphiktest.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(84, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(412, 18);
            this.label8.TabIndex = 19;
            this.label8.Text = "Graphik Test";
            // 
            // btnPrintGraphiktestSmart
            // 
            this.btnPrintGraphiktestSmart.Location = new System.Drawing.Point(3, 3);
            this.btnPrintGraphiktestSmart.Name = "btnPrintGraphiktestSmart";
            this.btnPrintGraphiktestSmart.Size = new System.Drawing.Size(75, 23);
            this.btnPrintGraphiktestSmart.TabIndex = 0;
            this.btnPrintGraphiktestSmart.Text = "Print";
            this.btnPrintGraphiktestSmart.UseVisualStyleBackColor = true;
            this.btnPrintGraphiktestSmart.Click += new System.EventHandler(this.btnPrintGraphiktestSmart_Click);
            // 
            // pan_EPS3_StateLoop
            // 
            this.pan_EPS3_StateLoop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.pan_EPS3_StateLoop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pan_EPS3_StateLoop.Controls.Add(this.label5);
            this.pan_EPS3_StateLoop.Controls.Add(this.btnStateLoop);
            this.pan_EPS3_StateLoop.Location = new System.Drawing.Point(3, 6);
            this.pan_EPS3_StateLoop.Name = "pan_EPS3_StateLoop";
            this.pan_EPS3_StateLoop.Size = new System.Drawing.Size(689, 36);
            this.pan_EPS3_StateLoop.TabIndex = 17;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(268, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(412, 18);
            this.label5.TabIndex = 18;
            this.label5.Text = "Auto tests: inserts a card and ejects the card. (with status polling)";
            // 
            // btnStateLoop
            // 
            this.btnStateLoop.Location = new System.Drawing.Point(3, 4);
            this.btnStateLoop.Name = "btnStateLoop";
            this.btnStateLoop.Size = new System.Drawing.Size(75, 23);
            this.btnStateLoop.TabIndex = 14;
            this.btnStateLoop.Text = "Start";
            this.btnStateLoop.UseVisualStyleBackColor = true;
            this.btnStateLoop.Click += new System.EventHandler(this.btnStateLoop_Click);
            // 
            // pan_EPS3_AutoDataTest
            // 
            this.pan_EPS3_AutoDataTest.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pan_EPS3_AutoDataTest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.pan_EPS3_AutoDataTest.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pan_EPS3_AutoDataTest.Controls.Add(this.btnDataTest);
            this.pan_EPS3_AutoDataTest.Location = new System.Drawing.Point(3, 370);
            this.pan_EPS3_AutoDataTest.Name = "pan_EPS3_AutoDataTest";
            this.pan_EPS3_AutoDataTest.Size = new System.Drawing.Size(366, 36);
            this.pan_EPS3_AutoDataTest.TabIndex = 16;
            // 
            // btnDataTest
            // 
            this.btnDataTest.Location = new System.Drawing.Point(3, 4);
            this.btnDataTest.Name = "btnDataTest";
            this.btnDataTest.Size = new System.Drawing.Size(75, 23);
            this.btnDataTest.TabIndex = 14;
            this.btnDataTest.Text = "Start";
            this.btnDataTest.UseVisualStyleBackColor = true;
            this.btnDataTest.Click += new System.EventHandler(this.btnDataTest_Click);
            // 
            // pan_SMART_DD
            // 
            this.pan_SMART_DD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pan_SMART_DD.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pan_SMART_DD.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pan_SMART_DD.Controls.Add(this.label4);
            this.pan_SMART_DD.Controls.Add(this.lbDD);
            this.pan_SMART_DD.Controls.Add(this.btnDDAuto);
            this.pan_SMART_DD.Location = new System.Drawing.Point(2, 48);
            this.pan_SMART_DD.Name = "pan_SMART_DD";
            this.pan_SMART_DD.Size = new System.Drawing.Size(367, 88);
            this.pan_SMART_DD.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(265, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(414, 69);
            this.label4.TabIndex = 17;
            this.label4.Text = "Auto tests: inserts a card, reads the direction detection and ejects the card. (w" +
                "ith status polling)";
            // 
            // lbDD
            // 
            this.lbDD.FormattingEnabled = true;
            this.lbDD.Location = new System.Drawing.Point(84, 3);
            this.lbDD.Name = "lbDD";
            this.lbDD.Size = new System.Drawing.Size(175, 69);
            this.lbDD.TabIndex = 1;
            // 
            // btnDDAuto
            // 
            this.btnDDAuto.Location = new System.Drawing.Point(3, 3);
            this.btnDDAuto.Name = "btnDDAuto";
            this.btnDDAuto.Size = new System.Drawing.Size(75, 23);
            this.btnDDAuto.TabIndex = 0;
            this.btnDDAuto.Text = "Start DD";
            this.btnDDAuto.UseVisualStyleBackColor = true;
            this.btnDDAuto.Click += new System.EventHandler(this.btnDDAuto_Click);
            // 
            // pan_EPS3_AutoDD
            // 
            this.pan_EPS3_AutoDD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pan_EPS3_AutoDD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.pan_EPS3_AutoDD.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pan_EPS3_AutoDD.Controls.Add(this.label3);
            this.pan_EPS3_AutoDD.Controls.Add(this.lstAutoDD_Easy);
            this.pan_EPS3_AutoDD.Controls.Add(this.btnAutoDD_Easy);
            this.pan_EPS3_AutoDD.Location = new System.Drawing.Point(3, 453);
            this.pan_EPS3_AutoDD.Name = "pan_EPS3_AutoDD";
            this.pan_EPS3_AutoDD.Size = new System.Drawing.Size(366, 84);
            this.pan_EPS3_AutoDD.TabIndex = 15;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(264, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(414, 69);
            this.label3.TabIndex = 16;
            this.label3.Text = "Auto tests: inserts a card, reads the direction detection and ejects the card. (w" +
                "ith status polling)";
            // 
            // lstAutoDD_Easy
            // 
            this.lstAutoDD_Easy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lstAutoDD_Easy.FormattingEnabled = true;
            this.lstAutoDD_Easy.Location = new System.Drawing.Point(84, 6);
            this.lstAutoDD_Easy.Name = "lstAutoDD_Easy";
            this.lstAutoDD_Easy.Size = new System.Drawing.Size(175, 69);
            this.lstAutoDD_Easy.TabIndex = 15;
            // 
            // btnAutoDD_Easy
            // 
            this.btnAutoDD_Easy.Location = new System.Drawing.Point(3, 4);
            this.btnAutoDD_Easy.Name = "btnAutoDD_Easy";
            this.btnAutoDD_Easy.Size = new System.Drawing.Size(75, 23);
            this.btnAutoDD_Easy.TabIndex = 14;
            this.btnAutoDD_Easy.Text = "Start";
            this.btnAutoDD_Easy.UseVisualStyleBackColor = true;
            this.btnAutoDD_Easy.Click += new System.EventHandler(this.btnAutoDD_Easy_Click);
            // 
            // pan_SMART_Erase
            // 
            this.pan_SMART_Erase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pan_SMART_Erase.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pan_SMART_Erase.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pan_SMART_Erase.Controls.Add(this.rbFeeder);
            this.pan_SMART_Erase.Controls.Add(this.rbFront);
            this.pan_SMART_Erase.Controls.Add(this.btnAutoErase);
            this.pan_SMART_Erase.Location = new System.Drawing.Point(2, 142);
            this.pan_SMART_Erase.Name = "pan_SMART_Erase";
            this.pan_SMART_Erase.Size = new System.Drawing.Size(367, 35);
            this.pan_SMART_Erase.TabIndex = 5;
            // 
            // rbFeeder
            // 
            this.rbFeeder.AutoSize = true;
            this.rbFeeder.Location = new System.Drawing.Point(212, 6);
            this.rbFeeder.Name = "rbFeeder";
            this.rbFeeder.Size = new System.Drawing.Size(131, 17);
            this.rbFeeder.TabIndex = 2;
            this.rbFeeder.Text = "Automatic from Feeder";
            this.rbFeeder.UseVisualStyleBackColor = true;
            // 
            // rbFront
            // 
            this.rbFront.AutoSize = true;
            this.rbFront.Checked = true;
            this.rbFront.Location = new System.Drawing.Point(105, 6);
            this.rbFront.Name = "rbFront";
            this.rbFront.Size = new System.Drawing.Size(101, 17);
            this.rbFront.TabIndex = 1;
            this.rbFront.TabStop = true;
            this.rbFront.Text = "Insert from Front";
            this.rbFront.UseVisualStyleBackColor = true;
            // 
            // btnAutoErase
            // 
            this.btnAutoErase.Location = new System.Drawing.Point(3, 3);
            this.btnAutoErase.Name = "btnAutoErase";
            this.btnAutoErase.Size = new System.Drawing.Size(75, 23);
            this.btnAutoErase.TabIndex = 0;
            this.btnAutoErase.Text = "Erase Cards";
            this.btnAutoErase.UseVisualStyleBackColor = true;
            this.btnAutoErase.Click += new System.EventHandler(this.btnAutoErase_Click);
            // 
            // pan_EPS3_Print
            // 
            this.pan_EPS3_Print.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pan_EPS3_Print.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.pan_EPS3_Print.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pan_EPS3_Print.Controls.Add(this.numHeadTempCelsium);
            this.pan_EPS3_Print.Controls.Add(this.lstAdValue);
            this.pan_EPS3_Print.Controls.Add(this.label2);
            this.pan_EPS3_Print.Controls.Add(this.btnEasyPrinter_Auto);
            this.pan_EPS3_Print.Location = new System.Drawing.Point(3, 225);
            this.pan_EPS3_Print.Name = "pan_EPS3_Print";
            this.pan_EPS3_Print.Size = new System.Drawing.Size(366, 139);
            this.pan_EPS3_Print.TabIndex = 8;
            // 
            // numHeadTempCelsium
            // 
            this.numHeadTempCelsium.DecimalPlaces = 1;
            this.numHeadTempCelsium.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numHeadTempCelsium.Location = new System.Drawing.Point(286, 42);
            this.numHeadTempCelsium.Name = "numHeadTempCelsium";
            this.numHeadTempCelsium.Size = new System.Drawing.Size(120, 20);
            this.numHeadTempCelsium.TabIndex = 17;
            // 
            // lstAdValue
            // 
            this.lstAdValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lstAdValue.FormattingEnabled = true;
            this.lstAdValue.Location = new System.Drawing.Point(105, 42);
            this.lstAdValue.Name = "lstAdValue";
            this.lstAdValue.Size = new System.Drawing.Size(175, 82);
            this.lstAdValue.TabIndex = 16;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(102, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(441, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "Auto tests: prints cards with status polling in vertical and horizintal direction" +
                ".";
            // 
            // btnEasyPrinter_Auto
            // 
            this.btnEasyPrinter_Auto.Location = new System.Drawing.Point(3, 4);
            this.btnEasyPrinter_Auto.Name = "btnEasyPrinter_Auto";
            this.btnEasyPrinter_Auto.Size = new System.Drawing.Size(75, 23);
            this.btnEasyPrinter_Auto.TabIndex = 14;
            this.btnEasyPrinter_Auto.Text = "Start";
            this.btnEasyPrinter_Auto.UseVisualStyleBackColor = true;
            this.btnEasyPrinter_Auto.Click += new System.EventHandler(this.btnEasyPrinter_Auto_Click);
            // 
            // pan_CXONE_Print
            // 
            this.pan_CXONE_Print.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pan_CXONE_Print.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.pan_CXONE_Print.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pan_CXONE_Print.Controls.Add(this.rbCxBack);
            this.pan_CXONE_Print.Controls.Add(this.rbCxFront);
            this.pan_CXONE_Print.Controls.Add(this.btnAutoCxPrint);
            this.pan_CXONE_Print.Location = new System.Drawing.Point(2, 183);
            this.pan_CXONE_Print.Name = "pan_CXONE_Print";
            this.pan_CXONE_Print.Size = new System.Drawing.Size(367, 36);
            this.pan_CXONE_Print.TabIndex = 6;
            // 
            // rbCxBack
            // 
            this.rbCxBack.AutoSize = true;
            this.rbCxBack.Location = new System.Drawing.Point(212, 6);
            this.rbCxBack.Name = "rbCxBack";
            this.rbCxBack.Size = new System.Drawing.Size(131, 17);
            this.rbCxBack.TabIndex = 2;
            this.rbCxBack.Text = "Automatic from Feeder";
            this.rbCxBack.UseVisualStyleBackColor = true;
            // 
            // rbCxFront
            // 
            this.rbCxFront.AutoSize = true;
            this.rbCxFront.Checked = true;
            this.rbCxFront.Location = new System.Drawing.Point(105, 6);
            this.rbCxFront.Name = "rbCxFront";
            this.rbCxFront.Size = new System.Drawing.Size(101, 17);
            this.rbCxFront.TabIndex = 1;
            this.rbCxFront.TabStop = true;
            this.rbCxFront.Text = "Insert from Front";
            this.rbCxFront.UseVisualStyleBackColor = true;
            // 
            // btnAutoCxPrint
            // 
            this.btnAutoCxPrint.Location = new System.Drawing.Point(3, 3);
            this.btnAutoCxPrint.Name = "btnAutoCxPrint";
            this.btnAutoCxPrint.Size = new System.Drawing.Size(75, 23);
            this.btnAutoCxPrint.TabIndex = 0;
            this.btnAutoCxPrint.Text = "Print Cards";
            this.btnAutoCxPrint.UseVisualStyleBackColor = true;
            this.btnAutoCxPrint.Click += new System.EventHandler(this.btnAutoCxPrint_Click);
            // 
            // tabCommand
            // 
            this.tabCommand.Controls.Add(this.tabGeneralCommands);
            this.tabCommand.Controls.Add(this.tabAutoTests);
            this.tabCommand.Controls.Add(this.tabCustomerTests);
            this.tabCommand.Controls.Add(this.tabServiceS3);
            this.tabCommand.Controls.Add(this.tabOptionalHardware);
            this.tabCommand.Controls.Add(this.tabPeripherie);
            this.tabCommand.Location = new System.Drawing.Point(13, 130);
            this.tabCommand.Name = "tabCommand";
            this.tabCommand.SelectedIndex = 0;
            this.tabCommand.Size = new System.Drawing.Size(729, 388);
            this.tabCommand.TabIndex = 2;
            // 
            // tabGeneralCommands
            // 
            this.tabGeneralCommands.Controls.Add(this.grpFontTests);
            this.tabGeneralCommands.Controls.Add(this.grpPicture);
            this.tabGeneralCommands.Controls.Add(this.grpGeneralFunctions);
            this.tabGeneralCommands.Controls.Add(this.grpCardActions);
            this.tabGeneralCommands.Controls.Add(this.grpPrint);
            this.tabGeneralCommands.Location = new System.Drawing.Point(4, 22);
            this.tabGeneralCommands.Name = "tabGeneralCommands";
            this.tabGeneralCommands.Size = new System.Drawing.Size(721, 362);
            this.tabGeneralCommands.TabIndex = 2;
            this.tabGeneralCommands.Text = "General Commands";
            this.tabGeneralCommands.UseVisualStyleBackColor = true;
            // 
            // grpFontTests
            // 
            this.grpFontTests.Controls.Add(this.rbLarge);
            this.grpFontTests.Controls.Add(this.rbMedium);
            this.grpFontTests.Controls.Add(this.rbSmall);
            this.grpFontTests.Controls.Add(this.btnFontLandscape);
            this.grpFontTests.Controls.Add(this.btnFontPotrait);
            this.grpFontTests.Location = new System.Drawing.Point(3, 247);
            this.grpFontTests.Name = "grpFontTests";
            this.grpFontTests.Size = new System.Drawing.Size(414, 83);
            this.grpFontTests.TabIndex = 3;
            this.grpFontTests.TabStop = false;
            this.grpFontTests.Text = "Fonttests (Printer has to be enabled/card inserted before!)";
            // 
            // rbLarge
            // 
            this.rbLarge.AutoSize = true;
            this.rbLarge.Location = new System.Drawing.Point(292, 22);
            this.rbLarge.Name = "rbLarge";
            this.rbLarge.Size = new System.Drawing.Size(52, 17);
            this.rbLarge.TabIndex = 4;
            this.rbLarge.TabStop = true;
            this.rbLarge.Text = "Large";
            this.rbLarge.UseVisualStyleBackColor = true;
            // 
            // rbMedium
            // 
            this.rbMedium.AutoSize = true;
            this.rbMedium.Location = new System.Drawing.Point(224, 22);
            this.rbMedium.Name = "rbMedium";
            this.rbMedium.Size = new System.Drawing.Size(62, 17);
            this.rbMedium.TabIndex = 3;
            this.rbMedium.TabStop = true;
            this.rbMedium.Text = "Medium";
            this.rbMedium.UseVisualStyleBackColor = true;
            // 
            // rbSmall
            // 
            this.rbSmall.AutoSize = true;
            this.rbSmall.Location = new System.Drawing.Point(168, 22);
            this.rbSmall.Name = "rbSmall";
            this.rbSmall.Size = new System.Drawing.Size(50, 17);
            this.rbSmall.TabIndex = 2;
            this.rbSmall.TabStop = true;
            this.rbSmall.Text = "Small";
            this.rbSmall.UseVisualStyleBackColor = true;
            // 
            // btnFontLandscape
            // 
            this.btnFontLandscape.Location = new System.Drawing.Point(6, 19);
            this.btnFontLandscape.Name = "btnFontLandscape";
            this.btnFontLandscape.Size = new System.Drawing.Size(75, 23);
            this.btnFontLandscape.TabIndex = 0;
            this.btnFontLandscape.Text = "Font LS";
            this.btnFontLandscape.UseVisualStyleBackColor = true;
            this.btnFontLandscape.Click += new System.EventHandler(this.btnFontLandscape_Click);
            // 
            // btnFontPotrait
            // 
            this.btnFontPotrait.Location = new System.Drawing.Point(87, 19);
            this.btnFontPotrait.Name = "btnFontPotrait";
            this.btnFontPotrait.Size = new System.Drawing.Size(75, 23);
            this.btnFontPotrait.TabIndex = 1;
            this.btnFontPotrait.Text = "Font PT";
            this.btnFontPotrait.UseVisualStyleBackColor = true;
            this.btnFontPotrait.Click += new System.EventHandler(this.btnFontPotrait_Click);
            // 
            // grpPicture
            // 
            this.grpPicture.Controls.Add(this.chkPreView);
            this.grpPicture.Controls.Add(this.grpDithering);
            this.grpPicture.Controls.Add(this.btnPrintBitmap);
            this.grpPicture.Controls.Add(this.btnSelectBmp);
            this.grpPicture.Controls.Add(this.pbPreview);
            this.grpPicture.Location = new System.Drawing.Point(423, 4);
            this.grpPicture.Name = "grpPicture";
            this.grpPicture.Size = new System.Drawing.Size(291, 297);
            this.grpPicture.TabIndex = 4;
            this.grpPicture.TabStop = false;
            this.grpPicture.Text = "Picture (Printer has to be enabled/card inserted before!)";
            // 
            // chkPreView
            // 
            this.chkPreView.Location = new System.Drawing.Point(12, 173);
            this.chkPreView.Name = "chkPreView";
            this.chkPreView.Size = new System.Drawing.Size(75, 38);
            this.chkPreView.TabIndex = 3;
            this.chkPreView.Text = "Preview only";
            this.chkPreView.UseVisualStyleBackColor = true;
            // 
            // grpDithering
            // 
            this.grpDithering.Controls.Add(this.rbStucki);
            this.grpDithering.Controls.Add(this.rbFloyd);
            this.grpDithering.Controls.Add(this.rbNone);
            this.grpDithering.Location = new System.Drawing.Point(6, 78);
            this.grpDithering.Name = "grpDithering";
            this.grpDithering.Size = new System.Drawing.Size(74, 89);
            this.grpDithering.TabIndex = 2;
            this.grpDithering.TabStop = false;
            this.grpDithering.Text = "Dithering";
            // 
            // rbStucki
            // 
            this.rbStucki.AutoSize = true;
            this.rbStucki.Location = new System.Drawing.Point(6, 65);
            this.rbStucki.Name = "rbStucki";
            this.rbStucki.Size = new System.Drawing.Size(55, 17);
            this.rbStucki.TabIndex = 2;
            this.rbStucki.Text = "Stucki";
            this.rbStucki.UseVisualStyleBackColor = true;
            // 
            // rbFloyd
            // 
            this.rbFloyd.AutoSize = true;
            this.rbFloyd.Location = new System.Drawing.Point(6, 42);
            this.rbFloyd.Name = "rbFloyd";
            this.rbFloyd.Size = new System.Drawing.Size(50, 17);
            this.rbFloyd.TabIndex = 1;
            this.rbFloyd.Text = "Floyd";
            this.rbFloyd.UseVisualStyleBackColor = true;
            // 
            // rbNone
            // 
            this.rbNone.AutoSize = true;
            this.rbNone.Checked = true;
            this.rbNone.Location = new System.Drawing.Point(6, 19);
            this.rbNone.Name = "rbNone";
            this.rbNone.Size = new System.Drawing.Size(51, 17);
            this.rbNone.TabIndex = 0;
            this.rbNone.TabStop = true;
            this.rbNone.Text = "None";
            this.rbNone.UseVisualStyleBackColor = true;
            // 
            // btnPrintBitmap
            // 
            this.btnPrintBitmap.Location = new System.Drawing.Point(6, 19);
            this.btnPrintBitmap.Name = "btnPrintBitmap";
            this.btnPrintBitmap.Size = new System.Drawing.Size(75, 23);
            this.btnPrintBitmap.TabIndex = 0;
            this.btnPrintBitmap.Text = "Print";
            this.btnPrintBitmap.UseVisualStyleBackColor = true;
            this.btnPrintBitmap.Click += new System.EventHandler(this.btnPrintBitmap_Click);
            // 
            // btnSelectBmp
            // 
            this.btnSelectBmp.ImageIndex = 5;
            this.btnSelectBmp.ImageList = this.ImagesForFileOps;
            this.btnSelectBmp.Location = new System.Drawing.Point(6, 48);
            this.btnSelectBmp.Name = "btnSelectBmp";
            this.btnSelectBmp.Size = new System.Drawing.Size(75, 23);
            this.btnSelectBmp.TabIndex = 1;
            this.btnSelectBmp.UseVisualStyleBackColor = true;
            this.btnSelectBmp.Click += new System.EventHandler(this.btnSelectBmp_Click);
            // 
            // ImagesForFileOps
            // 
            this.ImagesForFileOps.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImagesForFileOps.ImageStream")));
            this.ImagesForFileOps.TransparentColor = System.Drawing.Color.Transparent;
            this.ImagesForFileOps.Images.SetKeyName(0, "ArrowDown.png");
            this.ImagesForFileOps.Images.SetKeyName(1, "CloudExclamation.png");
            this.ImagesForFileOps.Images.SetKeyName(2, "CloudQuestion.png");
            this.ImagesForFileOps.Images.SetKeyName(3, "Download.png");
            this.ImagesForFileOps.Images.SetKeyName(4, "FileDown.png");
            this.ImagesForFileOps.Images.SetKeyName(5, "FolderDown.png");
            this.ImagesForFileOps.Images.SetKeyName(6, "icon_refresh.png");
            this.ImagesForFileOps.Images.SetKeyName(7, "Cancel.png");
            // 
            // pbPreview
            // 
            this.pbPreview.Location = new System.Drawing.Point(87, 19);
            this.pbPreview.Name = "pbPreview";
            this.pbPreview.Size = new System.Drawing.Size(168, 250);
            this.pbPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPreview.TabIndex = 0;
            this.pbPreview.TabStop = false;
            // 
            // tabCustomerTests
            // 
            this.tabCustomerTests.Controls.Add(this.pan_EPS3_QUARALIO);
            this.tabCustomerTests.Controls.Add(this.pan_EPS3_Quanenia);
            this.tabCustomerTests.Controls.Add(this.pan_EPS3_AreaTests);
            this.tabCustomerTests.Controls.Add(this.pan_EPS3_PrintPartialCardUniSweden);
            this.tabCustomerTests.Controls.Add(this.pan_EPS3_PrintPartialCard);
            this.tabCustomerTests.Controls.Add(this.pan_CXONE_PrintTxtFile);
            this.tabCustomerTests.Controls.Add(this.pan_CXONE_KeplerDll);
            this.tabCustomerTests.Controls.Add(this.pan_CXONE_PrintFile);
            this.tabCustomerTests.Controls.Add(this.ctrlStewardCustomerTests);
            this.tabCustomerTests.Location = new System.Drawing.Point(4, 22);
            this.tabCustomerTests.Name = "tabCustomerTests";
            this.tabCustomerTests.Size = new System.Drawing.Size(721, 362);
            this.tabCustomerTests.TabIndex = 1;
            this.tabCustomerTests.Text = "Customer Tests";
            this.tabCustomerTests.UseVisualStyleBackColor = true;
            // 
            // pan_EPS3_QUARALIO
            // 
            this.pan_EPS3_QUARALIO.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pan_EPS3_QUARALIO.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.pan_EPS3_QUARALIO.Controls.Add(this.chkQUARALIOTogglePosition);
            this.pan_EPS3_QUARALIO.Controls.Add(this.label11);
            this.pan_EPS3_QUARALIO.Controls.Add(this.btnQUARALIO);
            this.pan_EPS3_QUARALIO.Location = new System.Drawing.Point(3, 266);
            this.pan_EPS3_QUARALIO.Name = "pan_EPS3_QUARALIO";
            this.pan_EPS3_QUARALIO.Size = new System.Drawing.Size(712, 41);
            this.pan_EPS3_QUARALIO.TabIndex = 15;
            // 
            // chkQUARALIOTogglePosition
            // 
            this.chkQUARALIOTogglePosition.AutoSize = true;
            this.chkQUARALIOTogglePosition.Location = new System.Drawing.Point(90, 12);
            this.chkQUARALIOTogglePosition.Name = "chkQUARALIOTogglePosition";
            this.chkQUARALIOTogglePosition.Size = new System.Drawing.Size(137, 17);
            this.chkQUARALIOTogglePosition.TabIndex = 16;
            this.chkQUARALIOTogglePosition.Text = "MifarePosition anfahren";
            this.chkQUARALIOTogglePosition.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(306, 9);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(100, 23);
            this.label11.TabIndex = 15;
            this.label11.Text = "QUARALIO";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnQUARALIO
            // 
            this.btnQUARALIO.Location = new System.Drawing.Point(9, 8);
            this.btnQUARALIO.Name = "btnQUARALIO";
            this.btnQUARALIO.Size = new System.Drawing.Size(75, 23);
            this.btnQUARALIO.TabIndex = 14;
            this.btnQUARALIO.Text = "Start";
            this.btnQUARALIO.UseVisualStyleBackColor = true;
            this.btnQUARALIO.Click += new System.EventHandler(this.btnQUARALIO_Click);
            // 
            // pan_EPS3_Quanenia
            // 
            this.pan_EPS3_Quanenia.AutoSize = true;
            this.pan_EPS3_Quanenia.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.pan_EPS3_Quanenia.Controls.Add(this.chkRotateQuanenia);
            this.pan_EPS3_Quanenia.Controls.Add(this.chkEraseCardEdge);
            this.pan_EPS3_Quanenia.Controls.Add(this.rbNum);
            this.pan_EPS3_Quanenia.Controls.Add(this.rbText);
            this.pan_EPS3_Quanenia.Controls.Add(this.numQuaneniaX);
            this.pan_EPS3_Quanenia.Controls.Add(this.btnPrintQuanenia);
            this.pan_EPS3_Quanenia.Controls.Add(this.label10);
            this.pan_EPS3_Quanenia.Location = new System.Drawing.Point(3, 226);
            this.pan_EPS3_Quanenia.Name = "pan_EPS3_Quanenia";
            this.pan_EPS3_Quanenia.Size = new System.Drawing.Size(712, 34);
            this.pan_EPS3_Quanenia.TabIndex = 13;
            // 
            // chkRotateQuanenia
            // 
            this.chkRotateQuanenia.AutoSize = true;
            this.chkRotateQuanenia.Location = new System.Drawing.Point(209, 9);
            this.chkRotateQuanenia.Name = "chkRotateQuanenia";
            this.chkRotateQuanenia.Size = new System.Drawing.Size(83, 17);
            this.chkRotateQuanenia.TabIndex = 11;
            this.chkRotateQuanenia.Text = "Rotate 180°";
            this.chkRotateQuanenia.UseVisualStyleBackColor = true;
            // 
            // chkEraseCardEdge
            // 
            this.chkEraseCardEdge.AutoSize = true;
            this.chkEraseCardEdge.Location = new System.Drawing.Point(457, 9);
            this.chkEraseCardEdge.Name = "chkEraseCardEdge";
            this.chkEraseCardEdge.Size = new System.Drawing.Size(141, 17);
            this.chkEraseCardEdge.TabIndex = 10;
            this.chkEraseCardEdge.Text = "Bis Kartenkante löschen";
            this.chkEraseCardEdge.UseVisualStyleBackColor = true;
            // 
            // rbNum
            // 
            this.rbNum.AutoSize = true;
            this.rbNum.Location = new System.Drawing.Point(663, 8);
            this.rbNum.Name = "rbNum";
            this.rbNum.Size = new System.Drawing.Size(46, 17);
            this.rbNum.TabIndex = 9;
            this.rbNum.TabStop = true;
            this.rbNum.Text = "###";
            this.rbNum.UseVisualStyleBackColor = true;
            // 
            // rbText
            // 
            this.rbText.AutoSize = true;
            this.rbText.Checked = true;
            this.rbText.Location = new System.Drawing.Point(604, 8);
            this.rbText.Name = "rbText";
            this.rbText.Size = new System.Drawing.Size(53, 17);
            this.rbText.TabIndex = 8;
            this.rbText.TabStop = true;
            this.rbText.Text = "TEXT";
            this.rbText.UseVisualStyleBackColor = true;
            // 
            // numQuaneniaX
            // 
            this.numQuaneniaX.Location = new System.Drawing.Point(83, 8);
            this.numQuaneniaX.Name = "numQuaneniaX";
            this.numQuaneniaX.Size = new System.Drawing.Size(120, 20);
            this.numQuaneniaX.TabIndex = 7;
            // 
            // btnPrintQuanenia
            // 
            this.btnPrintQuanenia.Location = new System.Drawing.Point(3, 5);
            this.btnPrintQuanenia.Name = "btnPrintQuanenia";
            this.btnPrintQuanenia.Size = new System.Drawing.Size(75, 23);
            this.btnPrintQuanenia.TabIndex = 5;
            this.btnPrintQuanenia.Text = "Print";
            this.btnPrintQuanenia.UseVisualStyleBackColor = true;
            this.btnPrintQuanenia.Click += new System.EventHandler(this.btnPrintQuanenia_Click);
            // 
            // label10
            // 
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(0, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(712, 34);
            this.label10.TabIndex = 6;
            this.label10.Text = "QUANENIA";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pan_EPS3_AreaTests
            // 
            this.pan_EPS3_AreaTests.AutoSize = true;
            this.pan_EPS3_AreaTests.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.pan_EPS3_AreaTests.Controls.Add(this.btnSELSATRO_Fetch2Cards);
            this.pan_EPS3_AreaTests.Controls.Add(this.btnAreaPicTest);
            this.pan_EPS3_AreaTests.Controls.Add(this.btnCheckErasePrintArea);
            this.pan_EPS3_AreaTests.Controls.Add(this.lblSELSATRO);
            this.pan_EPS3_AreaTests.Location = new System.Drawing.Point(3, 186);
            this.pan_EPS3_AreaTests.Name = "pan_EPS3_AreaTests";
            this.pan_EPS3_AreaTests.Size = new System.Drawing.Size(712, 34);
            this.pan_EPS3_AreaTests.TabIndex = 12;
            // 
            // btnSELSATRO_Fetch2Cards
            // 
            this.btnSELSATRO_Fetch2Cards.Location = new System.Drawing.Point(162, 6);
            this.btnSELSATRO_Fetch2Cards.Name = "btnSELSATRO_Fetch2Cards";
            this.btnSELSATRO_Fetch2Cards.Size = new System.Drawing.Size(75, 23);
            this.btnSELSATRO_Fetch2Cards.TabIndex = 8;
            this.btnSELSATRO_Fetch2Cards.Text = "Fetch";
            this.btnSELSATRO_Fetch2Cards.UseVisualStyleBackColor = true;
            this.btnSELSATRO_Fetch2Cards.Click += new System.EventHandler(this.btnSELSATRO_Fetch2Cards_Click);
            // 
            // btnAreaPicTest
            // 
            this.btnAreaPicTest.Location = new System.Drawing.Point(83, 6);
            this.btnAreaPicTest.Name = "btnAreaPicTest";
            this.btnAreaPicTest.Size = new System.Drawing.Size(75, 23);
            this.btnAreaPicTest.TabIndex = 7;
            this.btnAreaPicTest.Text = "Area Pic";
            this.btnAreaPicTest.UseVisualStyleBackColor = true;
            this.btnAreaPicTest.Click += new System.EventHandler(this.btnAreaPicTest_Click);
            // 
            // btnCheckErasePrintArea
            // 
            this.btnCheckErasePrintArea.Location = new System.Drawing.Point(3, 5);
            this.btnCheckErasePrintArea.Name = "btnCheckErasePrintArea";
            this.btnCheckErasePrintArea.Size = new System.Drawing.Size(75, 23);
            this.btnCheckErasePrintArea.TabIndex = 5;
            this.btnCheckErasePrintArea.Text = "AreaTest";
            this.btnCheckErasePrintArea.UseVisualStyleBackColor = true;
            this.btnCheckErasePrintArea.Click += new System.EventHandler(this.btnCheckErasePrintArea_Click);
            // 
            // lblSELSATRO
            // 
            this.lblSELSATRO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSELSATRO.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSELSATRO.Location = new System.Drawing.Point(0, 0);
            this.lblSELSATRO.Name = "lblSELSATRO";
            this.lblSELSATRO.Size = new System.Drawing.Size(712, 34);
            this.lblSELSATRO.TabIndex = 6;
            this.lblSELSATRO.Text = "SELSATRO";
            this.lblSELSATRO.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pan_EPS3_PrintPartialCardUniSweden
            // 
            this.pan_EPS3_PrintPartialCardUniSweden.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pan_EPS3_PrintPartialCardUniSweden.AutoSize = true;
            this.pan_EPS3_PrintPartialCardUniSweden.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.pan_EPS3_PrintPartialCardUniSweden.Controls.Add(this.chkEraseOnly);
            this.pan_EPS3_PrintPartialCardUniSweden.Controls.Add(this.label7);
            this.pan_EPS3_PrintPartialCardUniSweden.Controls.Add(this.btnUniSweden);
            this.pan_EPS3_PrintPartialCardUniSweden.Location = new System.Drawing.Point(3, 150);
            this.pan_EPS3_PrintPartialCardUniSweden.Name = "pan_EPS3_PrintPartialCardUniSweden";
            this.pan_EPS3_PrintPartialCardUniSweden.Size = new System.Drawing.Size(712, 30);
            this.pan_EPS3_PrintPartialCardUniSweden.TabIndex = 11;
            // 
            // chkEraseOnly
            // 
            this.chkEraseOnly.AutoSize = true;
            this.chkEraseOnly.Location = new System.Drawing.Point(294, 7);
            this.chkEraseOnly.Name = "chkEraseOnly";
            this.chkEraseOnly.Size = new System.Drawing.Size(75, 17);
            this.chkEraseOnly.TabIndex = 3;
            this.chkEraseOnly.Text = "Erase only";
            this.chkEraseOnly.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(87, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(188, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "Print Partial Card (Portrait) Uni Sweden";
            // 
            // btnUniSweden
            // 
            this.btnUniSweden.Location = new System.Drawing.Point(3, 3);
            this.btnUniSweden.Name = "btnUniSweden";
            this.btnUniSweden.Size = new System.Drawing.Size(75, 23);
            this.btnUniSweden.TabIndex = 0;
            this.btnUniSweden.Text = "Print";
            this.btnUniSweden.UseVisualStyleBackColor = true;
            this.btnUniSweden.Click += new System.EventHandler(this.btnUniSweden_Click);
            // 
            // pan_EPS3_PrintPartialCard
            // 
            this.pan_EPS3_PrintPartialCard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pan_EPS3_PrintPartialCard.AutoSize = true;
            this.pan_EPS3_PrintPartialCard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.pan_EPS3_PrintPartialCard.Controls.Add(this.chkFullLength);
            this.pan_EPS3_PrintPartialCard.Controls.Add(this.label6);
            this.pan_EPS3_PrintPartialCard.Controls.Add(this.btnPrintPartialCard);
            this.pan_EPS3_PrintPartialCard.Location = new System.Drawing.Point(3, 114);
            this.pan_EPS3_PrintPartialCard.Name = "pan_EPS3_PrintPartialCard";
            this.pan_EPS3_PrintPartialCard.Size = new System.Drawing.Size(712, 30);
            this.pan_EPS3_PrintPartialCard.TabIndex = 10;
            // 
            // chkFullLength
            // 
            this.chkFullLength.AutoSize = true;
            this.chkFullLength.Location = new System.Drawing.Point(181, 7);
            this.chkFullLength.Name = "chkFullLength";
            this.chkFullLength.Size = new System.Drawing.Size(125, 17);
            this.chkFullLength.TabIndex = 2;
            this.chkFullLength.Text = "Full Cardlength erase";
            this.chkFullLength.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(87, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(85, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "Print Partial Card";
            // 
            // btnPrintPartialCard
            // 
            this.btnPrintPartialCard.Location = new System.Drawing.Point(3, 3);
            this.btnPrintPartialCard.Name = "btnPrintPartialCard";
            this.btnPrintPartialCard.Size = new System.Drawing.Size(75, 23);
            this.btnPrintPartialCard.TabIndex = 0;
            this.btnPrintPartialCard.Text = "Print";
            this.btnPrintPartialCard.UseVisualStyleBackColor = true;
            this.btnPrintPartialCard.Click += new System.EventHandler(this.btnPrintPartialCard_Click);
            // 
            // pan_CXONE_PrintTxtFile
            // 
            this.pan_CXONE_PrintTxtFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pan_CXONE_PrintTxtFile.AutoSize = true;
            this.pan_CXONE_PrintTxtFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.pan_CXONE_PrintTxtFile.Controls.Add(this.lblPrnTxtFileName);
            this.pan_CXONE_PrintTxtFile.Controls.Add(this.btnPrintPrnTxtFile);
            this.pan_CXONE_PrintTxtFile.Location = new System.Drawing.Point(3, 77);
            this.pan_CXONE_PrintTxtFile.Name = "pan_CXONE_PrintTxtFile";
            this.pan_CXONE_PrintTxtFile.Size = new System.Drawing.Size(712, 34);
            this.pan_CXONE_PrintTxtFile.TabIndex = 9;
            // 
            // lblPrnTxtFileName
            // 
            this.lblPrnTxtFileName.AutoSize = true;
            this.lblPrnTxtFileName.Location = new System.Drawing.Point(87, 8);
            this.lblPrnTxtFileName.Name = "lblPrnTxtFileName";
            this.lblPrnTxtFileName.Size = new System.Drawing.Size(172, 13);
            this.lblPrnTxtFileName.TabIndex = 1;
            this.lblPrnTxtFileName.Text = "Click to select Printer AsciiHex-File!";
            this.lblPrnTxtFileName.Click += new System.EventHandler(this.lblPrnTxtFileName_Click);
            // 
            // btnPrintPrnTxtFile
            // 
            this.btnPrintPrnTxtFile.Location = new System.Drawing.Point(3, 3);
            this.btnPrintPrnTxtFile.Name = "btnPrintPrnTxtFile";
            this.btnPrintPrnTxtFile.Size = new System.Drawing.Size(75, 23);
            this.btnPrintPrnTxtFile.TabIndex = 0;
            this.btnPrintPrnTxtFile.Text = "PrintFile";
            this.btnPrintPrnTxtFile.UseVisualStyleBackColor = true;
            this.btnPrintPrnTxtFile.Click += new System.EventHandler(this.btnPrintPrnTxtFile_Click);
            // 
            // pan_CXONE_KeplerDll
            // 
            this.pan_CXONE_KeplerDll.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pan_CXONE_KeplerDll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.pan_CXONE_KeplerDll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pan_CXONE_KeplerDll.Controls.Add(this.btnAutoPrintcard);
            this.pan_CXONE_KeplerDll.Controls.Add(this.label1);
            this.pan_CXONE_KeplerDll.Location = new System.Drawing.Point(3, 39);
            this.pan_CXONE_KeplerDll.Name = "pan_CXONE_KeplerDll";
            this.pan_CXONE_KeplerDll.Size = new System.Drawing.Size(712, 32);
            this.pan_CXONE_KeplerDll.TabIndex = 8;
            // 
            // btnAutoPrintcard
            // 
            this.btnAutoPrintcard.Location = new System.Drawing.Point(84, 5);
            this.btnAutoPrintcard.Name = "btnAutoPrintcard";
            this.btnAutoPrintcard.Size = new System.Drawing.Size(75, 23);
            this.btnAutoPrintcard.TabIndex = 0;
            this.btnAutoPrintcard.Text = "Start";
            this.btnAutoPrintcard.UseVisualStyleBackColor = true;
            this.btnAutoPrintcard.Click += new System.EventHandler(this.btnAutoPrintcard_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "KeplerDLL:";
            // 
            // pan_CXONE_PrintFile
            // 
            this.pan_CXONE_PrintFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pan_CXONE_PrintFile.AutoSize = true;
            this.pan_CXONE_PrintFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.pan_CXONE_PrintFile.Controls.Add(this.lblPrnFileName);
            this.pan_CXONE_PrintFile.Controls.Add(this.btnPrintPrnFile);
            this.pan_CXONE_PrintFile.Location = new System.Drawing.Point(3, 3);
            this.pan_CXONE_PrintFile.Name = "pan_CXONE_PrintFile";
            this.pan_CXONE_PrintFile.Size = new System.Drawing.Size(712, 30);
            this.pan_CXONE_PrintFile.TabIndex = 7;
            // 
            // lblPrnFileName
            // 
            this.lblPrnFileName.AutoSize = true;
            this.lblPrnFileName.Location = new System.Drawing.Point(87, 8);
            this.lblPrnFileName.Name = "lblPrnFileName";
            this.lblPrnFileName.Size = new System.Drawing.Size(150, 13);
            this.lblPrnFileName.TabIndex = 1;
            this.lblPrnFileName.Text = "Click to select Printer Hex-File!";
            this.lblPrnFileName.Click += new System.EventHandler(this.lblPrnFileName_Click);
            // 
            // btnPrintPrnFile
            // 
            this.btnPrintPrnFile.Location = new System.Drawing.Point(3, 3);
            this.btnPrintPrnFile.Name = "btnPrintPrnFile";
            this.btnPrintPrnFile.Size = new System.Drawing.Size(75, 23);
            this.btnPrintPrnFile.TabIndex = 0;
            this.btnPrintPrnFile.Text = "PrintFile";
            this.btnPrintPrnFile.UseVisualStyleBackColor = true;
            this.btnPrintPrnFile.Click += new System.EventHandler(this.btnPrintPrnFile_Click);
            // 
            // tabServiceS3
            // 
            this.tabServiceS3.Controls.Add(this.btnStartRepair);
            this.tabServiceS3.Controls.Add(this.tabService);
            this.tabServiceS3.Controls.Add(this.btnSearchPrinter);
            this.tabServiceS3.Controls.Add(this.btnRegisterPrinternew);
            this.tabServiceS3.Controls.Add(this.grpLoader);
            this.tabServiceS3.Controls.Add(this.avr32Programmer);
            this.tabServiceS3.Location = new System.Drawing.Point(4, 22);
            this.tabServiceS3.Name = "tabServiceS3";
            this.tabServiceS3.Padding = new System.Windows.Forms.Padding(3);
            this.tabServiceS3.Size = new System.Drawing.Size(721, 362);
            this.tabServiceS3.TabIndex = 4;
            this.tabServiceS3.Text = "Service S3";
            this.tabServiceS3.UseVisualStyleBackColor = true;
            // 
            // btnStartRepair
            // 
            this.btnStartRepair.Location = new System.Drawing.Point(234, 304);
            this.btnStartRepair.Name = "btnStartRepair";
            this.btnStartRepair.Size = new System.Drawing.Size(97, 23);
            this.btnStartRepair.TabIndex = 22;
            this.btnStartRepair.Text = "Reparatur";
            this.btnStartRepair.UseVisualStyleBackColor = true;
            this.btnStartRepair.Click += new System.EventHandler(this.btnStartRepair_Click);
            // 
            // tabService
            // 
            this.tabService.Controls.Add(this.tabSerialEthernet);
            this.tabService.Controls.Add(this.tabOptionSettings);
            this.tabService.Controls.Add(this.tabEnergySettings);
            this.tabService.Controls.Add(this.tabCounters);
            this.tabService.Controls.Add(this.tabSensors);
            this.tabService.Controls.Add(this.tabHeadPosition);
            this.tabService.Location = new System.Drawing.Point(337, 6);
            this.tabService.Name = "tabService";
            this.tabService.SelectedIndex = 0;
            this.tabService.Size = new System.Drawing.Size(381, 339);
            this.tabService.TabIndex = 21;
            // 
            // tabSerialEthernet
            // 
            this.tabSerialEthernet.Controls.Add(this.grpSerialEthernet);
            this.tabSerialEthernet.Location = new System.Drawing.Point(4, 22);
            this.tabSerialEthernet.Name = "tabSerialEthernet";
            this.tabSerialEthernet.Padding = new System.Windows.Forms.Padding(3);
            this.tabSerialEthernet.Size = new System.Drawing.Size(373, 313);
            this.tabSerialEthernet.TabIndex = 0;
            this.tabSerialEthernet.Text = "Serial/Ethernet";
            this.tabSerialEthernet.UseVisualStyleBackColor = true;
            // 
            // grpSerialEthernet
            // 
            this.grpSerialEthernet.Controls.Add(this.tgbErrorNumber);
            this.grpSerialEthernet.Controls.Add(this.grpGateway);
            this.grpSerialEthernet.Controls.Add(this.grpSubnetMask);
            this.grpSerialEthernet.Controls.Add(this.grpIPAddress);
            this.grpSerialEthernet.Controls.Add(this.grpMacAddress);
            this.grpSerialEthernet.Controls.Add(this.grpSerialnumber);
            this.grpSerialEthernet.Location = new System.Drawing.Point(6, 6);
            this.grpSerialEthernet.Margin = new System.Windows.Forms.Padding(0);
            this.grpSerialEthernet.Name = "grpSerialEthernet";
            this.grpSerialEthernet.Padding = new System.Windows.Forms.Padding(0);
            this.grpSerialEthernet.Size = new System.Drawing.Size(361, 303);
            this.grpSerialEthernet.TabIndex = 14;
            this.grpSerialEthernet.TabStop = false;
            this.grpSerialEthernet.Text = "Printer Settings";
            // 
            // tgbErrorNumber
            // 
            this.tgbErrorNumber.ButtonReadText = "Read";
            this.tgbErrorNumber.ButtonSaveText = "Save";
            this.tgbErrorNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.tgbErrorNumber.Location = new System.Drawing.Point(0, 253);
            this.tgbErrorNumber.Margin = new System.Windows.Forms.Padding(0);
            this.tgbErrorNumber.Name = "tgbErrorNumber";
            this.tgbErrorNumber.ShowReadButton = true;
            this.tgbErrorNumber.ShowSaveButton = false;
            this.tgbErrorNumber.Size = new System.Drawing.Size(361, 48);
            this.tgbErrorNumber.TabIndex = 15;
            this.tgbErrorNumber.ValueName = "Error Number";
            this.tgbErrorNumber.ValueText = "";
            this.tgbErrorNumber.Read_Click += new System.EventHandler(this.tgbErrorNumber_Read_Click);
            // 
            // grpGateway
            // 
            this.grpGateway.ButtonReadText = "Read";
            this.grpGateway.ButtonSaveText = "Save";
            this.grpGateway.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpGateway.Location = new System.Drawing.Point(0, 205);
            this.grpGateway.Margin = new System.Windows.Forms.Padding(0);
            this.grpGateway.Name = "grpGateway";
            this.grpGateway.ShowReadButton = true;
            this.grpGateway.ShowSaveButton = true;
            this.grpGateway.Size = new System.Drawing.Size(361, 48);
            this.grpGateway.TabIndex = 16;
            this.grpGateway.ValueName = "Gateway";
            this.grpGateway.ValueText = "";
            this.grpGateway.Save_Click += new System.EventHandler(this.grpGateway_Save_Click);
            this.grpGateway.Read_Click += new System.EventHandler(this.grpGateway_Read_Click);
            // 
            // grpSubnetMask
            // 
            this.grpSubnetMask.ButtonReadText = "Read";
            this.grpSubnetMask.ButtonSaveText = "Save";
            this.grpSubnetMask.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpSubnetMask.Location = new System.Drawing.Point(0, 157);
            this.grpSubnetMask.Margin = new System.Windows.Forms.Padding(0);
            this.grpSubnetMask.Name = "grpSubnetMask";
            this.grpSubnetMask.ShowReadButton = true;
            this.grpSubnetMask.ShowSaveButton = true;
            this.grpSubnetMask.Size = new System.Drawing.Size(361, 48);
            this.grpSubnetMask.TabIndex = 14;
            this.grpSubnetMask.ValueName = "Subnet-Mask";
            this.grpSubnetMask.ValueText = "";
            this.grpSubnetMask.Save_Click += new System.EventHandler(this.grpSubnetMask_Save_Click);
            this.grpSubnetMask.Read_Click += new System.EventHandler(this.grpSubnetMask_Read_Click);
            // 
            // grpIPAddress
            // 
            this.grpIPAddress.ButtonReadText = "Read";
            this.grpIPAddress.ButtonSaveText = "Save";
            this.grpIPAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpIPAddress.Location = new System.Drawing.Point(0, 109);
            this.grpIPAddress.Margin = new System.Windows.Forms.Padding(0);
            this.grpIPAddress.Name = "grpIPAddress";
            this.grpIPAddress.ShowReadButton = true;
            this.grpIPAddress.ShowSaveButton = true;
            this.grpIPAddress.Size = new System.Drawing.Size(361, 48);
            this.grpIPAddress.TabIndex = 13;
            this.grpIPAddress.ValueName = "IP-Address";
            this.grpIPAddress.ValueText = "";
            this.grpIPAddress.Save_Click += new System.EventHandler(this.grpIPAddress_Save_Click);
            this.grpIPAddress.Read_Click += new System.EventHandler(this.grpIPAddress_Read_Click);
            // 
            // grpMacAddress
            // 
            this.grpMacAddress.ButtonReadText = "Read";
            this.grpMacAddress.ButtonSaveText = "Save";
            this.grpMacAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpMacAddress.Location = new System.Drawing.Point(0, 61);
            this.grpMacAddress.Margin = new System.Windows.Forms.Padding(0);
            this.grpMacAddress.Name = "grpMacAddress";
            this.grpMacAddress.ShowReadButton = true;
            this.grpMacAddress.ShowSaveButton = true;
            this.grpMacAddress.Size = new System.Drawing.Size(361, 48);
            this.grpMacAddress.TabIndex = 9;
            this.grpMacAddress.ValueName = "MAC-Address";
            this.grpMacAddress.ValueText = "";
            this.grpMacAddress.Save_Click += new System.EventHandler(this.grpMacAddress_Save_Click);
            this.grpMacAddress.Read_Click += new System.EventHandler(this.grpMacAddress_Read_Click);
            // 
            // grpSerialnumber
            // 
            this.grpSerialnumber.ButtonReadText = "Read";
            this.grpSerialnumber.ButtonSaveText = "Save";
            this.grpSerialnumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpSerialnumber.Location = new System.Drawing.Point(0, 13);
            this.grpSerialnumber.Margin = new System.Windows.Forms.Padding(0);
            this.grpSerialnumber.Name = "grpSerialnumber";
            this.grpSerialnumber.ShowReadButton = true;
            this.grpSerialnumber.ShowSaveButton = true;
            this.grpSerialnumber.Size = new System.Drawing.Size(361, 48);
            this.grpSerialnumber.TabIndex = 8;
            this.grpSerialnumber.ValueName = "Serialnumber";
            this.grpSerialnumber.ValueText = "";
            this.grpSerialnumber.Save_Click += new System.EventHandler(this.grpSerialnumber_Save_Click);
            this.grpSerialnumber.Read_Click += new System.EventHandler(this.grpSerialnumber_Read_Click);
            this.grpSerialnumber.Load += new System.EventHandler(this.grpSerialnumber_Load);
            // 
            // tabOptionSettings
            // 
            this.tabOptionSettings.Controls.Add(this.eP_DefinitionBitsExt1);
            this.tabOptionSettings.Controls.Add(this.grpChipreadertype);
            this.tabOptionSettings.Controls.Add(this.eP_DefinitionBits1);
            this.tabOptionSettings.Location = new System.Drawing.Point(4, 22);
            this.tabOptionSettings.Name = "tabOptionSettings";
            this.tabOptionSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabOptionSettings.Size = new System.Drawing.Size(373, 313);
            this.tabOptionSettings.TabIndex = 1;
            this.tabOptionSettings.Text = "Optionsettings";
            this.tabOptionSettings.UseVisualStyleBackColor = true;
            // 
            // eP_DefinitionBitsExt1
            // 
            this.eP_DefinitionBitsExt1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.eP_DefinitionBitsExt1.Location = new System.Drawing.Point(6, 125);
            this.eP_DefinitionBitsExt1.Name = "eP_DefinitionBitsExt1";
            this.eP_DefinitionBitsExt1.PrinterDefinitionBitsExt = 0;
            this.eP_DefinitionBitsExt1.ShowButtons = true;
            this.eP_DefinitionBitsExt1.Size = new System.Drawing.Size(361, 113);
            this.eP_DefinitionBitsExt1.TabIndex = 17;
            this.eP_DefinitionBitsExt1.Send_Click += new System.EventHandler(this.eP_DefinitionBitsExt1_Send_Click);
            this.eP_DefinitionBitsExt1.Read_Click += new System.EventHandler(this.eP_DefinitionBitsExt1_Read_Click);
            // 
            // grpChipreadertype
            // 
            this.grpChipreadertype.ComboItems = new string[] {
        "SL032_StrongLink (0x01)",
        "GIGATEK_EPS3 (0xFF)",
        "TWN3_LEGIC (0x00)"};
            this.grpChipreadertype.Location = new System.Drawing.Point(6, 237);
            this.grpChipreadertype.Name = "grpChipreadertype";
            this.grpChipreadertype.SelectedIdx = 1;
            this.grpChipreadertype.SelectedName = "GIGATEK_EPS3 (0xFF)";
            this.grpChipreadertype.Size = new System.Drawing.Size(361, 51);
            this.grpChipreadertype.TabIndex = 16;
            this.grpChipreadertype.ValueName = "Chipreader-Type";
            this.grpChipreadertype.Save_Click += new System.EventHandler(this.grpChipreadertype_Save_Click);
            this.grpChipreadertype.Read_Click += new System.EventHandler(this.grpChipreadertype_Read_Click);
            // 
            // eP_DefinitionBits1
            // 
            this.eP_DefinitionBits1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.eP_DefinitionBits1.Location = new System.Drawing.Point(6, 2);
            this.eP_DefinitionBits1.Name = "eP_DefinitionBits1";
            this.eP_DefinitionBits1.PrinterDefinitionBits = 0;
            this.eP_DefinitionBits1.ShowButtons = true;
            this.eP_DefinitionBits1.Size = new System.Drawing.Size(361, 122);
            this.eP_DefinitionBits1.TabIndex = 5;
            this.eP_DefinitionBits1.Send_Click += new System.EventHandler(this.eP_DefinitionBits1_Send_Click);
            this.eP_DefinitionBits1.Read_Click += new System.EventHandler(this.eP_DefinitionBits1_Read_Click);
            // 
            // tabEnergySettings
            // 
            this.tabEnergySettings.Controls.Add(this.grpPrintPosition);
            this.tabEnergySettings.Controls.Add(this.grpPrintEnergy);
            this.tabEnergySettings.Controls.Add(this.grpPrintEnergyFactory);
            this.tabEnergySettings.Controls.Add(this.numTemporaryPrintEnergy);
            this.tabEnergySettings.Controls.Add(this.ngbCardPositionOffset);
            this.tabEnergySettings.Controls.Add(this.grpMaterialType);
            this.tabEnergySettings.Location = new System.Drawing.Point(4, 22);
            this.tabEnergySettings.Name = "tabEnergySettings";
            this.tabEnergySettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabEnergySettings.Size = new System.Drawing.Size(373, 313);
            this.tabEnergySettings.TabIndex = 2;
            this.tabEnergySettings.Text = "Energysettings";
            this.tabEnergySettings.UseVisualStyleBackColor = true;
            // 
            // grpPrintPosition
            // 
            this.grpPrintPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPrintPosition.ButtonReadText = "Read";
            this.grpPrintPosition.ButtonSaveText = "Save";
            this.grpPrintPosition.Location = new System.Drawing.Point(6, 2);
            this.grpPrintPosition.Name = "grpPrintPosition";
            this.grpPrintPosition.ShowReadButton = true;
            this.grpPrintPosition.ShowSaveButton = true;
            this.grpPrintPosition.Size = new System.Drawing.Size(361, 51);
            this.grpPrintPosition.TabIndex = 12;
            this.grpPrintPosition.ValueName = "Printposition offset";
            this.grpPrintPosition.ValueText = "";
            this.grpPrintPosition.Save_Click += new System.EventHandler(this.grpPrintPosition_Save_Click);
            this.grpPrintPosition.Read_Click += new System.EventHandler(this.grpPrintPosition_Read_Click);
            this.grpPrintPosition.Load += new System.EventHandler(this.grpPrintPosition_Load);
            // 
            // grpPrintEnergy
            // 
            this.grpPrintEnergy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPrintEnergy.ButtonReadText = "Read";
            this.grpPrintEnergy.ButtonSaveText = "Save";
            this.grpPrintEnergy.Location = new System.Drawing.Point(6, 49);
            this.grpPrintEnergy.Name = "grpPrintEnergy";
            this.grpPrintEnergy.ShowReadButton = true;
            this.grpPrintEnergy.ShowSaveButton = true;
            this.grpPrintEnergy.Size = new System.Drawing.Size(361, 51);
            this.grpPrintEnergy.TabIndex = 11;
            this.grpPrintEnergy.ValueName = "USER Printenergy offset";
            this.grpPrintEnergy.ValueText = "";
            this.grpPrintEnergy.Save_Click += new System.EventHandler(this.grpPrintEnergy_Save_Click);
            this.grpPrintEnergy.Read_Click += new System.EventHandler(this.grpPrintEnergy_Read_Click);
            // 
            // grpPrintEnergyFactory
            // 
            this.grpPrintEnergyFactory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPrintEnergyFactory.ButtonReadText = "Read";
            this.grpPrintEnergyFactory.ButtonSaveText = "Save";
            this.grpPrintEnergyFactory.Location = new System.Drawing.Point(6, 96);
            this.grpPrintEnergyFactory.Name = "grpPrintEnergyFactory";
            this.grpPrintEnergyFactory.ShowReadButton = true;
            this.grpPrintEnergyFactory.ShowSaveButton = true;
            this.grpPrintEnergyFactory.Size = new System.Drawing.Size(361, 51);
            this.grpPrintEnergyFactory.TabIndex = 13;
            this.grpPrintEnergyFactory.ValueName = "FACTORY Printenergy offset";
            this.grpPrintEnergyFactory.ValueText = "";
            this.grpPrintEnergyFactory.Save_Click += new System.EventHandler(this.grpPrintEnergyFactory_Save_Click);
            this.grpPrintEnergyFactory.Read_Click += new System.EventHandler(this.grpPrintEnergyFactory_Read_Click);
            // 
            // numTemporaryPrintEnergy
            // 
            this.numTemporaryPrintEnergy.Location = new System.Drawing.Point(6, 143);
            this.numTemporaryPrintEnergy.MaxValue = 0;
            this.numTemporaryPrintEnergy.MinValue = 0;
            this.numTemporaryPrintEnergy.Name = "numTemporaryPrintEnergy";
            this.numTemporaryPrintEnergy.ShowReadButton = false;
            this.numTemporaryPrintEnergy.ShowSaveButton = true;
            this.numTemporaryPrintEnergy.Size = new System.Drawing.Size(361, 51);
            this.numTemporaryPrintEnergy.TabIndex = 14;
            this.numTemporaryPrintEnergy.Value = 0;
            this.numTemporaryPrintEnergy.ValueName = "Temporary Printenergy offset";
            this.numTemporaryPrintEnergy.Save_Click += new System.EventHandler(this.numTemporaryPrintEnergy_Save_Click);
            // 
            // ngbCardPositionOffset
            // 
            this.ngbCardPositionOffset.Location = new System.Drawing.Point(6, 189);
            this.ngbCardPositionOffset.MaxValue = 500;
            this.ngbCardPositionOffset.MinValue = -500;
            this.ngbCardPositionOffset.Name = "ngbCardPositionOffset";
            this.ngbCardPositionOffset.ShowReadButton = true;
            this.ngbCardPositionOffset.ShowSaveButton = true;
            this.ngbCardPositionOffset.Size = new System.Drawing.Size(361, 51);
            this.ngbCardPositionOffset.TabIndex = 15;
            this.ngbCardPositionOffset.Value = 0;
            this.ngbCardPositionOffset.ValueName = "Cardposition offset";
            this.ngbCardPositionOffset.Save_Click += new System.EventHandler(this.ngbCardPositionOffset_Save_Click);
            this.ngbCardPositionOffset.Read_Click += new System.EventHandler(this.ngbCardPositionOffset_Read_Click);
            // 
            // grpMaterialType
            // 
            this.grpMaterialType.ComboItems = new string[0];
            this.grpMaterialType.Location = new System.Drawing.Point(6, 235);
            this.grpMaterialType.Name = "grpMaterialType";
            this.grpMaterialType.SelectedIdx = -1;
            this.grpMaterialType.SelectedName = "";
            this.grpMaterialType.Size = new System.Drawing.Size(364, 51);
            this.grpMaterialType.TabIndex = 17;
            this.grpMaterialType.ValueName = "TRW Material Type";
            this.grpMaterialType.Save_Click += new System.EventHandler(this.grpMaterialType_Save_Click);
            this.grpMaterialType.Read_Click += new System.EventHandler(this.grpMaterialType_Read_Click);
            // 
            // tabCounters
            // 
            this.tabCounters.Controls.Add(this.tgbPrintheadCorrectionOffset);
            this.tabCounters.Controls.Add(this.grpPrintheadState);
            this.tabCounters.Controls.Add(this.tgbPrintheadCounter);
            this.tabCounters.Controls.Add(this.tgbPrinterCounter);
            this.tabCounters.Controls.Add(this.tgbCleaningCounter);
            this.tabCounters.Location = new System.Drawing.Point(4, 22);
            this.tabCounters.Name = "tabCounters";
            this.tabCounters.Size = new System.Drawing.Size(373, 313);
            this.tabCounters.TabIndex = 3;
            this.tabCounters.Text = "Counters";
            this.tabCounters.UseVisualStyleBackColor = true;
            // 
            // tgbPrintheadCorrectionOffset
            // 
            this.tgbPrintheadCorrectionOffset.ButtonReadText = "Read";
            this.tgbPrintheadCorrectionOffset.ButtonSaveText = "Save";
            this.tgbPrintheadCorrectionOffset.Location = new System.Drawing.Point(3, 206);
            this.tgbPrintheadCorrectionOffset.Name = "tgbPrintheadCorrectionOffset";
            this.tgbPrintheadCorrectionOffset.ShowReadButton = true;
            this.tgbPrintheadCorrectionOffset.ShowSaveButton = false;
            this.tgbPrintheadCorrectionOffset.Size = new System.Drawing.Size(367, 51);
            this.tgbPrintheadCorrectionOffset.TabIndex = 6;
            this.tgbPrintheadCorrectionOffset.ValueName = "Printhead Printenergy Correction Offset";
            this.tgbPrintheadCorrectionOffset.ValueText = "";
            this.tgbPrintheadCorrectionOffset.Read_Click += new System.EventHandler(this.tgbPrintheadCorrectionOffset_Read_Click);
            // 
            // grpPrintheadState
            // 
            this.grpPrintheadState.Controls.Add(this.txtPhState);
            this.grpPrintheadState.Controls.Add(this.btnReadPhState);
            this.grpPrintheadState.Location = new System.Drawing.Point(8, 156);
            this.grpPrintheadState.Name = "grpPrintheadState";
            this.grpPrintheadState.Size = new System.Drawing.Size(362, 49);
            this.grpPrintheadState.TabIndex = 5;
            this.grpPrintheadState.TabStop = false;
            this.grpPrintheadState.Text = "Printhead State";
            // 
            // txtPhState
            // 
            this.txtPhState.Location = new System.Drawing.Point(6, 18);
            this.txtPhState.Name = "txtPhState";
            this.txtPhState.ReadOnly = true;
            this.txtPhState.Size = new System.Drawing.Size(269, 20);
            this.txtPhState.TabIndex = 1;
            // 
            // btnReadPhState
            // 
            this.btnReadPhState.Location = new System.Drawing.Point(281, 16);
            this.btnReadPhState.Name = "btnReadPhState";
            this.btnReadPhState.Size = new System.Drawing.Size(75, 23);
            this.btnReadPhState.TabIndex = 0;
            this.btnReadPhState.Text = "Read";
            this.btnReadPhState.UseVisualStyleBackColor = true;
            this.btnReadPhState.Click += new System.EventHandler(this.btnReadPhState_Click);
            // 
            // tgbPrintheadCounter
            // 
            this.tgbPrintheadCounter.ButtonReadText = "Read";
            this.tgbPrintheadCounter.ButtonSaveText = "Reset";
            this.tgbPrintheadCounter.Location = new System.Drawing.Point(3, 53);
            this.tgbPrintheadCounter.Name = "tgbPrintheadCounter";
            this.tgbPrintheadCounter.ShowReadButton = true;
            this.tgbPrintheadCounter.ShowSaveButton = true;
            this.tgbPrintheadCounter.Size = new System.Drawing.Size(367, 51);
            this.tgbPrintheadCounter.TabIndex = 4;
            this.tgbPrintheadCounter.ValueName = "Printhead Counter";
            this.tgbPrintheadCounter.ValueText = "";
            this.tgbPrintheadCounter.Save_Click += new System.EventHandler(this.tgbPrintheadCounter_Save_Click);
            this.tgbPrintheadCounter.Read_Click += new System.EventHandler(this.tgbPrintheadCounter_Read_Click);
            // 
            // tgbPrinterCounter
            // 
            this.tgbPrinterCounter.ButtonReadText = "Read";
            this.tgbPrinterCounter.ButtonSaveText = "Reset ALL";
            this.tgbPrinterCounter.Location = new System.Drawing.Point(3, 3);
            this.tgbPrinterCounter.Name = "tgbPrinterCounter";
            this.tgbPrinterCounter.ShowReadButton = true;
            this.tgbPrinterCounter.ShowSaveButton = true;
            this.tgbPrinterCounter.Size = new System.Drawing.Size(367, 51);
            this.tgbPrinterCounter.TabIndex = 3;
            this.tgbPrinterCounter.ValueName = "Printer Counter";
            this.tgbPrinterCounter.ValueText = "";
            this.tgbPrinterCounter.Save_Click += new System.EventHandler(this.tgbPrinterCounter_Save_Click);
            this.tgbPrinterCounter.Read_Click += new System.EventHandler(this.tgbPrinterCounter_Read_Click);
            // 
            // tgbCleaningCounter
            // 
            this.tgbCleaningCounter.ButtonReadText = "Read";
            this.tgbCleaningCounter.ButtonSaveText = "Save";
            this.tgbCleaningCounter.Location = new System.Drawing.Point(3, 103);
            this.tgbCleaningCounter.Name = "tgbCleaningCounter";
            this.tgbCleaningCounter.ShowReadButton = true;
            this.tgbCleaningCounter.ShowSaveButton = false;
            this.tgbCleaningCounter.Size = new System.Drawing.Size(367, 51);
            this.tgbCleaningCounter.TabIndex = 2;
            this.tgbCleaningCounter.ValueName = "Cleaning Counter";
            this.tgbCleaningCounter.ValueText = "";
            this.tgbCleaningCounter.Read_Click += new System.EventHandler(this.tgbCleaningCounter_Read_Click);
            // 
            // tabSensors
            // 
            this.tabSensors.Controls.Add(this.label9);
            this.tabSensors.Controls.Add(this.txtSensorPicture);
            this.tabSensors.Controls.Add(this.btnExitSensor);
            this.tabSensors.Controls.Add(this.btnEnableSensor);
            this.tabSensors.Controls.Add(this.chkBoxDD);
            this.tabSensors.Controls.Add(this.lblDDValues);
            this.tabSensors.Controls.Add(this.chartSensor);
            this.tabSensors.Controls.Add(this.btnReadSensorBuffer);
            this.tabSensors.Location = new System.Drawing.Point(4, 22);
            this.tabSensors.Name = "tabSensors";
            this.tabSensors.Padding = new System.Windows.Forms.Padding(3);
            this.tabSensors.Size = new System.Drawing.Size(373, 313);
            this.tabSensors.TabIndex = 4;
            this.tabSensors.Text = "Sensors";
            this.tabSensors.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 67);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 13);
            this.label9.TabIndex = 19;
            this.label9.Text = "PictureFile:";
            // 
            // txtSensorPicture
            // 
            this.txtSensorPicture.Location = new System.Drawing.Point(65, 64);
            this.txtSensorPicture.Name = "txtSensorPicture";
            this.txtSensorPicture.Size = new System.Drawing.Size(302, 20);
            this.txtSensorPicture.TabIndex = 18;
            this.txtSensorPicture.Text = "D:\\CardSensor.jpg";
            // 
            // btnExitSensor
            // 
            this.btnExitSensor.Location = new System.Drawing.Point(87, 35);
            this.btnExitSensor.Name = "btnExitSensor";
            this.btnExitSensor.Size = new System.Drawing.Size(75, 23);
            this.btnExitSensor.TabIndex = 17;
            this.btnExitSensor.Text = "Exit Card";
            this.btnExitSensor.UseVisualStyleBackColor = true;
            this.btnExitSensor.Click += new System.EventHandler(this.btnExitSensor_Click);
            // 
            // btnEnableSensor
            // 
            this.btnEnableSensor.Location = new System.Drawing.Point(6, 35);
            this.btnEnableSensor.Name = "btnEnableSensor";
            this.btnEnableSensor.Size = new System.Drawing.Size(75, 23);
            this.btnEnableSensor.TabIndex = 16;
            this.btnEnableSensor.Text = "Enable";
            this.btnEnableSensor.UseVisualStyleBackColor = true;
            this.btnEnableSensor.Click += new System.EventHandler(this.btnEnableSensor_Click);
            // 
            // chkBoxDD
            // 
            this.chkBoxDD.CheckOnClick = true;
            this.chkBoxDD.FormattingEnabled = true;
            this.chkBoxDD.Items.AddRange(new object[] {
            "DD Sensor Buffer",
            "DD Sensor Actual Value",
            "DD Min Border",
            "DD Max Border",
            "DD Marks"});
            this.chkBoxDD.Location = new System.Drawing.Point(196, 6);
            this.chkBoxDD.Name = "chkBoxDD";
            this.chkBoxDD.Size = new System.Drawing.Size(171, 34);
            this.chkBoxDD.TabIndex = 4;
            this.chkBoxDD.SelectedIndexChanged += new System.EventHandler(this.chkBoxDD_SelectedIndexChanged);
            this.chkBoxDD.SelectedValueChanged += new System.EventHandler(this.chkBoxDD_SelectedValueChanged);
            // 
            // lblDDValues
            // 
            this.lblDDValues.AutoSize = true;
            this.lblDDValues.Location = new System.Drawing.Point(88, 11);
            this.lblDDValues.Name = "lblDDValues";
            this.lblDDValues.Size = new System.Drawing.Size(86, 13);
            this.lblDDValues.TabIndex = 3;
            this.lblDDValues.Text = "DD: 00 00 00 00";
            // 
            // chartSensor
            // 
            this.chartSensor.BackColor = System.Drawing.Color.Transparent;
            chartArea6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            chartArea6.Name = "ChartArea1";
            this.chartSensor.ChartAreas.Add(chartArea6);
            this.chartSensor.Location = new System.Drawing.Point(6, 90);
            this.chartSensor.Name = "chartSensor";
            this.chartSensor.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Bright;
            series6.ChartArea = "ChartArea1";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series6.Color = System.Drawing.Color.Green;
            series6.MarkerBorderColor = System.Drawing.Color.Green;
            series6.MarkerColor = System.Drawing.Color.Green;
            series6.MarkerSize = 3;
            series6.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Cross;
            series6.Name = "DD Sensor";
            series8.ChartArea = "ChartArea1";
            series8.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series8.Color = System.Drawing.Color.OrangeRed;
            series8.Name = "DD Sensor Akt";
            series9.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            series9.ChartArea = "ChartArea1";
            series9.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series9.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            series9.Name = "DD Min Border";
            series10.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            series10.ChartArea = "ChartArea1";
            series10.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series10.Color = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            series10.Name = "DD Max Border";
            series11.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            series11.ChartArea = "ChartArea1";
            series11.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series11.Color = System.Drawing.Color.Red;
            series11.Name = "DD Mark";
            this.chartSensor.Series.Add(series6);
            this.chartSensor.Series.Add(series8);
            this.chartSensor.Series.Add(series9);
            this.chartSensor.Series.Add(series10);
            this.chartSensor.Series.Add(series11);
            this.chartSensor.Size = new System.Drawing.Size(361, 199);
            this.chartSensor.TabIndex = 2;
            this.chartSensor.Text = "chart1";
            this.chartSensor.DoubleClick += new System.EventHandler(this.chartSensor_DoubleClick);
            // 
            // btnReadSensorBuffer
            // 
            this.btnReadSensorBuffer.Location = new System.Drawing.Point(6, 6);
            this.btnReadSensorBuffer.Name = "btnReadSensorBuffer";
            this.btnReadSensorBuffer.Size = new System.Drawing.Size(75, 23);
            this.btnReadSensorBuffer.TabIndex = 1;
            this.btnReadSensorBuffer.Text = "Read Buffer";
            this.btnReadSensorBuffer.UseVisualStyleBackColor = true;
            this.btnReadSensorBuffer.Click += new System.EventHandler(this.btnReadSensorBuffer_Click);
            // 
            // tabHeadPosition
            // 
            this.tabHeadPosition.Controls.Add(this.grpHeadPosition);
            this.tabHeadPosition.Location = new System.Drawing.Point(4, 22);
            this.tabHeadPosition.Name = "tabHeadPosition";
            this.tabHeadPosition.Padding = new System.Windows.Forms.Padding(3);
            this.tabHeadPosition.Size = new System.Drawing.Size(373, 313);
            this.tabHeadPosition.TabIndex = 5;
            this.tabHeadPosition.Text = "tabPage6";
            this.tabHeadPosition.UseVisualStyleBackColor = true;
            // 
            // grpHeadPosition
            // 
            this.grpHeadPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpHeadPosition.ButtonReadText = "Read";
            this.grpHeadPosition.ButtonSaveText = "Save";
            this.grpHeadPosition.Location = new System.Drawing.Point(6, 6);
            this.grpHeadPosition.Name = "grpHeadPosition";
            this.grpHeadPosition.ShowReadButton = true;
            this.grpHeadPosition.ShowSaveButton = true;
            this.grpHeadPosition.Size = new System.Drawing.Size(361, 51);
            this.grpHeadPosition.TabIndex = 13;
            this.grpHeadPosition.ValueName = "Headposition offset";
            this.grpHeadPosition.ValueText = "";
            this.grpHeadPosition.Save_Click += new System.EventHandler(this.grpHeadPosition_Save_Click);
            this.grpHeadPosition.Read_Click += new System.EventHandler(this.grpHeadPosition_Read_Click);
            // 
            // btnSearchPrinter
            // 
            this.btnSearchPrinter.Location = new System.Drawing.Point(3, 304);
            this.btnSearchPrinter.Name = "btnSearchPrinter";
            this.btnSearchPrinter.Size = new System.Drawing.Size(107, 23);
            this.btnSearchPrinter.TabIndex = 19;
            this.btnSearchPrinter.Text = "Search Printer";
            this.btnSearchPrinter.UseVisualStyleBackColor = true;
            this.btnSearchPrinter.Click += new System.EventHandler(this.btnSearchPrinter_Click);
            // 
            // btnRegisterPrinternew
            // 
            this.btnRegisterPrinternew.Location = new System.Drawing.Point(111, 304);
            this.btnRegisterPrinternew.Name = "btnRegisterPrinternew";
            this.btnRegisterPrinternew.Size = new System.Drawing.Size(117, 23);
            this.btnRegisterPrinternew.TabIndex = 18;
            this.btnRegisterPrinternew.Text = "Register Printer";
            this.btnRegisterPrinternew.UseVisualStyleBackColor = true;
            this.btnRegisterPrinternew.Click += new System.EventHandler(this.btnRegisterPrinternew_Click);
            // 
            // grpLoader
            // 
            this.grpLoader.Controls.Add(this.chkRebootBeforeLoader);
            this.grpLoader.Controls.Add(this.btnLoaderFile);
            this.grpLoader.Controls.Add(this.btnReadBuild);
            this.grpLoader.Controls.Add(this.txtLoaderFile);
            this.grpLoader.Controls.Add(this.pbLoader);
            this.grpLoader.Controls.Add(this.btnLoad);
            this.grpLoader.Location = new System.Drawing.Point(3, 196);
            this.grpLoader.Name = "grpLoader";
            this.grpLoader.Size = new System.Drawing.Size(328, 104);
            this.grpLoader.TabIndex = 15;
            this.grpLoader.TabStop = false;
            this.grpLoader.Text = "Loader";
            // 
            // chkRebootBeforeLoader
            // 
            this.chkRebootBeforeLoader.AutoSize = true;
            this.chkRebootBeforeLoader.Location = new System.Drawing.Point(6, 80);
            this.chkRebootBeforeLoader.Name = "chkRebootBeforeLoader";
            this.chkRebootBeforeLoader.Size = new System.Drawing.Size(127, 17);
            this.chkRebootBeforeLoader.TabIndex = 6;
            this.chkRebootBeforeLoader.Text = "Use ROM-Bootloader";
            this.chkRebootBeforeLoader.UseVisualStyleBackColor = true;
            // 
            // btnLoaderFile
            // 
            this.btnLoaderFile.ImageIndex = 4;
            this.btnLoaderFile.ImageList = this.ImagesForFileOps;
            this.btnLoaderFile.Location = new System.Drawing.Point(283, 19);
            this.btnLoaderFile.Name = "btnLoaderFile";
            this.btnLoaderFile.Size = new System.Drawing.Size(26, 23);
            this.btnLoaderFile.TabIndex = 3;
            this.btnLoaderFile.UseVisualStyleBackColor = true;
            this.btnLoaderFile.Click += new System.EventHandler(this.btnLoaderFile_Click);
            // 
            // btnReadBuild
            // 
            this.btnReadBuild.ImageIndex = 2;
            this.btnReadBuild.ImageList = this.ImagesForFileOps;
            this.btnReadBuild.Location = new System.Drawing.Point(283, 76);
            this.btnReadBuild.Name = "btnReadBuild";
            this.btnReadBuild.Size = new System.Drawing.Size(26, 23);
            this.btnReadBuild.TabIndex = 4;
            this.btnReadBuild.UseVisualStyleBackColor = true;
            this.btnReadBuild.Click += new System.EventHandler(this.btnReadBuild_Click);
            // 
            // txtLoaderFile
            // 
            this.txtLoaderFile.Location = new System.Drawing.Point(48, 21);
            this.txtLoaderFile.Name = "txtLoaderFile";
            this.txtLoaderFile.Size = new System.Drawing.Size(229, 20);
            this.txtLoaderFile.TabIndex = 2;
            // 
            // pbLoader
            // 
            this.pbLoader.Location = new System.Drawing.Point(6, 48);
            this.pbLoader.Name = "pbLoader";
            this.pbLoader.Size = new System.Drawing.Size(303, 22);
            this.pbLoader.Step = 5;
            this.pbLoader.TabIndex = 1;
            // 
            // btnLoad
            // 
            this.btnLoad.ImageIndex = 3;
            this.btnLoad.ImageList = this.ImagesForFileOps;
            this.btnLoad.Location = new System.Drawing.Point(6, 19);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(36, 23);
            this.btnLoad.TabIndex = 0;
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // tabOptionalHardware
            // 
            this.tabOptionalHardware.Controls.Add(this.btnReadRfidData);
            this.tabOptionalHardware.Controls.Add(this.btnTranparentmodeOff);
            this.tabOptionalHardware.Controls.Add(this.btnTransparentmodeOn);
            this.tabOptionalHardware.Controls.Add(this.txtReadRFID);
            this.tabOptionalHardware.Controls.Add(this.btnPrinterRfid);
            this.tabOptionalHardware.Controls.Add(this.grpMagnetcardReader);
            this.tabOptionalHardware.Controls.Add(this.btnMagExit);
            this.tabOptionalHardware.Controls.Add(this.btnMagEnable);
            this.tabOptionalHardware.Controls.Add(this.grpDirectionDetection);
            this.tabOptionalHardware.Location = new System.Drawing.Point(4, 22);
            this.tabOptionalHardware.Name = "tabOptionalHardware";
            this.tabOptionalHardware.Padding = new System.Windows.Forms.Padding(3);
            this.tabOptionalHardware.Size = new System.Drawing.Size(721, 362);
            this.tabOptionalHardware.TabIndex = 6;
            this.tabOptionalHardware.Text = "Optional Hardware";
            this.tabOptionalHardware.UseVisualStyleBackColor = true;
            // 
            // btnReadRfidData
            // 
            this.btnReadRfidData.Location = new System.Drawing.Point(12, 250);
            this.btnReadRfidData.Name = "btnReadRfidData";
            this.btnReadRfidData.Size = new System.Drawing.Size(75, 23);
            this.btnReadRfidData.TabIndex = 21;
            this.btnReadRfidData.Text = "Read Data";
            this.btnReadRfidData.UseVisualStyleBackColor = true;
            this.btnReadRfidData.Click += new System.EventHandler(this.btnReadRfidData_Click);
            // 
            // btnTranparentmodeOff
            // 
            this.btnTranparentmodeOff.Location = new System.Drawing.Point(249, 6);
            this.btnTranparentmodeOff.Name = "btnTranparentmodeOff";
            this.btnTranparentmodeOff.Size = new System.Drawing.Size(75, 23);
            this.btnTranparentmodeOff.TabIndex = 20;
            this.btnTranparentmodeOff.Text = "AUX OFF";
            this.btnTranparentmodeOff.UseVisualStyleBackColor = true;
            this.btnTranparentmodeOff.Click += new System.EventHandler(this.btnTranparentmodeOff_Click);
            // 
            // btnTransparentmodeOn
            // 
            this.btnTransparentmodeOn.Location = new System.Drawing.Point(168, 6);
            this.btnTransparentmodeOn.Name = "btnTransparentmodeOn";
            this.btnTransparentmodeOn.Size = new System.Drawing.Size(75, 23);
            this.btnTransparentmodeOn.TabIndex = 19;
            this.btnTransparentmodeOn.Text = "AUX ON";
            this.btnTransparentmodeOn.UseVisualStyleBackColor = true;
            this.btnTransparentmodeOn.Click += new System.EventHandler(this.btnTransparentmodeOn_Click);
            // 
            // txtReadRFID
            // 
            this.txtReadRFID.Location = new System.Drawing.Point(93, 224);
            this.txtReadRFID.Multiline = true;
            this.txtReadRFID.Name = "txtReadRFID";
            this.txtReadRFID.ReadOnly = true;
            this.txtReadRFID.Size = new System.Drawing.Size(268, 49);
            this.txtReadRFID.TabIndex = 18;
            // 
            // btnPrinterRfid
            // 
            this.btnPrinterRfid.Location = new System.Drawing.Point(12, 221);
            this.btnPrinterRfid.Name = "btnPrinterRfid";
            this.btnPrinterRfid.Size = new System.Drawing.Size(75, 23);
            this.btnPrinterRfid.TabIndex = 17;
            this.btnPrinterRfid.Text = "Read Rfid";
            this.btnPrinterRfid.UseVisualStyleBackColor = true;
            this.btnPrinterRfid.Click += new System.EventHandler(this.btnPrinterRfid_Click);
            // 
            // grpMagnetcardReader
            // 
            this.grpMagnetcardReader.Controls.Add(this.txtMagData);
            this.grpMagnetcardReader.Controls.Add(this.btnMagRead);
            this.grpMagnetcardReader.Location = new System.Drawing.Point(6, 35);
            this.grpMagnetcardReader.Name = "grpMagnetcardReader";
            this.grpMagnetcardReader.Size = new System.Drawing.Size(355, 124);
            this.grpMagnetcardReader.TabIndex = 16;
            this.grpMagnetcardReader.TabStop = false;
            this.grpMagnetcardReader.Text = "Magnetcard Reader";
            // 
            // txtMagData
            // 
            this.txtMagData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMagData.Location = new System.Drawing.Point(6, 48);
            this.txtMagData.Multiline = true;
            this.txtMagData.Name = "txtMagData";
            this.txtMagData.Size = new System.Drawing.Size(343, 67);
            this.txtMagData.TabIndex = 1;
            // 
            // btnMagRead
            // 
            this.btnMagRead.Location = new System.Drawing.Point(6, 19);
            this.btnMagRead.Name = "btnMagRead";
            this.btnMagRead.Size = new System.Drawing.Size(75, 23);
            this.btnMagRead.TabIndex = 0;
            this.btnMagRead.Text = "Read";
            this.btnMagRead.UseVisualStyleBackColor = true;
            this.btnMagRead.Click += new System.EventHandler(this.btnMagRead_Click);
            // 
            // btnMagExit
            // 
            this.btnMagExit.Location = new System.Drawing.Point(87, 6);
            this.btnMagExit.Name = "btnMagExit";
            this.btnMagExit.Size = new System.Drawing.Size(75, 23);
            this.btnMagExit.TabIndex = 15;
            this.btnMagExit.Text = "Exit Card";
            this.btnMagExit.UseVisualStyleBackColor = true;
            this.btnMagExit.Click += new System.EventHandler(this.btnMagExit_Click);
            // 
            // btnMagEnable
            // 
            this.btnMagEnable.Location = new System.Drawing.Point(6, 6);
            this.btnMagEnable.Name = "btnMagEnable";
            this.btnMagEnable.Size = new System.Drawing.Size(75, 23);
            this.btnMagEnable.TabIndex = 14;
            this.btnMagEnable.Text = "Enable";
            this.btnMagEnable.UseVisualStyleBackColor = true;
            this.btnMagEnable.Click += new System.EventHandler(this.btnMagEnable_Click);
            // 
            // tabPeripherie
            // 
            this.tabPeripherie.Controls.Add(this.grpEraseTemperature);
            this.tabPeripherie.Controls.Add(this.CardCollector);
            this.tabPeripherie.Location = new System.Drawing.Point(4, 22);
            this.tabPeripherie.Name = "tabPeripherie";
            this.tabPeripherie.Padding = new System.Windows.Forms.Padding(3);
            this.tabPeripherie.Size = new System.Drawing.Size(721, 362);
            this.tabPeripherie.TabIndex = 7;
            this.tabPeripherie.Text = "Peripherie";
            this.tabPeripherie.UseVisualStyleBackColor = true;
            // 
            // grpEraseTemperature
            // 
            this.grpEraseTemperature.Controls.Add(this.tbEraseTemp);
            this.grpEraseTemperature.Location = new System.Drawing.Point(430, 12);
            this.grpEraseTemperature.Name = "grpEraseTemperature";
            this.grpEraseTemperature.Size = new System.Drawing.Size(273, 73);
            this.grpEraseTemperature.TabIndex = 2;
            this.grpEraseTemperature.TabStop = false;
            this.grpEraseTemperature.Text = "Erase Temperatur";
            // 
            // tbEraseTemp
            // 
            this.tbEraseTemp.Location = new System.Drawing.Point(6, 19);
            this.tbEraseTemp.Maximum = 100;
            this.tbEraseTemp.Name = "tbEraseTemp";
            this.tbEraseTemp.Size = new System.Drawing.Size(261, 45);
            this.tbEraseTemp.TabIndex = 1;
            this.tbEraseTemp.TickFrequency = 5;
            this.tbEraseTemp.Value = 10;
            this.tbEraseTemp.ValueChanged += new System.EventHandler(this.tbEraseTemp_ValueChanged);
            // 
            // openFileDialog
            // 
            this.openFileDialog.CheckFileExists = false;
            this.openFileDialog.CheckPathExists = false;
            this.openFileDialog.DefaultExt = "*.txt";
            this.openFileDialog.FileName = "SerialLog.txt";
            this.openFileDialog.Filter = "Text File *.txt|*.txt";
            this.openFileDialog.InitialDirectory = "c:\\";
            this.openFileDialog.RestoreDirectory = true;
            this.openFileDialog.Title = "Select Logfile...";
            // 
            // menuStripMain
            // 
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Size = new System.Drawing.Size(750, 24);
            this.menuStripMain.TabIndex = 0;
            this.menuStripMain.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.logfileToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // logfileToolStripMenuItem
            // 
            this.logfileToolStripMenuItem.Name = "logfileToolStripMenuItem";
            this.logfileToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.logfileToolStripMenuItem.Text = "LogFile...";
            this.logfileToolStripMenuItem.Click += new System.EventHandler(this.logfileToolStripMenuItem_Click);
            // 
            // openPrnFileDialog
            // 
            this.openPrnFileDialog.DefaultExt = "hex";
            this.openPrnFileDialog.FileName = "Test.hex";
            this.openPrnFileDialog.Filter = "Hex-File *.hex|*.hex|Text File *.txt|*.txt";
            this.openPrnFileDialog.Title = "Printdata-File selection...";
            // 
            // openLoaderFileDialog
            // 
            this.openLoaderFileDialog.FileName = "Application.hex";
            this.openLoaderFileDialog.Filter = "Intel Hex File *.hex|*.hex";
            this.openLoaderFileDialog.Title = "Intel Hex File to load..";
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // openBitmapFileDlg
            // 
            this.openBitmapFileDlg.FileName = "Lines.bmp";
            this.openBitmapFileDlg.Filter = "Windows Bitmap|*.bmp|Alle Dateien|*.*";
            this.openBitmapFileDlg.Title = "Select Bitmap to print...";
            // 
            // ctrlStewardAutoTests
            // 
            this.ctrlStewardAutoTests.AlignControls = true;
            this.ctrlStewardAutoTests.BackColor = System.Drawing.SystemColors.Control;
            this.ctrlStewardAutoTests.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ctrlStewardAutoTests.BackgroundImage")));
            this.ctrlStewardAutoTests.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ctrlStewardAutoTests.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlStewardAutoTests.ChangeColorToParent = true;
            this.ctrlStewardAutoTests.FilterPattern = "";
            this.ctrlStewardAutoTests.Location = new System.Drawing.Point(581, 225);
            this.ctrlStewardAutoTests.ManagedControls = new string[] {
        "pan_SMART_DD",
        "pan_SMART_Erase",
        "pan_CXONE_Print",
        "pan_EPS3_Print",
        "pan_EPS3_AutoDD",
        "pan_EPS3_AutoDataTest",
        "pan_EPS3_StateLoop",
        "pan_SMART_Graphiktest"};
            this.ctrlStewardAutoTests.MaximumSize = new System.Drawing.Size(45, 45);
            this.ctrlStewardAutoTests.MinimumSize = new System.Drawing.Size(45, 45);
            this.ctrlStewardAutoTests.Name = "ctrlStewardAutoTests";
            this.ctrlStewardAutoTests.Size = new System.Drawing.Size(45, 45);
            this.ctrlStewardAutoTests.TabIndex = 7;
            this.ctrlStewardAutoTests.Visible = false;
            // 
            // ctrlStewardCustomerTests
            // 
            this.ctrlStewardCustomerTests.AlignControls = true;
            this.ctrlStewardCustomerTests.BackColor = System.Drawing.SystemColors.Control;
            this.ctrlStewardCustomerTests.BackgroundImage = global::PrisaTix.Properties.Resources.CtrlSteward;
            this.ctrlStewardCustomerTests.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ctrlStewardCustomerTests.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlStewardCustomerTests.ChangeColorToParent = true;
            this.ctrlStewardCustomerTests.FilterPattern = "";
            this.ctrlStewardCustomerTests.Location = new System.Drawing.Point(670, 285);
            this.ctrlStewardCustomerTests.ManagedControls = new string[] {
        "pan_CXONE_PrintFile",
        "pan_CXONE_KeplerDll",
        "pan_CXONE_PrintTxtFile",
        "pan_EPS3_PrintPartialCard",
        "pan_EPS3_PrintPartialCardUniSweden",
        "pan_EPS3_AreaTests",
        "pan_EPS3_Quanenia",
        "pan_EPS3_QUARALIO"};
            this.ctrlStewardCustomerTests.MaximumSize = new System.Drawing.Size(45, 45);
            this.ctrlStewardCustomerTests.MinimumSize = new System.Drawing.Size(45, 45);
            this.ctrlStewardCustomerTests.Name = "ctrlStewardCustomerTests";
            this.ctrlStewardCustomerTests.Size = new System.Drawing.Size(45, 45);
            this.ctrlStewardCustomerTests.TabIndex = 10;
            this.ctrlStewardCustomerTests.Visible = false;
            // 
            // CardCollector
            // 
            this.CardCollector.Location = new System.Drawing.Point(6, 6);
            this.CardCollector.MaximumSize = new System.Drawing.Size(410, 310);
            this.CardCollector.MinimumSize = new System.Drawing.Size(410, 310);
            this.CardCollector.Name = "CardCollector";
            this.CardCollector.PortName = "COM1";
            this.CardCollector.Size = new System.Drawing.Size(410, 310);
            this.CardCollector.TabIndex = 0;
            // 
            // avr32Programmer
            // 
            this.avr32Programmer.Location = new System.Drawing.Point(3, 6);
            this.avr32Programmer.MaximumSize = new System.Drawing.Size(500, 184);
            this.avr32Programmer.MinimumSize = new System.Drawing.Size(328, 184);
            this.avr32Programmer.Name = "avr32Programmer";
            this.avr32Programmer.Size = new System.Drawing.Size(328, 184);
            this.avr32Programmer.TabIndex = 20;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(750, 668);
            this.Controls.Add(this.tabCommand);
            this.Controls.Add(this.grpLog);
            this.Controls.Add(this.grpGenerals);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.menuStripMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(760, 700);
            this.MinimumSize = new System.Drawing.Size(760, 700);
            this.Name = "Form1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DRALEFEN-U Printer Test v1.3.11";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.grpCardActions.ResumeLayout(false);
            this.grpCardActions.PerformLayout();
            this.grpGeneralFunctions.ResumeLayout(false);
            this.grpGenerals.ResumeLayout(false);
            this.grpGenerals.PerformLayout();
            this.grpDirectionDetection.ResumeLayout(false);
            this.grpPrint.ResumeLayout(false);
            this.grpLog.ResumeLayout(false);
            this.tabAutoTests.ResumeLayout(false);
            this.panAutoTests.ResumeLayout(false);
            this.pan_SMART_Graphiktest.ResumeLayout(false);
            this.pan_EPS3_StateLoop.ResumeLayout(false);
            this.pan_EPS3_AutoDataTest.ResumeLayout(false);
            this.pan_SMART_DD.ResumeLayout(false);
            this.pan_EPS3_AutoDD.ResumeLayout(false);
            this.pan_SMART_Erase.ResumeLayout(false);
            this.pan_SMART_Erase.PerformLayout();
            this.pan_EPS3_Print.ResumeLayout(false);
            this.pan_EPS3_Print.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHeadTempCelsium)).EndInit();
            this.pan_CXONE_Print.ResumeLayout(false);
            this.pan_CXONE_Print.PerformLayout();
            this.tabCommand.ResumeLayout(false);
            this.tabGeneralCommands.ResumeLayout(false);
            this.grpFontTests.ResumeLayout(false);
            this.grpFontTests.PerformLayout();
            this.grpPicture.ResumeLayout(false);
            this.grpDithering.ResumeLayout(false);
            this.grpDithering.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreview)).EndInit();
            this.tabCustomerTests.ResumeLayout(false);
            this.tabCustomerTests.PerformLayout();
            this.pan_EPS3_QUARALIO.ResumeLayout(false);
            this.pan_EPS3_QUARALIO.PerformLayout();
            this.pan_EPS3_Quanenia.ResumeLayout(false);
            this.pan_EPS3_Quanenia.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numQuaneniaX)).EndInit();
            this.pan_EPS3_AreaTests.ResumeLayout(false);
            this.pan_EPS3_PrintPartialCardUniSweden.ResumeLayout(false);
            this.pan_EPS3_PrintPartialCardUniSweden.PerformLayout();
            this.pan_EPS3_PrintPartialCard.ResumeLayout(false);
            this.pan_EPS3_PrintPartialCard.PerformLayout();
            this.pan_CXONE_PrintTxtFile.ResumeLayout(false);
            this.pan_CXONE_PrintTxtFile.PerformLayout();
            this.pan_CXONE_KeplerDll.ResumeLayout(false);
            this.pan_CXONE_KeplerDll.PerformLayout();
            this.pan_CXONE_PrintFile.ResumeLayout(false);
            this.pan_CXONE_PrintFile.PerformLayout();
            this.tabServiceS3.ResumeLayout(false);
            this.tabService.ResumeLayout(false);
            this.tabSerialEthernet.ResumeLayout(false);
            this.grpSerialEthernet.ResumeLayout(false);
            this.tabOptionSettings.ResumeLayout(false);
            this.tabEnergySettings.ResumeLayout(false);
            this.tabCounters.ResumeLayout(false);
            this.grpPrintheadState.ResumeLayout(false);
            this.grpPrintheadState.PerformLayout();
            this.tabSensors.ResumeLayout(false);
            this.tabSensors.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartSensor)).EndInit();
            this.tabHeadPosition.ResumeLayout(false);
            this.grpLoader.ResumeLayout(false);
            this.grpLoader.PerformLayout();
            this.tabOptionalHardware.ResumeLayout(false);
            this.tabOptionalHardware.PerformLayout();
            this.grpMagnetcardReader.ResumeLayout(false);
            this.grpMagnetcardReader.PerformLayout();
            this.tabPeripherie.ResumeLayout(false);
            this.grpEraseTemperature.ResumeLayout(false);
            this.grpEraseTemperature.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbEraseTemp)).EndInit();
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.RichTextBox rtData;
        private System.Windows.Forms.Button btnclearLog;
        private System.Windows.Forms.GroupBox grpCardActions;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnEnable;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.GroupBox grpGeneralFunctions;
        private System.Windows.Forms.GroupBox grpGenerals;
        private System.Windows.Forms.GroupBox grpPrint;
        private System.Windows.Forms.Button btPrinterState;
        private System.Windows.Forms.Button btnFirmware;
        private System.Windows.Forms.ComboBox cmbBaud;
        private System.Windows.Forms.ComboBox cmbPort;
        private System.Windows.Forms.Button btnOpenClose;
        private System.Windows.Forms.Label lblComInit;
        private System.Windows.Forms.GroupBox grpLog;
        private System.Windows.Forms.Button btnDisable;
        private System.Windows.Forms.Button btnFeed;
        private System.Windows.Forms.Button btnBackward;
        private System.Windows.Forms.Button btnForward;
        private System.Windows.Forms.MaskedTextBox numSteps;
        private System.Windows.Forms.Button btnReset1;
        private System.Windows.Forms.Button btnReboot;
        private System.Windows.Forms.Button btnReset3;
        private System.Windows.Forms.TabPage tabAutoTests;
        private System.Windows.Forms.ComboBox cmbPrinterDev;
        private System.Windows.Forms.Panel pan_EPS3_StateLoop;
        private System.Windows.Forms.Panel pan_EPS3_Print;
        private System.Windows.Forms.Panel pan_CXONE_Print;
        private System.Windows.Forms.RadioButton rbCxBack;
        private System.Windows.Forms.RadioButton rbCxFront;
        private System.Windows.Forms.Button btnAutoCxPrint;
        private System.Windows.Forms.Panel pan_SMART_Erase;
        private System.Windows.Forms.RadioButton rbFeeder;
        private System.Windows.Forms.RadioButton rbFront;
        private System.Windows.Forms.Panel pan_SMART_DD;
        private System.Windows.Forms.Panel pan_EPS3_AutoDD;
        private System.Windows.Forms.Panel pan_EPS3_AutoDataTest;
        private System.Windows.Forms.TabControl tabCommand;
        private System.Windows.Forms.TabPage tabGeneralCommands;
        private System.Windows.Forms.TabPage tabCustomerTests;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logfileToolStripMenuItem;
        private System.Windows.Forms.Button btnErrorCard;
        private System.Windows.Forms.Button btnPrintUpdate;
        private System.Windows.Forms.Button btnPaperticket;
        private System.Windows.Forms.Button btnDDAuto;
        private System.Windows.Forms.Button btnAutoErase;
        private System.Windows.Forms.Button btnEasyPrinter_Auto;
        private System.Windows.Forms.Panel pan_CXONE_KeplerDll;
        private System.Windows.Forms.Panel pan_CXONE_PrintFile;
        private System.Windows.Forms.Panel pan_CXONE_PrintTxtFile;
        private System.Windows.Forms.Label lblPrnFileName;
        private System.Windows.Forms.Button btnPrintPrnFile;
        private System.Windows.Forms.Button btnAutoPrintcard;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblPrnTxtFileName;
        private System.Windows.Forms.Button btnPrintPrnTxtFile;
        private System.Windows.Forms.OpenFileDialog openPrnFileDialog;
        private System.Windows.Forms.Panel pan_EPS3_PrintPartialCard;
        private System.Windows.Forms.CheckBox chkFullLength;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnPrintPartialCard;
        private System.Windows.Forms.Panel pan_EPS3_PrintPartialCardUniSweden;
        private System.Windows.Forms.CheckBox chkEraseOnly;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnUniSweden;
        private System.Windows.Forms.TabPage tabServiceS3;
        private System.Windows.Forms.TabPage tabOptionalHardware;
        private System.Windows.Forms.GroupBox grpDirectionDetection;
        private System.Windows.Forms.Button btnResetDD;
        private System.Windows.Forms.Button btnDirectiondetection;
        private System.Windows.Forms.GroupBox grpFontTests;
        private System.Windows.Forms.RadioButton rbLarge;
        private System.Windows.Forms.RadioButton rbMedium;
        private System.Windows.Forms.RadioButton rbSmall;
        private System.Windows.Forms.Button btnFontLandscape;
        private System.Windows.Forms.Button btnFontPotrait;
        private System.Windows.Forms.GroupBox grpPicture;
        private System.Windows.Forms.CheckBox chkPreView;
        private System.Windows.Forms.GroupBox grpDithering;
        private System.Windows.Forms.RadioButton rbStucki;
        private System.Windows.Forms.RadioButton rbFloyd;
        private System.Windows.Forms.RadioButton rbNone;
        private System.Windows.Forms.Button btnPrintBitmap;
        private System.Windows.Forms.Button btnSelectBmp;
        private System.Windows.Forms.PictureBox pbPreview;
        private System.Windows.Forms.ImageList ImagesForFileOps;
        private System.Windows.Forms.Button btnFont;
        private System.Windows.Forms.Button btnPosition;
        private System.Windows.Forms.Panel pan_EPS3_AreaTests;
        private System.Windows.Forms.Button btnCheckErasePrintArea;
        private System.Windows.Forms.Label lblSELSATRO;
        private System.Windows.Forms.Button btnStateLoop;
        private System.Windows.Forms.Panel pan_EPS3_Quanenia;
        private System.Windows.Forms.CheckBox chkRotateQuanenia;
        private System.Windows.Forms.CheckBox chkEraseCardEdge;
        private System.Windows.Forms.RadioButton rbNum;
        private System.Windows.Forms.RadioButton rbText;
        private System.Windows.Forms.NumericUpDown numQuaneniaX;
        private System.Windows.Forms.Button btnPrintQuanenia;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox grpSerialEthernet;
        private System.Windows.Forms.ImageList imageList1;
        private EingabeTextGroupBox tgbErrorNumber;
        private EingabeTextGroupBox grpGateway;
        private EingabeTextGroupBox grpSubnetMask;
        private EingabeTextGroupBox grpIPAddress;
        private EingabeTextGroupBox grpMacAddress;
        private EingabeTextGroupBox grpSerialnumber;
        private KYT_CardCollector CardCollector;
        private System.Windows.Forms.Panel pan_EPS3_QUARALIO;
        private System.Windows.Forms.CheckBox chkQUARALIOTogglePosition;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnQUARALIO;
        private System.Windows.Forms.Button btnDataTest;
        private System.Windows.Forms.Button btnSELSATRO_Fetch2Cards;
        private System.Windows.Forms.Button btnAreaPicTest;
        private System.Windows.Forms.Panel panAutoTests;
        private System.Windows.Forms.OpenFileDialog openLoaderFileDialog;
        private System.Windows.Forms.Button btnSearchPrinter;
        private System.Windows.Forms.Button btnRegisterPrinternew;
        private System.Windows.Forms.GroupBox grpLoader;
        private System.Windows.Forms.CheckBox chkRebootBeforeLoader;
        private System.Windows.Forms.Button btnLoaderFile;
        private System.Windows.Forms.Button btnReadBuild;
        private System.Windows.Forms.TextBox txtLoaderFile;
        private System.Windows.Forms.ProgressBar pbLoader;
        private System.Windows.Forms.Button btnLoad;
        private AVR32_Programmer avr32Programmer;
        private EP_DefinitionBits eP_DefinitionBits1;
        private System.Windows.Forms.ListBox lbDD;
        private EingabeComboGroupBox grpChipreadertype;
        private System.Windows.Forms.TabControl tabService;
        private System.Windows.Forms.TabPage tabSerialEthernet;
        private System.Windows.Forms.TabPage tabOptionSettings;
        private System.Windows.Forms.TabPage tabEnergySettings;
        private System.Windows.Forms.ListBox lstAdValue;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListBox lstAutoDD_Easy;
        private System.Windows.Forms.Button btnAutoDD_Easy;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnFont240;
        private System.Windows.Forms.Button btnFont180;
        private System.Windows.Forms.Button btnFont90;
        private System.Windows.Forms.Button btnPosition180;
        private EP_DefinitionBitsExt eP_DefinitionBitsExt1;
        private System.Windows.Forms.TabPage tabCounters;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnPrintGraphiktestSmart;
        private System.Windows.Forms.Panel pan_SMART_Graphiktest;
        private System.Windows.Forms.NumericUpDown numHeadTempCelsium;
        private CtrlSteward ctrlStewardAutoTests;
        private EingabeTextGroupBox grpPrintEnergy;
        private EingabeTextGroupBox grpPrintPosition;
        private EingabeTextGroupBox grpPrintEnergyFactory;
        private EingabeNumberGroupBox numTemporaryPrintEnergy;
        private GroupBox grpPrintheadState;
        private TextBox txtPhState;
        private Button btnReadPhState;
        private EingabeTextGroupBox tgbPrintheadCounter;
        private EingabeTextGroupBox tgbPrinterCounter;
        private EingabeTextGroupBox tgbCleaningCounter;
        private EingabeTextGroupBox tgbPrintheadCorrectionOffset;
        private EingabeNumberGroupBox ngbCardPositionOffset;
        private EingabeComboGroupBox grpMaterialType;
        private TabPage tabSensors;
        private TabPage tabHeadPosition;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartSensor;
        private System.Windows.Forms.Button btnReadSensorBuffer;
        private System.Windows.Forms.CheckedListBox chkBoxDD;
        private System.Windows.Forms.Label lblDDValues;
        private CtrlSteward ctrlStewardCustomerTests;
        private System.Windows.Forms.Button btnMagRead;
        private System.Windows.Forms.Button btnMagExit;
        private System.Windows.Forms.Button btnMagEnable;
        private System.Windows.Forms.TextBox txtMagData;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtSensorPicture;
        private System.Windows.Forms.Button btnExitSensor;
        private System.Windows.Forms.Button btnEnableSensor;
        private EingabeTextGroupBox grpHeadPosition;
        private System.Windows.Forms.TabPage tabPeripherie;
        private System.Windows.Forms.Button btnReadRfidData;
        private System.Windows.Forms.Button btnTranparentmodeOff;
        private System.Windows.Forms.Button btnTransparentmodeOn;
        private System.Windows.Forms.TextBox txtReadRFID;
        private System.Windows.Forms.Button btnPrinterRfid;
        private System.Windows.Forms.GroupBox grpMagnetcardReader;
        private System.Windows.Forms.GroupBox grpEraseTemperature;
        private System.Windows.Forms.TrackBar tbEraseTemp;
        private System.Windows.Forms.Button btnStartRepair;
        private System.Windows.Forms.OpenFileDialog openBitmapFileDlg;
        private System.ServiceProcess.ServiceController serviceController1;

        private VELSATO.Printer.PrinterDispatcher printerDispatcher;
        private VELSATO.Printer.BasicPrinterState printerAutoTest;
        private string _LogFileName;
        private PrisaTix.Properties.Settings _Settings;
        private VELSATO.Interface.SerialInterface comPort;
        private VELSATO.Interface.NetworkInterface udpPort;
        private VELSATO.Interface.TcpInterface tcpPort;
        private VELSATO.Interface.WindriverInterface driverPort;
        private VELSATO.Interface.UsbInterface usbPort;
        private VELSATO.Interface.BasicInterface basicCom;
        private VELSATO.Printer.AVRBootLoaderTask _Loader;
        private bool _bfLoaderRunning;
        private bool bfWaitForCard;
        private System.ComponentModel.BackgroundWorker bg;
    }
}
