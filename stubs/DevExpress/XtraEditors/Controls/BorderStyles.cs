// Stand-in for DevExpress.XtraEditors.Controls.BorderStyles, mapped by the WinForms PanelControl onto
// System.Windows.Forms.BorderStyle.
namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        /// <summary>A single-line border.</summary>
        Default,
        NoBorder
    }
}
