using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELSATO.Controls
{
    /// <summary>
    /// Page for the card collector on the peripheral tab. PortName only names the port (any text
    /// the port list holds); setting it opens nothing.
    /// </summary>
    public class KYT_CardCollector : UserControl
    {
        private GroupBox grpCollector = new GroupBox();

        //**********************************************************************
        public KYT_CardCollector()
        {
            grpCollector.Dock = DockStyle.Fill;
            Controls.Add(grpCollector);
            PortName = "COM1";
        }

        private string _PortName;
        public string PortName
        {
            get { return _PortName; }
            set
            {
                _PortName = value;
                grpCollector.Text = "Card collector (" + value + ")";
            }
        }
    }
}
