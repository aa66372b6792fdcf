/*
 * Immutable pair of a column index and a sort direction, both set in the constructor.
 */
namespace ViewModels.Services.Interfaces
{
    public class SortColumnOption
    {
        public SortColumnOption(int index, ColumnSortingDirection direction)
        {
            Index = index;
            Direction = direction;
        }

        public int Index { get; }

        public ColumnSortingDirection Direction { get; }
    }
}
