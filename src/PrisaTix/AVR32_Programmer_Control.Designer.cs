namespace PrisaTix {
    partial class AVR32_Programmer {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrisaTix.AVR32_Programmer));
            this.rtStatus = new System.Windows.Forms.RichTextBox();
            this.cmbProgrammers = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtLoaderFile = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.btnLoaderFile = new System.Windows.Forms.Button();
            this.btnAVR32ProgrammerRefresh = new System.Windows.Forms.Button();
            this.btnProgramm = new System.Windows.Forms.Button();
            this.grpAvr32 = new System.Windows.Forms.GroupBox();
            this.grpAvr32.SuspendLayout();
            this.SuspendLayout();
            // 
            // rtStatus
            // 
            this.rtStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rtStatus.Location = new System.Drawing.Point(3, 98);
            this.rtStatus.Name = "rtStatus";
            this.rtStatus.ReadOnly = true;
            this.rtStatus.Size = new System.Drawing.Size(322, 83);
            this.rtStatus.TabIndex = 6;
            this.rtStatus.Text = "";
            // 
            // cmbProgrammers
            // 
            this.cmbProgrammers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProgrammers.FormattingEnabled = true;
            this.cmbProgrammers.Location = new System.Drawing.Point(78, 19);
            this.cmbProgrammers.Name = "cmbProgrammers";
            this.cmbProgrammers.Size = new System.Drawing.Size(202, 21);
            this.cmbProgrammers.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Programmer:";
            // 
            // txtLoaderFile
            // 
            this.txtLoaderFile.Location = new System.Drawing.Point(78, 46);
            this.txtLoaderFile.Name = "txtLoaderFile";
            this.txtLoaderFile.Size = new System.Drawing.Size(202, 20);
            this.txtLoaderFile.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(43, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "File:";
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            // 
            // btnLoaderFile
            // 
            this.btnLoaderFile.Image = global::PrisaTix.Properties.Resources.FileDown;
            this.btnLoaderFile.Location = new System.Drawing.Point(286, 43);
            this.btnLoaderFile.Name = "btnLoaderFile";
            this.btnLoaderFile.Size = new System.Drawing.Size(37, 23);
            this.btnLoaderFile.TabIndex = 11;
            this.btnLoaderFile.UseVisualStyleBackColor = true;
            this.btnLoaderFile.Click += new System.EventHandler(this.btnLoaderFile_Click);
            // 
            // btnAVR32ProgrammerRefresh
            // 
            this.btnAVR32ProgrammerRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnAVR32ProgrammerRefresh.Image")));
            this.btnAVR32ProgrammerRefresh.Location = new System.Drawing.Point(286, 17);
            this.btnAVR32ProgrammerRefresh.Name = "btnAVR32ProgrammerRefresh";
            this.btnAVR32ProgrammerRefresh.Size = new System.Drawing.Size(37, 23);
            this.btnAVR32ProgrammerRefresh.TabIndex = 7;
            this.btnAVR32ProgrammerRefresh.UseVisualStyleBackColor = true;
            this.btnAVR32ProgrammerRefresh.Click += new System.EventHandler(this.btnAVR32ProgrammerRefresh_Click);
            // 
            // btnProgramm
            // 
            this.btnProgramm.Image = global::PrisaTix.Properties.Resources.Download;
            this.btnProgramm.Location = new System.Drawing.Point(286, 69);
            this.btnProgramm.Name = "btnProgramm";
            this.btnProgramm.Size = new System.Drawing.Size(37, 23);
            this.btnProgramm.TabIndex = 4;
            this.btnProgramm.UseVisualStyleBackColor = true;
            this.btnProgramm.Click += new System.EventHandler(this.btnProgramm_Click);
            // 
            // grpAvr32
            // 
            this.grpAvr32.Controls.Add(this.btnProgramm);
            this.grpAvr32.Controls.Add(this.btnAVR32ProgrammerRefresh);
            this.grpAvr32.Controls.Add(this.btnLoaderFile);
            this.grpAvr32.Controls.Add(this.label2);
            this.grpAvr32.Controls.Add(this.txtLoaderFile);
            this.grpAvr32.Controls.Add(this.label1);
            this.grpAvr32.Controls.Add(this.rtStatus);
            this.grpAvr32.Controls.Add(this.cmbProgrammers);
            this.grpAvr32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAvr32.Location = new System.Drawing.Point(0, 0);
            this.grpAvr32.Name = "grpAvr32";
            this.grpAvr32.Size = new System.Drawing.Size(328, 184);
            this.grpAvr32.TabIndex = 13;
            this.grpAvr32.TabStop = false;
            this.grpAvr32.Text = "AVR32 Inbetriebnahme";
            // 
            // AVR32_Programmer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.grpAvr32);
            this.MaximumSize = new System.Drawing.Size(500, 184);
            this.MinimumSize = new System.Drawing.Size(328, 184);
            this.Name = "AVR32_Programmer";
            this.Size = new System.Drawing.Size(328, 184);
            this.Load += new System.EventHandler(this.AVR32_Programmer_Load);
            this.grpAvr32.ResumeLayout(false);
            this.grpAvr32.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Button btnAVR32ProgrammerRefresh;
        private System.Windows.Forms.RichTextBox rtStatus;
        private System.Windows.Forms.ComboBox cmbProgrammers;
        private System.Windows.Forms.Button btnProgramm;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnLoaderFile;
        private System.Windows.Forms.TextBox txtLoaderFile;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.GroupBox grpAvr32;
    }
}
