namespace ViewModels.Services.Interfaces
{
    /// <summary>
    /// Sort direction of a data grid column; stored by value in the settings file.
    /// </summary>
    public enum ColumnSortingDirection
    {
        Ascending,
        Descending
    }
}
