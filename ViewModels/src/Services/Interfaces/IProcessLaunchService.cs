namespace ViewModels.Services.Interfaces
{
    /// <summary>
    /// Opens links and files with the program the system assigns to them.
    /// </summary>
    public interface IProcessLaunchService
    {
        /// <summary>
        /// Opens the address or file.
        /// </summary>
        void Open(string uri);

        /// <summary>
        /// Opens the file at the path relative to the folder of the executable.
        /// </summary>
        void OpenRelativeToExec(string relativePath);
    }
}
