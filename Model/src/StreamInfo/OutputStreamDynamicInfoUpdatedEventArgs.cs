using System;

namespace Model.StreamInfo
{
    /// <summary>
    /// The dynamic info of an output stream changed.
    /// </summary>
    public class OutputStreamDynamicInfoUpdatedEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the arguments for the stream's new dynamic info.
        /// </summary>
        public OutputStreamDynamicInfoUpdatedEventArgs(ulong entityId, ushort streamIndex, OutputStreamDynamicInfo dynamicInfo)
        {
            EntityId = entityId;
            StreamIndex = streamIndex;
            DynamicInfo = dynamicInfo;
        }

        /// <summary>The entity of the stream.</summary>
        public ulong EntityId { get; }

        /// <summary>Index of the stream.</summary>
        public ushort StreamIndex { get; }

        /// <summary>The new dynamic info.</summary>
        public OutputStreamDynamicInfo DynamicInfo { get; }
    }
}
