/*
 * Passes navigation requests on to subscribers. Each request is first reported to analytics and
 * then raised as NavigationRequested. Requests from the message center are reported by message
 * type, and all others by origin and target place.
 */
using System;
using Model.Analytics;
using Sentry;

namespace ViewModels.Navigation;

public class NavigationService(IAnalyticsService analyticsService) : INavigationService
{
    private readonly IAnalyticsService _analyticsService = analyticsService;
    public event EventHandler<NavigationRequestedEventArgs>? NavigationRequested;

    public void Navigate(NavigationRequest request)
    {
        ReportAnalytics(request);
        NavigationRequested?.Invoke(this, new NavigationRequestedEventArgs(request));
    }

    private void ReportAnalytics(NavigationRequest request)
    {
        if (request.OriginPlace == ApplicationPlace.MessageCenter)
        {
            // Without a message type, the analytics report is skipped and only an info event goes
            // to Sentry. The navigation itself still happens.
            if (request.MessageCenterMessageType == null)
            {
                SentrySdk.CaptureMessage("Analytics report for navigation failed because no messageType was provided while message origin was MessageCenter.", SentryLevel.Info);
                return;
            }
            _analyticsService.ReportMessageCenterNavigation(request.MessageCenterMessageType.Value);
        }
        else {
            _analyticsService.ReportNavigation(request.OriginPlace, request.TargetPlace);
        }
    }
}
