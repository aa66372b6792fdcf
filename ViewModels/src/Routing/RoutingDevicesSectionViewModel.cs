/*
 * Holds the talker and listener device lists shown in the routing section, with their counts and
 * the current selection in each view. Device additions and removals from the controller service
 * are applied on the UI thread. Navigation requests switch the view and select the requested
 * device, and switching views by hand carries the selection across when the device is in both
 * lists. Identify asks a device to identify itself and reports the action to analytics, showing
 * dialogs for lock and communication errors.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Communication.Exceptions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Model;
using Model.Analytics;
using Model.Controller;
using ViewModels.CommonObservables;
using ViewModels.DialogsAndWindows;
using ViewModels.Navigation;
using ViewModels.Services.Interfaces;
using ViewModels.Services.Interfaces.Dialogs;

namespace ViewModels.Routing
{
   public partial class RoutingDevicesSectionViewModel : ObservableObject, IRoutingDevicesSectionViewModel
   {
      private readonly ITorvimexDialogService _torvimexDialogService;
      private readonly IAnalyticsService _analyticsService;

      public RoutingDevicesSectionViewModel(IControllerService controllerService,
         ITorvimexDialogService torvimexDialogService, IDispatcherService dispatcherService,
         IAnalyticsService analyticsService, INavigationService navigationService)
      {
         _torvimexDialogService = torvimexDialogService;
         _analyticsService = analyticsService;

         // Devices that are both listener and talker get separate wrappers here, one in each list,
         // whereas AddDevice puts one shared wrapper in both.
         Listeners = new ObservableCollection<ObservableDevice>(controllerService.GetDevices(true)
            .Where(d => d.IsListener).Select(d => new ObservableDevice(d)));

         Talkers = new ObservableCollection<ObservableDevice>(controllerService.GetDevices(true)
            .Where(d => d.IsTalker).Select(d => new ObservableDevice(d)));

         ListenersCount = Listeners.Count;
         TalkersCount = Talkers.Count;

         // Each change is marshalled to the UI thread, where removals are applied before
         // additions. The counts are then recomputed so bound counters match the collections.
         controllerService.DeviceCollectionChanged += (s, e) =>
            dispatcherService.EnqueueOnUiThread(() =>
            {
               foreach (var removed in e.RemovedDevices)
                  RemoveDevice(removed);
               foreach (var added in e.AddedDevices)
                  AddDevice(added);

               ListenersCount = Listeners.Count;
               TalkersCount = Talkers.Count;
            }
         );
      }

      public void ProcessNavigation(NavigationRequest request)
      {
         // Requests for any other place are ignored.
         switch (request.TargetPlace)
         {
            case ApplicationPlace.TalkerSection:
               ShowTalkerFromNavigationRequest(request);
               break;
            case ApplicationPlace.ListenerSection:
               ShowListenerFromNavigationRequest(request);
               break;
         }
      }

      private void AddDevice(IDevice device)
      {
         var obsDevice = new ObservableDevice(device);

         if (device.IsTalker)
            Talkers.Add(obsDevice);

         if (device.IsListener)
            Listeners.Add(obsDevice);
      }

      private void RemoveDevice(IDevice device)
      {
         // A new wrapper is built for lookup, so Remove depends on ObservableDevice equality, not
         // on the instance that was added.
         var obsDevice = new ObservableDevice(device);

         if (device.IsTalker)
            Talkers.Remove(obsDevice);

         if (device.IsListener)
            Listeners.Remove(obsDevice);
      }

      [RelayCommand]
      private async Task Identify(object? args)
      {
         // Anything other than an ObservableDevice, including null, makes the command do nothing.
         if (args is ObservableDevice device)
         {
            try
            {
               // A communication error is shown in a dialog. Any other exception propagates and
               // skips the analytics report, while a locked device is still reported.
               await device.CoreDevice.Identify();
            }
            catch (EntityLockedException)
            {
               await _torvimexDialogService.ShowDialog<IEntityLockedDialogViewModel>();
            }
            catch (CommunicationException ex)
            {
               await _torvimexDialogService.ShowDialog(
                  new ExceptionDialogViewModel(ex, _torvimexDialogService));
            }

            _analyticsService.ReportIdentify(ApplicationPlace.RoutingSection);
         }
      }

      private void ShowListenerFromNavigationRequest(NavigationRequest request)
      {
         // Setting ShowTalkers first can run OnShowTalkersChanged, which copies the old selection.
         // The Clear that follows discards it, so only the requested listener remains selected.
         ShowTalkers = false;
         SelectedListeners.Clear();
         // If the request has no listener stream, or no listener has that entity id, the selection
         // stays empty.
         var observableListener = Listeners.FirstOrDefault(l => l.CoreDevice.EntityId == request.TargetListenerStream?.EntityId);
         if (observableListener is not null)
         {
            SelectedListeners.Add(observableListener);
         }
      }

      private void ShowTalkerFromNavigationRequest(NavigationRequest request)
      {
         ShowTalkers = true;
         SelectedTalkers.Clear();
         var observableTalker = Talkers.FirstOrDefault(t => t.CoreDevice.EntityId == request.TargetTalkerStream?.EntityId);
         if (observableTalker is not null)
         {
            SelectedTalkers.Add(observableTalker);
         }
      }

      /// <summary>
      /// Runs after ShowTalkers changes. The target view's selection is replaced by the first
      /// device selected in the other view when that device is also in the target list, and is left
      /// empty otherwise.
      /// </summary>
      partial void OnShowTalkersChanged(bool value)
      {
         if (value)
         {
            SelectedTalkers.Clear();
            if (SelectedListeners.Any() && Talkers.Contains(SelectedListeners[0]))
            {
               SelectedTalkers.Add(SelectedListeners[0]);
            }
         }
         else
         {
            SelectedListeners.Clear();
            if (SelectedTalkers.Any() && Listeners.Contains(SelectedTalkers[0]))
            {
               SelectedListeners.Add(SelectedTalkers[0]);
            }
         }
      }

      [ObservableProperty]
      private bool _showTalkers;

      [ObservableProperty]
      private ObservableCollection<ObservableDevice> _talkers = new();

      [ObservableProperty]
      private ObservableCollection<ObservableDevice> _listeners = new();

      [ObservableProperty]
      private int _listenersCount;

      [ObservableProperty]
      private int _talkersCount;

      /// <summary>
      /// Only the first entry of either selection is carried across when the view switches.
      /// </summary>
      [ObservableProperty]
      private IList<ObservableDevice> _selectedTalkers = new ObservableCollection<ObservableDevice>();

      [ObservableProperty]
      private IList<ObservableDevice> _selectedListeners = new ObservableCollection<ObservableDevice>();

      [ObservableProperty]
      private string? _nameFilter;

      [ObservableProperty]
      private string? _vendorTypeFilter;
   }
}
