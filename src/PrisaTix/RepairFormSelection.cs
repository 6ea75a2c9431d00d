/*
 * Dialog that lists the full paths of a set of files and returns the one picked. Setting FileInfos
 * refills the list and preselects the first entry. SelectedFileName maps the list index straight
 * back into _FileInfos, so list order and array order must match.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace PrisaTix
{
    /// <summary>
    /// Lets the user pick one of the given summary files; OK returns it as SelectedFileName.
    /// </summary>
    public class RepairFormSelection : Form
    {
        private readonly ListBox lstFiles = new ListBox { Dock = DockStyle.Fill };
        private FileInfo[] _FileInfos = new FileInfo[0];

        public FileInfo[] FileInfos
        {
            set
            {
                _FileInfos = value;
                lstFiles.Items.Clear();
                foreach (FileInfo info in value)
                    lstFiles.Items.Add(info.FullName);
                if (lstFiles.Items.Count > 0)
                    lstFiles.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Full path of the chosen file, or "" when none is chosen.
        /// </summary>
        public string SelectedFileName
        {
            // The stored FileInfo is read again rather than the list text, although both hold the
            // same full path.
            get { return lstFiles.SelectedIndex >= 0 ? _FileInfos[lstFiles.SelectedIndex].FullName : ""; }
        }

        public RepairFormSelection()
        {
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Button btnCancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            Text = "Zusammenfassung auswählen";
            ClientSize = new System.Drawing.Size(400, 250);
            Controls.Add(lstFiles);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            // A double-click closes the dialog with OK, like the OK button, but only while an
            // entry is selected.
            lstFiles.DoubleClick += (s, e) => { if (lstFiles.SelectedIndex >= 0) DialogResult = DialogResult.OK; };
        }
    }
}
