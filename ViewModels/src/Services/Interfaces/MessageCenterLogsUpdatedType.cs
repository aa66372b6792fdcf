namespace ViewModels.Services.Interfaces
{
    /// <summary>
    /// What changed in the message center entries.
    /// </summary>
    public enum MessageCenterLogsUpdatedType
    {
        Added,
        Cleared,
        ResetCounter
    }
}
