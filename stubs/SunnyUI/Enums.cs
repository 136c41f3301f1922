// Stand-in for the SunnyUI control library (not served by any registry here),
// written from the project's callers: only the members the tree uses exist.

namespace Sunny.UI
{
    /// <summary>Theme of a control. The tree only sets UIStyle.Custom.</summary>
    public enum UIStyle
    {
        Custom
    }

    /// <summary>Fill style of a group box. The tree only sets UIFillStyle.Empty.</summary>
    public enum UIFillStyle
    {
        Empty
    }
}
