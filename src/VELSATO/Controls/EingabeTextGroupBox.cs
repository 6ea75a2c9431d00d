using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELSATO.Controls
{
    /// <summary>
    /// Group box captioned ValueName with one text field (ValueText) and a Read and a Save
    /// button. The button clicks are passed on as Read_Click and Save_Click.
    /// </summary>
    public class EingabeTextGroupBox : UserControl
    {
        private GroupBox grpValue = new GroupBox();
        private TextBox txtValue = new TextBox();
        private Button btnRead = new Button();
        private Button btnSave = new Button();
        private bool _ShowReadButton = true;
        private bool _ShowSaveButton = true;

        public event EventHandler Read_Click;
        public event EventHandler Save_Click;

        //**********************************************************************
        public EingabeTextGroupBox()
        {
            Size = new Size(361, 48);
            grpValue.Dock = DockStyle.Fill;
            txtValue.SetBounds(6, 17, 193, 20);
            txtValue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btnRead.SetBounds(203, 15, 75, 23);
            btnSave.SetBounds(280, 15, 75, 23);
            btnRead.Anchor = btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnRead.Text = "Read";
            btnSave.Text = "Save";
            btnRead.Click += delegate(object sender, EventArgs e) { if (Read_Click != null) Read_Click(this, e); };
            btnSave.Click += delegate(object sender, EventArgs e) { if (Save_Click != null) Save_Click(this, e); };
            grpValue.Controls.AddRange(new Control[] { txtValue, btnRead, btnSave });
            Controls.Add(grpValue);
        }

        public string ValueName
        {
            get { return grpValue.Text; }
            set { grpValue.Text = value; }
        }

        public string ValueText
        {
            get { return txtValue.Text; }
            set { txtValue.Text = value; }
        }

        public string ButtonReadText
        {
            get { return btnRead.Text; }
            set { btnRead.Text = value; }
        }

        public string ButtonSaveText
        {
            get { return btnSave.Text; }
            set { btnSave.Text = value; }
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
