namespace Model.StreamInfo
{
    /// <summary>
    /// Presentation time of an output stream, in nanoseconds.
    /// </summary>
    public readonly record struct PresentationTime(uint Nanoseconds)
    {
        /// <summary>
        /// True when this time is the given number of nanoseconds.
        /// </summary>
        public bool Equals(uint nanoseconds) => Nanoseconds == nanoseconds;
    }
}
