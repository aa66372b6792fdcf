/*
 * Wraps an output AVB stream for binding. It links redundant pairs the same way input streams do,
 * by looking up an already-created partner by index and pointing both sides at each other. It also
 * mirrors the stream's presentation time and MSRP latency error flag from its dynamic info. These
 * values are read at construction and refreshed whenever the core stream reports a property
 * change. It can test whether an input stream accepts this stream's current format.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using Model.Controller;
using Model.StreamInfo;

namespace ViewModels.CommonObservables;

public partial class ObservableOutputStream : ObservableStream
{
    private ObservableOutputStream? _redundantStream;

    protected ObservableOutputStream(ObservableDevice parentDevice, InterfaceType interfaceType, int index,
        int? redundantIndex, ICollection<StreamingFormat> supportedFormats, string name,
        StreamingFormat currentFormat, IAvbOutputStream coreStream)
        : base(parentDevice, interfaceType, index, redundantIndex, supportedFormats, name, currentFormat, coreStream)
    {
        // The fields are set directly, so no notification is raised during construction. Both
        // values are null when the core stream has no dynamic info.
        _presentationTime = CoreStream.DynamicInfo?.PresentationTime;
        _isPresentationTimeErrorSet = CoreStream.DynamicInfo?.IsMsrpLatencyErrorSet;
    }

    /// <summary>
    /// Builds a new wrapper with the same values and core stream, then subscribes it to the same
    /// redundant partner. The partner's own link is not changed here.
    /// </summary>
    protected ObservableOutputStream(ObservableOutputStream baseStream) : this(baseStream.ParentDevice,
        baseStream.Interface, baseStream.Index, baseStream.RedundantIndex, baseStream.SupportedFormats,
        baseStream.Name, baseStream.CurrentFormat, baseStream.CoreStream)
    {
        SetRedundantStream(baseStream.RedundantStream);
    }

    protected override void HandleCoreStreamPropertyChanged(object? sender, EventArgs eventArgs)
    {
        // Base handling runs first, then the presentation fields are re-read so bound views see
        // the latest dynamic info.
        base.HandleCoreStreamPropertyChanged(sender, eventArgs);
        PresentationTime = CoreStream.DynamicInfo?.PresentationTime;
        IsPresentationTimeErrorSet = CoreStream.DynamicInfo?.IsMsrpLatencyErrorSet;
    }

    /// <summary>
    /// The cast holds because every construction path passes an IAvbOutputStream to the base.
    /// </summary>
    public new IAvbOutputStream CoreStream => (IAvbOutputStream)base.CoreStream;

    public override ObservableOutputStream? RedundantStream => _redundantStream;

    protected void SetRedundantStream(ObservableOutputStream observableStream)
    {
        if (_redundantStream is not null)
        {
            _redundantStream.PropertyChanged -= RedundantStreamPropertyChanged;
        }

        _redundantStream = observableStream;

        if (_redundantStream is not null)
        {
            _redundantStream.PropertyChanged += RedundantStreamPropertyChanged;
        }

        CommonName = GetCommonName();
    }

    /// <summary>
    /// Compatible means the input stream's supported formats contain this stream's current format,
    /// as judged by StreamingFormat equality.
    /// </summary>
    public bool IsFormatCompatible(ObservableInputStream inputStream)
    {
        return inputStream.SupportedFormats.Contains(CurrentFormat);
    }

    public static ObservableOutputStream FromRawStream(ObservableDevice parent, IAvbOutputStream stream,
        List<ObservableOutputStream> currentCollection)
    {
        var newStream = new ObservableOutputStream(parent, (InterfaceType)stream.AvbInterface, (int)stream.Index,
            stream.RedundantStreamIndexes.Any() ? (int)stream.RedundantStreamIndexes.First() : null,
            stream.SupportedFormats, stream.Name, stream.CurrentFormat, stream);

        if (newStream.RedundantIndex is { } ri)
        {
            var redundantStream = currentCollection.Find(s => s.Index == ri);
            if (redundantStream is not null)
            {
                newStream.SetRedundantStream(redundantStream);
                redundantStream.SetRedundantStream(newStream);
            }
        }
        return newStream;
    }

    public Task SetPresentationTime(PresentationTime presentationTime)
    {
        // Only the request is sent; the PresentationTime property changes when the core stream
        // later raises a property change and the handler re-reads it.
        return CoreStream.SetPresentationTime(presentationTime);
    }

    [ObservableProperty] private PresentationTime? _presentationTime;
    [ObservableProperty] private bool? _isPresentationTimeErrorSet;
}
