/*
 * Lists why an entity's configuration is blocked, with the same names and numbers (0 to 6) as
 * EntityConfiguration.PendingReason.
 */
namespace DrasaZa
{
    public enum EntityConfigurationBlockedReason
    {
        None = 0,
        Offline,
        TalkerOffline,
        AcquiredByOther,
        BoundEntityAcquiredByOther,
        TalkerConfigPending,
        StreamIsRunning
    }
}
