/*
 * Caches stream names, current formats, dynamic info and MSRP error flags for each entity from an
 * IAvdeccStreamInfoProvider. Each provider event is raised again to this store's own subscribers
 * after the cache has been updated. An entity's cache exists only between its EntityOnline and
 * EntityOffline events, and change events for an entity without a cache are dropped and not raised
 * again. Getters return the cached dictionaries themselves, or a new empty one for an unknown
 * entity. Consumers such as the connections store read input dynamic info through
 * GetInputStreamDynamicInfo and listen to InputStreamDynamicInfoChanged.
 */
using ControllerServiceModel.Datastore;
using System;
using System.Collections.Generic;

namespace ControllerService.Datastore
{
    internal class AvdeccStreamInfoDataStore : IAvdeccStreamInfoDataStore
    {
        /// <summary>
        /// Returns the dictionary's live key collection rather than a snapshot, so it reflects
        /// later online and offline events.
        /// </summary>
        public virtual ICollection<UInt64> GetEntityIds()
        {
            return _entitiesStreamInfo.Keys;
        }

        public event EventHandler<StreamNameChangedEvent>? InputStreamNameChanged;
        public event EventHandler<StreamNameChangedEvent>? OutputStreamNameChanged;
        public event EventHandler<StreamCurrentFormatChangedEvent>? InputStreamFormatChanged;
        public event EventHandler<StreamCurrentFormatChangedEvent>? OutputStreamFormatChanged;
        public event EventHandler<StreamInputDynamicInfoChangedEvent>? InputStreamDynamicInfoChanged;
        public event EventHandler<StreamOutputDynamicInfoChangedEvent>? OutputStreamDynamicInfoChanged;
        public event EventHandler<StreamMsrpLatencyErrorChangedEvent>? InputStreamMSRPErrorChanged;
        public event EventHandler<UInt64>? EntityOnline;
        public event EventHandler<UInt64>? EntityOffline;

        /// <summary>
        /// Per-entity cache. Every dictionary is keyed by stream index and filled only by change
        /// events, so a stream that has never reported a value has no entry.
        /// </summary>
        private sealed class StreamInfo
        {
            public Dictionary<UInt16, StreamInputDynamicInfo> InputStreamDynamicInfo { get; } =
                new Dictionary<UInt16, StreamInputDynamicInfo>();

            public Dictionary<UInt16, StreamOutputDynamicInfo> OutputStreamDynamicInfo { get; } =
                new Dictionary<UInt16, StreamOutputDynamicInfo>();

            public Dictionary<UInt16, String> InputStreamNames { get; } =
                new Dictionary<UInt16, String>();

            public Dictionary<UInt16, String> OutputStreamNames { get; } =
                new Dictionary<UInt16, String>();

            public Dictionary<UInt16, UInt64> InputStreamFormat { get; } =
                new Dictionary<UInt16, UInt64>();

            public Dictionary<UInt16, UInt64> OutputStreamFormat { get; } =
                new Dictionary<UInt16, UInt64>();

            public Dictionary<UInt16, Boolean> HasMSRPError { get; } =
                new Dictionary<UInt16, Boolean>();
        }

        /// <summary>
        /// A plain Dictionary keyed by entity id, changed only inside the provider's event
        /// handlers.
        /// </summary>
        private readonly Dictionary<UInt64, StreamInfo> _entitiesStreamInfo = new Dictionary<UInt64, StreamInfo>();

        /// <summary>
        /// The provider's events are the only source of data for this store, and each handler below
        /// corresponds to exactly one of these subscriptions.
        /// </summary>
        public AvdeccStreamInfoDataStore(IAvdeccStreamInfoProvider provider)
        {
            provider.EntityOnline += OnEntityOnline;
            provider.EntityOffline += OnEntityOffline;
            provider.InputStreamNameChanged += OnInputStreamNameChanged;
            provider.OutputStreamNameChanged += OnOutputStreamNameChanged;
            provider.InputStreamFormatChanged += OnInputStreamFormatChanged;
            provider.OutputStreamFormatChanged += OnOutputStreamFormatChanged;
            provider.InputStreamDynamicInfoChanged += OnInputStreamDynamicInfoChanged;
            provider.OutputStreamDynamicInfoChanged += OnOutputStreamDynamicInfoChanged;
            provider.InputStreamMSRPErrorChanged += OnInputStreamMSRPErrorChanged;
        }

        public IDictionary<UInt16, String> GetInputStreamNames(UInt64 entityId)
        {
            // Returns the cached dictionary itself, so the caller sees later name changes, and
            // writing to it changes the cache. An unknown entity gets a new empty dictionary that
            // is not stored.
            if (_entitiesStreamInfo.TryGetValue(entityId, out var e))
            {
                return e.InputStreamNames;
            }
            return new Dictionary<UInt16, String>();
        }

        public IDictionary<UInt16, String> GetOutputStreamNames(UInt64 entityId)
        {
            if (_entitiesStreamInfo.TryGetValue(entityId, out var e))
            {
                return e.OutputStreamNames;
            }
            return new Dictionary<UInt16, String>();
        }

        /// <summary>
        /// The connections store calls this and then TryGetValue with a listener stream index; an
        /// unknown entity yields an empty dictionary, so that lookup fails.
        /// </summary>
        public IDictionary<UInt16, StreamInputDynamicInfo> GetInputStreamDynamicInfo(UInt64 entityId)
        {
            if (_entitiesStreamInfo.TryGetValue(entityId, out var e))
            {
                return e.InputStreamDynamicInfo;
            }
            return new Dictionary<UInt16, StreamInputDynamicInfo>();
        }

