namespace PrisaTix
{
    partial class Search_Printer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cmbColumn1 = new System.Windows.Forms.ComboBox();
            this.lblCond1 = new System.Windows.Forms.Label();
            this.cmbOperand1 = new System.Windows.Forms.ComboBox();
            this.txtValue1 = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lstResult = new System.Windows.Forms.ListView();
            this.txtValue2 = new System.Windows.Forms.TextBox();
            this.cmbOperand2 = new System.Windows.Forms.ComboBox();
            this.lblCond2 = new System.Windows.Forms.Label();
            this.cmbColumn2 = new System.Windows.Forms.ComboBox();
            this.txtValue3 = new System.Windows.Forms.TextBox();
            this.cmbOperand3 = new System.Windows.Forms.ComboBox();
            this.lblCond3 = new System.Windows.Forms.Label();
            this.cmbColumn3 = new System.Windows.Forms.ComboBox();
            this.txtValue4 = new System.Windows.Forms.TextBox();
            this.cmbOperand4 = new System.Windows.Forms.ComboBox();
            this.lblCond4 = new System.Windows.Forms.Label();
            this.cmbColumn4 = new System.Windows.Forms.ComboBox();
            this.txtValue5 = new System.Windows.Forms.TextBox();
            this.cmbOperand5 = new System.Windows.Forms.ComboBox();
            this.lblCond5 = new System.Windows.Forms.Label();
            this.cmbColumn5 = new System.Windows.Forms.ComboBox();
            this.nmrcond = new System.Windows.Forms.NumericUpDown();
            this.lblneverchanges1 = new System.Windows.Forms.Label();
            this.cmbOrderBy1 = new System.Windows.Forms.ComboBox();
            this.cmbOrderBy2 = new System.Windows.Forms.ComboBox();
            this.cmbOrderBy3 = new System.Windows.Forms.ComboBox();
            this.cmbOrderAscDesc1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grpConditions = new System.Windows.Forms.GroupBox();
            this.grpOrderBy = new System.Windows.Forms.GroupBox();
            this.cmbOrderAscDesc5 = new System.Windows.Forms.ComboBox();
            this.cmbOrderAscDesc4 = new System.Windows.Forms.ComboBox();
            this.cmbOrderAscDesc3 = new System.Windows.Forms.ComboBox();
            this.cmbOrderAscDesc2 = new System.Windows.Forms.ComboBox();
            this.cmbOrderBy4 = new System.Windows.Forms.ComboBox();
            this.cmbOrderBy5 = new System.Windows.Forms.ComboBox();
            this.nmrOrderby = new System.Windows.Forms.NumericUpDown();
            this.grpColumns = new System.Windows.Forms.GroupBox();
            this.chklstSelColumns = new System.Windows.Forms.CheckedListBox();
            ((System.ComponentModel.ISupportInitialize)(this.nmrcond)).BeginInit();
            this.grpConditions.SuspendLayout();
            this.grpOrderBy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrOrderby)).BeginInit();
            this.grpColumns.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbColumn1
            // 
            this.cmbColumn1.FormattingEnabled = true;
            this.cmbColumn1.Location = new System.Drawing.Point(89, 52);
            this.cmbColumn1.Name = "cmbColumn1";
            this.cmbColumn1.Size = new System.Drawing.Size(127, 21);
            this.cmbColumn1.TabIndex = 0;
            this.cmbColumn1.SelectedIndexChanged += new System.EventHandler(this.cmbColumn1_SelectedIndexChanged);
            this.cmbColumn1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Run_Search);
            // 
            // lblCond1
            // 
            this.lblCond1.AutoSize = true;
            this.lblCond1.Location = new System.Drawing.Point(6, 55);
            this.lblCond1.Name = "lblCond1";
            this.lblCond1.Size = new System.Drawing.Size(63, 13);
            this.lblCond1.TabIndex = 1;
            this.lblCond1.Text = "Condition 1:";
            // 
            // cmbOperand1
            // 
            this.cmbOperand1.FormattingEnabled = true;
            this.cmbOperand1.Location = new System.Drawing.Point(231, 52);
            this.cmbOperand1.Name = "cmbOperand1";
            this.cmbOperand1.Size = new System.Drawing.Size(58, 21);
            this.cmbOperand1.TabIndex = 3;
            // 
            // txtValue1
            // 
            this.txtValue1.Location = new System.Drawing.Point(295, 54);
            this.txtValue1.Name = "txtValue1";
            this.txtValue1.Size = new System.Drawing.Size(153, 20);
            this.txtValue1.TabIndex = 4;
            this.txtValue1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Run_Search);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(317, 221);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(349, 23);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.Start_Search);
            // 
            // lstResult
            // 
            this.lstResult.AllowColumnReorder = true;
            this.lstResult.FullRowSelect = true;
            this.lstResult.Location = new System.Drawing.Point(11, 260);
            this.lstResult.Name = "lstResult";
            this.lstResult.Size = new System.Drawing.Size(960, 338);
            this.lstResult.TabIndex = 6;
            this.lstResult.UseCompatibleStateImageBehavior = false;
            this.lstResult.View = System.Windows.Forms.View.Details;
            this.lstResult.SelectedIndexChanged += new System.EventHandler(this.lstResult_SelectedIndexChanged_1);
            this.lstResult.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstResult_MouseDoubleClick);
            // 
            // txtValue2
            // 
            this.txtValue2.Enabled = false;
            this.txtValue2.Location = new System.Drawing.Point(295, 81);
            this.txtValue2.Name = "txtValue2";
            this.txtValue2.Size = new System.Drawing.Size(153, 20);
            this.txtValue2.TabIndex = 10;
            this.txtValue2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Run_Search);
            // 
            // cmbOperand2
            // 
            this.cmbOperand2.Enabled = false;
            this.cmbOperand2.FormattingEnabled = true;
            this.cmbOperand2.Location = new System.Drawing.Point(231, 79);
            this.cmbOperand2.Name = "cmbOperand2";
            this.cmbOperand2.Size = new System.Drawing.Size(58, 21);
            this.cmbOperand2.TabIndex = 9;
            // 
            // lblCond2
            // 
            this.lblCond2.AutoSize = true;
            this.lblCond2.Enabled = false;
            this.lblCond2.Location = new System.Drawing.Point(6, 82);
            this.lblCond2.Name = "lblCond2";
            this.lblCond2.Size = new System.Drawing.Size(63, 13);
            this.lblCond2.TabIndex = 8;
            this.lblCond2.Text = "Condition 2:";
            // 
            // cmbColumn2
            // 
            this.cmbColumn2.Enabled = false;
            this.cmbColumn2.FormattingEnabled = true;
            this.cmbColumn2.Location = new System.Drawing.Point(89, 79);
            this.cmbColumn2.Name = "cmbColumn2";
            this.cmbColumn2.Size = new System.Drawing.Size(127, 21);
            this.cmbColumn2.TabIndex = 7;
            this.cmbColumn2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Run_Search);
            // 
            // txtValue3
            // 
            this.txtValue3.Enabled = false;
            this.txtValue3.Location = new System.Drawing.Point(295, 108);
            this.txtValue3.Name = "txtValue3";
            this.txtValue3.Size = new System.Drawing.Size(153, 20);
            this.txtValue3.TabIndex = 15;
            this.txtValue3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Run_Search);
            // 
            // cmbOperand3
            // 
            this.cmbOperand3.Enabled = false;
            this.cmbOperand3.FormattingEnabled = true;
            this.cmbOperand3.Location = new System.Drawing.Point(231, 106);
            this.cmbOperand3.Name = "cmbOperand3";
            this.cmbOperand3.Size = new System.Drawing.Size(58, 21);
            this.cmbOperand3.TabIndex = 14;
            // 
            // lblCond3
            // 
            this.lblCond3.AutoSize = true;
            this.lblCond3.Enabled = false;
            this.lblCond3.Location = new System.Drawing.Point(6, 109);
            this.lblCond3.Name = "lblCond3";
            this.lblCond3.Size = new System.Drawing.Size(63, 13);
            this.lblCond3.TabIndex = 13;
            this.lblCond3.Text = "Condition 3:";
            // 
            // cmbColumn3
            // 
            this.cmbColumn3.Enabled = false;
            this.cmbColumn3.FormattingEnabled = true;
            this.cmbColumn3.Location = new System.Drawing.Point(89, 106);
            this.cmbColumn3.Name = "cmbColumn3";
            this.cmbColumn3.Size = new System.Drawing.Size(127, 21);
            this.cmbColumn3.TabIndex = 12;
            this.cmbColumn3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Run_Search);
            // 
            // txtValue4
            // 
            this.txtValue4.Enabled = false;
            this.txtValue4.Location = new System.Drawing.Point(295, 135);
            this.txtValue4.Name = "txtValue4";
            this.txtValue4.Size = new System.Drawing.Size(153, 20);
            this.txtValue4.TabIndex = 20;
            this.txtValue4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Run_Search);
            // 
            // cmbOperand4
            // 
            this.cmbOperand4.Enabled = false;
            this.cmbOperand4.FormattingEnabled = true;
            this.cmbOperand4.Location = new System.Drawing.Point(231, 133);
            this.cmbOperand4.Name = "cmbOperand4";
            this.cmbOperand4.Size = new System.Drawing.Size(58, 21);
            this.cmbOperand4.TabIndex = 19;
            // 
            // lblCond4
            // 
            this.lblCond4.AutoSize = true;
            this.lblCond4.Enabled = false;
            this.lblCond4.Location = new System.Drawing.Point(6, 136);
            this.lblCond4.Name = "lblCond4";
            this.lblCond4.Size = new System.Drawing.Size(63, 13);
            this.lblCond4.TabIndex = 18;
            this.lblCond4.Text = "Condition 4:";
            // 
            // cmbColumn4
            // 
            this.cmbColumn4.Enabled = false;
            this.cmbColumn4.FormattingEnabled = true;
            this.cmbColumn4.Location = new System.Drawing.Point(89, 133);
            this.cmbColumn4.Name = "cmbColumn4";
            this.cmbColumn4.Size = new System.Drawing.Size(127, 21);
            this.cmbColumn4.TabIndex = 17;
            this.cmbColumn4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Run_Search);
            // 
            // txtValue5
            // 
            this.txtValue5.Enabled = false;
            this.txtValue5.Location = new System.Drawing.Point(295, 162);
            this.txtValue5.Name = "txtValue5";
            this.txtValue5.Size = new System.Drawing.Size(153, 20);
            this.txtValue5.TabIndex = 25;
            this.txtValue5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Run_Search);
            // 
            // cmbOperand5
            // 
            this.cmbOperand5.Enabled = false;
            this.cmbOperand5.FormattingEnabled = true;
            this.cmbOperand5.Location = new System.Drawing.Point(231, 160);
            this.cmbOperand5.Name = "cmbOperand5";
            this.cmbOperand5.Size = new System.Drawing.Size(58, 21);
            this.cmbOperand5.TabIndex = 24;
            // 
            // lblCond5
            // 
            this.lblCond5.AutoSize = true;
            this.lblCond5.Enabled = false;
            this.lblCond5.Location = new System.Drawing.Point(6, 163);
            this.lblCond5.Name = "lblCond5";
            this.lblCond5.Size = new System.Drawing.Size(63, 13);
            this.lblCond5.TabIndex = 23;
            this.lblCond5.Text = "Condition 5:";
            // 
            // cmbColumn5
            // 
            this.cmbColumn5.Enabled = false;
            this.cmbColumn5.FormattingEnabled = true;
            this.cmbColumn5.Location = new System.Drawing.Point(89, 160);
            this.cmbColumn5.Name = "cmbColumn5";
            this.cmbColumn5.Size = new System.Drawing.Size(127, 21);
            this.cmbColumn5.TabIndex = 22;
            this.cmbColumn5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Run_Search);
            // 
            // nmrcond
            // 
            this.nmrcond.Location = new System.Drawing.Point(132, 26);
            this.nmrcond.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nmrcond.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmrcond.Name = "nmrcond";
            this.nmrcond.Size = new System.Drawing.Size(40, 20);
            this.nmrcond.TabIndex = 26;
            this.nmrcond.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmrcond.ValueChanged += new System.EventHandler(this.nmrcond_ValueChanged);
            // 
            // lblneverchanges1
            // 
            this.lblneverchanges1.AutoSize = true;
            this.lblneverchanges1.Location = new System.Drawing.Point(6, 28);
            this.lblneverchanges1.Name = "lblneverchanges1";
            this.lblneverchanges1.Size = new System.Drawing.Size(108, 13);
            this.lblneverchanges1.TabIndex = 27;
            this.lblneverchanges1.Text = "Number of Conditions";
            // 
            // cmbOrderBy1
            // 
            this.cmbOrderBy1.FormattingEnabled = true;
            this.cmbOrderBy1.Location = new System.Drawing.Point(9, 54);
            this.cmbOrderBy1.Name = "cmbOrderBy1";
            this.cmbOrderBy1.Size = new System.Drawing.Size(127, 21);
            this.cmbOrderBy1.TabIndex = 28;
            this.cmbOrderBy1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Run_Search);
            // 
            // cmbOrderBy2
            // 
            this.cmbOrderBy2.Enabled = false;
            this.cmbOrderBy2.FormattingEnabled = true;
            this.cmbOrderBy2.Location = new System.Drawing.Point(9, 81);
            this.cmbOrderBy2.Name = "cmbOrderBy2";
            this.cmbOrderBy2.Size = new System.Drawing.Size(127, 21);
            this.cmbOrderBy2.TabIndex = 29;
            this.cmbOrderBy2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Run_Search);
            // 
            // cmbOrderBy3
            // 
            this.cmbOrderBy3.Enabled = false;
            this.cmbOrderBy3.FormattingEnabled = true;
            this.cmbOrderBy3.Location = new System.Drawing.Point(9, 108);
            this.cmbOrderBy3.Name = "cmbOrderBy3";
            this.cmbOrderBy3.Size = new System.Drawing.Size(127, 21);
            this.cmbOrderBy3.TabIndex = 31;
            this.cmbOrderBy3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Run_Search);
            // 
            // cmbOrderAscDesc1
            // 
            this.cmbOrderAscDesc1.FormattingEnabled = true;
            this.cmbOrderAscDesc1.Items.AddRange(new object[] {
            "Asc",
            "Desc"});
            this.cmbOrderAscDesc1.Location = new System.Drawing.Point(151, 54);
            this.cmbOrderAscDesc1.Name = "cmbOrderAscDesc1";
            this.cmbOrderAscDesc1.Size = new System.Drawing.Size(83, 21);
            this.cmbOrderAscDesc1.TabIndex = 32;
            this.cmbOrderAscDesc1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Run_Search);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(157, 13);
            this.label1.TabIndex = 33;
            this.label1.Text = "Number of Columns to Order by:";
            // 
            // grpConditions
            // 
            this.grpConditions.Controls.Add(this.lblCond5);
            this.grpConditions.Controls.Add(this.cmbColumn1);
            this.grpConditions.Controls.Add(this.lblCond1);
            this.grpConditions.Controls.Add(this.cmbOperand1);
            this.grpConditions.Controls.Add(this.txtValue1);
            this.grpConditions.Controls.Add(this.cmbColumn2);
            this.grpConditions.Controls.Add(this.lblneverchanges1);
            this.grpConditions.Controls.Add(this.lblCond2);
            this.grpConditions.Controls.Add(this.nmrcond);
            this.grpConditions.Controls.Add(this.cmbOperand2);
            this.grpConditions.Controls.Add(this.txtValue5);
            this.grpConditions.Controls.Add(this.txtValue2);
            this.grpConditions.Controls.Add(this.cmbOperand5);
            this.grpConditions.Controls.Add(this.cmbColumn3);
            this.grpConditions.Controls.Add(this.lblCond3);
            this.grpConditions.Controls.Add(this.cmbColumn5);
            this.grpConditions.Controls.Add(this.cmbOperand3);
            this.grpConditions.Controls.Add(this.txtValue4);
            this.grpConditions.Controls.Add(this.txtValue3);
            this.grpConditions.Controls.Add(this.cmbOperand4);
            this.grpConditions.Controls.Add(this.cmbColumn4);
            this.grpConditions.Controls.Add(this.lblCond4);
            this.grpConditions.Location = new System.Drawing.Point(22, 19);
            this.grpConditions.Name = "grpConditions";
            this.grpConditions.Size = new System.Drawing.Size(458, 196);
            this.grpConditions.TabIndex = 34;
            this.grpConditions.TabStop = false;
            this.grpConditions.Text = "Search for:";
            // 
            // grpOrderBy
            // 
            this.grpOrderBy.Controls.Add(this.cmbOrderAscDesc5);
            this.grpOrderBy.Controls.Add(this.cmbOrderAscDesc4);
            this.grpOrderBy.Controls.Add(this.cmbOrderAscDesc3);
            this.grpOrderBy.Controls.Add(this.cmbOrderAscDesc2);
            this.grpOrderBy.Controls.Add(this.cmbOrderBy4);
            this.grpOrderBy.Controls.Add(this.cmbOrderBy5);
            this.grpOrderBy.Controls.Add(this.nmrOrderby);
            this.grpOrderBy.Controls.Add(this.label1);
            this.grpOrderBy.Controls.Add(this.cmbOrderBy1);
            this.grpOrderBy.Controls.Add(this.cmbOrderBy2);
            this.grpOrderBy.Controls.Add(this.cmbOrderAscDesc1);
            this.grpOrderBy.Controls.Add(this.cmbOrderBy3);
            this.grpOrderBy.Location = new System.Drawing.Point(510, 19);
            this.grpOrderBy.Name = "grpOrderBy";
            this.grpOrderBy.Size = new System.Drawing.Size(258, 196);
            this.grpOrderBy.TabIndex = 35;
            this.grpOrderBy.TabStop = false;
            this.grpOrderBy.Text = "Order by";
            // 
            // cmbOrderAscDesc5
            // 
            this.cmbOrderAscDesc5.Enabled = false;
            this.cmbOrderAscDesc5.FormattingEnabled = true;
            this.cmbOrderAscDesc5.Items.AddRange(new object[] {
            "Asc",
            "Desc"});
            this.cmbOrderAscDesc5.Location = new System.Drawing.Point(151, 162);
            this.cmbOrderAscDesc5.Name = "cmbOrderAscDesc5";
            this.cmbOrderAscDesc5.Size = new System.Drawing.Size(83, 21);
            this.cmbOrderAscDesc5.TabIndex = 39;
            this.cmbOrderAscDesc5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Run_Search);
            // 
            // cmbOrderAscDesc4
            // 
            this.cmbOrderAscDesc4.Enabled = false;
            this.cmbOrderAscDesc4.FormattingEnabled = true;
            this.cmbOrderAscDesc4.Items.AddRange(new object[] {
            "Asc",
            "Desc"});
            this.cmbOrderAscDesc4.Location = new System.Drawing.Point(151, 134);
            this.cmbOrderAscDesc4.Name = "cmbOrderAscDesc4";
            this.cmbOrderAscDesc4.Size = new System.Drawing.Size(83, 21);
            this.cmbOrderAscDesc4.TabIndex = 38;
            this.cmbOrderAscDesc4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Run_Search);
            // 
            // cmbOrderAscDesc3
            // 
            this.cmbOrderAscDesc3.Enabled = false;
            this.cmbOrderAscDesc3.FormattingEnabled = true;
            this.cmbOrderAscDesc3.Items.AddRange(new object[] {
            "Asc",
            "Desc"});
            this.cmbOrderAscDesc3.Location = new System.Drawing.Point(151, 109);
            this.cmbOrderAscDesc3.Name = "cmbOrderAscDesc3";
            this.cmbOrderAscDesc3.Size = new System.Drawing.Size(83, 21);
            this.cmbOrderAscDesc3.TabIndex = 37;
            this.cmbOrderAscDesc3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Run_Search);
            // 
            // cmbOrderAscDesc2
            // 
            this.cmbOrderAscDesc2.Enabled = false;
            this.cmbOrderAscDesc2.FormattingEnabled = true;
            this.cmbOrderAscDesc2.Items.AddRange(new object[] {
            "Asc",
            "Desc"});
            this.cmbOrderAscDesc2.Location = new System.Drawing.Point(151, 82);
            this.cmbOrderAscDesc2.Name = "cmbOrderAscDesc2";
            this.cmbOrderAscDesc2.Size = new System.Drawing.Size(83, 21);
            this.cmbOrderAscDesc2.TabIndex = 36;
            this.cmbOrderAscDesc2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Run_Search);
            // 
            // cmbOrderBy4
            // 
            this.cmbOrderBy4.Enabled = false;
            this.cmbOrderBy4.FormattingEnabled = true;
            this.cmbOrderBy4.Location = new System.Drawing.Point(9, 133);
            this.cmbOrderBy4.Name = "cmbOrderBy4";
            this.cmbOrderBy4.Size = new System.Drawing.Size(127, 21);
            this.cmbOrderBy4.TabIndex = 34;
            this.cmbOrderBy4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Run_Search);
            // 
            // cmbOrderBy5
            // 
            this.cmbOrderBy5.Enabled = false;
            this.cmbOrderBy5.FormattingEnabled = true;
            this.cmbOrderBy5.Location = new System.Drawing.Point(9, 160);
            this.cmbOrderBy5.Name = "cmbOrderBy5";
            this.cmbOrderBy5.Size = new System.Drawing.Size(127, 21);
            this.cmbOrderBy5.TabIndex = 35;
            this.cmbOrderBy5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Run_Search);
            // 
            // nmrOrderby
            // 
            this.nmrOrderby.Location = new System.Drawing.Point(169, 26);
            this.nmrOrderby.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nmrOrderby.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmrOrderby.Name = "nmrOrderby";
            this.nmrOrderby.Size = new System.Drawing.Size(40, 20);
            this.nmrOrderby.TabIndex = 28;
            this.nmrOrderby.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmrOrderby.ValueChanged += new System.EventHandler(this.nmrOrderby_ValueChanged);
            // 
            // grpColumns
            // 
            this.grpColumns.Controls.Add(this.chklstSelColumns);
            this.grpColumns.Location = new System.Drawing.Point(775, 19);
            this.grpColumns.Name = "grpColumns";
            this.grpColumns.Size = new System.Drawing.Size(196, 196);
            this.grpColumns.TabIndex = 36;
            this.grpColumns.TabStop = false;
            this.grpColumns.Text = "Columns to search in";
            // 
            // chklstSelColumns
            // 
            this.chklstSelColumns.CheckOnClick = true;
            this.chklstSelColumns.FormattingEnabled = true;
            this.chklstSelColumns.Location = new System.Drawing.Point(7, 20);
            this.chklstSelColumns.Name = "chklstSelColumns";
            this.chklstSelColumns.Size = new System.Drawing.Size(183, 169);
            this.chklstSelColumns.TabIndex = 0;
            this.chklstSelColumns.SelectedIndexChanged += new System.EventHandler(this.chklstSelColumns_SelectedIndexChanged);
            // 
            // Search_Printer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(983, 613);
            this.Controls.Add(this.grpColumns);
            this.Controls.Add(this.grpOrderBy);
            this.Controls.Add(this.grpConditions);
            this.Controls.Add(this.lstResult);
            this.Controls.Add(this.btnSearch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximumSize = new System.Drawing.Size(989, 637);
            this.MinimumSize = new System.Drawing.Size(989, 637);
            this.Name = "Search_Printer";
            this.Text = "Search_Printer";
            this.Load += new System.EventHandler(this.Search_Printer_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Run_Search);
            ((System.ComponentModel.ISupportInitialize)(this.nmrcond)).EndInit();
            this.grpConditions.ResumeLayout(false);
            this.grpConditions.PerformLayout();
            this.grpOrderBy.ResumeLayout(false);
            this.grpOrderBy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrOrderby)).EndInit();
            this.grpColumns.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ComboBox cmbColumn1;
        private System.Windows.Forms.Label lblCond1;
        private System.Windows.Forms.ComboBox cmbOperand1;
        private System.Windows.Forms.TextBox txtValue1;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ListView lstResult;
        private System.Windows.Forms.TextBox txtValue2;
        private System.Windows.Forms.ComboBox cmbOperand2;
        private System.Windows.Forms.Label lblCond2;
        private System.Windows.Forms.ComboBox cmbColumn2;
        private System.Windows.Forms.TextBox txtValue3;
        private System.Windows.Forms.ComboBox cmbOperand3;
        private System.Windows.Forms.Label lblCond3;
        private System.Windows.Forms.ComboBox cmbColumn3;
        private System.Windows.Forms.TextBox txtValue4;
        private System.Windows.Forms.ComboBox cmbOperand4;
        private System.Windows.Forms.Label lblCond4;
        private System.Windows.Forms.ComboBox cmbColumn4;
        private System.Windows.Forms.TextBox txtValue5;
        private System.Windows.Forms.ComboBox cmbOperand5;
        private System.Windows.Forms.Label lblCond5;
        private System.Windows.Forms.ComboBox cmbColumn5;
        private System.Windows.Forms.NumericUpDown nmrcond;
        private System.Windows.Forms.Label lblneverchanges1;
        private System.Windows.Forms.ComboBox cmbOrderBy1;
        private System.Windows.Forms.ComboBox cmbOrderBy2;
        private System.Windows.Forms.ComboBox cmbOrderBy3;
        private System.Windows.Forms.ComboBox cmbOrderAscDesc1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grpConditions;
        private System.Windows.Forms.GroupBox grpOrderBy;
        private System.Windows.Forms.ComboBox cmbOrderBy4;
        private System.Windows.Forms.ComboBox cmbOrderBy5;
        private System.Windows.Forms.NumericUpDown nmrOrderby;
        private System.Windows.Forms.ComboBox cmbOrderAscDesc5;
        private System.Windows.Forms.ComboBox cmbOrderAscDesc4;
        private System.Windows.Forms.ComboBox cmbOrderAscDesc3;
        private System.Windows.Forms.ComboBox cmbOrderAscDesc2;
        private System.Windows.Forms.GroupBox grpColumns;
        private System.Windows.Forms.CheckedListBox chklstSelColumns;
    }
}
