using System;

namespace Model.StreamInfo
{
    /// <summary>
    /// Shared data for format updates. The input and output subclasses let each event have its own
    /// argument type.
    /// </summary>
    public class StreamFormatUpdatedEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the arguments for the stream's new format.
        /// </summary>
        public StreamFormatUpdatedEventArgs(ulong entityId, ushort streamIndex, StreamingFormat format)
        {
            EntityId = entityId;
            StreamIndex = streamIndex;
            Format = format;
        }

        /// <summary>The entity of the stream.</summary>
        public ulong EntityId { get; }

        /// <summary>Index of the stream.</summary>
        public ushort StreamIndex { get; }

        /// <summary>The new format.</summary>
        public StreamingFormat Format { get; }
    }
}
