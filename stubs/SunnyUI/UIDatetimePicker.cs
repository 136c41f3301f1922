// Stand-in for the SunnyUI control library (not served by any registry here),
// written from the project's callers: only the members the tree uses exist.

using System;
using System.Globalization;
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>
    /// Date and time picker. As in SunnyUI, Text is the value written as
    /// "yyyy-MM-dd HH:mm:ss" (the Clearing form puts dpST.Text / dpED.Text into SQL and
    /// centre requests), and setting Text parses it into Value.
    /// </summary>
    public class UIDatetimePicker : DateTimePicker
    {
        private const string TextFormat = "yyyy-MM-dd HH:mm:ss";

        public UIDatetimePicker()
        {
            Format = DateTimePickerFormat.Custom;
            CustomFormat = TextFormat;
        }

        public override string Text
        {
            get { return Value.ToString(TextFormat, CultureInfo.InvariantCulture); }
            set
            {
                DateTime parsed;
                if (DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsed))
                    Value = parsed;
            }
        }
    }
}
