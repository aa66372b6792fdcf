/*
 * Holds the width and height for each kind of diagram item. The defaults are 154 by 33, or 154 by
 * 45 for switches. AsDictionary maps each item type to its size and is built anew on every read.
 */
using System;
using System.Collections.Generic;

namespace ViewModels.Network.Diagram;

public class DiagramDimensions
{
    public IReadOnlyDictionary<Type, ItemDimension> AsDictionary => new Dictionary<Type, ItemDimension>
    {
        {typeof(DiagramTalker), Talkers},
        {typeof(DiagramListener), Listeners},
        {typeof(DiagramTalkerListener), TalkersListeners},
        {typeof(DiagramSwitch), Switches}
    };

    public ItemDimension Talkers { get; init; } = new(154, 33);
    public ItemDimension Listeners { get; init; } = new(154, 33);
    public ItemDimension TalkersListeners { get; init; } = new(154, 33);
    public ItemDimension Switches { get; init; } = new(154, 45);
}
