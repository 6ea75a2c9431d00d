using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELSATO.Controls
{
    /// <summary>
    /// Group box captioned ValueName with a drop-down list (ComboItems) and a Read and a Save
    /// button. SelectedIdx -1 and a SelectedName not in the list both mean no selection.
    /// </summary>
    public class EingabeComboGroupBox : UserControl
    {
        private GroupBox grpValue = new GroupBox();
        private ComboBox cmbValue = new ComboBox();
        private Button btnRead = new Button();
        private Button btnSave = new Button();

        public event EventHandler Read_Click;
        public event EventHandler Save_Click;

        //**********************************************************************
        public EingabeComboGroupBox()
        {
            Size = new Size(361, 51);
            grpValue.Dock = DockStyle.Fill;
            cmbValue.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbValue.SetBounds(6, 18, 193, 21);
            cmbValue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btnRead.SetBounds(203, 16, 75, 23);
            btnSave.SetBounds(280, 16, 75, 23);
            btnRead.Anchor = btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnRead.Text = "Read";
            btnSave.Text = "Save";
            btnRead.Click += delegate(object sender, EventArgs e) { if (Read_Click != null) Read_Click(this, e); };
            btnSave.Click += delegate(object sender, EventArgs e) { if (Save_Click != null) Save_Click(this, e); };
            grpValue.Controls.AddRange(new Control[] { cmbValue, btnRead, btnSave });
            Controls.Add(grpValue);
        }

        public string ValueName
        {
            get { return grpValue.Text; }
            set { grpValue.Text = value; }
        }

        public string[] ComboItems
        {
            get
            {
                string[] items = new string[cmbValue.Items.Count];
                cmbValue.Items.CopyTo(items, 0);
                return items;
            }
            set
            {
                cmbValue.Items.Clear();
                cmbValue.Items.AddRange(value);
            }
        }

        public int SelectedIdx
        {
            get { return cmbValue.SelectedIndex; }
            set { cmbValue.SelectedIndex = value; }
        }

        public string SelectedName
        {
            get { return cmbValue.SelectedIndex < 0 ? "" : cmbValue.Items[cmbValue.SelectedIndex].ToString(); }
            set { cmbValue.SelectedIndex = cmbValue.Items.IndexOf(value); }
        }
    }
}
