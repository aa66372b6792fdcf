using System.Collections.Generic;
using System.Linq;
using ViewModels.Network.Diagram;
using ViewModels.Services.Interfaces;

namespace ViewModels.Services
{
    /// <summary>
    /// Lays the diagram out as trees: a device without a listed peer is a root (grand leaders
    /// first, roots side by side), and every device sits one row below its peer, centred over its
    /// own subtree. Devices whose peers form a loop have no root and are left out.
    /// </summary>
    public class NetworkDiagramLayoutService : INetworkDiagramLayoutService
    {
        private const double _horizontalGap = 20;
        private const double _verticalGap = 40;

        /// <inheritdoc/>
        public DiagramLayoutInfo Arrange(IList<DiagramDevice> devices, DiagramDimensions dimensions)
        {
            var sizes = dimensions.AsDictionary;
            var children = devices.ToDictionary(d => d, _ => new List<DiagramDevice>());
            var roots = new List<DiagramDevice>();
            foreach (var device in devices)
            {
                if (device.Peer is not null && children.TryGetValue(device.Peer, out var siblings))
                {
                    siblings.Add(device);
                }
                else
                {
                    roots.Add(device);
                }
            }

            // Every row is as tall as the tallest item, so items of one row share their top.
            double rowHeight = sizes.Values.Max(s => s.Height) + _verticalGap;
            var widths = new Dictionary<DiagramDevice, double>();
            var items = new Dictionary<DiagramDevice, ItemLayoutInfo>();
            var edges = new Dictionary<DiagramDevice, EdgeCoordinates>();
            double left = 0;
            double totalHeight = 0;

            foreach (var root in roots.OrderByDescending(r => r.IsPtpGrandLeader))
            {
                double width = MeasureSubtree(root);
                Place(root, left, 0);
                left += width + _horizontalGap;
            }

            return new DiagramLayoutInfo(items, edges, roots.Count > 0 ? left - _horizontalGap : 0, totalHeight);

            double MeasureSubtree(DiagramDevice device)
            {
                var own = sizes[device.GetType()].Width;
                var below = children[device].Sum(MeasureSubtree) + _horizontalGap * (children[device].Count - 1);
                return widths[device] = children[device].Count > 0 ? Math.Max(own, below) : own;
            }

            void Place(DiagramDevice device, double subtreeLeft, double top)
            {
                var size = sizes[device.GetType()];
                var item = new ItemLayoutInfo(subtreeLeft + (widths[device] - size.Width) / 2, top, size.Width, size.Height);
                items[device] = item;
                totalHeight = Math.Max(totalHeight, item.Bottom);

                var childrenWidth = children[device].Sum(c => widths[c]) + _horizontalGap * (children[device].Count - 1);
                var childLeft = subtreeLeft + (widths[device] - childrenWidth) / 2;
                foreach (var child in children[device])
                {
                    Place(child, childLeft, top + rowHeight);
                    childLeft += widths[child] + _horizontalGap;
                    edges[child] = CreateEdge(items[child], item);
                }
            }
        }

        /// <summary>
        /// From the top centre of the device to the bottom centre of its peer; when they are not
        /// aligned, two extra points bend the edge at half height.
        /// </summary>
        private static EdgeCoordinates CreateEdge(ItemLayoutInfo device, ItemLayoutInfo peer)
        {
            var start = new Coords(device.Center.X, device.Top);
            var end = new Coords(peer.Center.X, peer.Bottom);
            if (start.X == end.X)
            {
                return new EdgeCoordinates(start, end);
            }

            var middleY = (start.Y + end.Y) / 2;
            return new EdgeCoordinates(start, end, new Coords(start.X, middleY), new Coords(end.X, middleY));
        }
    }
}
