// Stands in for the native AVDECC controller library: MSRP failure codes.
namespace la.avdecc.entity.model {

/// <summary>
/// MSRP failure code of a stream.
/// </summary>
public enum MsrpFailureCode {
}

}
