namespace ControllerServiceModel.Datastore;

/// <summary>
/// Cache of stream names, formats, dynamic information and MSRP errors per entity.
/// </summary>
public interface IAvdeccStreamInfoDataStore : IAvdeccStreamInfoProvider
{
    /// <summary>Ids of the known entities.</summary>
    ICollection<ulong> GetEntityIds();

    /// <summary>Input stream names by stream index.</summary>
    IDictionary<ushort, string> GetInputStreamNames(ulong entityId);

    /// <summary>Output stream names by stream index.</summary>
    IDictionary<ushort, string> GetOutputStreamNames(ulong entityId);

    /// <summary>Input stream dynamic information by stream index.</summary>
    IDictionary<ushort, StreamInputDynamicInfo> GetInputStreamDynamicInfo(ulong entityId);

    /// <summary>Output stream dynamic information by stream index.</summary>
    IDictionary<ushort, StreamOutputDynamicInfo> GetOutputStreamDynamicInfo(ulong entityId);

    /// <summary>Current input stream formats by stream index.</summary>
    IDictionary<ushort, ulong> GetInputStreamFormats(ulong entityId);

    /// <summary>Current output stream formats by stream index.</summary>
    IDictionary<ushort, ulong> GetOutputStreamFormats(ulong entityId);

    /// <summary>MSRP error flags of the input streams by stream index.</summary>
    IDictionary<ushort, bool> GetInputStreamMSRPErrors(ulong entityId);
}
