using Communication.Interfaces.AudioCluster;
using Model.Utils;

namespace Model.AudioClusters;

/// <summary>
/// Caches per-entity input and output audio cluster names as last reported by the adapters. The
/// caches are filled only from adapter events; renames are sent to the adapters and come back as
/// events.
/// </summary>
public class AudioClustersService : IAudioClustersService
{
    private readonly Dictionary<ulong, Dictionary<ushort, string>> _inputClusterNames = new();
    private readonly Dictionary<ulong, Dictionary<ushort, string>> _outputClusterNames = new();
    private readonly IInputAudioClusterAdapter _inputAudioClusterAdapter;
    private readonly IOutputAudioClusterAdapter _outputAudioClusterAdapter;

    public AudioClustersService(IInputAudioClusterAdapter inputAudioClusterAdapter, IOutputAudioClusterAdapter outputAudioClusterAdapter)
    {
        _inputAudioClusterAdapter = inputAudioClusterAdapter;
        _outputAudioClusterAdapter = outputAudioClusterAdapter;
    }

    /// <inheritdoc/>
    public event EventHandler<AudioClusterNameUpdatedEventArgs>? InputAudioClusterNameUpdated;

    /// <inheritdoc/>
    public event EventHandler<AudioClusterNameUpdatedEventArgs>? OutputAudioClusterNameUpdated;

    /// <summary>
    /// Null until the first name of that cluster arrives.
    /// </summary>
    public string GetInputAudioClusterName(ulong entityId, ushort audioClusterIndex) =>
        _inputClusterNames.GetNestedValue(entityId, audioClusterIndex);

    /// <summary>
    /// Null until the first name of that cluster arrives.
    /// </summary>
    public string GetOutputAudioClusterName(ulong entityId, ushort audioClusterIndex) =>
        _outputClusterNames.GetNestedValue(entityId, audioClusterIndex);

    /// <summary>
    /// The cache is not updated here; it changes when the adapter reports the new name.
    /// </summary>
    public Task SetInputAudioClusterName(IEnumerable<ulong> entityIdList, ushort audioClusterIndex, string name) =>
        _inputAudioClusterAdapter.SetAudioClusterName(entityIdList, audioClusterIndex, name);

    /// <summary>
    /// The cache is not updated here; it changes when the adapter reports the new name.
    /// </summary>
    public Task SetOutputAudioClusterName(IEnumerable<ulong> entityIdList, ushort audioClusterIndex, string name) =>
        _outputAudioClusterAdapter.SetAudioClusterName(entityIdList, audioClusterIndex, name);

    /// <summary>
    /// Handlers are attached before the adapters start, so no event raised as listening begins is
    /// missed.
    /// </summary>
    public void StartListening()
    {
        _inputAudioClusterAdapter.EventReceived += InputAudioClusterNameEventReceived;
        _outputAudioClusterAdapter.EventReceived += OutputAudioClusterNameEventReceived;
        _inputAudioClusterAdapter.StartListening();
        _outputAudioClusterAdapter.StartListening();
    }

    /// <summary>
    /// The adapters are stopped before the handlers are detached.
    /// </summary>
    public void StopListening()
    {
        _inputAudioClusterAdapter.StopListening();
        _outputAudioClusterAdapter.StopListening();
        _inputAudioClusterAdapter.EventReceived -= InputAudioClusterNameEventReceived;
        _outputAudioClusterAdapter.EventReceived -= OutputAudioClusterNameEventReceived;
    }

    private void InputAudioClusterNameEventReceived(object? sender, AudioClusterNameUpdatedReceivedEventArgs e)
    {
        if (Store(_inputClusterNames, e))
        {
            InputAudioClusterNameUpdated?.Invoke(this, new AudioClusterNameUpdatedEventArgs(e.EntityId, e.AudioClusterIndex, e.Name));
        }
    }

    private void OutputAudioClusterNameEventReceived(object? sender, AudioClusterNameUpdatedReceivedEventArgs e)
    {
        if (Store(_outputClusterNames, e))
        {
            OutputAudioClusterNameUpdated?.Invoke(this, new AudioClusterNameUpdatedEventArgs(e.EntityId, e.AudioClusterIndex, e.Name));
        }
    }

    /// <summary>
    /// Writes the name before the event is raised, so a handler that calls the getter sees it.
    /// Returns false for a repeated identical name, which raises nothing.
    /// </summary>
    private static bool Store(Dictionary<ulong, Dictionary<ushort, string>> names, AudioClusterNameUpdatedReceivedEventArgs e)
    {
        var entityNames = names.GetOrCreate(e.EntityId);
        if (entityNames.TryGetValue(e.AudioClusterIndex, out var name) && name == e.Name)
        {
            return false;
        }

        entityNames[e.AudioClusterIndex] = e.Name;
        return true;
    }
}
