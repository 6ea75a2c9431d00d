namespace PrisaTix
{
    partial class EasyPrinter_RepairForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EasyPrinter_RepairForm));
            this.btnStart = new System.Windows.Forms.Button();
            this.txtConclusion = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtBearbeiter = new System.Windows.Forms.TextBox();
            this.txtKunde = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnFinish = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(12, 70);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 0;
            this.btnStart.Text = "Starten";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // txtConclusion
            // 
            this.txtConclusion.Location = new System.Drawing.Point(93, 70);
            this.txtConclusion.Multiline = true;
            this.txtConclusion.Name = "txtConclusion";
            this.txtConclusion.Size = new System.Drawing.Size(348, 184);
            this.txtConclusion.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Bearbeiter:";
            // 
            // txtBearbeiter
            // 
            this.txtBearbeiter.Location = new System.Drawing.Point(93, 18);
            this.txtBearbeiter.Name = "txtBearbeiter";
            this.txtBearbeiter.Size = new System.Drawing.Size(348, 20);
            this.txtBearbeiter.TabIndex = 4;
            this.txtBearbeiter.Text = "Max Mustermann";
            // 
            // txtKunde
            // 
            this.txtKunde.Location = new System.Drawing.Point(93, 44);
            this.txtKunde.Name = "txtKunde";
            this.txtKunde.Size = new System.Drawing.Size(348, 20);
            this.txtKunde.TabIndex = 6;
            this.txtKunde.Text = "Musterkunde";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Kunde:";
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(12, 99);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(75, 23);
            this.btnFinish.TabIndex = 7;
            this.btnFinish.Text = "Abschliesen";
            this.btnFinish.UseVisualStyleBackColor = true;
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // EasyPrinter_RepairForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 266);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.txtKunde);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtBearbeiter);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtConclusion);
            this.Controls.Add(this.btnStart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EasyPrinter_RepairForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "EasyPrinter Reparatur";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.TextBox txtConclusion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtBearbeiter;
        private System.Windows.Forms.TextBox txtKunde;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnFinish;
    }
}
