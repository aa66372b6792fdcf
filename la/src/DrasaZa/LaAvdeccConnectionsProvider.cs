/*
 * Turns controller callbacks about Milan entities' stream inputs into InputStreamConnected and
 * InputStreamDisconnected events. Each connected event carries the talker entity, the talker
 * stream index and a stream type derived from the input's supported formats. When a Milan listener
 * comes online, its existing non-disconnected inputs are replayed through the same handler, so
 * subscribers also learn of connections made before discovery. Output-side connection changes are
 * only written to the trace log.
 */
using System;
using ControllerService;
using ControllerService.Datastore.Model;
using ControllerServiceModel;
using ControllerServiceModel.Datastore;
using la.avdecc.controller;
using la.avdecc.controller.model;
using la.avdecc.entity.model;
using NLog;
using Sentry;
using System.Collections.Generic;
using System.Linq;

namespace DrasaZa;

class LaAvdeccConnectionsProvider : ControllerObserver, IAvdeccConnectionsProvider
{
    public event EventHandler<ConnectedEvent>? InputStreamConnected;
    public event EventHandler<DisconnectedEvent>? InputStreamDisconnected;
    private static readonly NLog.Logger _logger = LogManager.GetCurrentClassLogger();

    public override NLog.Logger Logger => _logger;

    /// <summary>
    /// Only Milan listeners are replayed. Each stream input whose current state is not NotConnected
    /// is passed to onStreamInputConnectionChanged with changedByOther set, so connections that
    /// predate discovery reach subscribers as if newly reported.
    /// </summary>
    public override void onEntityOnline(Controller controller, ControlledEntity entity)
    {
        if (IsMilan(entity) && IsListener(entity))
        {
            foreach (KeyValuePair<ushort, StreamInputNode> kvp in entity.getCurrentConfigurationNode().streamInputs)
            {
                if (kvp.Value.dynamicModel.connectionInfo.state != StreamInputConnectionInfo.State.NotConnected)
                {
                    onStreamInputConnectionChanged(controller, entity, kvp.Key, kvp.Value.dynamicModel.connectionInfo, true);
                }
            }
        }
    }
    /// <summary>
    /// Classifies a stream input by its supported formats: Timing only if every format is CRF,
    /// Audio only if every format is audio, otherwise Unknown. For example, CRF plus AAF formats
    /// give Unknown. An input with no formats passes the first TrueForAll check and yields Timing.
    /// </summary>
    private AvdeccConnectionType GetStreamType(StreamInputNode? node)
    {
        if (node == null)
        {
            return AvdeccConnectionType.Unknown;
        }
        List<StreamFormat> formats = node.staticModel.formats.ToList();
        if (formats.TrueForAll(f => ControllerServiceModel.Utils.IsCRFFormat(f.getValue())))
        {
            return AvdeccConnectionType.Timing;
        }
        if (formats.TrueForAll(f => ControllerServiceModel.Utils.IsAudioFormat(f.getValue())))
        {
            return AvdeccConnectionType.Audio;
        }
        return AvdeccConnectionType.Unknown;
    }
    /// <summary>
    /// Only Milan entities are handled. NotConnected raises InputStreamDisconnected and Connected
    /// raises InputStreamConnected. FastConnecting is only logged, and any other state is ignored.
    /// </summary>
    public override void onStreamInputConnectionChanged(Controller controller, ControlledEntity entity, ushort streamIndex, StreamInputConnectionInfo info,
        bool changedByOther)
    {
        if (IsMilan(entity))
        {
            string entityIdHex = ControllerServiceModel.Utils.EntityIdToHex(GetEntityId(entity));
            _logger.Debug($"{GetControllerEntityId(controller)}: onStreamInputConnectionChanged {entityIdHex} {streamIndex} {info.state}");
            if (info.state == StreamInputConnectionInfo.State.NotConnected)
            {
                InputStreamDisconnected?.Invoke(this, new DisconnectedEvent(GetEntityId(entity), streamIndex));
            }
            else if (info.state == StreamInputConnectionInfo.State.Connected)
            {
                StreamInputNode node;
                // The stream node is needed for GetStreamType. If the current configuration has no
                // input at this index, no event is raised; the mismatch is logged as an error and
                // sent to Sentry as a warning.
                if (entity.getCurrentConfigurationNode().streamInputs.TryGetValue(streamIndex, out node))
                {
                    InputStreamConnected?.Invoke(this, new ConnectedEvent(GetEntityId(entity), streamIndex, info.talkerStream.entityID.getValue(), info.talkerStream.streamIndex, GetStreamType(node)));
                }
                else
                {
                    string msg = $"Received onStreamInputConnectionChanged {entityIdHex} index={streamIndex} but Entity does not have such stream";
                    _logger.Error(msg);
                    SentrySdk.CaptureMessage(msg, SentryLevel.Warning);
                }
            }
            else if (info.state == StreamInputConnectionInfo.State.FastConnecting)
            {
                _logger.Debug("onStreamInputConnectionChanged with status TryingPrevious. - not handled");
            }
        }
    }

    /// <summary>
    /// Output-side changes raise no event. They only produce a trace line listing each connected
    /// listener as entity id and stream index, or None when the set is empty.
    /// </summary>
    public override void onStreamOutputConnectionsChanged(Controller controller, ControlledEntity entity, ushort streamIndex, StreamIdentificationSet connections)
    {
        if (IsMilan(entity))
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            if (connections.Count == 0)
            {
                sb.Append("None");
            }
            else
            {
                foreach (StreamIdentification c in connections)
                {
                    sb.Append($"\n     {ControllerServiceModel.Utils.EntityIdToHex(c.entityID.getValue())} {c.streamIndex}");
                }
            }
            _logger.Trace($"{GetControllerEntityId(controller)}: onStreamOutputConnectionsChanged {ControllerServiceModel.Utils.EntityIdToHex(GetEntityId(entity))} index={streamIndex}: {sb}");
        }
    }

}
