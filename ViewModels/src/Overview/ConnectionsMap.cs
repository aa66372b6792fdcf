/*
 * Mirrors an observable collection of ConnectionData into a dictionary that maps each item's Key
 * to its RedundantConnectionState. The dictionary changes whenever the collection reports a
 * change, and StateChanged is then queued through the dispatcher service. Lookups rebuild the key
 * from a listener, a talker and two stream positions, so that key format must stay identical to
 * ConnectionData.Key. Header queries gather the stored states across a listener's streams, a
 * talker's streams or both. They fold those states into one by keeping the highest-priority state
 * for the primary and secondary sides separately.
 */
using Model.Controller;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Text;
using ViewModels.Services;
using ViewModels.Services.Interfaces;

namespace ViewModels.Overview
{
    public class ConnectionsMap : IConnectionsMap
    {
        public event EventHandler StateChanged;

        /// <summary>
        /// Only the CollectionChanged handler fills this. Items already in the collection at
        /// construction are not seen until a Reset or Replace rebuilds it.
        /// </summary>
        private readonly Dictionary<string, RedundantConnectionState> _dictionary = new Dictionary<string, RedundantConnectionState>();

        public ConnectionsMap(ObservableCollection<ConnectionData> trackedCollection,
                              IDispatcherService dispatcherService)
        {
            trackedCollection.CollectionChanged += new NotifyCollectionChangedEventHandler
            (
                (s, e) =>
                {
                    // Reset and Replace rebuild the dictionary from the collection, which already
                    // holds the new items. Move changes no key and leaves it unchanged.
                    if (e.Action == NotifyCollectionChangedAction.Reset || e.Action == NotifyCollectionChangedAction.Replace)
                    {
                        _dictionary.Clear();
                        foreach (var connectionData in trackedCollection)
                        {
                            // Dictionary.Add throws on a repeated key, so the collection must not
                            // hold two items for the same listener/talker stream pair.
                            _dictionary.Add(connectionData.Key, connectionData.State);
                        }

                        // StateChanged is queued rather than raised inline, so subscribers run
                        // later through the dispatcher, after the dictionary is already updated.
                        dispatcherService.EnqueueOnUiThread(() =>
                        {
                            StateChanged?.Invoke(this, EventArgs.Empty);
                        });
                    }
                    else if (e.Action == NotifyCollectionChangedAction.Add && e.NewItems != null)
                    {
                        foreach (var item in e.NewItems)
                        {
                            var connectionData = item as ConnectionData;
                            if (connectionData != null)
                            {
                                _dictionary.Add(connectionData.Key, connectionData.State);
                            }
                        }

                        dispatcherService.EnqueueOnUiThread(() =>
                        {
                            StateChanged?.Invoke(this, EventArgs.Empty);
                        });

                    }
                    else if (e.Action == NotifyCollectionChangedAction.Remove && e.OldItems != null)
                    {
                        foreach (var item in e.OldItems)
                        {
                            var connectionData = item as ConnectionData;
                            if (connectionData != null)
                            {
                                // Removing a key that is absent does nothing, so an item that was
                                // never added causes no error.
                                _dictionary.Remove(connectionData.Key);
                            }
                        }

                        dispatcherService.EnqueueOnUiThread(() =>
                        {
                            StateChanged?.Invoke(this, EventArgs.Empty);
                        });
                    }
                }
            );
        }

        /// <summary>
        /// The two ints are positions in the Streams lists, not stream indexes. Each is turned into
        /// that stream's Index before the key is built, so each must be in range for its list. On a
        /// miss, connection gets the default struct value and the method returns false.
        /// </summary>
        public bool RetreiveConnection(ViewListener listener, ViewTalker talker, int listenerStreamIndex, int talkerStreamIndex, out RedundantConnectionState connection)
        {
            string key = CreateKey(listener, talker, listener.Streams[listenerStreamIndex].Index, talker.Streams[talkerStreamIndex].Index);

            if(_dictionary.TryGetValue(key, out var foundConnection))
            {
                connection = foundConnection;
                return true;
            }

            connection = default;
            return false;
        }

        /// <summary>
        /// Collapsing a listener folds its rows: every listener stream is paired with the given
        /// talker stream and the hits are merged. It returns false only when none of those pairs
        /// has an entry.
        /// </summary>
        public bool RetireveHeaderConnectionForCollapsedListener(ViewListener listener, ViewTalker talker, int talkerStreamIndex, out RedundantConnectionState connection)
        {
            List<RedundantConnectionState> connections = new();
            
            for (int i = 0; i < listener.Streams.Count; i++)
            {
                if (RetreiveConnection(listener, talker, i, talkerStreamIndex, out var foundConnection))
                {
                    connections.Add(foundConnection);
                }
            }

            var foundHeaderState = SelectHeaderState(connections);
            // When nothing was found the nullable is empty, so connection becomes the default
            // value and the method returns false.
            connection = foundHeaderState!.GetValueOrDefault();
            return foundHeaderState.HasValue;
        }

        /// <summary>
        /// Works like the collapsed-listener case, but the listener stream stays fixed and every
        /// talker stream is tried.
        /// </summary>
        public bool RetireveHeaderConnectionForCollapsedTalker(ViewListener listener, ViewTalker talker, int listenerStreamIndex, out RedundantConnectionState connection)
        {
            List<RedundantConnectionState> connections = new();

            for (int i = 0; i < talker.Streams.Count; i++)
            {
                if (RetreiveConnection(listener, talker, listenerStreamIndex, i, out var foundConnection))
                {
                    connections.Add(foundConnection);
                }
            }

            var foundHeaderState = SelectHeaderState(connections);
            connection = foundHeaderState!.GetValueOrDefault();
            return foundHeaderState.HasValue;

        }

