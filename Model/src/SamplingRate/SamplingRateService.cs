/*
 * Holds the general sampling rate, which is loaded from the storage service at construction and
 * written back whenever it changes. It decides which devices need a rate change by checking each
 * device's first audio unit and its output streams. Only devices that take part in at least one
 * stream connection are considered. SetGeneralSamplingRate stores the new rate and asks the
 * controller to apply it to the given devices; only after that task completes does it raise
 * GeneralSamplingRateChanged.
 */
using Model.Controller;
using Model.StreamConnections;
using Model.StreamInfo;

namespace Model.SamplingRate;

public class SamplingRateService : ISamplingRateService
{
    private Freq _generalSamplingRate;
    private readonly ISamplingRateStorageService _samplingRateStorageService;
    private readonly IControllerService _controllerService;
    private readonly IStreamInfoService _streamInfoService;
    private readonly IStreamConnectionsService _streamConnectionsService;

    public SamplingRateService(ISamplingRateStorageService samplingRateStorageService,
        IControllerService controllerService,
        IStreamInfoService streamInfoService, 
        IStreamConnectionsService streamConnectionsService)
    {
        _samplingRateStorageService = samplingRateStorageService;
        _controllerService = controllerService;
        _generalSamplingRate = _samplingRateStorageService.SamplingRateCachedValue;
        _streamInfoService = streamInfoService;
        _streamConnectionsService = streamConnectionsService;
    }

    public Freq GeneralSamplingRate => _generalSamplingRate;
    public event EventHandler<GeneralSamplingRateChangedEventArgs>? GeneralSamplingRateChanged;
    
    /// <summary>
    /// Keeps devices that appear as listener or talker in any current connection and also need a
    /// change; a device with no connections is left out even when its rate differs.
    /// </summary>
    public List<IDevice> ResolveInterruptedDevices(IEnumerable<IDevice> devices, Freq requestedRate)
    {
        return devices
            .Where(d => 
                (_streamConnectionsService.GetAvailableConnectionsForListener(d.EntityId).Any() ||
                 _streamConnectionsService.GetAvailableConnectionsForTalker(d.EntityId).Any()) && 
                DoesDeviceRequireChange(d, requestedRate))
            .ToList();
    }
    
    public bool DoesDeviceRequireChange(IDevice device, Freq requestedRate)
    {
        // Expects at least one audio unit and inspects only the first one.
        var unitRunsAtOtherRate = device.AudioUnits[0].CurrentSamplingRate != requestedRate.Frequency;
        // The unit needs a change only if it supports the requested rate and runs at another rate,
        // e.g. a unit at 48000 that supports 96000 needs one for 96 kHz but not for a rate it
        // lacks.
        var unitNeedsChange = device.AudioUnits[0].SupportedSamplingRates.Contains(requestedRate.Frequency) && unitRunsAtOtherRate;
        
        var outputStreamNeedsChange = device.OutputAudioStreams
            .Any(s =>
            {
                // The stream's index is cast to ushort for the stream info lookup, and the
                // returned format's Rate is compared as a Freq.
                var streamFormat = _streamInfoService.GetOutputStreamFormat( device.EntityId, (ushort)s.Index);
                var streamRunsAtOtherRate = streamFormat.Rate != requestedRate;
                // Only AAF formats count as supporting the rate; every other format kind returns
                // false.
                var supportsRate = s.SupportedFormats.Any(f =>
                {
                    if (f.IsAAF)
                    {
                        return f.Rate==requestedRate;
                    }

                    return false;
                });
                
                return streamRunsAtOtherRate && supportsRate;
            });
        
        // Either the unit or any single output stream needing a change is enough to report the
        // device.
        return unitNeedsChange || outputStreamNeedsChange;
    }
    
    public async Task SetGeneralSamplingRate(Freq rate, IEnumerable<IDevice> devicesToChange)
    {
        // The field and storage are updated before sending, so the stored rate already holds the
        // new value if the controller call fails; in that case the exception skips the event.
        _generalSamplingRate = rate;
        SaveGeneralSamplingRate();

        await SendChangeRate(rate ,devicesToChange.Select(d => d.EntityId));
        GeneralSamplingRateChanged?.Invoke(this, new GeneralSamplingRateChangedEventArgs(rate));
    }

    private Task SendChangeRate(Freq newRate, IEnumerable<ulong> entityIdList)
    {
        return _controllerService.SetSamplingRate(newRate, entityIdList);
    }
    
    private void SaveGeneralSamplingRate()
    {
        _samplingRateStorageService.SamplingRateCachedValue=_generalSamplingRate;
    }
}
