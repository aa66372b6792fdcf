/*
 * Immutable snapshot of a clock domain's name, leader role and media-stream lock; the
 * parameterless constructor yields an empty name, Unknown role and no lock.
 */
namespace ViewModels.CommonObservables;

public class ClockDomainState
{
    public ClockDomainState()
    {
        Name = string.Empty;
        LeaderState = ClockDomainLeaderState.Unknown;        
    }
    public ClockDomainState(string name, ClockDomainLeaderState state, bool isLockedToMediaStream)
    {
        Name = name;
        LeaderState = state;
        IsLockedToMediaStream = isLockedToMediaStream;
    }

    public string Name { get; }
    public ClockDomainLeaderState LeaderState { get; }
    public bool IsLockedToMediaStream { get; }
}
