/*
 * Wraps a controller device as a bindable view-model object. The constructor copies the device's
 * fixed facts into read-only properties and builds observable input and output stream wrappers. It
 * then derives the supported sampling rates from the output streams' formats. Update refreshes the
 * changing facts, such as name, default clock domain, current rate and the lock and identify
 * flags. It runs once at construction and again whenever the device raises PropertyChanged or the
 * optional sampling-rate service reports a new general rate. Commands such as rename, clock
 * selection, configuration change and firmware upgrade are forwarded to the core device.
 */
using Communication.Interfaces.Controller;
using CommunityToolkit.Mvvm.ComponentModel;
using Model;
using Model.Controller;
using Model.SamplingRate;
using Model.StreamInfo;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace ViewModels.CommonObservables;

public partial class ObservableDevice : ObservableObject
{
    /// <summary>
    /// Without a sampling-rate service there is no general rate to compare against, so the
    /// sampling-rate state always resolves to Complying.
    /// </summary>
    public ObservableDevice(IDevice device)
        : this(device, null)
    {
    }

    private readonly ISamplingRateService? _samplingRateService;

    [ObservableProperty] private bool _isLocked;

    [ObservableProperty]
    private ClockDomainState _clockDomainState = new();

    [ObservableProperty] private string _name = string.Empty;
    [ObservableProperty] private IConfiguration? _selectedConfiguration;
    [ObservableProperty] private Freq _samplingRate = new(0);
    [ObservableProperty] private DeviceSamplingRateState _samplingRateState;
    /// <summary>
    /// Refreshed by Update to the clock domain with Index 0, or null when the device has none.
    /// </summary>
    [ObservableProperty] private IClockDomain? _defaultClockDomain;

    [ObservableProperty] private bool _isIdentifying;
    [ObservableProperty] private bool _isVirtual;


    public ObservableDevice(IDevice device, ISamplingRateService? samplingRateService)
    {
        _samplingRateService = samplingRateService;
        CoreDevice = device;
        EntityId = new EntityId(device.EntityId);
        // Taken from the first AVB interface value; a device with no interfaces gets the default
        // MacAddress.
        MacAddress = device.AvbInterfaces.Values.FirstOrDefault()?.MacAddress ?? default;
        Type = device.Type;
        Vendor = device.Vendor;
        VendorAndType = $"{Vendor} {Type}";
        Firmware = device.Firmware;
        MilanCompliance = device.MilanCompliance;
        Configurations = new List<IConfiguration>(device.Configurations.Values);
        // Only audio unit 0 is checked; the Count guard makes this false when the device has no
        // audio units.
        HasSRC = (device.AudioUnits.Count > 0) && (device.AudioUnits[0].SupportsSamplingRateConvertion);
        // Assigning the backing field directly sets the initial selection without raising a change
        // notification during construction.
        _selectedConfiguration = Configurations.FirstOrDefault(c => c.IsSelected);
        _isVirtual = device.IsVirtual;
        FirmwareUpgradeMaxLength = device.FirmwareUpgradeMaxLength;
        EntityModelId = device.EntityModelId;

        // The streams must exist before the supported rates are calculated and before Update runs,
        // because both read OutputStreams.
        InputStreams = CreateInputStreams(device);
        OutputStreams = CreateOutputStreams(device);

        SupportedSamplingRates = CalculateSupportedSamplingRates();

        Update();

        if (samplingRateService is not null)
        {
            samplingRateService.GeneralSamplingRateChanged += (s, e) => Update();
        }

        device.PropertyChanged += (s, e) => Update();
    }

