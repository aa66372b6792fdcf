/*
 * Holds the state of one AVB network interface of a device. The MAC address and clock identity are
 * fixed at creation, while UpdateFromDto replaces the propagation delay and AS path from later
 * DTOs.
 */
using System.Collections.Generic;
using Communication.Dto.Controller;

namespace Model.Controller
{
    public class AvbInterface : IAvbInterface
    {
        public AvbInterface(MacAddress macAddress, ulong clockIdentity, uint propagationDelay, List<ulong> asPath)
        {
            MacAddress = macAddress;
            PropagationDelay = propagationDelay;
            AsPath = asPath;
            ClockIdentity = clockIdentity;
        }

        public static AvbInterface FromDto(AvbInterfaceDto dto) => 
            new AvbInterface(new MacAddress(dto.macAddress), dto.clockIdentity, dto.propagationDelay, dto.asPath);

        public void UpdateFromDto(AvbInterfaceDto dto)
        {
            PropagationDelay = dto.propagationDelay;
            // The DTO's list is taken by reference and replaces the previous list; it is not
            // merged into it.
            AsPath = dto.asPath;
        }

        public MacAddress MacAddress { get; }
        public uint PropagationDelay { get; set; }
        public List<ulong> AsPath { get; set; }
        public ulong ClockIdentity { get; }
    }
}
