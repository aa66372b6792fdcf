namespace ControllerServiceModel.Datastore;

/// <summary>
/// Kinds of entity counter. The upper-case names are aliases.
/// </summary>
public enum EntityCountersType
{
    /// <summary>AECP command timeouts.</summary>
    AecpTimeouts,
    /// <summary>AECP command timeouts.</summary>
    ENTITY_COUNTERS_TYPE_AECP_TIMEOUT = AecpTimeouts,
    /// <summary>AECP command retries.</summary>
    AecpRetries,
    /// <summary>AECP command retries.</summary>
    ENTITY_COUNTERS_TYPE_AECP_RETRY = AecpRetries,
}
