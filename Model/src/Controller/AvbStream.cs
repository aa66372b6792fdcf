/*
 * Shared base for AVB input and output streams. The primary constructor keeps the parent device,
 * stream index, interface number, redundant indexes and the stream info service. Subclasses supply
 * the name, current format, change event, renaming and redundant-stream lookup.
 */
using Model.StreamInfo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Model.Controller;

public abstract class AvbStream(IDevice parentDevice,
        uint index,
        uint avbInterface,
        ICollection<uint> redundantStreamIndexes,
        ICollection<ulong> supportedFormats,
        IStreamInfoService streamInfoService)
    : IAvbStream
{
    protected readonly IStreamInfoService _streamInfoService = streamInfoService;

    public IDevice ParentDevice { get; } = parentDevice;
    public uint Index { get; } = index;
    public uint AvbInterface { get; } = avbInterface;
    public ICollection<uint> RedundantStreamIndexes { get; } = redundantStreamIndexes;
    /// <summary>
    /// The raw 64-bit format values are wrapped in StreamingFormat once and copied into an array,
    /// so later changes to the source collection are not seen.
    /// </summary>
    public ICollection<StreamingFormat> SupportedFormats { get; } = supportedFormats.Select(f => new StreamingFormat(f)).ToArray();

    public abstract event EventHandler? PropertyChanged;
    public abstract string Name { get; }
    public abstract StreamingFormat CurrentFormat { get; }

    public abstract Task ChangeName(string name);
    public abstract IAvbStream? GetRedundantStream();
}
