namespace ViewModels.Services.Interfaces
{
    /// <summary>
    /// Shows the debug window.
    /// </summary>
    public interface IDebugWindowService
    {
        /// <summary>
        /// Opens the debug window.
        /// </summary>
        void ShowDebugWindow();
    }
}
