/*
 * Combo form of the input group box: a drop-down list that accepts only its own entries, in a box
 * 51 pixels high with the list at y 18 and the buttons at y 16.
 */
using System.Windows.Forms;

namespace VELSATO.Controls
{
    /// <summary>
    /// Input group box with a drop-down list (ComboItems). SelectedIdx -1 and a SelectedName not
    /// in the list both mean no selection.
    /// </summary>
    public class EingabeComboGroupBox : EingabeGroupBox
    {
        private ComboBox cmbValue = new ComboBox();

        public EingabeComboGroupBox()
        {
            cmbValue.DropDownStyle = ComboBoxStyle.DropDownList;
            PlaceValueField(cmbValue, 51, 18, 16);
        }

        public string[] ComboItems
        {
            get
            {
                string[] items = new string[cmbValue.Items.Count];
                // The getter returns a copy, so changing the array leaves the list alone; the
                // setter replaces every entry.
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
            // IndexOf gives -1 for a name that is not in the list, which clears the selection;
            // with items A and B, setting "B" selects index 1.
            set { cmbValue.SelectedIndex = cmbValue.Items.IndexOf(value); }
        }
    }
}
