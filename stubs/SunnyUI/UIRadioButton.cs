// Stand-in for the SunnyUI control library (not served by any registry here),
// written from the project's callers: only the members the tree uses exist.

using System;
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>
    /// Radio button. When it becomes checked, the other radio buttons of the same parent are
    /// unchecked first (each raising its own events); then it raises ValueChanged(sender, value)
    /// followed by CheckedChanged. A user click or setting Checked does this, only on a change.
    /// </summary>
    public class UIRadioButton : RadioButton
    {
        public delegate void OnValueChanged(object sender, bool value);

        public event OnValueChanged ValueChanged;

        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && Parent != null)
            {
                foreach (Control sibling in Parent.Controls)
                {
                    RadioButton other = sibling as RadioButton;
                    if (other != null && other != this && other.AutoCheck && other.Checked)
                        other.Checked = false;
                }
            }
            ValueChanged?.Invoke(this, Checked);
            base.OnCheckedChanged(e);
        }
    }
}
