/*
 * Keeps the displayed name of one audio cluster channel, picked by Index and direction, in step
 * with the devices that share it. The constructor reads the name once and then re-reads it
 * whenever the service reports an input or output rename, until Dispose detaches those handlers.
 * User renames go through ChangeName to every shared device at once, while Name itself is only
 * ever assigned by HandleName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using Model;
using Model.AudioClusters;

namespace ViewModels.Routing
{
   public partial class ChannelItem : ObservableObject, IDisposable
   {
      private readonly IAudioClustersService _audioClustersService;
      /// <summary>
      /// These are the devices whose channel at Index is edited together. For outputs only the
      /// first is read; for inputs all of them are compared.
      /// </summary>
      private readonly IList<IDevice> _sharedDevices;

      public ChannelItem(
         IAudioClustersService audioClustersService,
         IList<IDevice> sharedDevices,
         int index,
         bool isOutput)
      {
         _audioClustersService = audioClustersService;
         _sharedDevices = sharedDevices;
         IsOutput = isOutput;
         Index = index;

         // With no devices there is nothing to read, so Name stays empty and no rename handlers
         // are attached.
         if (sharedDevices.Count == 0)
            return;

         HandleName();

         // A rename in either direction refreshes every item, until Dispose removes the handlers.
         audioClustersService.OutputAudioClusterNameUpdated += OnAudioClusterNameUpdated;
         audioClustersService.InputAudioClusterNameUpdated += OnAudioClusterNameUpdated;
      }

      private void OnAudioClusterNameUpdated(object? sender, AudioClusterNameUpdatedEventArgs e) => HandleName();

      /// <summary>
      /// Stops following renames once the item has been replaced.
      /// </summary>
      public void Dispose()
      {
         _audioClustersService.OutputAudioClusterNameUpdated -= OnAudioClusterNameUpdated;
         _audioClustersService.InputAudioClusterNameUpdated -= OnAudioClusterNameUpdated;
      }

      private void HandleName()
      {
         if (IsOutput)
         {
            var device = _sharedDevices[0];
            Name = _audioClustersService.GetOutputAudioClusterName(device.EntityId, (ushort)Index) ?? string.Empty;
            return;
         }

         // Counts how many different input names the devices report for this channel. For example,
         // names A, A and B give 2, which shows the ≠ marker and sets IsUnequal.
         var distinctNames = _sharedDevices.DistinctBy(d =>
               _audioClustersService.GetInputAudioClusterName(d.EntityId, (ushort)Index))
            .Count();

         var equal = distinctNames == 1;
         IsUnequal = !equal;
         Name = equal
            ? _audioClustersService.GetInputAudioClusterName(_sharedDevices[0].EntityId, (ushort)Index) ??
              string.Empty
            : "≠";
      }

      public bool IsOutput { get; }
      public int Index { get; }

      public async Task ChangeName(string newName)
      {
         // Typing the current text, including ≠ over a mixed input, sends nothing. Otherwise the
         // name goes to every shared device in one call.
         if (newName == Name)
            return;

         if (IsOutput)
         {
            await _audioClustersService.SetOutputAudioClusterName(_sharedDevices.Select(d => d.EntityId).ToList(),
               (ushort)Index, newName ?? string.Empty);
         }
         else
         {
            await _audioClustersService.SetInputAudioClusterName(_sharedDevices.Select(d => d.EntityId).ToList(),
               (ushort)Index, newName ?? string.Empty);
         }
      }

      [ObservableProperty]
      private string _name = string.Empty;

      [ObservableProperty]
      private bool _isDistincted;

      [ObservableProperty]
      private bool _isUnequal;
   }
}
