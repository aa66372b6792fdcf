/*
 * Models one AVB input stream of a device. The constructor reads its name and current format from
 * IStreamInfoService and then keeps them in sync through the service's update events. Each update
 * handler checks the parent entity id and this stream's index, stores the new value and raises
 * PropertyChanged. Instances come only through FromDto, which maps an AvbStreamDto onto the
 * private constructor. Renaming is sent to the service, and the local name changes only when a
 * matching name-update event arrives.
 */
using Communication.Dto.Controller;
using Model.StreamInfo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Model.Controller
{
    public class AvbInputStream : AvbStream, IAvbInputStream
    {
        private string _name;
        private StreamingFormat _currentFormat;

        public override event EventHandler? PropertyChanged;

        public override string Name => _name;
        public override StreamingFormat CurrentFormat => _currentFormat;

        private AvbInputStream(IDevice parentDevice,
            uint index,
            uint avbInterface,
            ICollection<uint> redundantStreamIndexes,
            ICollection<ulong> supportedFormats,
            IStreamInfoService streamInfoService)
            : base(parentDevice, index, avbInterface, redundantStreamIndexes, supportedFormats, streamInfoService)
        {
            // The service keys streams by entity id plus a 16-bit stream index, hence the cast.
            _name = streamInfoService.GetInputStreamName(ParentDevice.EntityId, (ushort)Index);
            _currentFormat = streamInfoService.GetInputStreamFormat(ParentDevice.EntityId, (ushort)Index);

            streamInfoService.InputStreamFormatUpdated += (_, e) =>
            {
                if (e.EntityId == parentDevice.EntityId && e.StreamIndex == index)
                {
                    _currentFormat = e.Format;
                    PropertyChanged?.Invoke(this, EventArgs.Empty);
                }
            };

            streamInfoService.InputStreamNameUpdated += (_, e) =>
            {
                if (e.EntityId == parentDevice.EntityId && e.StreamIndex == index)
                {
                    _name = e.Name;
                    PropertyChanged?.Invoke(this, EventArgs.Empty);
                }
            };
        }

        public static AvbInputStream FromDto(IDevice parentDevice, AvbStreamDto streamDto, IStreamInfoService streamInfoService) =>
            new AvbInputStream(parentDevice, streamDto.index, streamDto.avbInterface, streamDto.redundantStreamIndexes,
                streamDto.supportedFormats, streamInfoService);

        public override Task ChangeName(string name) =>
            _streamInfoService.SetInputStreamName(ParentDevice.EntityId, (ushort)Index, name);

        /// <summary>
        /// Among the parent's input streams on AVB interface 0 or 1, takes the first whose
        /// redundant index list contains this stream's index. Returns null if none matches or if
        /// the match is not an AvbInputStream.
        /// </summary>
        public override AvbInputStream? GetRedundantStream()
        {
            return
                ParentDevice.InputAudioStreams
                    .Where(s => s.AvbInterface < 2)
                    .FirstOrDefault(s => s.RedundantStreamIndexes.Contains(Index)) as AvbInputStream;
        }
    }
}
