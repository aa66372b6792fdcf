namespace ViewModels.Services.Interfaces
{
    /// <summary>
    /// Stores the sorting of data grids by tag.
    /// </summary>
    public interface IDataGridDisplayService
    {
        /// <summary>
        /// The stored sorting of the grid, or null.
        /// </summary>
        SortColumnOption? GetSortingSetting(string tag);

        /// <summary>
        /// Stores the sorting of the grid.
        /// </summary>
        void SetSortingSetting(string tag, SortColumnOption? currentSorting);
    }
}
