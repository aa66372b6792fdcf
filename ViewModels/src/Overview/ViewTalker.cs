/*
 * Talker view model built either from a live IDevice or, from just an entity id, as an unknown,
 * non-Milan offline placeholder. IsOnlineAndMilan follows from the online state, and the talker
 * can compare its streams' current formats with listener or stream formats.
 */
using System.Collections.Generic;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using Model;
using Model.StreamInfo;

namespace ViewModels.Overview;

public partial class ViewTalker : ViewDevice
{
    private static readonly string _offlineTalkerInitialName = "Offline device";

    [ObservableProperty]
    private bool _isOnlineAndMilan;

    [ObservableProperty]
    private bool _isOnline = true;

    public ViewTalker(ulong entityId) : base(entityId, _offlineTalkerInitialName, string.Empty, string.Empty)
    {
        IsMilan = false;
        IsKnown = false;
        IsOnline = false;
    }

    public ViewTalker(IDevice device) : base(device)
    {
        IsMilan = device.MilanCompliance != MilanCompliance.NonMilan;
        IsOnline = true;
        IsKnown = true;
        // IsOnline starts as true, so setting it to true raises no change and OnIsOnlineChanged
        // never runs, which is why the field is set directly here.
        _isOnlineAndMilan = IsOnline && IsMilan;

        device.PropertyChanged += Update;
    }

    public void UpdateDevice(IDevice device)
    {
        device.PropertyChanged += Update;
        Update(device, System.EventArgs.Empty);
    }

    public bool IsKnown { get; }

    public bool IsMilan { get; }

    public FormatComparisonResult CompareStreamingFormats(ViewListener listener)
        => CompareStreamingFormats(listener.AllStreamingFormats);

    public FormatComparisonResult CompareStreamingFormats(ViewStream inputStream)
        => CompareStreamingFormats(inputStream.SupportedFormats);

    public FormatComparisonResult CompareStreamingFormats(IEnumerable<StreamingFormat> formats)
    {
        // Returns NoCompatibility unless at least one stream's current format appears in formats;
        // otherwise every stream's comparison is reduced with MinDiff.
        if (Streams.Select(s => s.CurrentFormat).Any(f => formats.Contains(f)))
        {
            return Streams.Select(s => s.CurrentFormat.CompareTo(formats)).MinDiff();
        }

        return FormatComparisonResult.NoCompatibility;
    }

    partial void OnIsOnlineChanged(bool value)
    {
        IsOnlineAndMilan = IsMilan && IsOnline;
    }
}
