// Stand-in for the SunnyUI control library (not served by any registry here),
// written from the project's callers: only the members the tree uses exist.

using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>
    /// A group box showing one RadioButton per item of Items (rebuilt whenever Items change).
    /// SelectedIndex is -1 while nothing is chosen; as in SunnyUI, an index outside the items is
    /// ignored, and -1 clears the choice without an event. ValueChanged(sender, index, text) is
    /// raised only when the chosen index changes, by a click or by setting SelectedIndex.
    /// </summary>
    public class UIRadioButtonGroup : GroupBox
    {
        public delegate void OnValueChanged(object sender, int index, string text);

        public event OnValueChanged ValueChanged;

        private readonly FlowLayoutPanel panel;
        private readonly List<RadioButton> buttons = new List<RadioButton>();
        private int selectedIndex = -1;
        private bool quiet;

        public UIRadioButtonGroup()
        {
            panel = new FlowLayoutPanel();
            panel.Dock = DockStyle.Fill;
            panel.AutoScroll = true;
            Controls.Add(panel);
            Items = new UIObjectCollection();
            Items.Changed += (s, e) => RebuildButtons();
        }

        public UIObjectCollection Items { get; private set; }

        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < 0)
                {
                    quiet = true;
                    foreach (RadioButton button in buttons)
                        button.Checked = false;
                    quiet = false;
                    selectedIndex = -1;
                    return;
                }
                if (value >= buttons.Count)
                    return;
                // Button_CheckedChanged records the index and raises ValueChanged.
                buttons[value].Checked = true;
            }
        }

        private void RebuildButtons()
        {
            quiet = true;
            panel.SuspendLayout();
            foreach (RadioButton old in buttons)
            {
                panel.Controls.Remove(old);
                old.Dispose();
            }
            buttons.Clear();
            for (int i = 0; i < Items.Count; i++)
            {
                RadioButton button = new RadioButton();
                button.AutoSize = true;
                button.Text = Items[i] == null ? "" : Items[i].ToString();
                button.CheckedChanged += Button_CheckedChanged;
                buttons.Add(button);
                panel.Controls.Add(button);
            }
            if (selectedIndex >= buttons.Count)
                selectedIndex = -1;
            if (selectedIndex >= 0)
                buttons[selectedIndex].Checked = true;
            panel.ResumeLayout();
            quiet = false;
        }

        private void Button_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton button = (RadioButton)sender;
            if (quiet || !button.Checked)
                return;
            foreach (RadioButton other in buttons)
                if (other != button && other.Checked)
                    other.Checked = false;
            int index = buttons.IndexOf(button);
            if (index == selectedIndex)
                return;
            selectedIndex = index;
            ValueChanged?.Invoke(this, index, button.Text);
        }
    }
}
