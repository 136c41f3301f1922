// Stand-in for the SunnyUI control library (not served by any registry here),
// written from the project's callers: only the members the tree uses exist.

using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIGroupBox : GroupBox
    {
        public UIGroupBox()
        {
            // The designer sets BackColor = Color.Transparent.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public Color FillColor { get; set; }
        public Color FillColor2 { get; set; }
        public UIFillStyle FillStyle { get; set; }
        public Color RectColor { get; set; }
        public int Radius { get; set; }
        public bool ShowShadow { get; set; }
        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }
        public ContentAlignment TextAlignment { get; set; }
    }
}
