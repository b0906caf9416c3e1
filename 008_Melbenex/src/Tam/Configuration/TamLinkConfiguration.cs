using System.Xml.Serialization;

namespace Melbenex.Tam.Configuration {
  public partial class TamLinkConfiguration {
  }
}
