namespace Model.Controller;

/// <summary>
/// A listener (input) stream of a device.
/// </summary>
public interface IAvbInputStream : IAvbStream
{
}
