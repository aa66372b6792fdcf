/*
 * Event data naming one stream by entity id and stream index, together with the name it now has.
 * The sealed input and output subclasses add nothing, but they give each direction its own type,
 * so StreamInfoService raises InputStreamNameUpdated and OutputStreamNameUpdated with distinct
 * argument types.
 */
using System;

namespace Model.StreamInfo
{
    public class StreamNameUpdatedEventArgs : EventArgs
    {
        public StreamNameUpdatedEventArgs(ulong entityId, ushort streamIndex, string name)
        {
            EntityId = entityId;
            StreamIndex = streamIndex;
            Name = name;
        }

        public ulong EntityId { get; }

        public ushort StreamIndex { get; }

        public string Name { get; }
    }

    public sealed class InputStreamNameUpdatedEventArgs : StreamNameUpdatedEventArgs
    {
        public InputStreamNameUpdatedEventArgs(ulong entityId, ushort streamIndex, string name) : base(entityId, streamIndex, name)
        {
        }
    }

    public sealed class OutputStreamNameUpdatedEventArgs : StreamNameUpdatedEventArgs
    {
        public OutputStreamNameUpdatedEventArgs(ulong entityId, ushort streamIndex, string name) : base(entityId, streamIndex, name)
        {
        }
    }
}
