/*
 * Stands between the controller and one observer. Each overridden callback hands a closure over
 * its arguments to Forward, which calls the wrapped observer and catches whatever it throws. A
 * caught exception is logged as an error on the wrapped observer's own logger, tagged with its
 * type and the callback name, and reported to Sentry. It is then dropped, so the callback returns
 * normally to its caller. Equality and hashing follow the identity of the wrapped observer, so a
 * fresh wrapper matches an earlier one in equality-based lookups.
 */
using System;
using la.avdecc.controller;
using la.avdecc.controller.model;
using NLog;
using Sentry;

namespace DrasaZa
{
    /// <summary>
    /// Registered with the controller in place of an observer: forwards every callback to it and
    /// logs what the callback throws instead of letting it reach the controller. Two wrappers of
    /// the same observer are equal, so a new wrapper finds the registered one.
    /// </summary>
    public class SafeControllerObserver : ControllerObserver
    {
        /// <summary>
        /// The observer that receives every forwarded call; its Logger and type name label each
        /// failure.
        /// </summary>
        private readonly ControllerObserver _wrapped;

        /// <summary>
        /// Wraps <paramref name="wrapped"/>.
        /// </summary>
        public SafeControllerObserver(ControllerObserver wrapped)
        {
            _wrapped = wrapped;
        }

        /// <inheritdoc/>
        public override Logger Logger => _wrapped.Logger;

        /// <inheritdoc/>
        public override void OnControllerOffline()
        {
            // OnControllerOffline is guarded too, so a throw while the wrapped observer clears its
            // state is logged instead of escaping.
            Forward(nameof(OnControllerOffline), _wrapped.OnControllerOffline);
        }

        public override void onEntityOnline(Controller controller, ControlledEntity entity)
        {
            // The lambda captures the arguments and defers the call until Forward invokes it
            // inside its try block. Calling the wrapped method directly here would let its
            // exceptions escape.
            Forward(nameof(onEntityOnline), () => _wrapped.onEntityOnline(controller, entity));
        }

        public override void onEntityOffline(Controller controller, ControlledEntity entity)
        {
            // A throw from the wrapped offline handler is swallowed, so whatever it had not yet
            // removed stays in its state.
            Forward(nameof(onEntityOffline), () => _wrapped.onEntityOffline(controller, entity));
        }

        /// <summary>
        /// The fixed string goes through unconverted. Turning it into text, as the audio cluster
        /// store does with toString, is left to the wrapped observer.
        /// </summary>
        public override void onEntityNameChanged(Controller controller, ControlledEntity entity, la.avdecc.entity.model.AvdeccFixedString entityName)
        {
            Forward(nameof(onEntityNameChanged), () => _wrapped.onEntityNameChanged(controller, entity, entityName));
        }

        public override void onIdentificationStarted(Controller controller, ControlledEntity entity)
        {
            // Start and stop of identification are separate callbacks, each guarded on its own, so
            // a throw in one does not affect delivery of the other.
            Forward(nameof(onIdentificationStarted), () => _wrapped.onIdentificationStarted(controller, entity));
        }

        public override void onIdentificationStopped(Controller controller, ControlledEntity entity)
        {
            Forward(nameof(onIdentificationStopped), () => _wrapped.onIdentificationStopped(controller, entity));
        }

        public override void onLockStateChanged(Controller controller, ControlledEntity entity, LockState lockState, la.avdecc.UniqueIdentifier lockingEntity)
        {
            Forward(nameof(onLockStateChanged), () => _wrapped.onLockStateChanged(controller, entity, lockState, lockingEntity));
        }

        public override void onClockSourceChanged(Controller controller, ControlledEntity entity, ushort clockDomainIndex, ushort clockSourceIndex)
        {
            Forward(nameof(onClockSourceChanged), () => _wrapped.onClockSourceChanged(controller, entity, clockDomainIndex, clockSourceIndex));
        }

        public override void onClockSourceNameChanged(Controller controller, ControlledEntity entity, ushort configurationIndex, ushort clockSourceIndex, la.avdecc.entity.model.AvdeccFixedString clockSourceName)
        {
            Forward(nameof(onClockSourceNameChanged), () => _wrapped.onClockSourceNameChanged(controller, entity, configurationIndex, clockSourceIndex, clockSourceName));
        }

        public override void onMediaClockChainChanged(Controller controller, ControlledEntity entity, ushort clockDomainIndex, MediaClockChainDeque mcChain)
        {
            Forward(nameof(onMediaClockChainChanged), () => _wrapped.onMediaClockChainChanged(controller, entity, clockDomainIndex, mcChain));
        }

