using System;
using System.Windows.Forms;

namespace VELSATO.Controls
{
    /// <summary>
    /// Input group box with a number field limited to MinValue..MaxValue. A Value outside the
    /// limits is clamped to the nearer limit.
    /// </summary>
    public class EingabeNumberGroupBox : EingabeGroupBox
    {
        private NumericUpDown numValue = new NumericUpDown();

        public EingabeNumberGroupBox()
        {
            PlaceValueField(numValue, 51, 19, 16);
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
    }
}
