/*
 * Wraps an input AVB stream for binding and links redundant pairs. FromRawStream builds the
 * wrapper from the raw stream's interface, index, formats and name, and keeps only the first
 * listed redundant index. It then searches the wrappers already created for the same device. If
 * the partner is found, both sides are pointed at each other. A partner that comes later in
 * creation order makes the link itself when it finds this stream.
 */
using Model.Controller;
using Model.StreamInfo;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ViewModels.CommonObservables;

public class ObservableInputStream : ObservableStream
{
    private ObservableInputStream? _redundantStream;

    protected ObservableInputStream(ObservableDevice parentDevice, InterfaceType interfaceType, int index,
        int? redundantIndex, ICollection<StreamingFormat> supportedFormats, string name,
        StreamingFormat currentFormat, IAvbStream coreStream)
        : base(parentDevice, interfaceType, index, redundantIndex, supportedFormats, name, currentFormat, coreStream)
    {
    }

    public override ObservableInputStream? RedundantStream => _redundantStream;

    /// <summary>
    /// Moves the PropertyChanged subscription from the old partner to the new one and recomputes
    /// CommonName, which depends on the pairing.
    /// </summary>
    protected void SetRedundantStream(ObservableInputStream observableStream)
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

    public static ObservableInputStream FromRawStream(ObservableDevice parent, IAvbStream stream,
        List<ObservableInputStream> currentCollection)
    {
        // Only the first redundant index is kept; it is null when the raw stream lists none.
        var newStream = new ObservableInputStream(parent, (InterfaceType)stream.AvbInterface, (int)stream.Index,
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
}
