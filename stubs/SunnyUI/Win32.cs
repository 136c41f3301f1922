// Stand-in for the SunnyUI control library (not served by any registry here),
// written from the project's callers: only the members the tree uses exist.
// The tree imports Sunny.UI.Win32 (FormMain.7.cs, BasicData.4.cs) but uses nothing from it;
// this empty internal type only makes the namespace exist.

namespace Sunny.UI.Win32
{
    internal static class NamespaceMarker
    {
    }
}
