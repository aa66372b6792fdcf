namespace ViewModels
{
    /// <summary>
    /// A main tab of the application window.
    /// </summary>
    public interface IAppTab
    {
    }
}
