/*
 * Event data carrying the sampling rate now in force, fixed at construction.
 */
namespace Model.SamplingRate;

public class GeneralSamplingRateChangedEventArgs : EventArgs
{
    public GeneralSamplingRateChangedEventArgs(Freq currentSamplingRate)
    {
        CurrentSamplingRate = currentSamplingRate;
    }
    public Freq CurrentSamplingRate { get;}
}