        public override void onAudioUnitSamplingRateChanged(Controller controller, ControlledEntity entity, ushort audioUnitIndex, la.avdecc.entity.model.SamplingRate samplingRate)
        {
            Forward(nameof(onAudioUnitSamplingRateChanged), () => _wrapped.onAudioUnitSamplingRateChanged(controller, entity, audioUnitIndex, samplingRate));
        }

        public override void onDiagnosticsChanged(Controller controller, ControlledEntity entity, ControlledEntity.Diagnostics diags)
        {
            Forward(nameof(onDiagnosticsChanged), () => _wrapped.onDiagnosticsChanged(controller, entity, diags));
        }

        public override void onAvbInterfaceInfoChanged(Controller controller, ControlledEntity entity, ushort avbInterfaceIndex, la.avdecc.entity.model.AvbInterfaceInfo info)
        {
            Forward(nameof(onAvbInterfaceInfoChanged), () => _wrapped.onAvbInterfaceInfoChanged(controller, entity, avbInterfaceIndex, info));
        }

        public override void onAsPathChanged(Controller controller, ControlledEntity entity, ushort avbInterfaceIndex, la.avdecc.entity.model.AsPath asPath)
        {
            Forward(nameof(onAsPathChanged), () => _wrapped.onAsPathChanged(controller, entity, avbInterfaceIndex, asPath));
        }

        public override void onGptpChanged(Controller controller, ControlledEntity entity, ushort avbInterfaceIndex, la.avdecc.UniqueIdentifier grandMasterID, byte grandMasterDomain)
        {
            Forward(nameof(onGptpChanged), () => _wrapped.onGptpChanged(controller, entity, avbInterfaceIndex, grandMasterID, grandMasterDomain));
        }

        public override void onAvbInterfaceCountersChanged(Controller controller, ControlledEntity entity, ushort avbInterfaceIndex, AvbInterfaceCounters counters)
        {
            Forward(nameof(onAvbInterfaceCountersChanged), () => _wrapped.onAvbInterfaceCountersChanged(controller, entity, avbInterfaceIndex, counters));
        }

        public override void onAecpRetryCounterChanged(Controller controller, ControlledEntity entity, ulong value)
        {
            Forward(nameof(onAecpRetryCounterChanged), () => _wrapped.onAecpRetryCounterChanged(controller, entity, value));
        }

        /// <summary>
        /// A throw in the wrapped handler drops only this one call, and later calls are forwarded
        /// as usual.
        /// </summary>
        public override void onAecpTimeoutCounterChanged(Controller controller, ControlledEntity entity, ulong value)
        {
            Forward(nameof(onAecpTimeoutCounterChanged), () => _wrapped.onAecpTimeoutCounterChanged(controller, entity, value));
        }

        public override void onStreamInputCountersChanged(Controller controller, ControlledEntity entity, ushort streamIndex, StreamInputCounters counters)
        {
            Forward(nameof(onStreamInputCountersChanged), () => _wrapped.onStreamInputCountersChanged(controller, entity, streamIndex, counters));
        }

        public override void onStreamInputConnectionChanged(Controller controller, ControlledEntity entity, ushort streamIndex, la.avdecc.entity.model.StreamInputConnectionInfo info, bool changedByOther)
        {
            // changedByOther is forwarded as received; the wrapper makes no decision based on it
            // or on any other argument.
            Forward(nameof(onStreamInputConnectionChanged), () => _wrapped.onStreamInputConnectionChanged(controller, entity, streamIndex, info, changedByOther));
        }

        public override void onStreamOutputConnectionsChanged(Controller controller, ControlledEntity entity, ushort streamIndex, StreamIdentificationSet connections)
        {
            Forward(nameof(onStreamOutputConnectionsChanged), () => _wrapped.onStreamOutputConnectionsChanged(controller, entity, streamIndex, connections));
        }

        public override void onStreamInputNameChanged(Controller controller, ControlledEntity entity, ushort configurationIndex, ushort streamIndex, la.avdecc.entity.model.AvdeccFixedString streamName)
        {
            Forward(nameof(onStreamInputNameChanged), () => _wrapped.onStreamInputNameChanged(controller, entity, configurationIndex, streamIndex, streamName));
        }

        public override void onStreamOutputNameChanged(Controller controller, ControlledEntity entity, ushort configurationIndex, ushort streamIndex, la.avdecc.entity.model.AvdeccFixedString streamName)
        {
            Forward(nameof(onStreamOutputNameChanged), () => _wrapped.onStreamOutputNameChanged(controller, entity, configurationIndex, streamIndex, streamName));
        }

