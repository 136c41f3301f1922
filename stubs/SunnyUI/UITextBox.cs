// Stand-in for the SunnyUI control library (not served by any registry here),
// written from the project's callers: only the members the tree uses exist.

using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UITextBox : TextBox
    {
        public Color FillColor { get; set; }
        public Color RectColor { get; set; }
        public double Maximum { get; set; }
        public double Minimum { get; set; }
        public bool ShowText { get; set; }
        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public Size TextOffset { get; set; }
        public string Watermark { get; set; }
    }
}
