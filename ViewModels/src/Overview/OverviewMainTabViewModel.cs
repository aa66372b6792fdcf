/*
 * Builds the overview tab's talker and listener lists from the redundant connections service,
 * filtered by text and connection state and sorted by the selected option, and runs the tab's
 * device, stream and binding commands. Changes to a filter, to the hide flag or to sorting go
 * through the generated change hooks, which rebuild both lists or one of them as a new collection.
 * Each replacement collection has its name-change handlers moved over from the old one. The
 * sorting choice and direction are saved under one tag through the data grid display service and
 * restored in the constructor.
 */
using Communication.Exceptions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Model.Analytics;
using Model.Controller;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using ViewModels.CommandArgs;
using ViewModels.DialogsAndWindows;
using ViewModels.Navigation;
using ViewModels.Services.Interfaces;
using ViewModels.Services.Interfaces.Dialogs;

namespace ViewModels.Overview;

public partial class OverviewMainTabViewModel : ObservableObject, IOverviewMainTabViewModel, IAppTab
{
	private readonly string _tabNameKey = "MainTabItem_Overview";
	private readonly string _sortingOptionTag = "OverviewTab_Sorting";
	private readonly IControllerService _controllerService;
	private readonly ITorvimexDialogService _torvimexDialogService;
	private readonly INavigationService _navigationService;
	private readonly IRedundantConnectionsService _redundantConnectionsService;
	private readonly IDataGridDisplayService _dataGridDisplayService;
	private readonly IAnalyticsService _analyticsService;

	[ObservableProperty]
	private string? _talkerFilter;

	[ObservableProperty]
	private string? _listenerFilter;

	[ObservableProperty]
	private bool _hideNotConnectedDevices;

	[ObservableProperty]
	private ObservableCollection<ViewListener> _listeners = [];

	[ObservableProperty]
	private ObservableCollection<ViewTalker> _talkers = [];

	[ObservableProperty]
	private bool _sortingAscending = true;

	[ObservableProperty]
	private OverviewMainTabSorting _selectedSorting;

	/// <summary>
	/// The first option starts selected; the constructor expects exactly one option with IsSelected
	/// set.
	/// </summary>
	private List<OverviewMainTabSorting> _sortingOptions =
	[
		new AlphabeticalSorting() { IsSelected = true },
		new StreamNumberSorting(),
		new ModelAndTypeSorting()
	];

	public string TabName { get; }

	public IReadOnlyCollection<OverviewMainTabSorting> SortingOptions => _sortingOptions;

	public IConnectionsMap ConnectionsMap => _redundantConnectionsService.ConnectionsMap;

	public bool AnyDevicesAvailable => _redundantConnectionsService.Talkers.Count > 0 || _redundantConnectionsService.Listeners.Count > 0;

	/// <summary>
	/// True only when the service has devices but the current filters leave both lists empty; as
	/// computed values, these two are re-raised by UpdateLabels.
	/// </summary>
	public bool NoDevicesMatchingFilters => AnyDevicesAvailable && Talkers.Count == 0 && Listeners.Count == 0;

	public OverviewMainTabViewModel(IControllerService controllerService, IRedundantConnectionsService redundantConnectionsService, IDataGridDisplayService dataGridDisplayService, ITorvimexDialogService torvimexDialogService, INavigationService navigationService, IAnalyticsService analyticsService, ILocalizationService localizationService)
	{
		TabName = localizationService.RetriveLocalizedRawString(_tabNameKey);
		_controllerService = controllerService;
		_dataGridDisplayService = dataGridDisplayService;
		_torvimexDialogService = torvimexDialogService;
		_navigationService = navigationService;
		_analyticsService = analyticsService;

		var sortingSetting = dataGridDisplayService.GetSortingSetting(_sortingOptionTag);
		if (sortingSetting is not null)
		{
			// Setting backing fields instead of properties keeps the change hooks from running
			// here, where they would save settings and rebuild lists before the connections
			// service is assigned.
			_sortingAscending = sortingSetting.Direction == ColumnSortingDirection.Ascending;
			// A saved index outside the list is ignored, so alphabetical sorting stays; with three
			// options, saved index 2 selects the third.
			if (SortingOptions.Count > sortingSetting.Index)
			{
				// The current selection is cleared first so only one option is marked selected.
				SortingOptions.First(o => o.IsSelected).IsSelected = false;
				SortingOptions.ElementAt(sortingSetting.Index).IsSelected = true;
			}
		}

		_selectedSorting = SortingOptions.First(o => o.IsSelected); //always inits, or default alphabetical

		_redundantConnectionsService = redundantConnectionsService;
		// Any device change rebuilds both lists, while connection state only affects membership
		// when not-connected devices are hidden.
		_redundantConnectionsService.DevicesCollectionChanged += (s, e) => UpdateTalkersAndListeners();
		_redundantConnectionsService.ConnectionsMap.StateChanged += (s, e) =>
		{
			if (HideNotConnectedDevices)
				UpdateTalkersAndListeners();
		};
		UpdateTalkersAndListeners();
	}

