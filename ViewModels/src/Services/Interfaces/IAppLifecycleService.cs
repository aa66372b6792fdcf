namespace ViewModels.Services.Interfaces
{
    /// <summary>
    /// Ends or restarts the application.
    /// </summary>
    public interface IAppLifecycleService
    {
        /// <summary>
        /// Closes the application.
        /// </summary>
        void Exit();

        /// <summary>
        /// Closes the application and starts it again.
        /// </summary>
        void Restart();
    }
}
