namespace ViewModels.Overview;

/// <summary>
/// The overview tab: the matrix of all listener and talker streams.
/// </summary>
public interface IOverviewMainTabViewModel : IAppTab
{
}
