/*
 * Reads and sets per-stream names and formats by entity id and stream index, with input and output
 * kept apart. Each kind of change has its own event. Only output streams have dynamic info and a
 * presentation time.
 */
namespace Model.StreamInfo;

public interface IStreamInfoService
{
	event EventHandler<InputStreamNameUpdatedEventArgs>? InputStreamNameUpdated;
	event EventHandler<OutputStreamNameUpdatedEventArgs>? OutputStreamNameUpdated;
	event EventHandler<InputStreamFormatUpdatedEventArgs>? InputStreamFormatUpdated;
	event EventHandler<OutputStreamFormatUpdatedEventArgs>? OutputStreamFormatUpdated;
	event EventHandler<OutputStreamDynamicInfoUpdatedEventArgs>? OutputStreamDynamicInfoUpdated;

	string GetInputStreamName(ulong entityId, ushort streamIndex);
	string GetOutputStreamName(ulong entityId, ushort streamIndex);
	OutputStreamDynamicInfo GetOutputStreamDynamicInfo(ulong entityId, ushort streamIndex);

	Task SetInputStreamName(ulong entityId, ushort streamIndex, string name);
	Task SetOutputStreamName(ulong entityId, ushort streamIndex, string name);

	/// <summary>
	/// This takes an entity id and index, while IAvbOutputStream.SetPresentationTime acts on a
	/// stream object.
	/// </summary>
	Task SetPresentationTime(ulong entityId, ushort index, PresentationTime presentationTime);
	StreamingFormat GetOutputStreamFormat(ulong entityId, ushort streamIndex);
	StreamingFormat GetInputStreamFormat(ulong entityId, ushort streamIndex);

	void StartListening();
	void StopListening();
}
