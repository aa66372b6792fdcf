namespace ViewModels.Services.Interfaces
{
    /// <summary>
    /// A window view model that hands its data grids their display service.
    /// </summary>
    public interface IDataGridDisplayServiceProvider
    {
    }
}
