namespace Belvevo.BelvevoFileArchive.WinPL
{
    /// <summary>
    /// How a search control is used: hosted by a search form, hosted by a popup to pick an
    /// entity object, or Edit.
    /// </summary>
    public enum SearchControlMode
    {
        FormSearch,
        SelectEntityObject,
        Edit
    }
}
