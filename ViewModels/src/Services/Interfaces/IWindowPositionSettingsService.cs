namespace ViewModels.Services.Interfaces
{
    /// <summary>
    /// Stores the main window position.
    /// </summary>
    public interface IWindowPositionSettingsService
    {
    }
}
