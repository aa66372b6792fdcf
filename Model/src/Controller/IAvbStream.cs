/*
 * Common view of an input or output stream on its parent device; GetRedundantStream may return
 * null, so callers must check its result.
 */
using Model.StreamInfo;


namespace Model.Controller;

public interface IAvbStream
{
	event EventHandler PropertyChanged;

	IDevice ParentDevice { get; }
	uint AvbInterface { get; }
	uint Index { get; }
	ICollection<uint> RedundantStreamIndexes { get; }
	ICollection<StreamingFormat> SupportedFormats { get; }
	string Name { get; }
	StreamingFormat CurrentFormat { get; }

	Task ChangeName(string name);
	IAvbStream? GetRedundantStream();
}
