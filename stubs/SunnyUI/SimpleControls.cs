// Stand-in for the SunnyUI control library (not served by any registry here),
// written from the project's callers: only the members the tree uses exist.

using System.ComponentModel;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIButton : Button
    {
        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }
    }

    public class UISymbolButton : Button
    {
    }

    public class UIPanel : Panel
    {
    }

    public class UILabel : Label
    {
    }

    public class UITabControl : TabControl
    {
    }

    public class UISplitContainer : SplitContainer
    {
    }

    public class UIContextMenuStrip : ContextMenuStrip
    {
        public UIContextMenuStrip()
        {
        }

        // FormMain.Designer.cs creates its menus with the form's components container.
        public UIContextMenuStrip(IContainer container) : base(container)
        {
        }
    }

    public class UIRichTextBox : RichTextBox
    {
    }

    /// <summary>Summary footer of a grid. The tree creates one and never uses it.</summary>
    public class UIDataGridViewFooter : Panel
    {
    }
}
