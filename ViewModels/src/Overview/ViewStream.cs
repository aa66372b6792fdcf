/*
 * Provides view models for a device's input and output streams, each holding a display name, the
 * current streaming format and its supported formats. Both kinds read their first name and format
 * from IStreamInfoService and subscribe to its update events. They filter those events by entity
 * id and stream index, then apply the new values on the UI thread through the dispatcher. When a
 * redundant partner index exists, the displayed name is merged from both streams' names. Output
 * streams can also test their current format against the formats of an input stream or a listener.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Model.StreamInfo;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ViewModels.Overview;

public partial class ViewInputStream : ViewStream
{
    private readonly IStreamInfoService _streamInfoService;

    [ObservableProperty]
    private bool _isBound;

    public ViewInputStream(ulong entityId, ushort streamIndex, ICollection<StreamingFormat> supportedFormats,
        ushort? redundantIndex, IStreamInfoService streamInfoService,
        Services.Interfaces.IDispatcherService dispatcherService) :
        base(entityId, streamIndex, supportedFormats, redundantIndex)
    {
        _streamInfoService = streamInfoService;
        Name = GetCommonName();
        CurrentFormat = streamInfoService.GetInputStreamFormat(entityId, streamIndex);

        // Only updates for this entity and stream index get through. The new format is applied on
        // the UI thread, where CurrentFormat raises its change notification.
        streamInfoService.InputStreamFormatUpdated += (s, e) =>
        {
            if (e.EntityId == entityId && e.StreamIndex == streamIndex)
                dispatcherService.RunOnUiThreadAsync(() =>
                {
                    CurrentFormat = e.Format;
                });
        };

        streamInfoService.InputStreamNameUpdated += (s, e) =>
        {
            // A name change on either this index or the redundant partner index recomputes the
            // combined name.
            if (e.EntityId == entityId)
                if (e.StreamIndex == streamIndex || e.StreamIndex == RedundantIndex)
                    dispatcherService.RunOnUiThreadAsync(() =>
                    {
                        Name = GetCommonName();
                    });
        };
    }

    /// <summary>
    /// Only the primary index is renamed here. The redundant partner's name is left as it is, and
    /// the name event then rebuilds the combined name.
    /// </summary>
    public override Task ChangeName(string newName) => _streamInfoService.SetInputStreamName(_entityId, Index, newName);

    private string GetCommonName()
    {
        // Falls back to "Stream N" for this index when the service has no name. Example: index 3
        // with no stored name gives "Stream 3". The same fallback is used if merging with the
        // partner's name yields null.
        var name = _streamInfoService.GetInputStreamName(_entityId, Index) ?? $"Stream {Index}";
        if (RedundantIndex is not null)
        {
            var redundantName = _streamInfoService.GetInputStreamName(_entityId, (ushort)RedundantIndex);
            name = StreamInfoService.GetCommonName(name, redundantName) ?? $"Stream {Index}";
        }

        return name;
    }
}

public class ViewOutputStream : ViewStream
{
    private readonly IStreamInfoService _streamInfoService;

    public ViewOutputStream(ulong entityId, ushort streamIndex, ICollection<StreamingFormat> supportedFormats,
        ushort? redundantIndex, IStreamInfoService streamInfoService,
        Services.Interfaces.IDispatcherService dispatcherService) :
        base(entityId, streamIndex, supportedFormats, redundantIndex)
    {
        _streamInfoService = streamInfoService;
        Name = GetCommonName();
        CurrentFormat = streamInfoService.GetOutputStreamFormat(entityId, streamIndex);

        streamInfoService.OutputStreamFormatUpdated += (s, e) =>
        {
            if (e.EntityId == entityId && e.StreamIndex == streamIndex)
                dispatcherService.RunOnUiThreadAsync(() =>
                {
                    CurrentFormat = e.Format;
                });
        };

        streamInfoService.OutputStreamNameUpdated += (s, e) =>
        {
            if (e.EntityId == entityId)
                if (e.StreamIndex == streamIndex || e.StreamIndex == RedundantIndex)
                    dispatcherService.RunOnUiThreadAsync(() =>
                    {
                        Name = GetCommonName();
                    });
        };
    }

    public override Task ChangeName(string newName) => _streamInfoService.SetOutputStreamName(_entityId, Index, newName);

    private string GetCommonName()
    {
        var name = _streamInfoService.GetOutputStreamName(_entityId, Index) ?? $"Stream {Index}";
        if (RedundantIndex is not null)
        {
            var redundantName = _streamInfoService.GetOutputStreamName(_entityId, (ushort)RedundantIndex);
            name = StreamInfoService.GetCommonName(name, redundantName) ?? $"Stream {Index}";
        }

        return name;
    }

    /// <summary>
    /// Compares against the union of formats across all of the listener's streams.
    /// </summary>
    public FormatComparisonResult CompareStreamingFormats(ViewListener listener) =>
        CompareStreamingFormats(listener.AllStreamingFormats);

    public FormatComparisonResult CompareStreamingFormats(ViewStream inputStream) =>
        CompareStreamingFormats(inputStream.SupportedFormats);

    /// <summary>
    /// An exact match anywhere in the given formats returns Matches. Otherwise the result comes
    /// from CurrentFormat.CompareTo over the whole collection.
    /// </summary>
    public FormatComparisonResult CompareStreamingFormats(IEnumerable<StreamingFormat> formats) =>
        formats.Contains(CurrentFormat) ? FormatComparisonResult.Matches : CurrentFormat.CompareTo(formats);
}

public abstract partial class ViewStream : ObservableObject
{
    [ObservableProperty]
    private string _name = string.Empty;

    [ObservableProperty]
    private bool _isDistincted;

    [ObservableProperty]
    private StreamingFormat _currentFormat;

    protected ulong _entityId;

    protected ViewStream(ulong entityId, ushort index, ICollection<StreamingFormat> supportedFormats,
        ushort? redundantIndex)
    {
        Index = index;
        _entityId = entityId;
        // Copies the given formats into a new set, so later changes to the caller's collection do
        // not reach this stream and duplicate entries are dropped.
        SupportedFormats = new HashSet<StreamingFormat>(supportedFormats);
        RedundantIndex = redundantIndex;
    }

    public ulong EntityId => _entityId;
    public ushort Index { get; }
    public ushort? RedundantIndex { get; }
    public HashSet<StreamingFormat> SupportedFormats { get; }

    public abstract Task ChangeName(string newName);
}
