namespace PrisaTix
{
    partial class RegisterPrinter2Db
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisterPrinter2Db));
            this.btnRegisterPrinter = new System.Windows.Forms.Button();
            this.grpSummary = new System.Windows.Forms.GroupBox();
            this.lblPrinterValues = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtProductionDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnGetMAC = new System.Windows.Forms.Button();
            this.cmbCustomer = new System.Windows.Forms.ComboBox();
            this.btnAddCustomer = new System.Windows.Forms.Button();
            this.grpConnectedPrinter = new System.Windows.Forms.GroupBox();
            this.eP_DefinitionBitsExt = new PrisaTix.EP_DefinitionBitsExt();
            this.btnAddMACRange = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.eP_DefinitionBits = new PrisaTix.EP_DefinitionBits();
            this.cmbInternalOption = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnGetSerialnumber = new System.Windows.Forms.Button();
            this.grpPrinterInDatabase = new System.Windows.Forms.GroupBox();
            this.lstPrinterInDatabase = new System.Windows.Forms.ListView();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnUpdatePrinter = new System.Windows.Forms.Button();
            this.btnPrintLabel = new System.Windows.Forms.Button();
            this.dlgLabelPreview = new System.Windows.Forms.PrintPreviewDialog();
            this.grpSummary.SuspendLayout();
            this.grpConnectedPrinter.SuspendLayout();
            this.grpPrinterInDatabase.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnRegisterPrinter
            // 
            this.btnRegisterPrinter.Location = new System.Drawing.Point(545, 611);
            this.btnRegisterPrinter.Name = "btnRegisterPrinter";
            this.btnRegisterPrinter.Size = new System.Drawing.Size(75, 23);
            this.btnRegisterPrinter.TabIndex = 1;
            this.btnRegisterPrinter.Text = "Register";
            this.btnRegisterPrinter.UseVisualStyleBackColor = true;
            this.btnRegisterPrinter.Click += new System.EventHandler(this.btnRegisterPrinter_Click);
            // 
            // grpSummary
            // 
            this.grpSummary.Controls.Add(this.lblPrinterValues);
            this.grpSummary.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSummary.Location = new System.Drawing.Point(115, 350);
            this.grpSummary.Name = "grpSummary";
            this.grpSummary.Size = new System.Drawing.Size(563, 152);
            this.grpSummary.TabIndex = 2;
            this.grpSummary.TabStop = false;
            // 
            // lblPrinterValues
            // 
            this.lblPrinterValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrinterValues.Location = new System.Drawing.Point(3, 16);
            this.lblPrinterValues.Name = "lblPrinterValues";
            this.lblPrinterValues.Size = new System.Drawing.Size(557, 133);
            this.lblPrinterValues.TabIndex = 0;
            this.lblPrinterValues.Text = "-";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(6, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Production Date:";
            // 
            // dtProductionDate
            // 
            this.dtProductionDate.Location = new System.Drawing.Point(115, 19);
            this.dtProductionDate.Name = "dtProductionDate";
            this.dtProductionDate.Size = new System.Drawing.Size(562, 20);
            this.dtProductionDate.TabIndex = 5;
            this.dtProductionDate.ValueChanged += new System.EventHandler(this.dtProductionDate_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(6, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Memo:";
            // 
            // txtMemo
            // 
            this.txtMemo.Location = new System.Drawing.Point(115, 47);
            this.txtMemo.Multiline = true;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(563, 60);
            this.txtMemo.TabIndex = 7;
            this.txtMemo.TextChanged += new System.EventHandler(this.txtMemo_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(6, 118);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Customer:";
            // 
            // btnGetMAC
            // 
            this.btnGetMAC.Location = new System.Drawing.Point(115, 142);
            this.btnGetMAC.Name = "btnGetMAC";
            this.btnGetMAC.Size = new System.Drawing.Size(479, 23);
            this.btnGetMAC.TabIndex = 10;
            this.btnGetMAC.Text = "Retrieve MAC";
            this.btnGetMAC.UseVisualStyleBackColor = true;
            this.btnGetMAC.Click += new System.EventHandler(this.btnGetMAC_Click);
            // 
            // cmbCustomer
            // 
            this.cmbCustomer.FormattingEnabled = true;
            this.cmbCustomer.Location = new System.Drawing.Point(115, 115);
            this.cmbCustomer.Name = "cmbCustomer";
            this.cmbCustomer.Size = new System.Drawing.Size(479, 21);
            this.cmbCustomer.Sorted = true;
            this.cmbCustomer.TabIndex = 11;
            this.cmbCustomer.SelectedIndexChanged += new System.EventHandler(this.cmbCustomer_SelectedIndexChanged);
            // 
            // btnAddCustomer
            // 
            this.btnAddCustomer.Location = new System.Drawing.Point(600, 113);
            this.btnAddCustomer.Name = "btnAddCustomer";
            this.btnAddCustomer.Size = new System.Drawing.Size(75, 23);
            this.btnAddCustomer.TabIndex = 12;
            this.btnAddCustomer.Text = "Add";
            this.btnAddCustomer.UseVisualStyleBackColor = true;
            this.btnAddCustomer.Click += new System.EventHandler(this.btnAddCustomer_Click);
            // 
            // grpConnectedPrinter
            // 
            this.grpConnectedPrinter.Controls.Add(this.eP_DefinitionBitsExt);
            this.grpConnectedPrinter.Controls.Add(this.btnAddMACRange);
            this.grpConnectedPrinter.Controls.Add(this.label8);
            this.grpConnectedPrinter.Controls.Add(this.label7);
            this.grpConnectedPrinter.Controls.Add(this.label6);
            this.grpConnectedPrinter.Controls.Add(this.label5);
            this.grpConnectedPrinter.Controls.Add(this.eP_DefinitionBits);
            this.grpConnectedPrinter.Controls.Add(this.cmbInternalOption);
            this.grpConnectedPrinter.Controls.Add(this.label4);
            this.grpConnectedPrinter.Controls.Add(this.btnGetSerialnumber);
            this.grpConnectedPrinter.Controls.Add(this.btnAddCustomer);
            this.grpConnectedPrinter.Controls.Add(this.cmbCustomer);
            this.grpConnectedPrinter.Controls.Add(this.label3);
            this.grpConnectedPrinter.Controls.Add(this.btnGetMAC);
            this.grpConnectedPrinter.Controls.Add(this.txtMemo);
            this.grpConnectedPrinter.Controls.Add(this.label2);
            this.grpConnectedPrinter.Controls.Add(this.dtProductionDate);
            this.grpConnectedPrinter.Controls.Add(this.label1);
            this.grpConnectedPrinter.Controls.Add(this.grpSummary);
            this.grpConnectedPrinter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpConnectedPrinter.Location = new System.Drawing.Point(18, 12);
            this.grpConnectedPrinter.Name = "grpConnectedPrinter";
            this.grpConnectedPrinter.Size = new System.Drawing.Size(683, 508);
            this.grpConnectedPrinter.TabIndex = 13;
            this.grpConnectedPrinter.TabStop = false;
            this.grpConnectedPrinter.Text = "Connected Printer";
            // 
            // eP_DefinitionBitsExt
            // 
            this.eP_DefinitionBitsExt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.eP_DefinitionBitsExt.Location = new System.Drawing.Point(392, 227);
            this.eP_DefinitionBitsExt.Name = "eP_DefinitionBitsExt";
            this.eP_DefinitionBitsExt.PrinterDefinitionBitsExt = ((byte)(0));
            this.eP_DefinitionBitsExt.ShowButtons = false;
            this.eP_DefinitionBitsExt.Size = new System.Drawing.Size(283, 117);
            this.eP_DefinitionBitsExt.TabIndex = 22;
            this.eP_DefinitionBitsExt.Data_Changed += new System.EventHandler(this.eP_DefinitionBitsExt_Data_Changed);
            // 
            // btnAddMACRange
            // 
            this.btnAddMACRange.Location = new System.Drawing.Point(600, 142);
            this.btnAddMACRange.Name = "btnAddMACRange";
            this.btnAddMACRange.Size = new System.Drawing.Size(75, 23);
            this.btnAddMACRange.TabIndex = 21;
            this.btnAddMACRange.Text = "Add Range";
            this.btnAddMACRange.UseVisualStyleBackColor = true;
            this.btnAddMACRange.Click += new System.EventHandler(this.btnAddMACRange_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(7, 176);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(71, 13);
            this.label8.TabIndex = 20;
            this.label8.Text = "Serialnumber:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(7, 147);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 13);
            this.label7.TabIndex = 19;
            this.label7.Text = "MAC-Address:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(6, 350);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 13);
            this.label6.TabIndex = 18;
            this.label6.Text = "Summary:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(6, 227);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 13);
            this.label5.TabIndex = 17;
            this.label5.Text = "Configuration:";
            // 
            // eP_DefinitionBits
            // 
            this.eP_DefinitionBits.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.eP_DefinitionBits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.eP_DefinitionBits.Location = new System.Drawing.Point(115, 227);
            this.eP_DefinitionBits.Name = "eP_DefinitionBits";
            this.eP_DefinitionBits.PrinterDefinitionBits = ((byte)(0));
            this.eP_DefinitionBits.ShowButtons = false;
            this.eP_DefinitionBits.Size = new System.Drawing.Size(271, 117);
            this.eP_DefinitionBits.TabIndex = 16;
            this.eP_DefinitionBits.Data_Changed += new System.EventHandler(this.eP_DefinitionBits_Data_Changed);
            // 
            // cmbInternalOption
            // 
            this.cmbInternalOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInternalOption.FormattingEnabled = true;
            this.cmbInternalOption.Location = new System.Drawing.Point(115, 200);
            this.cmbInternalOption.Name = "cmbInternalOption";
            this.cmbInternalOption.Size = new System.Drawing.Size(563, 21);
            this.cmbInternalOption.TabIndex = 15;
            this.cmbInternalOption.SelectedIndexChanged += new System.EventHandler(this.cmbInternalOption_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(6, 203);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "Internal Option:";
            // 
            // btnGetSerialnumber
            // 
            this.btnGetSerialnumber.Location = new System.Drawing.Point(115, 171);
            this.btnGetSerialnumber.Name = "btnGetSerialnumber";
            this.btnGetSerialnumber.Size = new System.Drawing.Size(563, 23);
            this.btnGetSerialnumber.TabIndex = 13;
            this.btnGetSerialnumber.Text = "Retrieve Serialnumber";
            this.btnGetSerialnumber.UseVisualStyleBackColor = true;
            this.btnGetSerialnumber.Click += new System.EventHandler(this.btnGetSerialnumber_Click);
            // 
            // grpPrinterInDatabase
            // 
            this.grpPrinterInDatabase.Controls.Add(this.lstPrinterInDatabase);
            this.grpPrinterInDatabase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpPrinterInDatabase.Location = new System.Drawing.Point(18, 526);
            this.grpPrinterInDatabase.Name = "grpPrinterInDatabase";
            this.grpPrinterInDatabase.Size = new System.Drawing.Size(683, 79);
            this.grpPrinterInDatabase.TabIndex = 14;
            this.grpPrinterInDatabase.TabStop = false;
            this.grpPrinterInDatabase.Text = "Printer in Database";
            // 
            // lstPrinterInDatabase
            // 
            this.lstPrinterInDatabase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstPrinterInDatabase.Location = new System.Drawing.Point(3, 16);
            this.lstPrinterInDatabase.Name = "lstPrinterInDatabase";
            this.lstPrinterInDatabase.Size = new System.Drawing.Size(677, 60);
            this.lstPrinterInDatabase.TabIndex = 0;
            this.lstPrinterInDatabase.UseCompatibleStateImageBehavior = false;
            this.lstPrinterInDatabase.View = System.Windows.Forms.View.Details;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(626, 611);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnUpdatePrinter
            // 
            this.btnUpdatePrinter.Location = new System.Drawing.Point(464, 611);
            this.btnUpdatePrinter.Name = "btnUpdatePrinter";
            this.btnUpdatePrinter.Size = new System.Drawing.Size(75, 23);
            this.btnUpdatePrinter.TabIndex = 16;
            this.btnUpdatePrinter.Text = "Update";
            this.btnUpdatePrinter.UseVisualStyleBackColor = true;
            this.btnUpdatePrinter.Click += new System.EventHandler(this.btnUpdatePrinter_Click);
            // 
            // btnPrintLabel
            // 
            this.btnPrintLabel.Location = new System.Drawing.Point(18, 611);
            this.btnPrintLabel.Name = "btnPrintLabel";
            this.btnPrintLabel.Size = new System.Drawing.Size(75, 23);
            this.btnPrintLabel.TabIndex = 17;
            this.btnPrintLabel.Text = "Print Label";
            this.btnPrintLabel.UseVisualStyleBackColor = true;
            this.btnPrintLabel.Click += new System.EventHandler(this.btnPrintLabel_Click);
            // 
            // dlgLabelPreview
            // 
            this.dlgLabelPreview.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.dlgLabelPreview.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.dlgLabelPreview.ClientSize = new System.Drawing.Size(400, 300);
            this.dlgLabelPreview.Enabled = true;
            this.dlgLabelPreview.Icon = ((System.Drawing.Icon)(resources.GetObject("dlgLabelPreview.Icon")));
            this.dlgLabelPreview.Name = "dlgLabelPreview";
            this.dlgLabelPreview.Visible = false;
            // 
            // RegisterPrinter2Db
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(721, 638);
            this.Controls.Add(this.btnPrintLabel);
            this.Controls.Add(this.btnUpdatePrinter);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpPrinterInDatabase);
            this.Controls.Add(this.grpConnectedPrinter);
            this.Controls.Add(this.btnRegisterPrinter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RegisterPrinter2Db";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Register Printer in [DRALEFEN-U] Database";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RegisterPrinter2Db_FormClosed);
            this.Load += new System.EventHandler(this.RegisterPrinter2Db_Load);
            this.grpSummary.ResumeLayout(false);
            this.grpConnectedPrinter.ResumeLayout(false);
            this.grpConnectedPrinter.PerformLayout();
            this.grpPrinterInDatabase.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnRegisterPrinter;
        private System.Windows.Forms.GroupBox grpSummary;
        private System.Windows.Forms.Label lblPrinterValues;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtProductionDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtMemo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnGetMAC;
        private System.Windows.Forms.ComboBox cmbCustomer;
        private System.Windows.Forms.Button btnAddCustomer;
        private System.Windows.Forms.GroupBox grpConnectedPrinter;
        private System.Windows.Forms.GroupBox grpPrinterInDatabase;
        private System.Windows.Forms.ListView lstPrinterInDatabase;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnGetSerialnumber;
        private System.Windows.Forms.ComboBox cmbInternalOption;
        private System.Windows.Forms.Label label4;
        private EP_DefinitionBits eP_DefinitionBits;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnUpdatePrinter;
        private System.Windows.Forms.Button btnAddMACRange;
        private EP_DefinitionBitsExt eP_DefinitionBitsExt;
        private System.Windows.Forms.Button btnPrintLabel;
        private System.Windows.Forms.PrintPreviewDialog dlgLabelPreview;
    }
}
