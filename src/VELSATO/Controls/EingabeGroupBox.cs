using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELSATO.Controls
{
    /// <summary>
    /// Common part of the input group boxes: a group box captioned ValueName holding the value
    /// field of the subclass and a Read and a Save button. The button clicks are passed on as
    /// Read_Click and Save_Click.
    /// </summary>
    public abstract class EingabeGroupBox : UserControl
    {
        private GroupBox grpValue = new GroupBox();
        private Button btnRead = new Button();
        private Button btnSave = new Button();
        private bool _ShowReadButton = true;
        private bool _ShowSaveButton = true;

        public event EventHandler Read_Click;
        public event EventHandler Save_Click;

        /// <summary>Builds the box around the subclass's value field.</summary>
        protected void PlaceValueField(Control ValueField, int Height, int ValueTop, int ButtonTop)
        {
            Size = new Size(361, Height);
            grpValue.Dock = DockStyle.Fill;
            ValueField.SetBounds(6, ValueTop, 193, ValueField.Height);
            ValueField.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btnRead.SetBounds(203, ButtonTop, 75, 23);
            btnSave.SetBounds(280, ButtonTop, 75, 23);
            btnRead.Anchor = btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnRead.Text = "Read";
            btnSave.Text = "Save";
            btnRead.Click += delegate(object sender, EventArgs e) { if (Read_Click != null) Read_Click(this, e); };
            btnSave.Click += delegate(object sender, EventArgs e) { if (Save_Click != null) Save_Click(this, e); };
            grpValue.Controls.AddRange(new Control[] { ValueField, btnRead, btnSave });
            Controls.Add(grpValue);
        }

        protected Button ReadButton
        {
            get { return btnRead; }
        }

        protected Button SaveButton
        {
            get { return btnSave; }
        }

        public string ValueName
        {
            get { return grpValue.Text; }
            set { grpValue.Text = value; }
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
