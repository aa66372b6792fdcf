// Stands in for the native AVDECC controller library: which model members network state files hold.
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace la.native {

/// <summary>
/// Names members in camel case and leaves out what loading derives again: descriptor indexes (the keys
/// of the maps that hold the nodes) and media clock chains (computed from clock sources and connections).
/// </summary>
internal class NetworkStateContractResolver : DefaultContractResolver {
  public NetworkStateContractResolver() {
    NamingStrategy = new CamelCaseNamingStrategy { ProcessDictionaryKeys = false };
  }

  protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization) {
    var property = base.CreateProperty(member, memberSerialization);
    if (member.Name == nameof(EntityModelNode.DescriptorIndex) || member.Name == nameof(ClockDomainNode.MediaClockChain)) {
      property.Ignored = true;
    }
    return property;
  }
}

}
