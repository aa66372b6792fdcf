/*
 * Immutable settings for the message center grid. They hold four column widths defaulting to 120,
 * the sorted column index (default 0) and its direction (default descending), and a flag asking
 * the UI to apply the settings. Every method returns a new instance instead of changing this one.
 * WithColumnData, WithSortingData and SupressUiUpdate clear the flag, and only ScheduleUiUpdate
 * sets it, so a pending update survives only until the next change.
 */
namespace ViewModels.MessageCenter;

public class MessageCenterDisplayConfig
{
    public int SortedColumndIndex { get; init; }
    public bool UpdateUiOnChange { get; init; }
    /// <summary>
    /// One shared default for all four width initializers.
    /// </summary>
    static readonly double _defaultColumnWidth = 120;
    public double DateColumnWidth { get; init; } = _defaultColumnWidth;
    public double TimeColumnWidth { get; init; } = _defaultColumnWidth;
    public double LevelColumnWidth { get; init; } = _defaultColumnWidth;
    public double DeviceColumnWidth { get; init; } = _defaultColumnWidth;
    public MessageCenterColumnSortingDirection Direction { get; init; } = MessageCenterColumnSortingDirection.Descending;

    /// <summary>
    /// Sorting is copied from this instance. The result never carries a pending UI update, even if
    /// this instance did.
    /// </summary>
    public MessageCenterDisplayConfig WithColumnData(double dateColumnWidth,
        double timeColumnWidth,
        double levelColumnWidth,
        double deviceColumnWidth)
    {
        return new MessageCenterDisplayConfig
        {
            DateColumnWidth = dateColumnWidth,
            TimeColumnWidth = timeColumnWidth,
            LevelColumnWidth = levelColumnWidth,
            DeviceColumnWidth = deviceColumnWidth,
            SortedColumndIndex = this.SortedColumndIndex,
            Direction = Direction,
            UpdateUiOnChange = false,
        };
    }

    /// <summary>
    /// Widths are copied from this instance and only the sort column and direction are replaced. As
    /// with WithColumnData, the flag is reset.
    /// </summary>
    public MessageCenterDisplayConfig WithSortingData(int sortedColumndIndex, MessageCenterColumnSortingDirection sortingDirection)
    {
        return new MessageCenterDisplayConfig
        {
            DateColumnWidth = DateColumnWidth,
            TimeColumnWidth = TimeColumnWidth,
            LevelColumnWidth = LevelColumnWidth,
            DeviceColumnWidth = DeviceColumnWidth,
            SortedColumndIndex = sortedColumndIndex,
            Direction = sortingDirection,
            UpdateUiOnChange = false,
        };

    }

    /// <summary>
    /// Keeps every value and only sets the flag. For example, calling WithColumnData on the result
    /// gives UpdateUiOnChange false again.
    /// </summary>
    public MessageCenterDisplayConfig ScheduleUiUpdate()
    {
        return new MessageCenterDisplayConfig
        {
            DateColumnWidth = DateColumnWidth,
            TimeColumnWidth = TimeColumnWidth,
            LevelColumnWidth = LevelColumnWidth,
            DeviceColumnWidth = DeviceColumnWidth,
            SortedColumndIndex = this.SortedColumndIndex,
            Direction = Direction,
            UpdateUiOnChange = true,
        };
    }

    /// <summary>
    /// Keeps every value and only clears the flag.
    /// </summary>
    public MessageCenterDisplayConfig SupressUiUpdate()
    {
        return new MessageCenterDisplayConfig
        {
            DateColumnWidth = DateColumnWidth,
            TimeColumnWidth = TimeColumnWidth,
            LevelColumnWidth = LevelColumnWidth,
            DeviceColumnWidth = DeviceColumnWidth,
            SortedColumndIndex = this.SortedColumndIndex,
            Direction = Direction,
            UpdateUiOnChange = false,
        };
    }

}