        public override void onStreamInputFormatChanged(Controller controller, ControlledEntity entity, ushort streamIndex, la.avdecc.entity.model.StreamFormat streamFormat)
        {
            Forward(nameof(onStreamInputFormatChanged), () => _wrapped.onStreamInputFormatChanged(controller, entity, streamIndex, streamFormat));
        }

        public override void onStreamOutputFormatChanged(Controller controller, ControlledEntity entity, ushort streamIndex, la.avdecc.entity.model.StreamFormat streamFormat)
        {
            Forward(nameof(onStreamOutputFormatChanged), () => _wrapped.onStreamOutputFormatChanged(controller, entity, streamIndex, streamFormat));
        }

        public override void onStreamInputDynamicInfoChanged(Controller controller, ControlledEntity entity, ushort streamIndex, la.avdecc.entity.model.StreamDynamicInfo info)
        {
            Forward(nameof(onStreamInputDynamicInfoChanged), () => _wrapped.onStreamInputDynamicInfoChanged(controller, entity, streamIndex, info));
        }

        public override void onStreamOutputDynamicInfoChanged(Controller controller, ControlledEntity entity, ushort streamIndex, la.avdecc.entity.model.StreamDynamicInfo info)
        {
            Forward(nameof(onStreamOutputDynamicInfoChanged), () => _wrapped.onStreamOutputDynamicInfoChanged(controller, entity, streamIndex, info));
        }

        public override void onStreamPortInputAudioMappingsChanged(Controller controller, ControlledEntity entity, ushort streamPortIndex)
        {
            // Only the port index is passed along with controller and entity; nothing else about
            // the mappings reaches the wrapped observer from here.
            Forward(nameof(onStreamPortInputAudioMappingsChanged), () => _wrapped.onStreamPortInputAudioMappingsChanged(controller, entity, streamPortIndex));
        }

        public override void onStreamPortOutputAudioMappingsChanged(Controller controller, ControlledEntity entity, ushort streamPortIndex)
        {
            Forward(nameof(onStreamPortOutputAudioMappingsChanged), () => _wrapped.onStreamPortOutputAudioMappingsChanged(controller, entity, streamPortIndex));
        }

        public override void onAudioClusterNameChanged(Controller controller, ControlledEntity entity, ushort configurationIndex, ushort audioClusterIndex, la.avdecc.entity.model.AvdeccFixedString audioClusterName)
        {
            // Example: when the audio cluster store throws here, the error is logged as
            // "LaAudioClusterDataStore.onAudioClusterNameChanged failed" on that store's logger.
            Forward(nameof(onAudioClusterNameChanged), () => _wrapped.onAudioClusterNameChanged(controller, entity, configurationIndex, audioClusterIndex, audioClusterName));
        }

        public override void onOperationProgress(Controller controller, ControlledEntity entity, la.avdecc.entity.model.DescriptorType descriptorType, ushort descriptorIndex, ushort operationID, float percentComplete)
        {
            // Progress reports go through the same try/catch as every other callback, so a failing
            // handler logs one error per report.
            Forward(nameof(onOperationProgress), () => _wrapped.onOperationProgress(controller, entity, descriptorType, descriptorIndex, operationID, percentComplete));
        }

        public override void onOperationCompleted(Controller controller, ControlledEntity entity, la.avdecc.entity.model.DescriptorType descriptorType, ushort descriptorIndex, ushort operationID, bool failed)
        {
            Forward(nameof(onOperationCompleted), () => _wrapped.onOperationCompleted(controller, entity, descriptorType, descriptorIndex, operationID, failed));
        }

        /// <summary>
        /// Equal to another wrapper of the same observer.
        /// </summary>
        public override bool Equals(object? obj)
        {
            // Compares the wrapped references, not the wrapped observers' own Equals, so wrappers
            // of two distinct but equal observers stay unequal.
            return obj is SafeControllerObserver other && ReferenceEquals(_wrapped, other._wrapped);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // Equal wrappers hold the same observer and so return the same hash, which keeps
            // Equals and GetHashCode consistent for hashed collections.
            return _wrapped.GetHashCode();
        }

        /// <summary>
        /// Forward keeps no state between calls, so one failure never stops later forwarding.
        /// </summary>
        private void Forward(string callback, Action action)
        {
            // Catches every exception type, so no failure of the wrapped observer reaches the
            // caller of the callback.
            try
            {
                action();
            }
            catch (Exception e)
            {
                // Logged through the wrapped observer's logger, so the entry appears under that
                // observer's class rather than under this wrapper.
                _wrapped.Logger.Error(e, $"{_wrapped.GetType().Name}.{callback} failed");
                // The same exception is also reported to Sentry, after the log entry is written.
                SentrySdk.CaptureException(e);
            }
        }
    }
}
