namespace ViewModels.CommonObservables;

/// <summary>
/// A device's role as media clock leader. IsOneOfALeader and IsGlobalLeader are other names of
/// Leader and OnlyDomainMemberLeader.
/// </summary>
public enum ClockDomainLeaderState
{
    Unknown,
    CannotBeALeader,
    CanBeALeader,
    /// <summary>Leader of one of several clock domains.</summary>
    Leader,
    /// <summary>Leader of the only clock domain.</summary>
    OnlyDomainMemberLeader,
    IsOneOfALeader = Leader,
    IsGlobalLeader = OnlyDomainMemberLeader
}
