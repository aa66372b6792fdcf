using ControllerService.Datastore.Model;
using ControllerServiceModel;
using ControllerServiceModel.Datastore.Model;
using la.atdeccAutomation;
using la.avdecc.controller;
using la.avdecc.entity.model;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace DrasaZa
{
    /// <summary>
    /// Controller interface for which to base all implementations off
    /// </summary>
    public interface ILaController
    {
        /// <summary>
        /// Is the controller currently online?
        /// </summary>
        bool IsOnline { get; }
        
        /// <summary>
        /// Controller product ID
        /// A unique ProductID assigned by the vendor and should correspond to a particular model.
        /// </summary>
        ushort ProgId { get; }
        
        /// <summary>
        /// Controller entity ID
        /// UID
        /// Unique Identifier, formed from the MAC address portion (lower 48 bits) of the MAC address + additonally a 16 bit number.
        /// </summary>
        ulong ControllerEntityId { get; }

        /// <summary>
        /// Register a library observer
        /// </summary>
        public void RegisterAutomationObserver(AutomationController.Observer observer);
        /// <summary>
        /// Register a aggregator observer
        /// </summary>
        public void RegisterObserver(ControllerObserver observer);

        /// <summary>
        /// Remove a library observer
        /// </summary>
        public void UnregisterAutomationObserver(AutomationController.Observer observer);
        /// <summary>
        /// Remove a aggregator observer
        /// </summary>
        public void UnregisterObserver(ControllerObserver observer);

        /// <summary>
        /// Sets multiple entities up in the network as virtual entities
        /// </summary>
        /// <param name="path">The file to load</param>
        public bool LoadVirtualEntities(string path, bool binary);
        
        /// <summary>
        /// Sets a entity up in the network as a virtual entity
        /// </summary>
        /// <param name="path">The file to load</param>
        public bool LoadVirtualEntity(string path, bool binary);
        
        /// <summary>
        /// Explcitly remove a virtual entity from the network mesh
        /// </summary>
        /// <param name="entityId">Entity ID to remove</param>
        public void UnloadVirtualEntity(ulong entityId);
        
        /// <summary>
        /// Exports the current status of all known entities as a file.
        /// </summary> 
        /// <param name="path">The path to export the data</param>
        public bool ExportFullNetworkState(string path, bool binary);

        /// <summary>
        /// Set the name of a specific input stream, - no effect if the input stream does not exist for the entityId specified
        /// </summary>
        /// <param name="entityId">Entity ID to apply to</param>
        /// <param name="streamIndex">Stream Index to match to - starts at 0</param>
        /// <param name="name">New name of the stream</param>
        public void SetInputStreamName(ulong entityId, System.UInt16 streamIndex,  string name);

        /// <summary>
        /// Set the name of a specific output stream, - no effect if the output stream does not exist for the entityId specified
        /// </summary>
        /// <param name="entityId">Entity to set the stream name for</param>
        /// <param name="streamIndex">Stream index of entity to rename</param>
        /// <param name="name">Name of the device</param>
        public void SetOutputStreamName(ulong entityId, System.UInt16 streamIndex,  string name);

        /// <summary>
        /// Applies a custom entity configuration to a specific AVDECC entity.
        /// </summary>
        /// <param name="entityId">The entity ID to configure.</param>
        /// <param name="configuration">The configuration parameters to apply.</param>
        public void SetEntityConfiguration(ulong entityId, EntityConfiguration configuration);
        
        /// <summary>
        /// Resets the configuration of a specified AVDECC entity to its default state.
        /// </summary>
        /// <param name="entityId">The entity ID to reset.</param>
        public void ResetEntityConfiguration(ulong entityId);
        
        /// <summary>
        /// Retrieves the current status of the configuration process for an entity.
        /// </summary>
        /// <param name="entityId">The entity ID to check.</param>
        /// <returns>The current configuration status.</returns>
        public EntityConfiguration.Status GetEntityConfigurationStatus(ulong entityId);

        /// <summary>
        /// Invokes the identify method on the entityId
        /// </summary>
        /// <param name="entityId">Entity ID to identify</param>
        /// <param name="duration">Time in milliseconds to identify</param>
        public void Identify(ulong entityId, Int64 duration);

        /// <summary>
        /// Sets the name of a specific entity - no effect if the entityId specified does not exist - has no return as the entity then must be queried
        /// </summary>
        /// <param name="entityId">Entity ID to rename</param>
        /// <param name="name">Name of the entity device</param>
        public void SetName(ulong entityId, string name);

        /// <summary>
        /// Sets the controller offline - start a chaining event of all entities going offline
        /// </summary>
        public void SetOffline();

        /// <summary>
        /// Sets the controller online - start a chaining event of entities coming online
        /// </summary>
        /// <param name="interfaceId">Identifier of the network interface to use - MAC address for windows, "en0" for Mac, "eth0" for Linux</param>
        public void SetOnline(string interfaceId);

        /// <summary>
        /// Sets the name of a specific cluster - no effect if the entityId or cluster index specified does not exist/is out of bounds - has no return as the entity then must be queried
        /// </summary>
        /// <param name="entityId">The target entity ID</param>
        /// <param name="clusterIndex">Cluster index ID</param>
        /// <param name="newName">Name of the cluster device</param>
        public void SetAudioClusterName(ulong entityId, UInt16 clusterIndex, string newName);
        
        /// <summary>
        /// Sets several IN to OUT channel mappings
        /// </summary>
        /// <param name="entityId">The target entity ID</param>
        /// <param name="mappings">Mappings to apply</param>
        void SetStreamPortOutputAudioMappings(ulong entityId, IEnumerable<ChannelMapping> mappings);
        
        /// <summary>
        /// Locks a given entity
        /// </summary>
        /// <param name="entityId">Entity ID to Lock</param>
        /// <returns>Whether the lock was applied or not</returns>
        bool Lock(ulong entityId);
        
        /// <summary>
        /// Unlocks a given entity
        /// </summary>
        /// <param name="entityId">Entity ID to Unlock</param>
        /// <returns>Whether the unlock was applied or not</returns>
        bool Unlock(ulong entityId);
        
        /// <summary>
        /// Sets a given entity's clock source
        /// </summary>
        /// <param name="entityId">Entity ID</param>
        /// <param name="clockDomainIndex">Clock domain index to set the source for</param>
        /// <param name="clockSourceIndex">The source for the clock domain</param>
        void SetClockSource(ulong entityId, ushort clockDomainIndex, ushort clockSourceIndex);
        
        /// <summary>
        /// Sets the configuration descriptor for an entity
        /// </summary>
        /// <param name="entityId">Entity ID</param>
        /// <param name="configurationIndex">Configuration index to set</param>
        void SetConfiguration(ulong entityId, ushort configurationIndex);

        /// <summary>
        /// Only an entity ID is passed, so every stream of that entity is targeted. If an
        /// implementation builds the result with yield return, nothing runs until the sequence is
        /// enumerated.
        /// </summary>
        IEnumerable<IAvdeccConnection> UnbindAllStreams(ulong entityId);
       
        /// <summary>
        /// Sets the sampling rate of an audio unit
        /// </summary>
        /// <param name="entityId">Entity ID to target</param>
        /// <param name="audioUnitIndex">The audio unit index</param>
        /// <param name="samplingRate">The sampling rate (per hertz)</param>
        void SetAudioUnitSamplingRate(ulong entityId, ushort audioUnitIndex, UInt32 samplingRate);
       
        /// <summary>
        /// Sets the format of a stream (output) on the entity
        /// </summary>
        public void SetOutputStreamFormat(ulong entityId, UInt16 index, UInt64 streamFormat);

        /// <summary>
        /// Sets the values in the associated model
        /// </summary>
        /// <param name="tempPath">Temporary path to save extracted dumps for DAZZLE</param>
        public Dictionary<ulong, PreloadedEntityData> PreloadEntities(string tempPath);
        
        /// <summary>
        /// Performs a firmware upgrade on a target AVDECC entity using the provided firmware data.
        /// This method is non-blocking and runs asynchronously.
        /// </summary>
        /// <param name="entityId">Entity ID to target</param>
        /// <param name="descriptor">Descriptor to upgrade</param>
        /// <param name="bytes">The entire binary</param>
        /// <param name="progressHandle">Action data</param>
        /// <param name="cancellationToken">Optional token to observe for potential cancellation</param>
        Task PerformFirmwareUpgrade(
            ulong entityId,
            FirmwareUpgradeMemoryObject descriptor,
            byte[] bytes,
            IProgress<FirmwareUpgradeProgressData> progressHandle,
            CancellationToken cancellationToken = default
        );

        /// <summary>
        /// Reboots the device into the currently active firmware image gracefully
        /// </summary>
        /// <param name="entityId">Entity ID to target</param>
        void Reboot(ulong entityId);
    }
}
