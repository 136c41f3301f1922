// Stand-in for the SunnyUI control library (not served by any registry here),
// written from the project's callers: only the members the tree uses exist.

using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>Progress bar. Maximum is ProgressBar's; Value is clamped to [Minimum, Maximum].</summary>
    public class UIProcessBar : ProgressBar
    {
        public Color FillColor { get; set; }
        public int Radius { get; set; }
        public int Speed { get; set; }
        public new UIStyle Style { get; set; }
        public bool UseSelectable { get; set; }

        public new int Value
        {
            get { return base.Value; }
            set
            {
                base.Value = Math.Max(Minimum, Math.Min(Maximum, value));
                // Importers move the bar from a loop on the UI thread: paint now.
                if (IsHandleCreated)
                    Update();
            }
        }
    }
}
