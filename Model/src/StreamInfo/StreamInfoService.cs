/*
 * Keeps a local cache of stream names, raw formats and output dynamic info per entity id and
 * stream index, filled only by the adapter events, and raises a typed event for each change.
 * Getters read just that cache, while the setters forward to the adapters and leave the cache
 * alone, so a set value appears only once the matching adapter reports it back. Message center
 * notifications about MSRP latency are folded into the talker's output dynamic info as an error
 * flag. Nothing is cached until StartListening attaches the handlers; StopListening stops the
 * stream adapters and detaches their handlers.
 */
using Communication.Interfaces.MessageCenter;
using Communication.Interfaces.StreamDynamicInfo;
using Communication.Interfaces.StreamFormat;
using Communication.Interfaces.StreamName;
using Model.StreamConnections;
using Model.Utils;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Model.StreamInfo
{
    public class StreamInfoService : IStreamInfoService
    {
        /// <summary>
        /// Being a record, two StreamId values with the same entity id and index are equal and hash
        /// alike, which the HashSet of errored listeners depends on so that Remove finds the entry
        /// added earlier.
        /// </summary>
        private record StreamId(ulong EntityId, ushort StreamIndex);

        /// <summary>
        /// Registered input streams.
        /// </summary>
        private readonly Dictionary<ulong, Dictionary<ushort, string>> _streamInputNames = new();

        /// <summary>
        /// Registered output streams.
        /// </summary>
        private readonly Dictionary<ulong, Dictionary<ushort, string>> _streamOutputNames = new();

        /// <summary>
        /// Registered input streams.
        /// </summary>
        private readonly Dictionary<ulong, Dictionary<ushort, ulong>> _streamInputFormats = new();

        /// <summary>
        /// Registered output streams.
        /// </summary>
        private readonly Dictionary<ulong, Dictionary<ushort, ulong>> _streamOutputFormats = new();

        /// <summary>
        /// Stream output presentation times.
        /// </summary>
        private readonly Dictionary<ulong, Dictionary<ushort, OutputStreamDynamicInfo>> _outputStreamDynamicInfos = new();

        /// <summary>
        /// Streams with errors.
        /// </summary>
        private readonly Dictionary<ulong, Dictionary<ushort, HashSet<StreamId>>> _latencyErroredStreams = new();

        /// <summary>
        /// These adapters are the only source of cached data: the handlers below are the only code
        /// that writes the dictionaries.
        /// </summary>
        private readonly IStreamInputNameAdapter _streamInputNamesAdapter;
        private readonly IStreamOutputNameAdapter _streamOutputNamesAdapter;
        private readonly IStreamInputFormatAdapter _streamInputFormatAdapter;
        private readonly IStreamOutputFormatAdapter _streamOutputFormatAdapter;
        private readonly IStreamOutputDynamicInfoAdapter _streamOutputDynamicInfoAdapter;
        private readonly IMessageCenterAdapter _messageCenterAdapter;

        /// <summary>
        /// Only stores the adapters; no handler is attached until StartListening is called, so the
        /// cache stays empty until then.
        /// </summary>
        public StreamInfoService(IStreamInputNameAdapter streamInputNamesAdapter, IStreamOutputNameAdapter streamOutputNamesAdapter,
            IStreamInputFormatAdapter streamInputFormatAdapter, IStreamOutputFormatAdapter streamOutputFormatAdapter,
            IStreamOutputDynamicInfoAdapter streamOutputDynamicInfoAdapter, IMessageCenterAdapter messageCenterAdapter)
        {
            _streamInputNamesAdapter = streamInputNamesAdapter;
            _streamOutputNamesAdapter = streamOutputNamesAdapter;
            _streamInputFormatAdapter = streamInputFormatAdapter;
            _streamOutputFormatAdapter = streamOutputFormatAdapter;
            _streamOutputDynamicInfoAdapter = streamOutputDynamicInfoAdapter;
            _messageCenterAdapter = messageCenterAdapter;
        }

        /// <inheritdoc/>
        public event EventHandler<InputStreamNameUpdatedEventArgs>? InputStreamNameUpdated;

        /// <inheritdoc/>
        public event EventHandler<OutputStreamNameUpdatedEventArgs>? OutputStreamNameUpdated;

        /// <inheritdoc/>
        public event EventHandler<InputStreamFormatUpdatedEventArgs>? InputStreamFormatUpdated;

        /// <inheritdoc/>
        public event EventHandler<OutputStreamFormatUpdatedEventArgs>? OutputStreamFormatUpdated;

        /// <inheritdoc/>
        public event EventHandler<OutputStreamDynamicInfoUpdatedEventArgs>? OutputStreamDynamicInfoUpdated;

        /// <inheritdoc/>
        public string? GetInputStreamName(ulong entityId, ushort streamIndex) => _streamInputNames.GetNestedValue(entityId, streamIndex);

        /// <inheritdoc/>
        public string? GetOutputStreamName(ulong entityId, ushort streamIndex) => _streamOutputNames.GetNestedValue(entityId, streamIndex);

        /// <inheritdoc/>
        public Task SetInputStreamName(ulong entityId, ushort streamIndex, string name) => _streamInputNamesAdapter.SetStreamName(entityId, streamIndex, name, true);

        /// <inheritdoc/>
        public Task SetOutputStreamName(ulong entityId, ushort streamIndex, string name) => _streamOutputNamesAdapter.SetStreamName(entityId, streamIndex, name, true);

        /// <inheritdoc/>
        public Task SetPresentationTime(ulong entityId, ushort index, PresentationTime presentationTime) =>
            _streamOutputDynamicInfoAdapter.SetPresentationTime(entityId, index, presentationTime.Nanoseconds);

        /// <summary>
        /// Merges two names by word position into a label shared by both. If either is null the
        /// other is returned, or null when both are. Names are split on single spaces, and only
        /// when both have the same word count are the words equal at the same position kept, joined
        /// by one space. Example: "Mic 1 Left" and "Mic 1 Right" give "Mic 1". When the counts
        /// differ or no position matches, name1 comes back unchanged, so "A B" with "C" gives "A
        /// B".
        /// </summary>
        public static string? GetCommonName(string? name1, string? name2)
        {
            if (name1 is null || name2 is null)
            {
                return name1 ?? name2;
            }

            var names1 = name1.Split(' ');
            var names2 = name2.Split(' ');

            var commonWords = new System.Text.StringBuilder();

            // With unequal word counts the positions cannot be lined up, so the loop is skipped
            // and the fallback below applies.
            if (names1.Length == names2.Length)
            {
                for (var i = 0; i < names1.Length; i++)
                {
                    if (names1[i] == names2[i])
                    {
                        if (commonWords.Length > 0)
                        {
                            commonWords.Append(' ');
                        }

                        commonWords.Append(names1[i]);
                    }
                }
            }

            // An empty builder means nothing matched; name1 is returned instead of an empty
            // string.
            return commonWords.Length > 0 ? commonWords.ToString() : name1;
        }

        /// <inheritdoc/>
        public StreamingFormat GetInputStreamFormat(ulong entityId, ushort streamIndex) => new(_streamInputFormats.GetNestedValue(entityId, streamIndex));

        /// <inheritdoc/>
        public StreamingFormat GetOutputStreamFormat(ulong entityId, ushort streamIndex) => new(_streamOutputFormats.GetNestedValue(entityId, streamIndex));

        /// <inheritdoc/>
        public OutputStreamDynamicInfo? GetOutputStreamDynamicInfo(ulong entityId, ushort streamIndex) => _outputStreamDynamicInfos.GetNestedValue(entityId, streamIndex);

        /// <summary>
        /// Stores the received output name and raises OutputStreamNameUpdated only when the stream
        /// had no name yet or the name differs by ordinal string comparison, so repeated identical
        /// reports raise nothing.
        /// </summary>
        private void OutputStreamNameEventReceived(object? sender, StreamNameReceivedEventArgs e)
        {
            var entityDictionary = _streamOutputNames.GetOrCreate(e.EntityId);
            if (!entityDictionary.TryGetValue(e.StreamIndex, out var name) || !name.Equals(e.Name))
            {
                entityDictionary[e.StreamIndex] = e.Name;
                OutputStreamNameUpdated?.Invoke(this, new OutputStreamNameUpdatedEventArgs(e.EntityId, e.StreamIndex, e.Name));
            }
        }

        /// <summary>
        /// Input-side counterpart of OutputStreamNameEventReceived, using the input name cache and
        /// raising InputStreamNameUpdated.
        /// </summary>
        private void InputStreamNameEventReceived(object? sender, StreamNameReceivedEventArgs e)
        {
            var entityDictionary = _streamInputNames.GetOrCreate(e.EntityId);
            if (!entityDictionary.TryGetValue(e.StreamIndex, out var name) || !name.Equals(e.Name))
            {
                entityDictionary[e.StreamIndex] = e.Name;
                InputStreamNameUpdated?.Invoke(this, new InputStreamNameUpdatedEventArgs(e.EntityId, e.StreamIndex, e.Name));
            }
        }

        /// <summary>
        /// Caches the raw 64-bit format and raises the event with a StreamingFormat decoded from
        /// it, only when the value is new or changed; the getters decode the cached number again on
        /// each call.
        /// </summary>
        private void OutputStreamFormatEventReceived(object? sender, StreamFormatUpdateReceivedEventArgs e)
        {
            var entityDictionary = _streamOutputFormats.GetOrCreate(e.EntityId);
            if (!entityDictionary.TryGetValue(e.StreamIndex, out var format) || format != e.Format)
            {
                entityDictionary[e.StreamIndex] = e.Format;
                OutputStreamFormatUpdated?.Invoke(this, new OutputStreamFormatUpdatedEventArgs(e.EntityId, e.StreamIndex, new StreamingFormat(e.Format)));
            }
        }

        /// <summary>
        /// Input-side counterpart of OutputStreamFormatEventReceived, writing the input format
        /// cache and raising InputStreamFormatUpdated.
        /// </summary>
        private void InputStreamFormatEventReceived(object? sender, StreamFormatUpdateReceivedEventArgs e)
        {
            var entityDictionary = _streamInputFormats.GetOrCreate(e.EntityId);
            if (!entityDictionary.TryGetValue(e.StreamIndex, out var format) || format != e.Format)
            {
                entityDictionary[e.StreamIndex] = e.Format;
                InputStreamFormatUpdated?.Invoke(this, new InputStreamFormatUpdatedEventArgs(e.EntityId, e.StreamIndex, new StreamingFormat(e.Format)));
            }
        }

        /// <summary>
        /// Replaces the output dynamic info when the presentation time is new or changed. The
        /// latency error flag is carried over from the previous entry, or false when there was
        /// none, because that flag is owned by MsrpErrorStateChanged and every time update would
        /// otherwise reset it.
        /// </summary>
        private void OutputStreamDynamicInfoEventReceived(object? sender, OutputStreamDynamicInfoUpdateReceivedEventArgs e)
        {
            var entityDictionary = _outputStreamDynamicInfos.GetOrCreate(e.EntityId);
            if (!entityDictionary.TryGetValue(e.StreamIndex, out var info) || !info.PresentationTime.Equals(e.PresentationTime))
            {
                var newInfo = new OutputStreamDynamicInfo(new PresentationTime(e.PresentationTime), info?.IsMsrpLatencyErrorSet ?? false);
                entityDictionary[e.StreamIndex] = newInfo;
                OutputStreamDynamicInfoUpdated?.Invoke(this, new OutputStreamDynamicInfoUpdatedEventArgs(e.EntityId, e.StreamIndex, newInfo));
            }
        }

        /// <summary>
        /// Tracks, per talker stream, the set of listener streams that reported a latency error,
        /// and mirrors "set not empty" into that talker's IsMsrpLatencyErrorSet. Notifications of
        /// any other type, or those without a connection, are ignored.
        /// </summary>
        private void MsrpErrorStateChanged(object? sender, NotificationReceivedEventArgs e)
        {
            if (e.Type != NotificationType.MsrpListenerLatencyExceeded && e.Type != NotificationType.MsrpTalkerStreamBandwidthExceeded)
            {
                return;
            }

            if (e.Connection is null)
            {
                return;
            }

            var talker = new StreamId(e.Connection.talkerEntityId, e.Connection.talkerStreamIndex);

            // Nested lookup keyed by talker entity id, then talker stream index; the innermost
            // HashSet holds listener StreamIds, so a listener reported twice is counted once.
            var latencyErroredListeners = _latencyErroredStreams.GetOrCreate(talker.EntityId).GetOrCreate(talker.StreamIndex);
            // A listener latency notification adds the listener; the other accepted type removes
            // it, and removing a listener that is not in the set leaves it unchanged.
            if (e.Type == NotificationType.MsrpListenerLatencyExceeded)
            {
                latencyErroredListeners.Add(new StreamId(e.Connection.listenerEntityId, e.Connection.listenerStreamIndex));
            }
            else
            {
                latencyErroredListeners.Remove(new StreamId(e.Connection.listenerEntityId, e.Connection.listenerStreamIndex));
            }

            // Example: with two listeners flagged, removing one leaves a count of 1 and the flag
            // true; removing the second gives 0 and the flag false.
            var hasLatencyError = latencyErroredListeners.Count > 0;

            var entityDictionary = _outputStreamDynamicInfos.GetOrCreate(talker.EntityId);
            // An update is raised only when the flag changes or the talker has no entry yet; in
            // that second case an entry is created even when the flag is false, with a default
            // presentation time.
            if (!entityDictionary.TryGetValue(talker.StreamIndex, out var info) || !info.IsMsrpLatencyErrorSet.Equals(hasLatencyError))
            {
                // The presentation time from the earlier entry is kept so that a flag change does
                // not clear it.
                var newInfo = new OutputStreamDynamicInfo(info?.PresentationTime ?? default, hasLatencyError);
                entityDictionary[talker.StreamIndex] = newInfo;
                OutputStreamDynamicInfoUpdated?.Invoke(this, new OutputStreamDynamicInfoUpdatedEventArgs(talker.EntityId, talker.StreamIndex, newInfo));
            }
        }

        /// <summary>
        /// Handlers are attached before the adapters start, so nothing an adapter reports as soon
        /// as it starts is missed.
        /// </summary>
        public void StartListening()
        {
            _streamInputNamesAdapter.EventReceived += InputStreamNameEventReceived;
            _streamOutputNamesAdapter.EventReceived += OutputStreamNameEventReceived;
            _streamInputFormatAdapter.EventReceived += InputStreamFormatEventReceived;
            _streamOutputFormatAdapter.EventReceived += OutputStreamFormatEventReceived;
            _streamOutputDynamicInfoAdapter.EventReceived += OutputStreamDynamicInfoEventReceived;
            _messageCenterAdapter.EventReceived += MsrpErrorStateChanged;

            _streamInputNamesAdapter.StartListening();
            _streamOutputNamesAdapter.StartListening();
            _streamInputFormatAdapter.StartListening();
            _streamOutputFormatAdapter.StartListening();
            _streamOutputDynamicInfoAdapter.StartListening();
        }

        /// <summary>
        /// Adapters are stopped before their handlers are removed, so events delivered while
        /// stopping still update the cache.
        /// </summary>
        public void StopListening()
        {
            _streamInputNamesAdapter.StopListening();
            _streamOutputNamesAdapter.StopListening();
            _streamInputFormatAdapter.StopListening();
            _streamOutputFormatAdapter.StopListening();
            _streamOutputDynamicInfoAdapter.StopListening();
            _messageCenterAdapter.StopListening();

            _streamInputNamesAdapter.EventReceived -= InputStreamNameEventReceived;
            _streamOutputNamesAdapter.EventReceived -= OutputStreamNameEventReceived;
            _streamInputFormatAdapter.EventReceived -= InputStreamFormatEventReceived;
            _streamOutputFormatAdapter.EventReceived -= OutputStreamFormatEventReceived;
            _streamOutputDynamicInfoAdapter.EventReceived -= OutputStreamDynamicInfoEventReceived;
        }
    }
}