    private IList<ObservableOutputStream> CreateOutputStreams(IDevice device)
    {
        // Aggregate passes the growing list into FromRawStream so each new stream can find an
        // already-created redundant partner by index. Output streams are also subscribed so that
        // any change in them recomputes SamplingRateState.
        return device.OutputAudioStreams.Aggregate(new List<ObservableOutputStream>(), (l, s) =>
        {
            var observableStream = ObservableOutputStream.FromRawStream(this, s, l);
            observableStream.PropertyChanged += OutputStreamPropertyChanged;
            l.Add(observableStream);
            return l;
        });
    }
    private IList<ObservableInputStream> CreateInputStreams(IDevice device)
    {
        return device.InputAudioStreams.Aggregate(new List<ObservableInputStream>(), (l, s) =>
        {
            l.Add(ObservableInputStream.FromRawStream(this, s, l));
            return l;
        });
    }

    /// <summary>
    /// Gathers the rate of every supported format of every output stream into one sorted set
    /// without duplicates. OfType drops entries that are not a Freq. The result is empty when there
    /// are no output streams.
    /// </summary>
    private ImmutableSortedSet<Freq> CalculateSupportedSamplingRates()
    {
        return OutputStreams
            .SelectMany(stream => stream.SupportedFormats)
            .Select(format => format.Rate)
            .OfType<Freq>()
            .ToImmutableSortedSet();
    }

    public string VendorAndType { get; }
    public IDevice CoreDevice { get; }
    public EntityId EntityId { get; }
    public MacAddress MacAddress { get; }
    public string Type { get; }
    public string Vendor { get; }
    public string Firmware { get; }
    public MilanCompliance MilanCompliance { get; }
    public ICollection<IConfiguration> Configurations { get; }
    public bool HasSRC { get; }
    public ImmutableSortedSet<Freq> SupportedSamplingRates { get; }
    public IList<ObservableInputStream> InputStreams { get; }

    /// <summary>
    /// A non-wired stream that has a redundant partner is left out, so a wired/non-wired pair
    /// appears once, as its wired member. Each read builds a new list.
    /// </summary>
    public IReadOnlyCollection<ObservableInputStream> BindableInputAudioStreams =>
        InputStreams.Where(s => s.Interface == InterfaceType.Wired || s.RedundantStream is null).ToList().AsReadOnly();

    public IList<ObservableOutputStream> OutputStreams { get; }

    public IReadOnlyCollection<ObservableOutputStream> BindableOutputAudioStreams =>
        OutputStreams.Where(s => s.Interface == InterfaceType.Wired || s.RedundantStream is null).ToList().AsReadOnly();

    /// <summary>
    /// Requires a default clock domain that allows being a clock source and at least one output
    /// clock stream.
    /// </summary>
    public bool CanBeAClockSource =>
        DefaultClockDomain is not null && DefaultClockDomain.CanBeAClockSource && CoreDevice.OutputClockStreams.Count > 0;

    public ulong FirmwareUpgradeMaxLength { get; }
    
    public ulong EntityModelId { get; }

    public Task ChangeName(string newName)
    {
        return CoreDevice.ChangeName(newName);
    }

    public Task SelectAsClockDomainLeader()
    {
        // When the device cannot be a clock source, nothing is sent and an already completed task
        // is returned.
        if (!CanBeAClockSource) return Task.CompletedTask;

        return CoreDevice.SelectAsClockDomainLeader();
    }

    public Task SelectClockSource(ClockSource clockSource)
    {
        return CoreDevice.SelectClockSource(clockSource);
    }

    public Task SetConfiguration(IConfiguration configuration)
    {
        return CoreDevice.SelectConfiguration(configuration);
    }

    /// <summary>
    /// Equality and the hash both come from the core device, so two wrappers of the same device are
    /// treated as equal.
    /// </summary>
    public override bool Equals(object? obj)
    {
        return obj is ObservableDevice observableDevice && CoreDevice.Equals(observableDevice.CoreDevice);
    }

    public override int GetHashCode()
    {
        return CoreDevice.GetHashCode();
    }

