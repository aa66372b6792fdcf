namespace Model.StreamInfo
{
    /// <summary>
    /// The format of an input stream changed.
    /// </summary>
    public sealed class InputStreamFormatUpdatedEventArgs : StreamFormatUpdatedEventArgs
    {
        /// <summary>
        /// Creates the arguments for the stream's new format.
        /// </summary>
        public InputStreamFormatUpdatedEventArgs(ulong entityId, ushort streamIndex, StreamingFormat format) : base(entityId, streamIndex, format)
        {
        }
    }
}
