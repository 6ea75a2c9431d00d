/*
 * Dialog that collects an OUI and the first and last device part of a MAC range, passes them to
 * TableActions.Add_MACRange and reports the result in a message box. While the range is added, the
 * progress bar follows the percent values the table code reports. Success closes the dialog with
 * OK; an exception shows its message and leaves the dialog open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PrisaTix
{
    /// <summary>
    /// Asks for the OUI and the first and last device part of a MAC address range and writes the
    /// range into the MAC table.
    /// </summary>
    public class AddMACRange : Form
    {
        private TextBox txtOUI = new TextBox();
        private TextBox txtFirstAddress = new TextBox();
        private TextBox txtLastAddress = new TextBox();
        private ProgressBar prgAdd = new ProgressBar();
        private Button btnAdd = new Button();
        private Button btnCancel = new Button();

        public AddMACRange()
        {
            string[] captions = { "OUI (6 hex digits)", "First address (6 hex digits)", "Last address (6 hex digits)" };
            TextBox[] boxes = { txtOUI, txtFirstAddress, txtLastAddress };
            // The rows sit 30 pixels apart, so the boxes land at y 12, 42 and 72 with each label 3
            // pixels lower; every box takes at most six characters and turns them to upper case as
            // they are typed.
            for (int i = 0; i < boxes.Length; i++)
            {
                Controls.Add(new Label { Text = captions[i], Location = new Point(12, 15 + i * 30), Size = new Size(170, 20) });
                boxes[i].Location = new Point(190, 12 + i * 30);
                boxes[i].MaxLength = 6;
                boxes[i].CharacterCasing = CharacterCasing.Upper;
                Controls.Add(boxes[i]);
            }
            prgAdd.Location = new Point(12, 105);
            prgAdd.Size = new Size(278, 20);
            btnAdd.Text = "Add";
            btnAdd.Location = new Point(134, 135);
            btnAdd.Click += btnAdd_Click;
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(215, 135);
            // This button carries DialogResult.Cancel and is also the CancelButton, so a click or
            // Escape closes a modally shown dialog without calling the table code.
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { prgAdd, btnAdd, btnCancel });
            Text = "Add Range of MAC Addresses";
            ClientSize = new Size(302, 170);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            AcceptButton = btnAdd;
            CancelButton = btnCancel;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            TableActions ta = new TableActions();
            // Add_MACRange raises ProgressChanged without a null check.
            ta.ProgressChanged += delegate(int percent) { prgAdd.Value = percent; };
            try
            {
                // The arguments go first address, last address, OUI, which is not the order of the
                // boxes on the form.
                ta.Add_MACRange(txtFirstAddress.Text, txtLastAddress.Text, txtOUI.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            // Each end is shown as the OUI followed by the device part, so OUI 00A0B1 and first
            // address 000010 print as 00A0B1000010.
            MessageBox.Show("MAC addresses " + txtOUI.Text + txtFirstAddress.Text + " to " + txtOUI.Text + txtLastAddress.Text + " added");
            DialogResult = DialogResult.OK;
        }
    }
}
