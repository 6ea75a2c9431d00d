using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELSATO.Controls
{
    /// <summary>
    /// Group box captioned ValueName with a number field limited to MinValue..MaxValue and a Read
    /// and a Save button. A Value outside the limits is clamped to the nearer limit.
    /// </summary>
    public class EingabeNumberGroupBox : UserControl
    {
        private GroupBox grpValue = new GroupBox();
        private NumericUpDown numValue = new NumericUpDown();
        private Button btnRead = new Button();
        private Button btnSave = new Button();
        private bool _ShowReadButton = true;
        private bool _ShowSaveButton = true;

        public event EventHandler Read_Click;
        public event EventHandler Save_Click;

        //**********************************************************************
        public EingabeNumberGroupBox()
        {
            Size = new Size(361, 51);
            grpValue.Dock = DockStyle.Fill;
            numValue.SetBounds(6, 19, 193, 20);
            numValue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btnRead.SetBounds(203, 16, 75, 23);
            btnSave.SetBounds(280, 16, 75, 23);
            btnRead.Anchor = btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnRead.Text = "Read";
            btnSave.Text = "Save";
            btnRead.Click += delegate(object sender, EventArgs e) { if (Read_Click != null) Read_Click(this, e); };
            btnSave.Click += delegate(object sender, EventArgs e) { if (Save_Click != null) Save_Click(this, e); };
            grpValue.Controls.AddRange(new Control[] { numValue, btnRead, btnSave });
            Controls.Add(grpValue);
        }

        public string ValueName
        {
            get { return grpValue.Text; }
            set { grpValue.Text = value; }
        }

        // NumericUpDown moves the other limit along when a limit passes it.
        public int MaxValue
        {
            get { return (int)numValue.Maximum; }
            set { numValue.Maximum = value; }
        }

        public int MinValue
        {
            get { return (int)numValue.Minimum; }
            set { numValue.Minimum = value; }
        }

        public short Value
        {
            get { return (short)numValue.Value; }
            set { numValue.Value = Math.Max(numValue.Minimum, Math.Min(numValue.Maximum, value)); }
        }

        public bool ShowReadButton
        {
            get { return _ShowReadButton; }
            set { _ShowReadButton = btnRead.Visible = value; }
        }

        public bool ShowSaveButton
        {
            get { return _ShowSaveButton; }
            set { _ShowSaveButton = btnSave.Visible = value; }
        }
    }
}
