/*
 * Entry stored per grid tag in SortingSettings. A null SortColumn means no sort column is saved.
 */
using ViewModels.Services.Interfaces;

namespace ViewModels.Settings
{
    public class DataGridDisplaySettings
    {
        public SortColumnOption? SortColumn { get; set; }
    }
}
