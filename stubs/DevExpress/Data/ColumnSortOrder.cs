// Stand-in for DevExpress.Data.ColumnSortOrder, for the WinForms lookup columns (stored only).
namespace DevExpress.Data
{
    public enum ColumnSortOrder
    {
        None
    }
}