	private void SaveSortingOptions()
	{
		// The stored index is the option's position in _sortingOptions, so reordering that list
		// changes what saved settings restore.
		var sortingSetting = new SortColumnOption(_sortingOptions.IndexOf(SelectedSorting), SortingAscending ? ColumnSortingDirection.Ascending : ColumnSortingDirection.Descending);
		_dataGridDisplayService.SetSortingSetting(_sortingOptionTag, sortingSetting);
	}

	private void UpdateTalkersAndListeners()
	{
		UpdateTalkers();
		UpdateListeners();
	}

	private void UpdateListeners()
	{
		// Assigning a new collection rather than editing the old one runs OnListenersChanging,
		// which moves the name-change handlers.
		Listeners = CreateFilteredAndSortedDeviceCollection(_redundantConnectionsService.Listeners, ListenerFilter);
		UpdateLabels();
	}

	private void UpdateTalkers()
	{
		Talkers = CreateFilteredAndSortedDeviceCollection(_redundantConnectionsService.Talkers, TalkerFilter);
		UpdateLabels();
	}

	/// <summary>
	/// Handlers come off every old device before going onto every new one, so a device present in
	/// both ends with a single subscription.
	/// </summary>
	private void SubscribeDevicePropertyChanged<T>(ObservableCollection<T> oldValue, ObservableCollection<T> newValue, PropertyChangedEventHandler handler)
			where T : ViewDevice
	{
		foreach (var device in oldValue)
			device.PropertyChanged -= handler;
		foreach (var device in newValue)
			device.PropertyChanged += handler;
	}

	private ObservableCollection<T> CreateFilteredAndSortedDeviceCollection<T>(ObservableCollection<T> source, string? filter) where T : ViewDevice
	{
		// A device must match the text filter and, when hiding is on, also be connected; the
		// survivors are then sorted in place with the selected option's comparison.
		var filteredCollection = source.Where(d => IsMatchingSearch(d, filter) && (!HideNotConnectedDevices || HasConnection(d))).ToList();
		filteredCollection.Sort(SelectedSorting.GetComparation(SortingAscending));
		return new ObservableCollection<T>(filteredCollection);
	}

	private void TalkerPropertyChanged(object? sender, PropertyChangedEventArgs e)
	{
		// Only name changes rebuild, since the name decides both the text match and alphabetical
		// order.
		if (e.PropertyName == nameof(ViewTalker.Name))
			UpdateTalkers();
	}

	private void ListenerPropertyChanged(object? sender, PropertyChangedEventArgs e)
	{
		if (e.PropertyName == nameof(ViewListener.Name))
			UpdateListeners();
	}

	private bool HasConnection(ViewDevice device)
	{
		// Any ViewDevice that is neither a listener nor a talker throws here.
		return device switch
		{
			ViewListener l => ConnectionsMap.ListenerIsConnected(l),
			ViewTalker t => ConnectionsMap.TalkerIsConnected(t),
			_ => throw new ArgumentException("Invalid argument type"),
		};
	}

	private bool IsMatchingSearch(ViewDevice d, string? search)
	{
		// A null filter matches every device; an empty filter does too, because every string
		// contains the empty string.
		if (search is null)
			return true;
		// Both sides are lowercased with the invariant culture, so a search for "AMP" matches the
		// name "Main amp" or a vendor and type containing "amp".
		search = search.ToLower(System.Globalization.CultureInfo.InvariantCulture);
		return d.Name.ToLower(System.Globalization.CultureInfo.InvariantCulture).Contains(search)
			|| d.VendorAndType.ToLower(System.Globalization.CultureInfo.InvariantCulture).Contains(search);
	}

	private void UpdateLabels()
	{
		OnPropertyChanged(nameof(AnyDevicesAvailable));
		OnPropertyChanged(nameof(NoDevicesMatchingFilters));
	}

	[RelayCommand]
	private async Task ChangeStreamName(object? args)
	{
		if (args is NameChangedCommandArgs nccArgs)
		{
			if (nccArgs.DataContext is ViewStream stream)
			{
				try
				{
					// A null new name is sent as an empty string.
					await stream.ChangeName(nccArgs.NewName ?? string.Empty);
				}
				catch (EntityLockedException)
				{
					await _torvimexDialogService.ShowDialog<IEntityLockedDialogViewModel>();
				}
			}
		}
	}

