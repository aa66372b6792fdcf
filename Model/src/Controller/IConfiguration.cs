/*
 * One device configuration, keyed by index in IDevice.Configurations.
 */
namespace Model.Controller;

public interface IConfiguration
{
	uint Index { get; }
	bool IsSelected { get; }
    string Name { get; }
}
