namespace Model.SamplingRate;

/// <summary>
/// One cached rate with a public setter, so any holder can overwrite it.
/// </summary>
public interface ISamplingRateStorageService
{
	// The SampleRate as fetched from the network - can be null
	public Freq SamplingRateCachedValue { get; set; }
}
