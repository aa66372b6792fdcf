/*
 * Global sampling rate saved within AppSettings. It defaults to Freq.From96kHz when the file does
 * not set it.
 */
using Model.SamplingRate;

namespace ViewModels.Settings
{
    public class SamplingRateSettings
    {
        public Freq GlobalSamplingRate { get; set; } = Freq.From96kHz;
    }
}
