// Stand-in for the SunnyUI control library (not served by any registry here),
// written from the project's callers: only the members the tree uses exist.
// DataSource, ValueMember, DisplayMember, SelectedValue, SelectedValueChanged,
// SelectedIndex(Changed), Items and Text are ComboBox's own.

using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIComboBox : ComboBox
    {
        public int Radius { get; set; }
        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public string Watermark { get; set; }
    }
}
