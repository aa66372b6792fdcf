namespace ViewModels.Navigation;

/// <summary>
/// A view model that shows the target of a navigation request.
/// </summary>
public interface INavigationAware
{
    /// <summary>
    /// Selects what the request points at.
    /// </summary>
    void ProcessNavigation(NavigationRequest request);
}
