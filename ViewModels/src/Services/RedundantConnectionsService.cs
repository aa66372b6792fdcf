/*
 * Keeps three UI-bound collections (listeners, talkers and connections) in step with the
 * controller's devices and the stream connection service. Each listener stream pairing gets one
 * ConnectionData entry that holds both the primary and the redundant (secondary) connection state.
 * Both service events queue their work on the UI thread. Device changes add or remove talkers and
 * listeners and then replay the service's known connections through SetNewConnectionState, which
 * either updates an existing entry or creates a new one. Talkers that appear in connections but
 * are not online are kept as offline entries and dropped again once nothing refers to them. A
 * changed entry is removed and a new one is added, so observers of Connections see the change as a
 * remove followed by an add.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Model;
using Model.Controller;
using Model.StreamConnections;
using Model.StreamInfo;
using ViewModels.Overview;
using ViewModels.Services.Interfaces;

namespace ViewModels.Services;

public class RedundantConnectionsService : IRedundantConnectionsService
{
	/// <summary>
	/// Raised on the UI thread after a whole batch of device changes, after an offline talker is
	/// added, and after a talker is removed.
	/// </summary>
	public event EventHandler? DevicesCollectionChanged;

	public IConnectionsMap ConnectionsMap { get; }

	public ObservableCollection<ConnectionData> Connections { get; } = [];

	public ObservableCollection<ViewListener> Listeners { get; } = [];

	public ObservableCollection<ViewTalker> Talkers { get; } = [];

	public RedundantConnectionsService(IControllerService controllerService,
		IStreamInfoService streamInfoService,
		IStreamConnectionsService streamConnectionsService,
		IDispatcherService dispatcherService)
	{
		_controllerService = controllerService;
		_streamInfoService = streamInfoService;
		_streamConnectionsService = streamConnectionsService;
		_dispatcherService = dispatcherService;

		_streamConnectionsService.StreamConnectionUpdated += OnStreamConnectionUpdated;
		_controllerService.DeviceCollectionChanged += OnDeviceCollectionChanged;

		// The map is built over the same Connections instance, so every add or remove made below
		// is visible to it.
		ConnectionsMap = new ConnectionsMap(Connections, dispatcherService);
	}

	private void OnStreamConnectionUpdated(object? sender, StreamConnectionUpdatedEventArgs e)
	{
		// An Unavailable update means Disconnected and carries no error details; any other update
		// becomes Error or Connected depending on HasConnectionError.
		ConnectionState state;
		string? errorDetails = null;

		if (e.Type == StreamConnectionUpdatedType.Unavailable)
		{
			state = ConnectionState.Disconnected;
		}
		else
		{
			state = e.Connection.HasConnectionError ? ConnectionState.Error : ConnectionState.Connected;
			errorDetails = e.Connection.ErrorDetails;
		}

		// The ids and indexes are read now, so the queued UI work uses the values that were
		// present when the event arrived.
		var listenerEntityId = e.Connection.ListenerEntityId;
		var listenerStreamIndex = e.Connection.ListenerStreamIndex;
		var talkerEntityId = e.Connection.TalkerEntityId;
		var talkerStreamIndex = e.Connection.TalkerStreamIndex;

		_dispatcherService.EnqueueOnUiThread(() =>
		{
			SetNewConnectionState(listenerEntityId, listenerStreamIndex, talkerEntityId, talkerStreamIndex, state, errorDetails);
		});
	}

	private void OnDeviceCollectionChanged(object? sender, DeviceCollectionChangedEventArgs e)
	{
		_dispatcherService.EnqueueOnUiThread(() =>
		{
			try
			{
				// Removals are handled before additions, so a device that appears in both lists of
				// one batch ends up added.
				foreach (var device in e.RemovedDevices)
				{
					HandleDeviceRemoved(device);
				}

				foreach (var device in e.AddedDevices)
				{
					HandleDeviceAdded(device);
				}

				DevicesCollectionChanged?.Invoke(this, EventArgs.Empty);
			}
			catch (IndexOutOfRangeException)
			{
				// Ignore, concurrency issue of the RemovedDevices and AddedDevices list being changed while iterating
			}
		});
	}

	/// <summary>
	/// A talker entry that is already known is brought back online and keeps its place in Talkers;
	/// its listener entry is removed here and rebuilt further down. A new Milan device replaces any
	/// old entries and gets a talker only if it has output streams. A non-Milan device with no
	/// known talker entry gets no talker at all, but it still gets a listener when it has input
	/// streams.
	/// </summary>
	private void HandleDeviceAdded(IDevice device)
	{
		var existingTalker = Talkers.FirstOrDefault(t => t.EntityId == device.EntityId);
		if (existingTalker is { IsKnown: true })
		{
			// If we already knew the device as known talker, update the existing data with new values and set that it's now online
			_dispatcherService.RunOnUiThread(() =>
			{
				existingTalker.IsOnline = true;
				existingTalker.UpdateDevice(device);
			});
			RefreshConnectionsForNewTalker(existingTalker.EntityId);

			// Furthermore remove the listener if that was known as known listener
			RemoveListener(existingTalker.EntityId);
		}
		else if (device.MilanCompliance != MilanCompliance.Disabled)
		{
			// Online added device with Milan compliance, remove any existing listener/talker for the device first
			RemoveEntity(device.EntityId);

			if (device.OutputAudioStreams.Count > 0)
			{
				// Add Talker
				var talker = AddTalker(device);
				RefreshConnectionsForNewTalker(talker.EntityId);
			}
		}

		if (device.InputAudioStreams.Count > 0)
		{
			// Add Listener
			AddListener(device);
		}
	}

	/// <summary>
	/// The listener entry is always removed. The talker is kept as offline while the service still
	/// lists connections for it, so those connections stay drawn; otherwise it is removed.
	/// </summary>
	private void HandleDeviceRemoved(IDevice device)
	{
		// Remove listener
		RemoveListener(device.EntityId);

		var talker = Talkers.FirstOrDefault(talker => talker.EntityId == device.EntityId);
		if (talker is not null)
		{
			// Check if this is is a known talker
			if (_streamConnectionsService.GetAvailableConnectionsForTalker(device.EntityId).Count > 0)
			{
				// If we have connections listing it, set that the talker is no longer online
				talker.IsOnline = false;
				RefreshConnectionsForNewTalker(device.EntityId);
			}
			else
			{
				RemoveTalker(device.EntityId);
			}
		}
	}

	/// <summary>
	/// The listener stream index decides which half of the entry gets updated. For example, take a
	/// listener stream with Index 0 and RedundantIndex 1. An update for index 0 matches through the
	/// primary lookup and replaces Primary; an update for index 1 matches through the secondary
	/// lookup and replaces Secondary, while the other half keeps its stored state and error.
	/// </summary>
	private void SetNewConnectionState(ulong listenerEntityId, ushort listenerStreamIndex, ulong talkerEntityId, ushort talkerStreamIndex, ConnectionState state, string? errorDetails)
	{
		ConnectionState? primaryState = null;
		string? primaryErrorDetails = null;
		ConnectionState? secondaryState = null;
		string? secondaryErrorDetails = null;
			
		// Check if we have existing connection data
		var connectionData = GetConnectionUsingPrimary(listenerEntityId, listenerStreamIndex, talkerEntityId, talkerStreamIndex);
		if (connectionData is not null)
		{
			// The primary connection is already established
			primaryState = state;
			primaryErrorDetails = errorDetails;
			secondaryState = connectionData.State.Secondary;
			secondaryErrorDetails = connectionData.State.SecondaryError;
		}
		else
		{
			connectionData = GetConnectionUsingSecondary(listenerEntityId, listenerStreamIndex, talkerEntityId, talkerStreamIndex);
			if (connectionData is not null)
			{
				// The secondary connection is already established
				primaryState = connectionData.State.Primary;
				primaryErrorDetails = connectionData.State.PrimaryError;
				secondaryState = state;
				secondaryErrorDetails = errorDetails;
			}
		}

		if (connectionData is not null)
		{
			HandleExistingConnectionDataStateUpdated(connectionData, primaryState, secondaryState, primaryErrorDetails, secondaryErrorDetails);
			return;
		}

		// No entry exists yet, so both endpoints must be resolved to view streams before an entry
		// can be created.
		var listener = Listeners.FirstOrDefault(l => l.EntityId == listenerEntityId);
		var talker = Talkers.FirstOrDefault(t => t.EntityId == talkerEntityId);

		// Find the listener stream matching the index as primary or redundant stream
		var listenerStreamInfo = listener?.Streams.Find
			(s => s.Index == listenerStreamIndex
					|| s.RedundantIndex == listenerStreamIndex
			) as ViewInputStream;

		// AddOfflineTalker adds the talker and then replays its connections, which calls this
		// method again with the talker now present and creates the entry. When neither the
		// listener nor the talker is known, nothing happens.
		if (listener is not null && talker is null)
		{
			// Handle unknown talkers
			AddOfflineTalker(talkerEntityId, new List<ushort> { talkerStreamIndex });
			return;
		}

		// Find the talker stream matching the index as primary or redundant stream
		var talkerStreamInfo =
			talker?.Streams.Find(s => s.Index == talkerStreamIndex || s.RedundantIndex == talkerStreamIndex) as
				ViewOutputStream;

		// The offline talker is rebuilt with its existing stream indexes plus the new one. For
		// example, streams [0] and an update for stream 2 give [0, 2].
		if (talkerStreamInfo is null && talker is {IsOnline: false})
		{
			// Handle unknown talkers
			var talkerStreamIndexes = talker.Streams.ToList().ConvertAll(v => v.Index);
			talkerStreamIndexes.Add(talkerStreamIndex);
			AddOfflineTalker(talkerEntityId, talkerStreamIndexes);
			return;
		}

		// If an online talker has no stream matching the index, the update is dropped without
		// creating an entry.
		if (listenerStreamInfo is not null && talkerStreamInfo is not null)
		{
			// Talker and listener already known, create new connection
			CreateNewConnectionData(listener, talker, listenerStreamInfo, talkerStreamInfo, listenerStreamIndex, state, errorDetails);
		}
	}

	/// <summary>
	/// If the update came in on the listener's redundant index, Primary starts as Disconnected and
	/// Secondary takes the state. Otherwise Primary takes the state, and Secondary is Disconnected
	/// when both streams have a redundant index and Unavailable when either lacks one. For example,
	/// with in Index 0 and RedundantIndex 1, out RedundantIndex 3, a Connected update on index 0
	/// gives Connected/Disconnected; if out RedundantIndex were null it would give
	/// Connected/Unavailable.
	/// </summary>
	private void CreateNewConnectionData(ViewListener? listener, ViewTalker? talker, ViewInputStream inStream, ViewOutputStream outStream, int listenerStreamIndex, ConnectionState state, string? errorDetails)
	{
		var isPrimaryStream = inStream?.Index == listenerStreamIndex;
		var isRedundantStream = inStream.RedundantIndex is not null && outStream.RedundantIndex is not null;
		var connectionData = new ConnectionData(
			talker,
			outStream,
			listener,
			inStream,
			new RedundantConnectionState
			{
				Primary = isPrimaryStream ? state : ConnectionState.Disconnected,
				PrimaryError = isPrimaryStream ? errorDetails : null,
				Secondary = !isPrimaryStream ? state : isRedundantStream ? ConnectionState.Disconnected : ConnectionState.Unavailable,
				SecondaryError = !isPrimaryStream ? errorDetails : null
			});

		// If the talker is online or known, always add the connection
		if (talker!.IsOnline || talker.IsKnown)
		{
			// IsBound is set to true whenever an entry for the stream is added and to false
			// whenever one is removed.
			connectionData.ListenerStream.IsBound = true;
			Connections.Add(connectionData);
		}
		else
		{
			// Handle unknown talkers
			var existingConnection = Connections.FirstOrDefault(c => c.ListenerStream == inStream);
			// For an offline, unknown talker, each listener stream keeps one entry: a primary
			// update replaces the existing entry, and a redundant update is used only if the
			// stream has no entry yet.
			if (isPrimaryStream && existingConnection != null)
			{
				existingConnection.ListenerStream.IsBound = false;
				Connections.Remove(existingConnection);
			}

			if (isPrimaryStream || existingConnection == null)
			{
				// Use this connection if it is the primary one or if there is no existing possible connection
				connectionData.ListenerStream.IsBound = true;
				Connections.Add(connectionData);
			}
		}
	}

	/// <summary>
	/// An entry is removed only when Primary is Disconnected and Secondary is Disconnected or
	/// Unavailable. Any other combination replaces the entry only if the state actually differs.
	/// For example, Connected/Connected followed by a primary Disconnected update becomes
	/// Disconnected/Connected and is kept; Connected/Disconnected followed by the same update is
	/// removed.
	/// </summary>
	private void HandleExistingConnectionDataStateUpdated(ConnectionData connectionData, ConnectionState? primaryState,
		ConnectionState? secondaryState, string? primaryErrorDetails, string? secondaryErrorDetails)
	{
		if (primaryState.HasValue && secondaryState.HasValue)
		{
			if (primaryState == ConnectionState.Disconnected
			    && (secondaryState == ConnectionState.Disconnected
			        || secondaryState == ConnectionState.Unavailable))
			{
				// Remove existing connection if both primary & secondary connections are disconnected
				connectionData.ListenerStream.IsBound = false;
				Connections.Remove(connectionData);

				// If this connection data is for an unknown talker, remove the talker
				if (!connectionData.Talker.IsOnlineAndMilan)
				{
					// This may remove the talker too, once it has no remaining entries.
					ConnectionFromOfflineTalkerRemoved(connectionData);
				}
			}
			else
			{
				var newState = new RedundantConnectionState
				{
					Primary = primaryState.Value,
					PrimaryError = primaryErrorDetails,
					Secondary = secondaryState.Value,
					SecondaryError = secondaryErrorDetails
				};
				if (!newState.Equals(connectionData.State))
				{
					// Remove the connection data to trigger redraw for connection
					Connections.Remove(connectionData);

					// Add changed ConnectionData
					var newConnectionData = new ConnectionData(
						connectionData.Talker,
						connectionData.TalkerStream,
						connectionData.Listener,
						connectionData.ListenerStream,
						newState);

					Connections.Add(newConnectionData);
				}
			}
		}
	}

	/// <summary>
	/// For a talker that is not IsKnown, the service's connections from it to this listener stream
	/// (by its index or its redundant index) are applied again as Connected or Error. Afterwards
	/// the talker is removed if no entry in Connections still references it.
	/// </summary>
	private void ConnectionFromOfflineTalkerRemoved(ConnectionData connectionData)
	{
		// Removing a connection from a possibly offline talker could invalidate an existing connection, go over all existing talkers connection and update the state

		if (!connectionData.Talker.IsKnown)
		{
			// If the talker is not known (e.g. not in discovery), refresh the connections from it to this listener stream
			var talkerId = connectionData.Talker.EntityId;
			var talkerConnections = _streamConnectionsService.GetAvailableConnectionsForTalker(talkerId);

			var listenerViewStream = connectionData.ListenerStream;
			var connections = talkerConnections.Where(c =>
				c.ListenerEntityId == connectionData.Listener.EntityId 
				&& (c.ListenerStreamIndex == listenerViewStream.Index
				    || c.ListenerStreamIndex == listenerViewStream.RedundantIndex));

			foreach (var connection in connections)
			{
				SetNewConnectionState(connection.ListenerEntityId, connection.ListenerStreamIndex, connection.TalkerEntityId, connection.TalkerStreamIndex,
					connection.HasConnectionError ? ConnectionState.Error : ConnectionState.Connected, connection.ErrorDetails);
			}
		}

		var connectionExist = Connections.FirstOrDefault(c => c.Talker.EntityId == connectionData.Talker.EntityId) != null;
		if (!connectionExist)
		{
			RemoveTalker(connectionData.Talker.EntityId);
		}
	}

	/// <summary>
	/// The primary match requires the listener's primary Index; the talker stream may match through
	/// either of its indexes, because only the listener side decides primary versus secondary.
	/// </summary>
	private ConnectionData? GetConnectionUsingPrimary(ulong listenerEntityId, int listenerStreamIndex,
		ulong talkerEntityId, int talkerStreamIndex)
	{
		return Connections.FirstOrDefault(c => c.Listener.EntityId == listenerEntityId
		                                    && c.ListenerStream.Index == listenerStreamIndex
		                                    && c.Talker.EntityId == talkerEntityId
		                                    && (c.TalkerStream.Index == talkerStreamIndex
		                                        || c.TalkerStream.RedundantIndex == talkerStreamIndex));
	}

	/// <summary>
	/// Same as the primary lookup, except the listener stream must match through its
	/// RedundantIndex.
	/// </summary>
	private ConnectionData? GetConnectionUsingSecondary(ulong listenerEntityId, int listenerStreamIndex, ulong talkerEntityId,
		int talkerStreamIndex)
	{
		return Connections.FirstOrDefault(c => c.Listener.EntityId == listenerEntityId
		                                       && c.ListenerStream.RedundantIndex == listenerStreamIndex
		                                       && c.Talker.EntityId == talkerEntityId
		                                       && (c.TalkerStream.Index == talkerStreamIndex
		                                           || c.TalkerStream.RedundantIndex == talkerStreamIndex));
	}

	private void AddOfflineTalker(ulong talkerEntityId, List<ushort> talkerStreamIndexes)
	{
		// This clears any existing talker or listener entry for the id, including the listener's
		// connections, before the new talker is built.
		RemoveEntity(talkerEntityId);

		// Sort indexes so that they are correctly listed
		talkerStreamIndexes.Sort();

		ViewTalker talker;
		var device = _controllerService.GetDevice(talkerEntityId, true);
		// When the controller still returns a device, the talker is built from its streams and
		// talkerStreamIndexes is not used; otherwise each index becomes a stream with no formats
		// and no redundant index.
		if (device is not null)
		{
			talker = CreateTalker(device);
		}
		else
		{
			talker = new ViewTalker(talkerEntityId)
			{
				Streams = talkerStreamIndexes.ConvertAll(i => new ViewOutputStream(talkerEntityId, i, Array.Empty<StreamingFormat>(), null, _streamInfoService, _dispatcherService)).ToList<ViewStream>()
			};
		}

		_dispatcherService.RunOnUiThread(() =>
		{
			// The talker is appended to the end of Talkers, unlike InsertOrAddTalkerToCollection,
			// and its connections are replayed only after it is in the collection, so
			// SetNewConnectionState can find it.
			Talkers.Add(talker);
			RefreshConnectionsForNewTalker(talker.EntityId);

			// Notify connection map it needs to re-render all connections
			DevicesCollectionChanged?.Invoke(this, EventArgs.Empty);
		});
	}

	/// <summary>
	/// All entries for the talker are removed first, then every connection the service lists for it
	/// is applied again, so each state is rebuilt from the service and not merged with old values.
	/// </summary>
	private void RefreshConnectionsForNewTalker(ulong talkerEntityId)
	{
		// Ensure previous state does not remain an issue by removing existing talker connections
		RemoveTalkerConnections(talkerEntityId);

		var connections = _streamConnectionsService.GetAvailableConnectionsForTalker(talkerEntityId);
		foreach (var connection in connections)
		{
			SetNewConnectionState(connection.ListenerEntityId, connection.ListenerStreamIndex, connection.TalkerEntityId, connection.TalkerStreamIndex,
				connection.HasConnectionError ? ConnectionState.Error : ConnectionState.Connected, connection.ErrorDetails);
		}
	}

	private ViewTalker CreateTalker(IDevice device)
	{
		// Only streams on AvbInterface 0 get their own view stream; the index of the redundant
		// partner, if any, is stored as that stream's RedundantIndex.
		var streams = device.OutputAudioStreams.Where(s => s.AvbInterface == 0);
		var viewTalker = new ViewTalker(device)
		{
			Name = device.Name,
			Streams = streams.ToList().ConvertAll(s => new ViewOutputStream(
				device.EntityId,
				(ushort)s.Index,
				s.SupportedFormats,
				(ushort?)s.GetRedundantStream()?.Index,
				_streamInfoService,
				_dispatcherService
			)).ToList<ViewStream>()
		};
		return viewTalker;
	}

	private ViewTalker AddTalker(IDevice added)
	{
		var talker = CreateTalker(added);
		InsertOrAddTalkerToCollection(talker);
		RefreshConnectionsForNewTalker(talker.EntityId);
		return talker;
	}

	private void InsertOrAddTalkerToCollection(ViewTalker talker)
	{
		_dispatcherService.RunOnUiThread(() =>
		{
			// The new talker goes just before the first talker whose IsKnown is false, or at the
			// end of the list when there is none.
			var firstUnknownTalker = Talkers.FirstOrDefault(t => !t.IsKnown);
			if (firstUnknownTalker is not null)
			{
				var firstUnknownTalkerIndex = Talkers.IndexOf(firstUnknownTalker);
				Talkers.Insert(firstUnknownTalkerIndex, talker);
			}
			else
			{
				Talkers.Add(talker);
			}
		});
	}

	private void AddListener(IDevice added)
	{
		// Listener streams use the same interface-0 filter and RedundantIndex rule as talker
		// streams.
		var streams = added.InputAudioStreams.Where(s => s.AvbInterface == 0);
		var listener = new ViewListener(added)
		{
			Name = added.Name,
			Streams = streams.ToList().ConvertAll(s => new ViewInputStream(
				added.EntityId,
				(ushort)s.Index,
				s.SupportedFormats,
				(ushort?)s.GetRedundantStream()?.Index,
				_streamInfoService,
				_dispatcherService
			)).ToList<ViewStream>()
		};

		_dispatcherService.RunOnUiThread(() =>
		{
			Listeners.Add(listener);

			// Connections are replayed only after the listener is in Listeners, so
			// SetNewConnectionState can resolve it.
			var connections = _streamConnectionsService.GetAvailableConnectionsForListener(added.EntityId);
			foreach (var connection in connections)
			{
				SetNewConnectionState(connection.ListenerEntityId, connection.ListenerStreamIndex, connection.TalkerEntityId, connection.TalkerStreamIndex, connection.HasConnectionError ? ConnectionState.Error : ConnectionState.Connected, connection.ErrorDetails);
			}
		});
	}

	/// <summary>
	/// Only the talker entry is removed here; any ConnectionData entries that reference it stay in
	/// Connections.
	/// </summary>
	private void RemoveTalker(ulong entityId)
	{
		var talker = Talkers.FirstOrDefault(talker => talker.EntityId == entityId);
		if (talker is not null)
		{
			_dispatcherService.RunOnUiThread(() =>
			{
				Talkers.Remove(talker);
				DevicesCollectionChanged?.Invoke(this, EventArgs.Empty);
			});
		}
	}

	private void RemoveListener(ulong entityId)
	{
		// Connections are removed before the listener, which may also drop offline talkers that
		// are left without entries.
		RemoveListenerConnections(entityId);
                
		var listener = Listeners.FirstOrDefault(listener => listener.EntityId == entityId);
		if (listener is not null)
		{
			_dispatcherService.RunOnUiThread(() =>
			{
				Listeners.Remove(listener);
			});
		}
	}

	private void RemoveTalkerConnections(ulong entityId)
	{
		// The loop runs over a copy because Connections is modified inside it, and changing an
		// ObservableCollection while enumerating it directly throws.
		foreach (var connection in new List<ConnectionData>(Connections))
		{
			if (connection.Talker.EntityId == entityId)
			{
				connection.ListenerStream.IsBound = false;
				Connections.Remove(connection);
			}
		}
	}

	private void RemoveListenerConnections(ulong entityId)
	{
		// The set collects each affected talker once, even when it had several entries to this
		// listener.
		var removeTalkerConnectionCandidates = new HashSet<ViewTalker>();

		foreach (var connection in new List<ConnectionData>(Connections))
		{
			if (connection.Listener.EntityId == entityId)
			{
				connection.ListenerStream.IsBound = false;
				Connections.Remove(connection);
				removeTalkerConnectionCandidates.Add(connection.Talker);
			}
		}
            
		// Remove talkers without existing connections
		foreach (var viewTalker in removeTalkerConnectionCandidates)
		{
			// Only talkers that are offline and no longer referenced by any entry are removed.
			if (!viewTalker.IsOnline && !Connections.Any(c => c.Talker == viewTalker))
			{
				RemoveTalker(viewTalker.EntityId);
			}
		}
	}

	private void RemoveEntity(ulong entityId)
	{
		// The talker is removed before the listener, and removing the listener also clears that
		// listener's connections.
		RemoveTalker(entityId);
		RemoveListener(entityId);
	}

	private readonly IControllerService _controllerService;
	private readonly IStreamInfoService _streamInfoService;
	private readonly IStreamConnectionsService _streamConnectionsService;
	private readonly IDispatcherService _dispatcherService;
}
