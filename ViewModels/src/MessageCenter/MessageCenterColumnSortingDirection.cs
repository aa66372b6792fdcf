namespace ViewModels.MessageCenter;

/// <summary>
/// Sort direction of the message center grid.
/// </summary>
public enum MessageCenterColumnSortingDirection
{
    Ascending,
    Descending
}
