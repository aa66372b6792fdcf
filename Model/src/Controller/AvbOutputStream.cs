/*
 * Models one AVB output stream of a device, in the same way as the input stream, but it also
 * tracks dynamic info and can send presentation-time changes. The constructor reads the name,
 * current format and dynamic info from IStreamInfoService. Three service events then keep them
 * current, and each handler checks this device's entity id and stream index before it stores the
 * value and raises PropertyChanged. ChangeName and SetPresentationTime only pass requests to the
 * service and return its task, so local state changes only when a matching event comes back. The
 * constructor is public and is also reached through FromDto.
 */
using Communication.Dto.Controller;
using Model.StreamInfo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Model.Controller
{
    public class AvbOutputStream : AvbStream, IAvbOutputStream
    {
        private string _name;
        private StreamingFormat _currentFormat;
        private OutputStreamDynamicInfo _dynamicInfo;

        public AvbOutputStream(IDevice parentDevice, uint index, uint avbInterface, ICollection<uint> redundantStreamIndexes, ICollection<ulong> supportedFormats, IStreamInfoService streamInfoService)
            : base(parentDevice, index, avbInterface, redundantStreamIndexes, supportedFormats, streamInfoService)
        {
            _name = streamInfoService.GetOutputStreamName(ParentDevice.EntityId, (ushort)Index);
            _currentFormat = streamInfoService.GetOutputStreamFormat(ParentDevice.EntityId, (ushort)Index);
            // Dynamic info is loaded here along with name and format, so DynamicInfo has a value
            // before any event arrives.
            _dynamicInfo = streamInfoService.GetOutputStreamDynamicInfo(ParentDevice.EntityId, (ushort)Index);
            streamInfoService.OutputStreamFormatUpdated += (_, e) =>
            {
                if (e.EntityId == parentDevice.EntityId && e.StreamIndex == index)
                {
                    _currentFormat = e.Format;
                    PropertyChanged?.Invoke(this, EventArgs.Empty);
                }
            };

            streamInfoService.OutputStreamNameUpdated += (_, e) =>
            {
                if (e.EntityId == parentDevice.EntityId && e.StreamIndex == index)
                {
                    _name = e.Name;
                    PropertyChanged?.Invoke(this, EventArgs.Empty);
                }
            };
            streamInfoService.OutputStreamDynamicInfoUpdated += (_, e) =>
            {
                if (e.EntityId == parentDevice.EntityId && e.StreamIndex == index)
                {
                    _dynamicInfo = e.DynamicInfo;
                    PropertyChanged?.Invoke(this, EventArgs.Empty);
                }
            };
        }

        public override string Name => _name;
        public override StreamingFormat CurrentFormat => _currentFormat;
        public OutputStreamDynamicInfo DynamicInfo => _dynamicInfo;

        /// <summary>
        /// Same lookup as for inputs: the first output stream on interface 0 or 1 whose redundant
        /// index list contains this stream's index. Returns null if none matches or if the match is
        /// not an AvbOutputStream.
        /// </summary>
        public override AvbOutputStream? GetRedundantStream()
        {
            return
                ParentDevice.OutputAudioStreams
                    .Where(s => s.AvbInterface < 2)
                    .FirstOrDefault(s => s.RedundantStreamIndexes.Contains(Index)) as AvbOutputStream;
        }

        public override event EventHandler? PropertyChanged;

        public override Task ChangeName(string name)
        {
            return _streamInfoService.SetOutputStreamName(ParentDevice.EntityId, (ushort)Index, name);
        }

        /// <summary>
        /// Passes the presentation time for this stream to the service and returns the service's
        /// task without awaiting it.
        /// </summary>
        public Task SetPresentationTime(PresentationTime presentationTime)
        {
            return _streamInfoService.SetPresentationTime(ParentDevice.EntityId, (ushort)Index, presentationTime);
        }

        public static AvbOutputStream FromDto(IDevice parentDevice, AvbStreamDto streamDto, IStreamInfoService streamInfoService) =>
            new AvbOutputStream(parentDevice, streamDto.index, streamDto.avbInterface, streamDto.redundantStreamIndexes,
                streamDto.supportedFormats, streamInfoService);
    }
}
