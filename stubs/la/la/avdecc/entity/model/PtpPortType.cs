// Stands in for the native AVDECC controller library: PTP port types.
namespace la.avdecc.entity.model {

/// <summary>
/// Type of a PTP port.
/// </summary>
public enum PtpPortType {
}

}
