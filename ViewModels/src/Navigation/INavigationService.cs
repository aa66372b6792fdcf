using System;

namespace ViewModels.Navigation;

/// <summary>
/// Carries requests to move to another place of the application.
/// </summary>
public interface INavigationService
{
    /// <summary>
    /// Raised for every navigation request.
    /// </summary>
    event EventHandler<NavigationRequestedEventArgs>? NavigationRequested;

    /// <summary>
    /// Reports the request and raises <see cref="NavigationRequested"/>.
    /// </summary>
    void Navigate(NavigationRequest request);
}
