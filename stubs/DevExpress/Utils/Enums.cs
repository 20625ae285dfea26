// Stand-in for the DevExpress.Utils enums (DefaultBoolean, EditorShowMode, FormatType, HorzAlignment, Locations),
// built for plain WinForms controls. Only the members the desktop program uses.
namespace DevExpress.Utils
{
    /// <summary>A three-state flag: Default leaves the decision to the control.</summary>
    public enum DefaultBoolean
    {
        Default,
        True,
        False
    }

    /// <summary>When a grid cell editor opens: Default = on a keystroke or F2; MouseUp = also on a click on the current cell.</summary>
    public enum EditorShowMode
    {
        Default,
        MouseUp
    }

    /// <summary>How a lookup column formats its values (stored only).</summary>
    public enum FormatType
    {
        None
    }

    public enum HorzAlignment
    {
        Default,
        Near,
        Center
    }

    /// <summary>Where a layout item draws its text relative to its control.</summary>
    public enum Locations
    {
        Default,
        Left,
        Top
    }
}
