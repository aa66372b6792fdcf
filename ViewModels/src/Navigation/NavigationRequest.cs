using Model.Analytics;
using Communication.Interfaces.MessageCenter;

namespace ViewModels.Navigation;

/// <param name="OriginPlace">Where the navigation was triggered from. Used for analytics.</param>
/// <param name="TargetPlace">Where the user should be navigated to.</param>
public record NavigationRequest(ApplicationPlace OriginPlace, ApplicationPlace TargetPlace)
{
    /// <summary>
    /// Declared get-only, so a with-expression cannot change the target place.
    /// </summary>
    public ApplicationPlace TargetPlace { get; } = TargetPlace;

    /// <summary>
    /// Also get-only, so with-expressions cannot rewrite the origin that analytics reports.
    /// </summary>
    public ApplicationPlace OriginPlace { get; } = OriginPlace;

    /// <summary>
    /// An <see cref="EntityStream"/> by which a navigation should highlight or select a particular talker output stream.
    /// Should be used when routing tab should be shown.
    /// </summary>
    public EntityStream? TargetTalkerStream { get; init; }

    /// <summary>
    /// An <see cref="EntityStream"/> by which a navigation should highlight or select a particular listener input stream.
    /// Should be used when routing tab should be shown.
    /// </summary>
    public EntityStream? TargetListenerStream { get; init; }

    /// <summary>
    /// Read only when OriginPlace is MessageCenter. If it is null then, NavigationService skips the
    /// analytics report and sends a Sentry message instead. None of the factories set it, so set it
    /// through init when the origin is MessageCenter.
    /// </summary>
    public NotificationType? MessageCenterMessageType { get; init; }


    /// <param name="originPlace">Where the navigation was triggered from. Used for analytics.</param>
    /// <param name="entityId">EntityId of a device containing the target talker output stream.</param>
    /// <param name="streamIndex">Index of the target talker output stream</param>
    public static NavigationRequest RoutingTabShowTalkerStream(ApplicationPlace originPlace, ulong entityId, ushort streamIndex)
    {
        // Only the talker stream is set; TargetListenerStream stays null.
        return new NavigationRequest(originPlace, ApplicationPlace.RoutingTalkers)
        {
            TargetTalkerStream = new EntityStream(entityId, streamIndex)
        };
    }

    /// <param name="originPlace">Where the navigation was triggered from. Used for analytics.</param>
    /// <param name="entityId">EntityId of a device containing the target listener input stream.</param>
    /// <param name="streamIndex">Index of the target listener input stream</param>
    public static NavigationRequest RoutingTabShowListenerStream(ApplicationPlace originPlace, ulong entityId, ushort streamIndex)
    {
        // Only the listener stream is set; TargetTalkerStream stays null.
        return new NavigationRequest(originPlace, ApplicationPlace.RoutingListeners)
        {
            TargetListenerStream = new EntityStream(entityId, streamIndex)
        };
    }

    /// <param name="originPlace">Where the navigation was triggered from. Used for analytics.</param>
    public static NavigationRequest DevicesTabShow(ApplicationPlace originPlace)
    {
        // Plain tab switches carry no stream target, so nothing is highlighted or selected.
        return new NavigationRequest(originPlace, ApplicationPlace.Devices);
    }

    /// <param name="originPlace">Where the navigation was triggered from. Used for analytics.</param>
    public static NavigationRequest NetworkTabShow(ApplicationPlace originPlace)
    {
        return new NavigationRequest(originPlace, ApplicationPlace.Network);
    }

    /// <param name="originPlace">Where the navigation was triggered from. Used for analytics.</param>
    public static NavigationRequest OverviewTabShow(ApplicationPlace originPlace)
    {
        return new NavigationRequest(originPlace, ApplicationPlace.Overview);
    }
}
