namespace Communication.Dto.Counters;

/// <summary>
/// Error counters of an entity.
/// </summary>
public enum EntityCountersType
{
    AecpTimeout,
    AecpRetry
}
