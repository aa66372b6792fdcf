using System.Collections.Generic;

namespace ViewModels.Routing;

/// <summary>
/// A stream row of a routing matrix, expandable into its channels.
/// </summary>
public interface IStreamItem
{
    /// <summary>
    /// The stream index on its device.
    /// </summary>
    int Index { get; }

    /// <summary>
    /// The index of the redundant partner stream, or null.
    /// </summary>
    int? RedundantIndex { get; }

    /// <summary>
    /// Whether the row shows its channels.
    /// </summary>
    bool IsExpanded { get; set; }

    /// <summary>
    /// The channels of the stream.
    /// </summary>
    IReadOnlyList<StreamChannel> StreamChannels { get; }
}
