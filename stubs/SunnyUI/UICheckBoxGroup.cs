// Stand-in for the SunnyUI control library (not served by any registry here),
// written from the project's callers: only the members the tree uses exist.

using System.Collections.Generic;
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>
    /// A group box showing one CheckBox per item of Items (rebuilt whenever Items change,
    /// keeping the states of the items still there). Indexes outside the items are ignored
    /// by SetItemCheckState and read as unchecked by GetItemCheckState.
    /// </summary>
    public class UICheckBoxGroup : GroupBox
    {
        private readonly FlowLayoutPanel panel;
        private readonly List<CheckBox> boxes = new List<CheckBox>();

        public UICheckBoxGroup()
        {
            panel = new FlowLayoutPanel();
            panel.Dock = DockStyle.Fill;
            panel.AutoScroll = true;
            Controls.Add(panel);
            Items = new UIObjectCollection();
            Items.Changed += (s, e) => RebuildBoxes();
        }

        public UIObjectCollection Items { get; private set; }

        public void SelectAll()
        {
            foreach (CheckBox box in boxes)
                box.Checked = true;
        }

        public void SetItemCheckState(int index, bool isChecked)
        {
            if (index >= 0 && index < boxes.Count)
                boxes[index].Checked = isChecked;
        }

        public bool GetItemCheckState(int index)
        {
            return index >= 0 && index < boxes.Count && boxes[index].Checked;
        }

        private void RebuildBoxes()
        {
            List<bool> states = new List<bool>();
            foreach (CheckBox old in boxes)
            {
                states.Add(old.Checked);
                panel.Controls.Remove(old);
                old.Dispose();
            }
            boxes.Clear();
            panel.SuspendLayout();
            for (int i = 0; i < Items.Count; i++)
            {
                CheckBox box = new CheckBox();
                box.AutoSize = true;
                box.Text = Items[i] == null ? "" : Items[i].ToString();
                box.Checked = i < states.Count && states[i];
                boxes.Add(box);
                panel.Controls.Add(box);
            }
            panel.ResumeLayout();
        }
    }
}
