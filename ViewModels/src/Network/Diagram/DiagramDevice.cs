/*
 * Abstract observable node of a network diagram that has a name, a highlight flag and a set of
 * neighbouring devices. Only assigning Peer fills that set. The selection helpers toggle
 * highlighting on a device and its direct neighbours, and ToString builds a debug summary.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Immutable;
using System.Text;
using CommunityToolkit.Mvvm.ComponentModel;

namespace ViewModels.Network.Diagram;

public abstract partial class DiagramDevice : ObservableObject
{
    /// <summary>
    /// A device that is linked twice is stored once.
    /// </summary>
    private readonly HashSet<DiagramDevice> _neighbors = new();

    [ObservableProperty]
    private string _name = string.Empty;

    [ObservableProperty]
    private bool _isHighlighted;

    private DiagramDevice? _peer;

    public bool IsPtpGrandLeader { get; set; }

    /// <summary>
    /// Each read returns a new immutable copy, so callers cannot change the set.
    /// </summary>
    public IReadOnlyCollection<DiagramDevice> Neighbors => _neighbors.ToImmutableList();

    public DiagramDevice? Peer
    {
        get => _peer;
        // Links are only ever added here, so setting null or another peer leaves earlier
        // neighbours in place.
        set
        {
            _peer = value;
            if (value is not null)
            {
                // To jest symetryczne, jeżeli A jest peerem B, to B jest peerem A
                _neighbors.Add(value);
                value._neighbors.Add(this);
            }
        }
    }

    /// <summary>
    /// Reaches one hop only, so neighbours of neighbours keep their state.
    /// </summary>
    public void MarkSelection()
    {
        IsHighlighted = true;

        foreach (var neighbor in _neighbors)
        {
            neighbor.IsHighlighted = true;
        }
    }

    public void ClearSelection()
    {
        IsHighlighted = false;

        foreach (var neighbor in _neighbors)
        {
            neighbor.IsHighlighted = false;
        }
    }

    public override string ToString()
    {
        var builder = new StringBuilder("DiagramDevice[");

        builder.Append(DebugParseDeviceName(Name)).Append(", ");
        if (IsHighlighted)
        {
            builder.Append("highlight=").Append(IsHighlighted).Append(", ");
        }

        if (Peer is not null)
        {
            builder.Append("peer=").Append(DebugParseDeviceName(Peer.Name)).Append(", ");
        }

        if (_neighbors.Count > 0)
        {
            builder.Append("neighbors=");
            foreach (var neighbor in _neighbors)
            {
                builder.Append(DebugParseDeviceName(neighbor.Name)).Append(", ");
            }
        }

        // The name is always appended and every part ends with ", ", so cutting the last two
        // characters is always valid; a lone name "A" gives "DiagramDevice[A]".
        return builder.Remove(builder.Length - 2, 2).Append(']').ToString();
    }

    private string DebugParseDeviceName(string name)
        => name == string.Empty ? "Switch" : name;
}
