using System.Windows.Forms;

namespace VELSATO.Controls
{
    /// <summary>
    /// Input group box with one text field (ValueText) and captions for its two buttons.
    /// </summary>
    public class EingabeTextGroupBox : EingabeGroupBox
    {
        private TextBox txtValue = new TextBox();

        public EingabeTextGroupBox()
        {
            PlaceValueField(txtValue, 48, 17, 15);
        }

        public string ValueText
        {
            get { return txtValue.Text; }
            set { txtValue.Text = value; }
        }

        public string ButtonReadText
        {
            get { return ReadButton.Text; }
            set { ReadButton.Text = value; }
        }

        public string ButtonSaveText
        {
            get { return SaveButton.Text; }
            set { SaveButton.Text = value; }
        }
    }
}
