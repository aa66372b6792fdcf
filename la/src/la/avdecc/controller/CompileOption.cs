/*
 * Flag values at bit 0 and bits 15 to 17, combinable with bitwise OR.
 */
namespace la.avdecc.controller {
public enum CompileOption : uint {
  None = 0u,
  IgnoreNeitherStaticNorDynamicMappings = 1u << 0,
  EnableRedundancy = 1u << 15,
  Strict2018Redundancy = 1u << 16,
  EnableJsonSupport = 1u << 17
}
}
