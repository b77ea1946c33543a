// Stand-in for the DotNetMagic WinForms UI library (commercial, not available here).
// Written from the calls the project makes; only the members that the code uses.
// This file: the visual style enum, and the Menus and Forms namespaces that callers import
// but take nothing from.
namespace Crownwood.DotNetMagic.Common
{
    /// <summary>Look of the controls; the stand-in draws plain WinForms controls for every value.</summary>
    public enum VisualStyle
    {
        Plain,
        Flat
    }
}

namespace Crownwood.DotNetMagic.Menus
{
    /// <summary>Keeps the namespace present for the callers' using directives.</summary>
    public static class MenusPlaceholder { }
}

namespace Crownwood.DotNetMagic.Forms
{
    /// <summary>Keeps the namespace present for the callers' using directives.</summary>
    public static class FormsPlaceholder { }
}