        public IDictionary<UInt16, StreamOutputDynamicInfo> GetOutputStreamDynamicInfo(UInt64 entityId)
        {
            if (_entitiesStreamInfo.TryGetValue(entityId, out var e))
            {
                return e.OutputStreamDynamicInfo;
            }
            return new Dictionary<UInt16, StreamOutputDynamicInfo>();
        }

        public IDictionary<UInt16, UInt64> GetInputStreamFormats(UInt64 entityId)
        {
            if (_entitiesStreamInfo.TryGetValue(entityId, out var e))
            {
                return e.InputStreamFormat;
            }
            return new Dictionary<UInt16, UInt64>();
        }

        public IDictionary<UInt16, UInt64> GetOutputStreamFormats(UInt64 entityId)
        {
            if (_entitiesStreamInfo.TryGetValue(entityId, out var e))
            {
                return e.OutputStreamFormat;
            }
            return new Dictionary<UInt16, UInt64>();
        }

        public IDictionary<UInt16, Boolean> GetInputStreamMSRPErrors(UInt64 entityId)
        {
            if (_entitiesStreamInfo.TryGetValue(entityId, out var e))
            {
                return e.HasMSRPError;
            }
            return new Dictionary<UInt16, Boolean>();
        }

        private void OnEntityOnline(Object? sender, UInt64 entityId)
        {
            // Online always starts with an empty cache and discards any earlier values, even if no
            // offline event came first. Values are filled in again by the change events that
            // follow.
            _entitiesStreamInfo[entityId] = new StreamInfo();
            EntityOnline?.Invoke(this, entityId);
        }

        private void OnEntityOffline(Object? sender, UInt64 entityId)
        {
            // The cache is removed before EntityOffline is raised, so handlers that query this
            // store then get empty dictionaries for that entity.
            _entitiesStreamInfo.Remove(entityId);
            EntityOffline?.Invoke(this, entityId);
        }

        private void OnOutputStreamNameChanged(Object? sender, StreamNameChangedEvent e)
        {
            // A name change for an entity with no cache is dropped, and no event is raised, so
            // subscribers only hear about online entities; the other change handlers follow the
            // same rule.
            if (_entitiesStreamInfo.TryGetValue(e.EntityId, out var i))
            {
                i.OutputStreamNames[e.StreamIndex] = e.Name;
                OutputStreamNameChanged?.Invoke(this, e);
            }
        }

        private void OnInputStreamNameChanged(Object? sender, StreamNameChangedEvent e)
        {
            if (_entitiesStreamInfo.TryGetValue(e.EntityId, out var i))
            {
                i.InputStreamNames[e.StreamIndex] = e.Name;
                InputStreamNameChanged?.Invoke(this, e);
            }
        }

        private void OnInputStreamFormatChanged(Object? sender, StreamCurrentFormatChangedEvent e)
        {
            if (_entitiesStreamInfo.TryGetValue(e.EntityId, out var i))
            {
                i.InputStreamFormat[e.StreamIndex] = e.CurrentFormat;
                InputStreamFormatChanged?.Invoke(this, e);
            }
        }

        private void OnOutputStreamFormatChanged(Object? sender, StreamCurrentFormatChangedEvent e)
        {
            if (_entitiesStreamInfo.TryGetValue(e.EntityId, out var i))
            {
                i.OutputStreamFormat[e.StreamIndex] = e.CurrentFormat;
                OutputStreamFormatChanged?.Invoke(this, e);
            }
        }

        private void OnInputStreamDynamicInfoChanged(Object? sender, StreamInputDynamicInfoChangedEvent e)
        {
            if (_entitiesStreamInfo.TryGetValue(e.EntityId, out var i))
            {
                // The cache is written before the event is raised, so a handler that calls
                // GetInputStreamDynamicInfo, as the connections store does, sees the new value.
                i.InputStreamDynamicInfo[e.StreamIndex] = e.DynamicInfo;
                InputStreamDynamicInfoChanged?.Invoke(this, e);
            }
        }

        private void OnOutputStreamDynamicInfoChanged(Object? sender, StreamOutputDynamicInfoChangedEvent e)
        {
            if (_entitiesStreamInfo.TryGetValue(e.EntityId, out var i))
            {
                i.OutputStreamDynamicInfo[e.StreamIndex] = e.DynamicInfo;
                OutputStreamDynamicInfoChanged?.Invoke(this, e);
            }
        }

        /// <summary>
        /// Unlike the other handlers, this one raises its event only when the flag changes. A
        /// stream with no stored flag counts as error-free, so a first report of false is stored
        /// silently and a first report of true is raised.
        /// </summary>
        private void OnInputStreamMSRPErrorChanged(Object? sender, StreamMsrpLatencyErrorChangedEvent e)
        {
            if (_entitiesStreamInfo.TryGetValue(e.EntityId, out var i))
            {
                bool hadMsrpError = false;
                if (i.HasMSRPError.TryGetValue(e.StreamIndex, out var msrpError))
                {
                    hadMsrpError = msrpError;
                }

                i.HasMSRPError[e.StreamIndex] = e.HasError;

                if (e.HasError != hadMsrpError)
                {
                    InputStreamMSRPErrorChanged?.Invoke(this, e);
                }
            }
        }
    }
}
