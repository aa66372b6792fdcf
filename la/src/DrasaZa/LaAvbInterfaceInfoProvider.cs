/*
 * Turns controller notifications about Milan talkers and listeners into two events: the gPTP
 * grandmaster seen on each AVB interface, and whether the link of each interface is up. When an
 * entity comes online, both handlers are replayed for every AVB interface in its current
 * configuration. Subscribers therefore get an initial state without waiting for a change. Entities
 * that fail IsMilanTalkerOrListener are ignored by every handler.
 */
using System;
using ControllerServiceModel;
using ControllerServiceModel.Datastore;
using la.avdecc;
using la.avdecc.controller;
using la.avdecc.entity;
using la.avdecc.entity.model;
using NLog;

namespace DrasaZa
{
    class LaAvbInterfaceInfoProvider : ControllerObserver, IAvbInterfaceInfoProvider
    {
        private static readonly NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Hands the class logger to the ControllerObserver base.
        /// </summary>
        public override NLog.Logger Logger
        {
            get
            {
                return _logger;
            }
        }

        public event EventHandler<AvbInterfaceGrandmasterStatus>? AvbInterfaceGrandmasterChananged;
        public event EventHandler<AvbInterfaceInfoStatus>? AvbInterfaceInfoChananged;

        public override void onEntityOnline(Controller controller, ControlledEntity entity)
        {
            if (IsMilanTalkerOrListener(entity))
            {
                var config = entity.getCurrentConfigurationNode();
                // Each entry's key is the AVB interface index, and its dynamic model holds the
                // current grandmaster and counters. These are fed through the same handlers that
                // live changes use.
                foreach (var avbInterface in config.avbInterfaces)
                {
                    var dynamicModel = avbInterface.Value.dynamicModel;
                    onGptpChanged(controller, entity, avbInterface.Key, dynamicModel.gptpGrandmasterID, dynamicModel.gptpDomainNumber);
                    onAvbInterfaceCountersChanged(controller, entity, avbInterface.Key, dynamicModel.counters);
                }
            }
        }

        public override void onGptpChanged(Controller controller, ControlledEntity entity, ushort avbInterfaceIndex, UniqueIdentifier grandMasterID, byte grandMasterDomain)
        {
            if (IsMilanTalkerOrListener(entity))
            {
                // Only the grandmaster id is published; the domain number is not part of the
                // event.
                var entityId = GetEntityId(entity);
                var gptpGrandmasterId = grandMasterID.getValue();

                _logger.Info($"GM changed {Utils.EntityIdToHex(entityId)} {avbInterfaceIndex} {Utils.EntityIdToHex(gptpGrandmasterId)}");
                AvbInterfaceGrandmasterChananged?.Invoke(this, new AvbInterfaceGrandmasterStatus(entityId, avbInterfaceIndex, gptpGrandmasterId));
            }
        }

        public override void onAvbInterfaceCountersChanged(Controller controller, ControlledEntity entity, ushort avbInterfaceIndex, AvbInterfaceCounters counters)
        {
            // A null counters object produces no event at all.
            if (IsMilanTalkerOrListener(entity) && counters != null)
            {
                // Stays true when either counter is missing, so an interface that reports no link
                // counters is never published as down.
                bool isLinkUp = true; // Set link up if unknown

                if (counters.TryGetValue(AvbInterfaceCounterValidFlag.LinkUp, out var linkUpCount)
                    && counters.TryGetValue(AvbInterfaceCounterValidFlag.LinkDown, out var linkDownCount))
                {
                    // Compares how often the link came up with how often it went down. For
                    // example, 3 ups and 2 downs gives up, while 2 and 2 gives down.
                    isLinkUp = linkUpCount > linkDownCount;
                }

                var entityId = GetEntityId(entity);
                AvbInterfaceInfoChananged?.Invoke(this, new AvbInterfaceInfoStatus(entityId, avbInterfaceIndex, isLinkUp));
            }
        }
        
    }
}
