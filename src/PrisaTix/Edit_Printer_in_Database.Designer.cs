namespace PrisaTix
{
    partial class Edit_Printer_in_Database
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( Edit_Printer_in_Database ) );
            this.lblNeverChanges2 = new System.Windows.Forms.Label();
            this.txtSerialnumber = new System.Windows.Forms.TextBox();
            this.lblNeverChanges3 = new System.Windows.Forms.Label();
            this.txtConfigBits = new System.Windows.Forms.TextBox();
            this.lblNeverChanges4 = new System.Windows.Forms.Label();
            this.lblNeverChanges5 = new System.Windows.Forms.Label();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.lblNeverChanges6 = new System.Windows.Forms.Label();
            this.txtFirmware = new System.Windows.Forms.TextBox();
            this.lblProdDate = new System.Windows.Forms.Label();
            this.lblNeverChanges14 = new System.Windows.Forms.Label();
            this.txtMAC = new System.Windows.Forms.TextBox();
            this.lblNeverChanges10 = new System.Windows.Forms.Label();
            this.txtlngMAC = new System.Windows.Forms.TextBox();
            this.date_prodDate = new System.Windows.Forms.DateTimePicker();
            this.cmbInternalOption = new System.Windows.Forms.ComboBox();
            this.lblNeverChanges13 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.rdbtnMACAdress = new System.Windows.Forms.RadioButton();
            this.rdbtnlngMAC = new System.Windows.Forms.RadioButton();
            this.txtPrinterID = new System.Windows.Forms.TextBox();
            this.lblNeverChanges1 = new System.Windows.Forms.Label();
            this.cmbCustomername = new System.Windows.Forms.ComboBox();
            this.grpEditPrinter = new System.Windows.Forms.GroupBox();
            this.btnPrintLabel = new System.Windows.Forms.Button();
            this.btnAddCustomer = new System.Windows.Forms.Button();
            this.dlgLabelPreview = new System.Windows.Forms.PrintPreviewDialog();
            this.numPrintEnergyOffsetFactory = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numCardPositionOffsetFactory = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numPrintHeadOffset = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.numHeadPositionOffset = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.numPrintPositionOffset = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.numUserPrintEnergyOffset = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.eP_DefinitionBitsExt = new EP_DefinitionBitsExt();
            this.eP_DefinitionBits = new EP_DefinitionBits();
            this.txtMaterialType = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.grpEditPrinter.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblNeverChanges2
            // 
            this.lblNeverChanges2.AutoSize = true;
            this.lblNeverChanges2.Location = new System.Drawing.Point( 15, 51 );
            this.lblNeverChanges2.Name = "lblNeverChanges2";
            this.lblNeverChanges2.Size = new System.Drawing.Size( 68, 13 );
            this.lblNeverChanges2.TabIndex = 3;
            this.lblNeverChanges2.Text = "Serialnumber";
            // 
            // txtSerialnumber
            // 
            this.txtSerialnumber.Location = new System.Drawing.Point( 113, 51 );
            this.txtSerialnumber.Name = "txtSerialnumber";
            this.txtSerialnumber.Size = new System.Drawing.Size( 100, 20 );
            this.txtSerialnumber.TabIndex = 5;
            // 
            // lblNeverChanges3
            // 
            this.lblNeverChanges3.AutoSize = true;
            this.lblNeverChanges3.Location = new System.Drawing.Point( 15, 77 );
            this.lblNeverChanges3.Name = "lblNeverChanges3";
            this.lblNeverChanges3.Size = new System.Drawing.Size( 57, 13 );
            this.lblNeverChanges3.TabIndex = 5;
            this.lblNeverChanges3.Text = "Config Bits";
            // 
            // txtConfigBits
            // 
            this.txtConfigBits.Location = new System.Drawing.Point( 113, 77 );
            this.txtConfigBits.Name = "txtConfigBits";
            this.txtConfigBits.Size = new System.Drawing.Size( 45, 20 );
            this.txtConfigBits.TabIndex = 1;
            this.txtConfigBits.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtConfigBits.KeyDown += new System.Windows.Forms.KeyEventHandler( this.txtConfigBits_KeyDown );
            this.txtConfigBits.Leave += new System.EventHandler( this.txtConfigBits_Leave );
            // 
            // lblNeverChanges4
            // 
            this.lblNeverChanges4.AutoSize = true;
            this.lblNeverChanges4.Location = new System.Drawing.Point( 15, 103 );
            this.lblNeverChanges4.Name = "lblNeverChanges4";
            this.lblNeverChanges4.Size = new System.Drawing.Size( 76, 13 );
            this.lblNeverChanges4.TabIndex = 7;
            this.lblNeverChanges4.Text = "Internal Option";
            // 
            // lblNeverChanges5
            // 
            this.lblNeverChanges5.AutoSize = true;
            this.lblNeverChanges5.Location = new System.Drawing.Point( 327, 158 );
            this.lblNeverChanges5.Name = "lblNeverChanges5";
            this.lblNeverChanges5.Size = new System.Drawing.Size( 36, 13 );
            this.lblNeverChanges5.TabIndex = 9;
            this.lblNeverChanges5.Text = "Memo";
            // 
            // txtMemo
            // 
            this.txtMemo.Location = new System.Drawing.Point( 425, 158 );
            this.txtMemo.Multiline = true;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size( 200, 82 );
            this.txtMemo.TabIndex = 8;
            // 
            // lblNeverChanges6
            // 
            this.lblNeverChanges6.AutoSize = true;
            this.lblNeverChanges6.Location = new System.Drawing.Point( 327, 24 );
            this.lblNeverChanges6.Name = "lblNeverChanges6";
            this.lblNeverChanges6.Size = new System.Drawing.Size( 49, 13 );
            this.lblNeverChanges6.TabIndex = 11;
            this.lblNeverChanges6.Text = "Firmware";
            // 
            // txtFirmware
            // 
            this.txtFirmware.Location = new System.Drawing.Point( 425, 24 );
            this.txtFirmware.Name = "txtFirmware";
            this.txtFirmware.Size = new System.Drawing.Size( 100, 20 );
            this.txtFirmware.TabIndex = 10;
            // 
            // lblProdDate
            // 
            this.lblProdDate.AutoSize = true;
            this.lblProdDate.Location = new System.Drawing.Point( 327, 50 );
            this.lblProdDate.Name = "lblProdDate";
            this.lblProdDate.Size = new System.Drawing.Size( 84, 13 );
            this.lblProdDate.TabIndex = 13;
            this.lblProdDate.Text = "Production Date";
            // 
            // lblNeverChanges14
            // 
            this.lblNeverChanges14.AutoSize = true;
            this.lblNeverChanges14.Location = new System.Drawing.Point( 344, 103 );
            this.lblNeverChanges14.Name = "lblNeverChanges14";
            this.lblNeverChanges14.Size = new System.Drawing.Size( 71, 13 );
            this.lblNeverChanges14.TabIndex = 15;
            this.lblNeverChanges14.Text = "MAC-Address";
            this.lblNeverChanges14.Click += new System.EventHandler( this.lblNeverChanges14_Click );
            // 
            // txtMAC
            // 
            this.txtMAC.Location = new System.Drawing.Point( 425, 103 );
            this.txtMAC.Name = "txtMAC";
            this.txtMAC.Size = new System.Drawing.Size( 100, 20 );
            this.txtMAC.TabIndex = 14;
            // 
            // lblNeverChanges10
            // 
            this.lblNeverChanges10.AutoSize = true;
            this.lblNeverChanges10.Location = new System.Drawing.Point( 344, 132 );
            this.lblNeverChanges10.Name = "lblNeverChanges10";
            this.lblNeverChanges10.Size = new System.Drawing.Size( 59, 13 );
            this.lblNeverChanges10.TabIndex = 19;
            this.lblNeverChanges10.Text = "MAC Index";
            this.lblNeverChanges10.Click += new System.EventHandler( this.lblNeverChanges10_Click );
            // 
            // txtlngMAC
            // 
            this.txtlngMAC.Enabled = false;
            this.txtlngMAC.Location = new System.Drawing.Point( 425, 132 );
            this.txtlngMAC.Name = "txtlngMAC";
            this.txtlngMAC.Size = new System.Drawing.Size( 100, 20 );
            this.txtlngMAC.TabIndex = 18;
            // 
            // date_prodDate
            // 
            this.date_prodDate.Location = new System.Drawing.Point( 425, 50 );
            this.date_prodDate.Name = "date_prodDate";
            this.date_prodDate.Size = new System.Drawing.Size( 200, 20 );
            this.date_prodDate.TabIndex = 24;
            // 
            // cmbInternalOption
            // 
            this.cmbInternalOption.FormattingEnabled = true;
            this.cmbInternalOption.Items.AddRange( new object[] {
            "FL20 GIGATEK",
            "GIGATEK Reader",
            "TWN03 Legic Reader"} );
            this.cmbInternalOption.Location = new System.Drawing.Point( 113, 103 );
            this.cmbInternalOption.Name = "cmbInternalOption";
            this.cmbInternalOption.Size = new System.Drawing.Size( 168, 21 );
            this.cmbInternalOption.TabIndex = 25;
            // 
            // lblNeverChanges13
            // 
            this.lblNeverChanges13.AutoSize = true;
            this.lblNeverChanges13.Location = new System.Drawing.Point( 327, 77 );
            this.lblNeverChanges13.Name = "lblNeverChanges13";
            this.lblNeverChanges13.Size = new System.Drawing.Size( 82, 13 );
            this.lblNeverChanges13.TabIndex = 27;
            this.lblNeverChanges13.Text = "Customer Name";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point( 18, 411 );
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size( 611, 23 );
            this.btnSave.TabIndex = 30;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler( this.btnSave_Click );
            // 
            // rdbtnMACAdress
            // 
            this.rdbtnMACAdress.AutoSize = true;
            this.rdbtnMACAdress.Checked = true;
            this.rdbtnMACAdress.Location = new System.Drawing.Point( 330, 103 );
            this.rdbtnMACAdress.Name = "rdbtnMACAdress";
            this.rdbtnMACAdress.Size = new System.Drawing.Size( 14, 13 );
            this.rdbtnMACAdress.TabIndex = 31;
            this.rdbtnMACAdress.TabStop = true;
            this.rdbtnMACAdress.UseVisualStyleBackColor = true;
            this.rdbtnMACAdress.CheckedChanged += new System.EventHandler( this.rdbtnMACAdress_CheckedChanged );
            // 
            // rdbtnlngMAC
            // 
            this.rdbtnlngMAC.AutoSize = true;
            this.rdbtnlngMAC.Location = new System.Drawing.Point( 330, 132 );
            this.rdbtnlngMAC.Name = "rdbtnlngMAC";
            this.rdbtnlngMAC.Size = new System.Drawing.Size( 14, 13 );
            this.rdbtnlngMAC.TabIndex = 32;
            this.rdbtnlngMAC.UseVisualStyleBackColor = true;
            this.rdbtnlngMAC.CheckedChanged += new System.EventHandler( this.rdbtnlngMAC_CheckedChanged );
            // 
            // txtPrinterID
            // 
            this.txtPrinterID.Enabled = false;
            this.txtPrinterID.Location = new System.Drawing.Point( 113, 24 );
            this.txtPrinterID.Name = "txtPrinterID";
            this.txtPrinterID.Size = new System.Drawing.Size( 31, 20 );
            this.txtPrinterID.TabIndex = 0;
            // 
            // lblNeverChanges1
            // 
            this.lblNeverChanges1.AutoSize = true;
            this.lblNeverChanges1.Location = new System.Drawing.Point( 15, 24 );
            this.lblNeverChanges1.Name = "lblNeverChanges1";
            this.lblNeverChanges1.Size = new System.Drawing.Size( 51, 13 );
            this.lblNeverChanges1.TabIndex = 1;
            this.lblNeverChanges1.Text = "Printer ID";
            // 
            // cmbCustomername
            // 
            this.cmbCustomername.FormattingEnabled = true;
            this.cmbCustomername.Location = new System.Drawing.Point( 425, 77 );
            this.cmbCustomername.Name = "cmbCustomername";
            this.cmbCustomername.Size = new System.Drawing.Size( 121, 21 );
            this.cmbCustomername.TabIndex = 35;
            // 
            // grpEditPrinter
            // 
            this.grpEditPrinter.Controls.Add( this.txtMaterialType );
            this.grpEditPrinter.Controls.Add( this.label7 );
            this.grpEditPrinter.Controls.Add( this.numUserPrintEnergyOffset );
            this.grpEditPrinter.Controls.Add( this.label6 );
            this.grpEditPrinter.Controls.Add( this.numPrintPositionOffset );
            this.grpEditPrinter.Controls.Add( this.label5 );
            this.grpEditPrinter.Controls.Add( this.numHeadPositionOffset );
            this.grpEditPrinter.Controls.Add( this.label4 );
            this.grpEditPrinter.Controls.Add( this.numPrintHeadOffset );
            this.grpEditPrinter.Controls.Add( this.label3 );
            this.grpEditPrinter.Controls.Add( this.numCardPositionOffsetFactory );
            this.grpEditPrinter.Controls.Add( this.label2 );
            this.grpEditPrinter.Controls.Add( this.numPrintEnergyOffsetFactory );
            this.grpEditPrinter.Controls.Add( this.label1 );
            this.grpEditPrinter.Controls.Add( this.eP_DefinitionBitsExt );
            this.grpEditPrinter.Controls.Add( this.btnPrintLabel );
            this.grpEditPrinter.Controls.Add( this.btnAddCustomer );
            this.grpEditPrinter.Controls.Add( this.eP_DefinitionBits );
            this.grpEditPrinter.Controls.Add( this.cmbCustomername );
            this.grpEditPrinter.Controls.Add( this.txtPrinterID );
            this.grpEditPrinter.Controls.Add( this.rdbtnlngMAC );
            this.grpEditPrinter.Controls.Add( this.lblNeverChanges1 );
            this.grpEditPrinter.Controls.Add( this.rdbtnMACAdress );
            this.grpEditPrinter.Controls.Add( this.txtSerialnumber );
            this.grpEditPrinter.Controls.Add( this.btnSave );
            this.grpEditPrinter.Controls.Add( this.lblNeverChanges2 );
            this.grpEditPrinter.Controls.Add( this.lblNeverChanges13 );
            this.grpEditPrinter.Controls.Add( this.txtConfigBits );
            this.grpEditPrinter.Controls.Add( this.date_prodDate );
            this.grpEditPrinter.Controls.Add( this.lblNeverChanges3 );
            this.grpEditPrinter.Controls.Add( this.lblNeverChanges10 );
            this.grpEditPrinter.Controls.Add( this.cmbInternalOption );
            this.grpEditPrinter.Controls.Add( this.txtlngMAC );
            this.grpEditPrinter.Controls.Add( this.lblNeverChanges4 );
            this.grpEditPrinter.Controls.Add( this.lblNeverChanges14 );
            this.grpEditPrinter.Controls.Add( this.txtMemo );
            this.grpEditPrinter.Controls.Add( this.txtMAC );
            this.grpEditPrinter.Controls.Add( this.lblNeverChanges5 );
            this.grpEditPrinter.Controls.Add( this.lblProdDate );
            this.grpEditPrinter.Controls.Add( this.txtFirmware );
            this.grpEditPrinter.Controls.Add( this.lblNeverChanges6 );
            this.grpEditPrinter.Location = new System.Drawing.Point( 12, 12 );
            this.grpEditPrinter.Name = "grpEditPrinter";
            this.grpEditPrinter.Size = new System.Drawing.Size( 643, 440 );
            this.grpEditPrinter.TabIndex = 36;
            this.grpEditPrinter.TabStop = false;
            this.grpEditPrinter.Text = "Edit Printer";
            // 
            // btnPrintLabel
            // 
            this.btnPrintLabel.Location = new System.Drawing.Point( 330, 217 );
            this.btnPrintLabel.Name = "btnPrintLabel";
            this.btnPrintLabel.Size = new System.Drawing.Size( 75, 23 );
            this.btnPrintLabel.TabIndex = 37;
            this.btnPrintLabel.Text = "Print Label";
            this.btnPrintLabel.UseVisualStyleBackColor = true;
            this.btnPrintLabel.Click += new System.EventHandler( this.btnPrintLabel_Click );
            // 
            // btnAddCustomer
            // 
            this.btnAddCustomer.Location = new System.Drawing.Point( 554, 77 );
            this.btnAddCustomer.Name = "btnAddCustomer";
            this.btnAddCustomer.Size = new System.Drawing.Size( 45, 23 );
            this.btnAddCustomer.TabIndex = 36;
            this.btnAddCustomer.Text = "Add";
            this.btnAddCustomer.UseVisualStyleBackColor = true;
            this.btnAddCustomer.Click += new System.EventHandler( this.btnAddCustomer_Click );
            // 
            // dlgLabelPreview
            // 
            this.dlgLabelPreview.AutoScrollMargin = new System.Drawing.Size( 0, 0 );
            this.dlgLabelPreview.AutoScrollMinSize = new System.Drawing.Size( 0, 0 );
            this.dlgLabelPreview.ClientSize = new System.Drawing.Size( 400, 300 );
            this.dlgLabelPreview.Enabled = true;
            this.dlgLabelPreview.Icon = ( (System.Drawing.Icon)( resources.GetObject( "dlgLabelPreview.Icon" ) ) );
            this.dlgLabelPreview.Name = "dlgLabelPreview";
            this.dlgLabelPreview.Visible = false;
            // 
            // numPrintEnergyOffsetFactory
            // 
            this.numPrintEnergyOffsetFactory.Location = new System.Drawing.Point( 525, 243 );
            this.numPrintEnergyOffsetFactory.Name = "numPrintEnergyOffsetFactory";
            this.numPrintEnergyOffsetFactory.ReadOnly = true;
            this.numPrintEnergyOffsetFactory.Size = new System.Drawing.Size( 100, 20 );
            this.numPrintEnergyOffsetFactory.TabIndex = 39;
            this.numPrintEnergyOffsetFactory.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 327, 246 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 124, 13 );
            this.label1.TabIndex = 40;
            this.label1.Text = "PrintEnergyOffsetFactory";
            // 
            // numCardPositionOffsetFactory
            // 
            this.numCardPositionOffsetFactory.Location = new System.Drawing.Point( 525, 269 );
            this.numCardPositionOffsetFactory.Name = "numCardPositionOffsetFactory";
            this.numCardPositionOffsetFactory.ReadOnly = true;
            this.numCardPositionOffsetFactory.Size = new System.Drawing.Size( 100, 20 );
            this.numCardPositionOffsetFactory.TabIndex = 41;
            this.numCardPositionOffsetFactory.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point( 327, 272 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 129, 13 );
            this.label2.TabIndex = 42;
            this.label2.Text = "CardPositionOffsetFactory";
            // 
            // numPrintHeadOffset
            // 
            this.numPrintHeadOffset.Location = new System.Drawing.Point( 525, 295 );
            this.numPrintHeadOffset.Name = "numPrintHeadOffset";
            this.numPrintHeadOffset.ReadOnly = true;
            this.numPrintHeadOffset.Size = new System.Drawing.Size( 100, 20 );
            this.numPrintHeadOffset.TabIndex = 43;
            this.numPrintHeadOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point( 327, 298 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 82, 13 );
            this.label3.TabIndex = 44;
            this.label3.Text = "PrintHeadOffset";
            // 
            // numHeadPositionOffset
            // 
            this.numHeadPositionOffset.Location = new System.Drawing.Point( 525, 321 );
            this.numHeadPositionOffset.Name = "numHeadPositionOffset";
            this.numHeadPositionOffset.ReadOnly = true;
            this.numHeadPositionOffset.Size = new System.Drawing.Size( 100, 20 );
            this.numHeadPositionOffset.TabIndex = 45;
            this.numHeadPositionOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point( 327, 324 );
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size( 98, 13 );
            this.label4.TabIndex = 46;
            this.label4.Text = "HeadPositionOffset";
            // 
            // numPrintPositionOffset
            // 
            this.numPrintPositionOffset.Location = new System.Drawing.Point( 525, 347 );
            this.numPrintPositionOffset.Name = "numPrintPositionOffset";
            this.numPrintPositionOffset.ReadOnly = true;
            this.numPrintPositionOffset.Size = new System.Drawing.Size( 100, 20 );
            this.numPrintPositionOffset.TabIndex = 47;
            this.numPrintPositionOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point( 327, 350 );
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size( 93, 13 );
            this.label5.TabIndex = 48;
            this.label5.Text = "PrintPositionOffset";
            // 
            // numUserPrintEnergyOffset
            // 
            this.numUserPrintEnergyOffset.Location = new System.Drawing.Point( 525, 373 );
            this.numUserPrintEnergyOffset.Name = "numUserPrintEnergyOffset";
            this.numUserPrintEnergyOffset.ReadOnly = true;
            this.numUserPrintEnergyOffset.Size = new System.Drawing.Size( 100, 20 );
            this.numUserPrintEnergyOffset.TabIndex = 49;
            this.numUserPrintEnergyOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point( 327, 376 );
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size( 111, 13 );
            this.label6.TabIndex = 50;
            this.label6.Text = "UserPrintEnergyOffset";
            // 
            // eP_DefinitionBitsExt
            // 
            this.eP_DefinitionBitsExt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.eP_DefinitionBitsExt.Location = new System.Drawing.Point( 18, 257 );
            this.eP_DefinitionBitsExt.Name = "eP_DefinitionBitsExt";
            this.eP_DefinitionBitsExt.PrinterDefinitionBitsExt = 0;
            this.eP_DefinitionBitsExt.ShowButtons = false;
            this.eP_DefinitionBitsExt.Size = new System.Drawing.Size( 270, 113 );
            this.eP_DefinitionBitsExt.TabIndex = 38;
            // 
            // eP_DefinitionBits
            // 
            this.eP_DefinitionBits.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.eP_DefinitionBits.Location = new System.Drawing.Point( 18, 130 );
            this.eP_DefinitionBits.Name = "eP_DefinitionBits";
            this.eP_DefinitionBits.PrinterDefinitionBits = 0;
            this.eP_DefinitionBits.ShowButtons = false;
            this.eP_DefinitionBits.Size = new System.Drawing.Size( 270, 121 );
            this.eP_DefinitionBits.TabIndex = 34;
            this.eP_DefinitionBits.Data_Changed += new System.EventHandler( this.eP_DefinitionBits_Data_Changed );
            // 
            // txtMaterialType
            // 
            this.txtMaterialType.Location = new System.Drawing.Point( 100, 373 );
            this.txtMaterialType.Name = "txtMaterialType";
            this.txtMaterialType.ReadOnly = true;
            this.txtMaterialType.Size = new System.Drawing.Size( 188, 20 );
            this.txtMaterialType.TabIndex = 51;
            this.txtMaterialType.Text = "Unknown";
            this.txtMaterialType.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point( 15, 376 );
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size( 68, 13 );
            this.label7.TabIndex = 52;
            this.label7.Text = "MaterialType";
            // 
            // Edit_Printer_in_Database
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 662, 464 );
            this.Controls.Add( this.grpEditPrinter );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Edit_Printer_in_Database";
            this.Text = "Edit Printer";
            this.Load += new System.EventHandler( this.Edit_Printer_in_Database_Load );
            this.grpEditPrinter.ResumeLayout( false );
            this.grpEditPrinter.PerformLayout();
            this.ResumeLayout( false );
        }

        private System.Windows.Forms.Label lblNeverChanges2;
        private System.Windows.Forms.TextBox txtSerialnumber;
        private System.Windows.Forms.Label lblNeverChanges3;
        private System.Windows.Forms.TextBox txtConfigBits;
        private System.Windows.Forms.Label lblNeverChanges4;
        private System.Windows.Forms.Label lblNeverChanges5;
        private System.Windows.Forms.TextBox txtMemo;
        private System.Windows.Forms.Label lblNeverChanges6;
        private System.Windows.Forms.TextBox txtFirmware;
        private System.Windows.Forms.Label lblProdDate;
        private System.Windows.Forms.Label lblNeverChanges14;
        private System.Windows.Forms.TextBox txtMAC;
        private System.Windows.Forms.Label lblNeverChanges10;
        private System.Windows.Forms.TextBox txtlngMAC;
        private System.Windows.Forms.DateTimePicker date_prodDate;
        private System.Windows.Forms.ComboBox cmbInternalOption;
        private System.Windows.Forms.Label lblNeverChanges13;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.RadioButton rdbtnMACAdress;
        private System.Windows.Forms.RadioButton rdbtnlngMAC;
        private EP_DefinitionBits eP_DefinitionBits;
        private System.Windows.Forms.TextBox txtPrinterID;
        private System.Windows.Forms.Label lblNeverChanges1;
        private System.Windows.Forms.ComboBox cmbCustomername;
        private System.Windows.Forms.GroupBox grpEditPrinter;
        private System.Windows.Forms.Button btnAddCustomer;
        private System.Windows.Forms.Button btnPrintLabel;
        private System.Windows.Forms.PrintPreviewDialog dlgLabelPreview;
        private EP_DefinitionBitsExt eP_DefinitionBitsExt;
        private System.Windows.Forms.TextBox numHeadPositionOffset;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox numPrintHeadOffset;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox numCardPositionOffsetFactory;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox numPrintEnergyOffsetFactory;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox numUserPrintEnergyOffset;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox numPrintPositionOffset;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtMaterialType;
        private System.Windows.Forms.Label label7;
    }
}
