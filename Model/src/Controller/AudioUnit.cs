/*
 * Holds a device audio unit's sampling-rate state, built from an AudioUnitDto. FromDto creates it
 * once; later, UpdateFromDto refreshes only the current rate and keeps the supported-rate list and
 * the conversion flag as first received.
 */
using System.Collections.Generic;
using Communication.Dto.Controller;

namespace Model.Controller
{
    public class AudioUnit : IAudioUnit
    {
        public AudioUnit(uint currentSamplingRate, List<uint> supportedSamplingRates, bool supportsSamplingRateConvertion)
        {
            CurrentSamplingRate = currentSamplingRate;
            // The caller's list reference is stored as is, so later changes to that list show up
            // here.
            SupportedSamplingRates = supportedSamplingRates;
            SupportsSamplingRateConvertion = supportsSamplingRateConvertion;
        }

        public uint CurrentSamplingRate { get; private set; }
        public List<uint> SupportedSamplingRates { get; }
        public bool SupportsSamplingRateConvertion { get; }

        public void UpdateFromDto(AudioUnitDto value)
        {
            CurrentSamplingRate = value.CurrentSamplingRate;
        }

        public static AudioUnit FromDto(AudioUnitDto value) 
            => new AudioUnit(value.CurrentSamplingRate, value.SupportedSamplingRates, value.SupportsSamplingRateConvertion);
    }
}
