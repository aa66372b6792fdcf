namespace ViewModels
{
    /// <summary>
    /// A main tab of the application window.
    /// </summary>
    public interface IAppTab
    {
        /// <summary>
        /// The caption of the tab.
        /// </summary>
        string TabName { get; }
    }
}
