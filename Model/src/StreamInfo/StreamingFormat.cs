/*
 * Decodes a packed 64-bit stream format into an AAF flag, a channel count and a sampling rate, and
 * compares formats to report how they differ. The constructor computes each derived property once
 * from Format, using the static Resolve helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Model.StreamInfo
{
    public readonly record struct StreamingFormat
    {
        /// <summary>
        /// Keys are the rate code taken from bits 48 to 55 of the format; a code missing from the
        /// table gives a null Rate.
        /// </summary>
        private static readonly Dictionary<int, SamplingRate.Freq> _freqMap = new()
        {
            { 0x01, new SamplingRate.Freq(8000) },
            { 0x02, new SamplingRate.Freq(16000) },
            { 0x03, new SamplingRate.Freq(32000) },
            { 0x04, new SamplingRate.Freq(44100) },
            { 0x05, new SamplingRate.Freq(48000) },
            { 0x06, new SamplingRate.Freq(88200) },
            { 0x07, new SamplingRate.Freq(96000) },
            { 0x08, new SamplingRate.Freq(176400) },
            { 0x09, new SamplingRate.Freq(192000) },
        };

        public StreamingFormat(UInt64 Format)
        {
            this.Format = Format;

            IsAAF = CheckIsAAF(Format);
            ChannelsCount = ResolveChannels(Format);
            Rate = ResolveRate(Format);
        }

        public UInt64 Format { get; init; }

        public bool IsAAF { get; }

        public int ChannelsCount { get; }

        public SamplingRate.Freq? Rate { get; }

        public void Deconstruct(out UInt64 Format)
        {
            Format = this.Format;
        }

        /// <summary>
        /// Identical values are Equal. If either side is not AAF, any difference is a
        /// FormatMismatch. Otherwise rate and channel count are checked, and when both differ the
        /// result is SamplingAndChannelsMismatch.
        /// </summary>
        public FormatComparisonResult CompareTo(StreamingFormat other)
        {
            if (this == other)
            {
                return FormatComparisonResult.Equal;
            }

            if (!IsAAF || !other.IsAAF)
            {
                return FormatComparisonResult.FormatMismatch;
            }

            if (Rate != other.Rate)
            {
                return ChannelsCount != other.ChannelsCount ? FormatComparisonResult.SamplingAndChannelsMismatch : FormatComparisonResult.SamplingRateMismatch;
            }
            else if (ChannelsCount != other.ChannelsCount)
            {
                return FormatComparisonResult.ChannelsMismatch;
            }

            return FormatComparisonResult.Equal;
        }

        public FormatComparisonResult CompareTo(IEnumerable<StreamingFormat>? other)
        {
            if (other is null)
            {
                return FormatComparisonResult.FormatMismatch;
            }

            var self = this;
            // The struct is copied to a local because a lambda cannot capture this in a struct.
            // MinDiff returns Equal as soon as any entry matches, and an empty sequence yields
            // FormatMismatch.
            return other.Select(f => self.CompareTo(f)).MinDiff();
        }

        public static bool CheckIsAAF(UInt64 format) => (format >> 56) == 0x02;

        public static int ResolveChannels(UInt64 format)
        {
            // The channel count sits in the 10 bits starting at bit 22, so it ranges from 0 to
            // 1023; non-AAF formats report 0.
            return CheckIsAAF(format) ? (int)((format >> 22) & 0x3FF) : 0;
        }

        public static SamplingRate.Freq? ResolveRate(UInt64 format)
        {
            if (!CheckIsAAF(format))
            {
                return null;
            }

            // Example: a rate byte of 0x05 here maps to 48000 through the table.
            var rateCode = (int)((format >> 48) & 0xFF);
            return _freqMap.TryGetValue(rateCode, out var rate) ? rate : null;
        }
    }
}
