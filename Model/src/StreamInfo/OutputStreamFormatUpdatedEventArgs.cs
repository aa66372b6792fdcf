namespace Model.StreamInfo
{
    /// <summary>
    /// The format of an output stream changed.
    /// </summary>
    public sealed class OutputStreamFormatUpdatedEventArgs : StreamFormatUpdatedEventArgs
    {
        /// <summary>
        /// Creates the arguments for the stream's new format.
        /// </summary>
        public OutputStreamFormatUpdatedEventArgs(ulong entityId, ushort streamIndex, StreamingFormat format) : base(entityId, streamIndex, format)
        {
        }
    }
}
