using System.Threading.Tasks;
using ViewModels.DialogsAndWindows;

namespace ViewModels.Services.Interfaces
{
    /// <summary>
    /// Guides a first-time user through the first steps.
    /// </summary>
    public interface IOnboardingService
    {
        /// <summary>
        /// Shows the interface selection dialog once when no interface is chosen yet.
        /// </summary>
        Task HandleOnboardingForInterfaceSelectionDialog(IMainWindowViewModel mainWindowViewModel);
    }
}
