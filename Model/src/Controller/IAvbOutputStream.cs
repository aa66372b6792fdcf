/*
 * A talker stream, adding dynamic output info and a presentation time setter.
 */
using Model.StreamInfo;


namespace Model.Controller;

public interface IAvbOutputStream : IAvbStream
{
	OutputStreamDynamicInfo DynamicInfo { get; }

	Task SetPresentationTime(PresentationTime presentationTime);
}
