/*
 * One AVB network interface of a device, keyed in IDevice.AvbInterfaces.
 */
namespace Model.Controller;

public interface IAvbInterface
{
	MacAddress MacAddress { get; }
	ulong ClockIdentity { get; }
	uint PropagationDelay { get; set; }
	List<ulong> AsPath { get; set; }
}
