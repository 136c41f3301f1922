// Stand-in for the SunnyUI control library (not served by any registry here),
// written from the project's callers: only the members the tree uses exist.

using System;
using System.Collections.Generic;

namespace Sunny.UI
{
    /// <summary>Items of UIRadioButtonGroup and UICheckBoxGroup; the owner redraws on change.</summary>
    public class UIObjectCollection
    {
        private readonly List<object> items = new List<object>();

        internal event EventHandler Changed;

        public object this[int index]
        {
            get { return items[index]; }
        }

        public int Count
        {
            get { return items.Count; }
        }

        public int Add(object item)
        {
            items.Add(item);
            OnChanged();
            return items.Count - 1;
        }

        public void AddRange(object[] newItems)
        {
            items.AddRange(newItems);
            OnChanged();
        }

        public void Clear()
        {
            items.Clear();
            OnChanged();
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
