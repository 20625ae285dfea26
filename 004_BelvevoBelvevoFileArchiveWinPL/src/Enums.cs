namespace Belvevo.BelvevoFileArchive.WinPL
{
    /// <summary>
    /// How a panel's objects relate to the form's root objects, as each generated panel reports it.
    /// </summary>
    public enum Cardinality
    {
        Master,
        Many,
        OneToOne,
        Children,
        ParentRelated
    }

    /// <summary>
    /// Which view of an entity panel is shown: the form layout, or the grid control with its grid
    /// view or its card view.
    /// </summary>
    public enum ViewMode
    {
        FormView,
        ManyColumnFormView,
        GridView,
        CardView
    }
}
