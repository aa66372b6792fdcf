/*
 * Base for observable stream view models that mirror a core IAvbStream. The constructor stores the
 * stream's fixed details, sets Name and CurrentFormat, and subscribes to the core stream so that
 * later name and format changes are copied over. CommonName is recomputed whenever Name changes,
 * and also when a redundant partner's name changes, through RedundantStreamPropertyChanged, which
 * subclasses can attach to that partner.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using Model.Controller;
using Model.StreamInfo;

namespace ViewModels.CommonObservables;

public abstract partial class ObservableStream : ObservableObject
{
    [ObservableProperty]
    private string _name;

    [ObservableProperty]
    private string _commonName;

    [ObservableProperty]
    private StreamingFormat _currentFormat;

    protected ObservableStream(ObservableDevice parentDevice, InterfaceType interfaceType, int index, int? redundantIndex, ICollection<StreamingFormat> supportedFormats, string name,
        StreamingFormat currentFormat, IAvbStream coreStream)
    {
        ParentDevice = parentDevice;
        Interface = interfaceType;
        Index = index;
        RedundantIndex = redundantIndex;
        SupportedFormats = supportedFormats;
        CoreStream = coreStream;

        Name = name;
        CurrentFormat = currentFormat;
        CommonName = GetCommonName();

        coreStream.PropertyChanged += HandleCoreStreamPropertyChanged;
    }

    protected virtual void HandleCoreStreamPropertyChanged(object sender, EventArgs eventArgs)
    {
        // Copies both values on any property change, whichever property the event names.
        Name = CoreStream.Name;
        CurrentFormat = CoreStream.CurrentFormat;
    }

    public ObservableDevice ParentDevice { get; }

    public InterfaceType Interface { get; }

    public int Index { get; }

    public int? RedundantIndex { get; }

    public ICollection<StreamingFormat> SupportedFormats { get; init;  }

    public abstract ObservableStream RedundantStream { get; }

    public IAvbStream CoreStream { get; }

    protected void RedundantStreamPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(Name))
        {
            CommonName = GetCommonName();
        }
    }

    public string GetCommonName()
    {
        // Falls back to the index when there is no name; for example, index 3 with a null name
        // gives "Stream 3".
        var commonName = Name ?? $"Stream {Index}";

        if (RedundantIndex != null)
        {
            // For a redundant stream, StreamInfoService combines this name with the partner's, and
            // a null result falls back to "Stream {Index}" as well.
            commonName = StreamInfoService.GetCommonName(commonName, RedundantStream?.Name) ?? $"Stream {Index}";
        }

        return commonName;
    }

    public Task ChangeName(string name)
    {
        return CoreStream.ChangeName(name);
    }

    partial void OnNameChanged(string value)
    {
        CommonName = GetCommonName();
    }
}
