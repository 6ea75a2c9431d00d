using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VELSATO.Controls
{
    /// <summary>
    /// Manages sibling controls named in ManagedControls. FilterControls shows those whose name
    /// contains FilterPattern and hides the rest. With AlignControls the shown ones are stacked
    /// in their design order from the topmost design position, 6 pixels apart; with
    /// ChangeColorToParent they take the parent's BackColor.
    /// </summary>
    public class CtrlSteward : UserControl
    {
        private const int Gap = 6;
        private Dictionary<Control, int> _DesignTops = new Dictionary<Control, int>();

        private bool _AlignControls;
        public bool AlignControls
        {
            get { return _AlignControls; }
            set { _AlignControls = value; }
        }

        private bool _ChangeColorToParent;
        public bool ChangeColorToParent
        {
            get { return _ChangeColorToParent; }
            set { _ChangeColorToParent = value; }
        }

        private string _FilterPattern = "";
        public string FilterPattern
        {
            get { return _FilterPattern; }
            set { _FilterPattern = value; }
        }

        private string[] _ManagedControls = new string[0];
        public string[] ManagedControls
        {
            get { return _ManagedControls; }
            set { _ManagedControls = value; }
        }

        //**********************************************************************
        public void FilterControls()
        {
            if (Parent == null)
                return;
            List<Control> shown = new List<Control>();
            int top = int.MaxValue;
            foreach (string name in _ManagedControls)
            {
                Control ctrl = Parent.Controls[name];
                if (ctrl == null)
                    continue;
                // The first call keeps the design positions, later calls stack from them.
                if (!_DesignTops.ContainsKey(ctrl))
                    _DesignTops[ctrl] = ctrl.Top;
                top = Math.Min(top, _DesignTops[ctrl]);
                bool show = ctrl.Name.Contains(_FilterPattern);
                ctrl.Visible = show;
                if (show)
                    shown.Add(ctrl);
                if (_ChangeColorToParent)
                    ctrl.BackColor = Parent.BackColor;
            }
            if (!_AlignControls)
                return;
            shown.Sort(delegate(Control a, Control b) { return _DesignTops[a].CompareTo(_DesignTops[b]); });
            foreach (Control ctrl in shown)
            {
                ctrl.Top = top;
                top += ctrl.Height + Gap;
            }
        }
    }
}
