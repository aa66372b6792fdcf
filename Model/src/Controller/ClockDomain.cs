/*
 * Represents a device clock domain built from a ClockDomainDto. It holds the index, the reference
 * entity id, whether any of its sources is local, and its clock sources with the selected one
 * flagged. Equality is by value: two domains are equal when these fields match and their sources
 * compare equal in the same order.
 */
using Communication.Dto.Controller;
using System.Collections.Generic;
using System.Linq;

namespace Model.Controller
{
    public class ClockDomain : IClockDomain {
        private readonly uint _index;
        private readonly ulong _masterClockDomain;
        private readonly bool _canBeAClockSource;
        private readonly IEnumerable<ClockSource> _clockSources;

        protected ClockDomain(uint index, ulong masterClockDomain, bool canBeAClockSource, IEnumerable<ClockSource> clockSources)
        {
            _index = index;
            _masterClockDomain = masterClockDomain;
            _canBeAClockSource = canBeAClockSource;
            _clockSources = clockSources;
        }

        public static ClockDomain BuildFromDto(ClockDomainDto dto) =>
            new ClockDomain(dto.Index, dto.ReferenceEntityId, dto.ClockSources.Exists(cs => cs.Type == ClockSourceTypeDto.Local),
                dto.ClockSources.Select(cs => ClockSource.BuildFromDto(cs, cs.Index == dto.SelectedClockSourceIndex)));

        public uint Index => _index;
        public ulong MasterClockDomain => _masterClockDomain;
        public bool CanBeAClockSource => _canBeAClockSource;
        public IEnumerable<ClockSource> ClockSources => this._clockSources;

        public override bool Equals(object obj)
        {
            return obj is IClockDomain cd 
                   && Index == cd.Index
                   && MasterClockDomain == cd.MasterClockDomain
                   && CanBeAClockSource == cd.CanBeAClockSource
                   && ClockSources.SequenceEqual(cd.ClockSources);
        }

        public override int GetHashCode() => 
            System.HashCode.Combine(Index, MasterClockDomain, CanBeAClockSource, ClockSources);
    }
}
