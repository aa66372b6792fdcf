using System.Reflection;
using System.Runtime.InteropServices;

namespace NetworkAudio;

/// <summary>
/// Version of the packet capture library (libpcap, or Npcap's wpcap on Windows), read from the
/// library itself.
/// </summary>
public static class PcapVersion
{
    private const string _libraryName = "libpcap";
    private const string _unknown = "unknown";

    /// <summary>
    /// File names the library goes by on each platform, tried in order.
    /// </summary>
    private static readonly string[] _libraryFileNames = OperatingSystem.IsWindows()
        ? ["wpcap"]
        : OperatingSystem.IsMacOS()
            ? ["libpcap.dylib", "libpcap.A.dylib"]
            : ["libpcap.so.1", "libpcap.so.0.8", "libpcap.so"];

    static PcapVersion()
    {
        NativeLibrary.SetDllImportResolver(typeof(PcapVersion).Assembly, ResolveLibrary);
    }

    [DllImport(_libraryName, EntryPoint = "pcap_lib_version")]
    private static extern IntPtr pcap_lib_version();

    /// <summary>
    /// The library's version text, or "unknown" when the library cannot be loaded.
    /// </summary>
    public static string GetPcapVersion()
    {
        try
        {
            return Marshal.PtrToStringAnsi(pcap_lib_version()) ?? _unknown;
        }
        catch (Exception ex) when (ex is DllNotFoundException or EntryPointNotFoundException)
        {
            return _unknown;
        }
    }

    private static IntPtr ResolveLibrary(string libraryName, Assembly assembly, DllImportSearchPath? searchPath)
    {
        if (libraryName != _libraryName)
            return IntPtr.Zero;

        foreach (var fileName in _libraryFileNames)
        {
            if (NativeLibrary.TryLoad(fileName, assembly, searchPath, out var handle))
                return handle;
        }

        return IntPtr.Zero;
    }
}