	[RelayCommand]
	private async Task Identify(object? args)
	{
		if (args is ViewDevice device)
		{
			try
			{
				await device.Identify();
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
			// Reporting comes after the try block, so an identify attempt is reported even when a
			// dialog was shown for an exception.
			_analyticsService.ReportIdentify(ApplicationPlace.Overview);
		}
	}

	[RelayCommand]
	private void ShowTalkerStream(object? args)
	{
		if (args is ViewOutputStream stream)
		{
			var req = NavigationRequest.RoutingTabShowTalkerStream(ApplicationPlace.Overview, stream.EntityId, stream.Index);
			_navigationService.Navigate(req);
		}
	}

	[RelayCommand]
	private void ShowListenerStream(object? args)
	{
		if (args is ViewInputStream stream)
		{
			var req = NavigationRequest.RoutingTabShowListenerStream(ApplicationPlace.Overview, stream.EntityId, stream.Index);
			_navigationService.Navigate(req);
		}
	}

	[RelayCommand]
	private async Task UpdateStreamBinding(OverviewMatrixElementClickedCommandArgs args)
	{
		try
		{
			// An existing connection makes the click unbind the listener stream; otherwise the
			// listener stream is bound to the clicked talker stream.
			if (args.Connection.HasValue)
			{
				await _controllerService.UnbindStream(args.Listener.EntityId, args.ListenerStream.Index);
			}
			else
			{
				await _controllerService.BindStream(args.Listener.EntityId, args.ListenerStream.Index, args.Talker.EntityId, args.TalkerStream.Index);
			}
		}
		catch (Communication.Exceptions.CommunicationException e)
		{
			// Only communication failures are caught here and shown in a dialog.
			await _torvimexDialogService.ShowDialog(new ExceptionDialogViewModel(e, _torvimexDialogService, false));
		}
	}

	[RelayCommand]
	private void ClearListenerFilter()
	{
		ListenerFilter = null;
	}

	[RelayCommand]
	private void ClearTalkerFilter()
	{
		TalkerFilter = null;
	}

	[RelayCommand]
	private Task ExpandCollapse()
	{
		// If any device is expanded, every device collapses; only when none is expanded do all
		// expand. With one of five expanded, all five collapse.
		var expand = Listeners.Any(d => d.IsExpanded) || Talkers.Any(d => d.IsExpanded);
		foreach (var device in Listeners)
			device.IsExpanded = !expand;
		foreach (var device in Talkers)
			device.IsExpanded = !expand;
		return Task.CompletedTask;
	}

	[RelayCommand]
	private void HideNotConnected()
	{
		HideNotConnectedDevices = !HideNotConnectedDevices;
	}

	[RelayCommand]
	private void SelectSortingOption()
	{
		// Reads the option the view marked through IsSelected; the change hook runs only if this
		// differs from the current selection, but analytics are reported either way.
		SelectedSorting = SortingOptions.First(o => o.IsSelected);
		_analyticsService.ReportOverviewSortingChange(SelectedSorting.LogName, SortingAscending);
	}

	[RelayCommand]
	private void ChangeSortingOrder()
	{
		SortingAscending = !SortingAscending;
		_analyticsService.ReportOverviewSortingChange(SelectedSorting.LogName, SortingAscending);
	}

	partial void OnTalkerFilterChanged(string? value)
	{
		UpdateTalkers();
	}

	partial void OnListenerFilterChanged(string? value)
	{
		UpdateListeners();
	}

	partial void OnHideNotConnectedDevicesChanged(bool value)
	{
		UpdateTalkersAndListeners();
	}

	/// <summary>
	/// A changing hook runs before the field is replaced, so Listeners still holds the old
	/// collection here.
	/// </summary>
	partial void OnListenersChanging(ObservableCollection<ViewListener> value) => SubscribeDevicePropertyChanged(Listeners, value, ListenerPropertyChanged);

	partial void OnTalkersChanging(ObservableCollection<ViewTalker> value) => SubscribeDevicePropertyChanged(Talkers, value, TalkerPropertyChanged);

	/// <summary>
	/// The direction is saved first, then both lists are resorted with it.
	/// </summary>
	partial void OnSortingAscendingChanged(bool value)
	{
		SaveSortingOptions();
		UpdateTalkersAndListeners();
	}

	partial void OnSelectedSortingChanged(OverviewMainTabSorting value)
	{
		SaveSortingOptions();
		UpdateTalkersAndListeners();
	}
}
