/*
 * Edits one byte as eight check boxes, where box i stands for bit i (value 1 << i). Bits builds
 * the byte from the boxes. When Bits is set, it ticks the boxes while _Setting is raised, which
 * keeps the per-box handlers quiet. EP_DefinitionBits makes Bits public. Send and Read clicks are
 * passed on with the control as sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PrisaTix
{
    /// <summary>
    /// One check box a bit of a printer definition byte, with a Send and a Read button
    /// (ShowButtons). Data_Changed is raised only when a box is changed, not when the byte is set.
    /// </summary>
    public class EP_DefinitionBitsBase : UserControl
    {
        private CheckBox[] chkBits = new CheckBox[8];
        private Button btnSend = new Button();
        private Button btnRead = new Button();
        private bool _Setting;
        private bool _ShowButtons = true;

        public event EventHandler Send_Click;
        public event EventHandler Read_Click;
        public event EventHandler Data_Changed;

        //**********************************************************************
        public EP_DefinitionBitsBase()
        {
            for (int i = 0; i < 8; i++)
            {
                chkBits[i] = new CheckBox();
                chkBits[i].Text = "Bit " + i;
                // Boxes 0 to 3 form the left column and boxes 4 to 7 the right one, 124 pixels
                // over, with rows 22 pixels apart; bit 5 therefore lands at x 130, y 26.
                chkBits[i].SetBounds(6 + (i / 4) * 124, 4 + (i % 4) * 22, 120, 20);
                chkBits[i].CheckedChanged += delegate(object sender, EventArgs e)
                {
                    if (!_Setting && Data_Changed != null)
                        Data_Changed(this, e);
                };
                Controls.Add(chkBits[i]);
            }
            btnSend.Text = "Send";
            btnRead.Text = "Read";
            btnSend.Anchor = btnRead.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnSend.Click += delegate(object sender, EventArgs e) { if (Send_Click != null) Send_Click(this, e); };
            btnRead.Click += delegate(object sender, EventArgs e) { if (Read_Click != null) Read_Click(this, e); };
            Size = new Size(361, 113);
            btnSend.SetBounds(277, 4, 75, 23);
            btnRead.SetBounds(277, 31, 75, 23);
            Controls.Add(btnSend);
            Controls.Add(btnRead);
        }

        protected byte Bits
        {
            get
            {
                byte bits = 0;
                // Ticked boxes 0 and 3, for example, give 1 | 8 = 9.
                for (int i = 0; i < 8; i++)
                    if (chkBits[i].Checked)
                        bits |= (byte)(1 << i);
                return bits;
            }
            set
            {
                _Setting = true;
                for (int i = 0; i < 8; i++)
                    chkBits[i].Checked = (value & (1 << i)) != 0;
                _Setting = false;
            }
        }

        public bool ShowButtons
        {
            get { return _ShowButtons; }
            // The chained assignment sets both buttons' Visible and stores the same value in
            // _ShowButtons.
            set { _ShowButtons = btnSend.Visible = btnRead.Visible = value; }
        }
    }

    public class EP_DefinitionBits : EP_DefinitionBitsBase
    {
        public byte PrinterDefinitionBits
        {
            get { return Bits; }
            set { Bits = value; }
        }
    }
}
