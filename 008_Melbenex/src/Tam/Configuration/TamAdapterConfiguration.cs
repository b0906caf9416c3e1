namespace Melbenex.Tam.Configuration {
  public partial class TamAdapterConfiguration {
  }
}