    /// <summary>
    /// Previews a target rate instead of checking the current one. The first flag is whether audio
    /// unit 0 lists the target, and the second is whether every output stream lists it among its
    /// supported formats. For example, if the unit lacks 96 kHz but all streams support it, the
    /// result is SrcApplied when HasSRC is true and Error when it is not.
    /// </summary>
    public DeviceSamplingRateState CheckSamplingRateStateForTargetFreqency(Freq targetFrequency)
    {
        bool isTargetSamplingRateSupported = CoreDevice.AudioUnits[0].SupportedSamplingRates
            .Exists(sr => sr == targetFrequency.Frequency);
        return ResolveSamplingRateStateCore(isTargetSamplingRateSupported, DoAllOutStreamsSupportFreq(targetFrequency));
    }

    /// <summary>
    /// Setters raise notifications only when a value changes. SamplingRateState is computed last
    /// because it reads the SamplingRate assigned just before it.
    /// </summary>
    private void Update()
    {
        Name = CoreDevice.Name;
        DefaultClockDomain = CoreDevice.ClockDomains.FirstOrDefault(cd => cd.Index is 0);
        // Uses the current rate of the first audio unit, or 0 when there is none.
        SamplingRate = new Freq(CoreDevice.AudioUnits.Values.FirstOrDefault()?.CurrentSamplingRate ?? 0);
        IsLocked = CoreDevice.LockingControllerEntityId != 0;
        IsIdentifying = CoreDevice.IsIdentifying;
        SamplingRateState = ResolveSamplingRateState();
    }

    private void OutputStreamPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        SamplingRateState = ResolveSamplingRateState();
    }

    /// <summary>
    /// Worked case: the general rate is 48 kHz, the device runs at 44.1 kHz and every output
    /// stream's current format is 48 kHz. This gives SrcApplied with SRC and Error without it. If
    /// any stream's current format is not 48 kHz, the result is Error.
    /// </summary>
    private DeviceSamplingRateState ResolveSamplingRateState()
    {
        var samplingRateServiceSamplingRate = _samplingRateService?.GeneralSamplingRate;
        if (samplingRateServiceSamplingRate is not { } generalSamplingRate)
            return DeviceSamplingRateState.Complying;

        return ResolveSamplingRateStateCore(generalSamplingRate == SamplingRate, DoAllOutStreamsCurrentFormatSupportFreq(generalSamplingRate));
    }

    /// <summary>
    /// Both flags true gives Complying. A rate mismatch with supported streams gives SrcApplied,
    /// but only on SRC-capable devices. Every other combination is Error, including a matching rate
    /// whose streams do not support it.
    /// </summary>
    private DeviceSamplingRateState ResolveSamplingRateStateCore(bool isRateComplying, bool isFrequencySupported)
    {
        if (isRateComplying && isFrequencySupported)
            return DeviceSamplingRateState.Complying;

        if (HasSRC && !isRateComplying && isFrequencySupported)
            return DeviceSamplingRateState.SrcApplied;

        return DeviceSamplingRateState.Error;
    }

    private bool DoAllOutStreamsCurrentFormatSupportFreq(Freq freq)
    {
        var outputStreams = OutputStreams;
        if (outputStreams is null) return false;

        // All is true for an empty list, so a device without output streams counts as supporting
        // any rate.
        return outputStreams.All(s => s.CurrentFormat.Rate == freq);
    }

    private bool DoAllOutStreamsSupportFreq(Freq freq)
    {
        var outputStreams = OutputStreams;
        if (outputStreams is null) return false;

        // As above, a device with no output streams passes this check for any frequency.
        return outputStreams.All(s => s.SupportedFormats.Any(fs => fs.Rate == freq));
    }

    public Task FirmwareUpgrade(byte[] bytes, IProgress<FirmwareUpdateProgressData> progressHandler, CancellationToken cancellationToken = default)
    {
        return CoreDevice.FirmwareUpgrade(bytes, progressHandler, cancellationToken);
    }
}