        /// <summary>
        /// Tries every listener stream against every talker stream, so 2 and 3 streams make 6
        /// lookups, and merges every hit into one state.
        /// </summary>
        public bool RetrieveHeaderConnectionForCollapsedDevicePair(ViewListener listener, ViewTalker talker, out RedundantConnectionState connection)
        {
            List<RedundantConnectionState> connections = new();

            for (int x = 0; x < listener.Streams.Count; x++)
            {
                for (int y = 0; y < talker.Streams.Count; y++)
                {
                    if (RetreiveConnection(listener, talker, x, y, out var foundConnection))
                    {
                        connections.Add(foundConnection);
                    }
                }
            }

            var foundHeaderState = SelectHeaderState(connections);
            connection = foundHeaderState!.GetValueOrDefault();
            return foundHeaderState.HasValue;
        }

        /// <summary>
        /// Returns null for no states. Otherwise each side keeps its highest-ranked state: Error 3,
        /// Connected 2, Unavailable 1, Disconnected 0. For example, primaries Connected and
        /// Disconnected give Connected, and any Error wins. Error details are copied only when
        /// exactly one state was found; with two or more they are set to null.
        /// </summary>
        private RedundantConnectionState? SelectHeaderState(IEnumerable<RedundantConnectionState> states)
        {
            if(!states.Any())
            {
                return null;
            }

            // Starting at 0, the lowest rank, means a side whose states are all Disconnected stays
            // Disconnected.
            int primaryMax = 0;
            int secondaryMax = 0;

            foreach (var state in states)
            {
                primaryMax = Math.Max(GetPriorityValueForInterfaceState(state.Primary), primaryMax);
                secondaryMax = Math.Max(GetPriorityValueForInterfaceState(state.Secondary), secondaryMax);
            }

            if(states.Count() == 1)
            {
                return new RedundantConnectionState(
                    GetInterfaceStateFromPriority(primaryMax),
                    states.First().PrimaryError,
                    GetInterfaceStateFromPriority(secondaryMax),
                    states.First().SecondaryError
                );
            }
            else
            {
                return new RedundantConnectionState(
                    GetInterfaceStateFromPriority(primaryMax),
                    null,
                    GetInterfaceStateFromPriority(secondaryMax),
                    null
                );
            }
        }

        public bool ListenerIsConnected(ViewListener listener)
        {
            return ListenerIsConnected(listener.EntityId);
        }

        public bool ListenerIsConnected(ulong listenerEntityId)
        {
            // Matches any key that begins with the formatted listener id, because keys put the
            // listener id first.
            return _dictionary.Keys.FirstOrDefault(s => s.StartsWith(CreateDeviceKey(listenerEntityId))) != null;
        }

        public bool TalkerIsConnected(ViewTalker talker)
        {
            return TalkerIsConnected(talker.EntityId);
        }

        public bool TalkerIsConnected(ulong talkerEntityId)
        {
            return _dictionary.Keys.FirstOrDefault(s =>
            {
                // Field 2 of the split key is the talker id in the layout built by CreateKey.
                string talkerKey = s.Split(_key_separator)[2];
                return talkerKey.Equals(CreateDeviceKey(talkerEntityId));
            }) != null;
        }

        public bool HasAnyConnection(ulong entityId)
        {
            // True if the id appears in the listener or the talker position of any stored key.
            return ListenerIsConnected(entityId) || TalkerIsConnected(entityId);
        }

        private static readonly string _key_separator = "_";

        private static string CreateDeviceKey(ulong entityId)
        {
            return EntityIdUtils.Format(entityId);
        }

        /// <summary>
        /// Builds the same string as ConnectionData.Key, with the listener stream index before the
        /// talker part.
        /// </summary>
        private static string CreateKey(ViewListener listener, ViewTalker talker, int horizontalIndex, int verticalIndex)
        {
            var listenerKey = CreateDeviceKey(listener.EntityId);
            var talkerKey = CreateDeviceKey(talker.EntityId);

            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(listenerKey).Append(_key_separator);
            stringBuilder.Append(horizontalIndex).Append(_key_separator);
            stringBuilder.Append(talkerKey).Append(_key_separator);
            stringBuilder.Append(verticalIndex);

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Ranks states for SelectHeaderState; a ConnectionState value not listed here throws.
        /// </summary>
        private int GetPriorityValueForInterfaceState(ConnectionState state)
        {
            return state switch
            {
                ConnectionState.Connected => 2,
                ConnectionState.Disconnected => 0,
                ConnectionState.Unavailable => 1,
                ConnectionState.Error => 3,
                _ => throw new NotImplementedException(),
            };
        }

        /// <summary>
        /// Inverts the ranking above; only 0 to 3 are accepted, and the maxima passed in always
        /// come from that ranking.
        /// </summary>
        private ConnectionState GetInterfaceStateFromPriority(int value)
        {
            return value switch
            {
                0 => ConnectionState.Disconnected,
                1 => ConnectionState.Unavailable,
                2 => ConnectionState.Connected,
                3 => ConnectionState.Error,
                _ => throw new NotImplementedException(),
            };
        }
    }
}
