using System;
using System.Xml.Serialization;
using System.Linq;
using Melbenex.Collections;
using Melbenex.Configuration;
using Melbenex.Tam.Periphery;
using Melbenex.Tam.Periphery.Configuration;
using Melbenex.TriaLink;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Melbenex.Tam.Configuration {
  [XmlType(TypeName = "TamAdapter")]
  public partial class TamAdapterConfiguration : TamNodeCompositeConfiguration<TamAdapter, TamLinkConfiguration> {

    /// <summary>
    /// Setting the typed value also refreshes the string form, so the persisted attribute always
    /// reflects the last assignment.
    /// </summary>
    [XmlIgnore]
    public UniqueDeviceId HardwareSerialNumber {
      get { return _hardwareSerialNumber; }
      set {
        _hardwareSerialNumber = value;
        _hardwareSerialNumberString = value.ToString();
      }
    }

    /// <summary>
    /// Initializes the <see cref="HardwareSerialNumber"/> property
    /// </summary>
    [XmlAttribute(AttributeName = nameof(HardwareSerialNumber))]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public string HardwareSerialNumberAsString {
      get { return _hardwareSerialNumberString; }
      // The string is kept as given even when parsing fails; the typed value is then whatever
      // TryParse leaves, so a malformed attribute does not stop deserialization.
      set {
        _hardwareSerialNumberString = value;
        UniqueDeviceId.TryParse(value, out _hardwareSerialNumber);
      }
    }

    [XmlAttribute]
    public ushort HardwareRevision { get; set; }

    #region JC
    /// <summary>Gets or sets the name of this TAM adapter hardware.</summary>
    [XmlAttribute(AttributeName = "Type")]
    public string ProductName { get; set; }

    [XmlAttribute]
    public uint FpgaFirmwareId { get; set; }
    #endregion JC

    /// <summary>
    /// Returning false means the configuration is never rewritten from the live adapter; only the
    /// checks in Check decide whether it fits.
    /// </summary>
    protected override bool AdaptTo(ITamNode target) {
      // Adapters don't change at runtime, only check compliance.
      return false;
    }

    /// <summary>
    /// Returns a small code from 1 to 5 naming the first failed check, or a score of at least 10000
    /// when every check passes.
    /// </summary>
    internal override int Check(TamAdapter tamNode, bool nameMatching) {
      if (tamNode == null)
        return 1;

      var result = base.Check(tamNode, nameMatching);

      // The name is compared here even when nameMatching is false, so an adapter with a different
      // name always counts as a mismatch.
      if (Name != tamNode.Name)
        return 1;

      if (HardwareSerialNumber != tamNode.HardwareSerialNumber)
        return 2;

      if (HardwareRevision != tamNode.HardwareRevision)
        return 3;

      if (ProductName != tamNode.ProductName)
        return 4;

      if (FpgaFirmwareId != tamNode.FpgaFirmwareId)
        return 5;

      // Example: a base result of 3 gives 3 * 100 + 10000 = 10300; any passing adapter scores well
      // above the failure codes 1 to 5.
      return result * 100 + 100 * 100;
    }

    /// <summary>
    /// A null from the base match means success; otherwise the failure is reported as a position
    /// error naming the live adapter's identity.
    /// </summary>
    internal override MatchException Match(TamAdapter tamNode, bool nameMatching, MatchResult resultAccumulator) {
      var result = base.Match(tamNode, nameMatching, resultAccumulator);
      return result ?? new PositionMatchException(
          Strings.TamAdapterNodeMatchFailed(ProductName, tamNode.Name, tamNode.HardwareSerialNumber, tamNode.HardwareRevision, tamNode.FpgaFirmwareId, MatchInformation.Location),
          MatchInformation
        );
    }

    #region Deprecated
    /// <summary>Gets or sets the product type of this adapter.</summary>
    [XmlIgnore, Obsolete("Use the " + nameof(ProductName) + " property."), EditorBrowsable(EditorBrowsableState.Never)]
    public ProductType ProductType {
      // Kept only so old callers still compile; both accessors always throw.
      get { throw new NotSupportedException(); }
      set { throw new NotSupportedException(); }
    }
    #endregion

    #region Hardware performance
    /// <summary>
    /// Gets or sets the hardware periphery identifier
    /// </summary>
    /// <remarks>
    /// This property is used for matching during configuration.
    /// </remarks>
    [XmlAttribute]
    public uint PeripheryLayoutId {
      get; set;
    }
    #endregion

    #region Peripherals
    /// <summary>
    /// Gets or sets peripherals.
    /// </summary>
    [XmlElement(typeof(PeripheryFloatConfiguration), ElementName = "PeripheralFloat")]
    [XmlElement(typeof(PeripheryUIntConfiguration), ElementName = "PeripheralUInt")]
    [XmlElement(typeof(PeripheryIntConfiguration), ElementName = "PeripheralInt")]
    public PeripheryConfiguration[] Peripherals {
      get { return _peripherals; }
      // Each peripheral gets this adapter as its parent before the array is stored, so
      // deserialized peripherals are linked to their owner.
      set {
        if (value != null)
          // It is save to iterate the array if it is not null.
          foreach (var p in value)
            p.Parent = this;
        _peripherals = value;
      }
    }
    #endregion

    /// <summary>
    /// Adapter configurations cannot be applied directly; calling this always throws.
    /// </summary>
    public override void Apply(MatchResult matchResult) {
      throw new InvalidOperationException();
    }

    public override string ToString() {
      return TamAdapter.Format(ProductName, Name, HardwareSerialNumber);
    }
  }

  [XmlType(TypeName = "TamLink")]
  public partial class TamLinkConfiguration : TamNodeCompositeConfiguration<TamLink, TamStationConfiguration> {
    /// <summary>
    /// On failure the message lists every station found on the live link, joined with the path
    /// separator and quoted.
    /// </summary>
    internal override MatchException Match(TamLink tamNode, bool nameMatching, MatchResult resultAccumulator) {
      return base.Match(tamNode, nameMatching, resultAccumulator)
        ?? new PositionMatchException(
          Strings.TamLinkNodeMatchFailed(LinkAddress, tamNode.Stations.Select(station => station.ToString()).Join(Strings.PathSeparator).Enquote()),
          MatchInformation
        );
    }
  }

  [XmlType(TypeName = "TamStation")]
  public partial class TamStationConfiguration : TamNodeCompositeConfiguration<TamStation, TamDeviceConfiguration> {

    #region JC
    /// <summary>
    /// Gets or sets the type of this station.
    /// </summary>
    [XmlAttribute(AttributeName = "Type")]
    public string ProductName { get; set; }

    /// <summary>
    /// Gets or sets the local node number of the device behind this station in the <see cref="TamLink"/>.
    /// </summary>
    [XmlAttribute]
    public byte LocalNodeNumber { get; set; }

    /// <summary>
    /// Setting the typed value also refreshes the string form used for the XML attribute.
    /// </summary>
    [XmlIgnore]
    public UniqueDeviceId HardwareSerialNumber {
      get { return _hardwareSerialNumber; }
      set {
        _hardwareSerialNumber = value;
        _hardwareSerialNumberString = value.ToString();
      }
    }

    /// <summary>
    /// Initializes the <see cref="TamStationConfiguration.HardwareSerialNumber"/> property
    /// </summary>
    [XmlAttribute(AttributeName = nameof(HardwareSerialNumber))]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public string HardwareSerialNumberAsString {
      get { return _hardwareSerialNumberString; }
      // The raw string is stored even if parsing fails, so an unreadable serial number survives a
      // save and load unchanged.
      set {
        _hardwareSerialNumberString = value;
        UniqueDeviceId.TryParse(value, out _hardwareSerialNumber);
      }
    }

    [XmlAttribute]
    public ushort HardwareRevision { get; set; }

    /// <summary>
    /// Gets the identification number of the FPGA firmware this station was configured with. Default is 0.
    /// </summary>
    [XmlAttribute]
    public uint FpgaFirmwareId { get; set; }
    #endregion JC

    #region Hardware performance
    /// <summary>
    /// Gets or sets a numeric identification of the peripherals available on this station.
    /// </summary>
    /// <remarks>
    /// This identification is used to fast match the peripherals.
    /// </remarks>
    [XmlAttribute]
    public uint PeripheryLayoutId {
      get; set;
    }

    /// <summary>
    /// Gets or sets the motor base configuration.
    /// </summary>
    [DefaultValue("Unknown")]
    public string MotorBaseConfiguration { get; set; }
    #endregion
    #region Nodes
    /// <summary>
    /// Stations require every candidate to be checked, not just the first acceptable one.
    /// </summary>
    internal override bool CheckRequiresFullEnumeration { get { return true; } }
    /// <summary>
    /// Always true, so compliance never excludes a station; the ranking in Check decides the match.
    /// </summary>
    public override bool IsCompliant(ITamNode target) => true;

    protected override bool AdaptTo(ITamNode target) {
      // Stations don't change at runtime, only check compliance.
      return false;
    }

    /// <summary>
    /// Checks whether this station matches the dependent non-composite <paramref name="tamNode"/>.
    /// </summary>
    /// <param name="nameMatching">Whether needing also the same name, not just the identification.</param>
    /// <param name="tamNode">The non-composite to match to.</param>
    /// <returns>
    /// 0 for a match (this name is also equal to the name of <paramref name="tamNode"/>),
    /// n > 0 for a mismatch where n < 100 indicates that the names are not equal.<br/>
    /// A number n > 100 can be factorized as p * 100, where p are the points given the matching devices fulfill.
    /// The last digit of p tells for which checks were done and passed,
    /// whereas the other digits indicate the check points.<br/>
    /// The second last digit says whether product type have been equal,<br/>
    /// the third last digit says whether the local node number had been equal etc.
    /// </returns>
    internal override int Check(TamStation tamNode, bool nameMatching) {
      // Checks run in a fixed order and the first failure returns its code, so codes 1 to 6 name
      // which property differed.
      if (tamNode == null)
        return 1;

      var result = base.Check(tamNode, nameMatching);

      if (ProductName != tamNode.ProductName)
        return 1;

      if (LocalNodeNumber != tamNode.LocalNodeNumber)
        return 2;

      if (HardwareSerialNumber != tamNode.HardwareSerialNumber)
        return 3;

      if (HardwareRevision != tamNode.HardwareRevision)
        return 4;

      if (FpgaFirmwareId != tamNode.FpgaFirmwareId)
        return 5;

      // A differing motor base string can still match: both sides are compared by numeric id when
      // the live code is of the sinus motor type.
      if (MotorBaseConfiguration != tamNode.MotorBaseConfiguration) {
        var tamNodeMotorBaseConfigurationId = tamNode.MotorBaseConfiguration.Code;
        // Dividing by the Reserved value yields the type part of the code; only sinus motor codes
        // get the id comparison.
        if (tamNodeMotorBaseConfigurationId / (uint)PowerPeripheral.Types.Reserved != (uint)PowerPeripheral.Types.SinusMotor)
          return 6;
        var configMotorBaseConfigurationId = Processing.Motorization.MotorBaseConfigurationTable.ParseId(MotorBaseConfiguration);
        if (tamNodeMotorBaseConfigurationId != configMotorBaseConfigurationId)
          return 6;
      }

      // Example: a base result of 2 gives 2 * 100 + 600 = 800.
      return result * 100 + 6 * 100;
    }

    /// <summary>
    /// Matches this configuration to <paramref name="tamNode"/> and accumulates the matches in <paramref name="resultAccumulator"/>.
    /// </summary>
    /// <param name="tamNode">The <see cref="TamNode"/> to match.</param>
    /// <param name="nameMatching">Whether needing also the same name, not just the identification.</param>
    /// <param name="resultAccumulator">Where to accumulate the match.</param>
    /// <returns>
    /// Either <c>null</c>, in oder to see that the comparison passed,
    /// or a <see cref="MatchException"/> telling the fail cause (e.g.
    /// <see cref="NodeMatchException{TDependentNodeConfiguration,TIndependentNodeConfiguration}"/>).
    /// </returns>
    internal override MatchException Match(TamStation tamNode, bool nameMatching, MatchResult resultAccumulator) {
      // A null from the base match means success; otherwise a position error describes the live
      // station.
      var result = base.Match(tamNode, nameMatching, resultAccumulator)
        ?? new PositionMatchException(
          Strings.TamStationNodeMatchFailed(ProductName, tamNode.Name, tamNode.HardwareSerialNumber, tamNode.HardwareRevision, tamNode.LocalNodeNumber, tamNode.FpgaFirmwareId, MatchInformation.Location),
          MatchInformation
        );
      return result;
    }

    /// <summary>
    /// Station configurations cannot be applied directly; calling this always throws.
    /// </summary>
    public override void Apply(MatchResult matchResult) {
      throw new InvalidOperationException();
    }
    #endregion Nodes

    #region jC
    /// <summary>
    /// Creates a string describing a station.
    /// </summary>
    /// <param name="hardwareSerialNumber">The hardware serial number of the tam station.</param>
    /// <param name="localNodeNumber">The local node number of the tam station.</param>
    /// <param name="productName">The hardware product name of the tam station.</param>
    /// <param name="name">The name of the node.</param>
    /// <returns>a string for user feedback</returns>
    internal static string Format(string productName, string name, object hardwareSerialNumber, byte localNodeNumber = default(byte)) {
      // Example: name "S1", product "P", node 3, serial 42 gives "S1: P (-:3,!:42)".
      return $"{name}: {productName} (-:{localNodeNumber},!:{hardwareSerialNumber})";
    }

    /// <summary>
    /// Gets or sets the hardware product type.
    /// </summary>
    [XmlIgnore, Obsolete("Use ProductName"), EditorBrowsable(EditorBrowsableState.Never)]
    public ProductType ProductType {
      // Kept only for compatibility; both accessors always throw.
      get { throw new NotSupportedException(); }
      set { throw new NotSupportedException(); }
    }

    /// <summary>
    /// Gets or sets peripherals.
    /// </summary>
    [XmlElement(typeof(PeripheryFloatConfiguration), ElementName = "PeripheralFloat")]
    [XmlElement(typeof(PeripheryUIntConfiguration), ElementName = "PeripheralUInt")]
    [XmlElement(typeof(PeripheryIntConfiguration), ElementName = "PeripheralInt")]
    public PeripheryConfiguration[] Peripherals {
      get { return _peripherals; }
      // Every peripheral gets this station as parent before the array is stored.
      set {
        if (value != null)
          // It is save to iterate the array if it is not null.
          foreach (var p in value)
            p.Parent = this;
        _peripherals = value;
      }
    }

    #endregion jC

    #region Text Serialization

    internal override int MatchInformationOrderIndex { get { return (int)MatchInformation.Order; } }

    internal override string PrettyTypeName { get { return Strings.TamStation; } }

    public override string ToString() {
      return Format(ProductName, connectionName, HardwareSerialNumber, LocalNodeNumber);
    }

    #endregion
  }

  [XmlType(TypeName = "TamSystem")]
  public partial class TamSystemConfiguration : TamNodeCompositeConfiguration<TamSystem, TamAdapterConfiguration> {

    /// <summary>
    /// Only scheme and authority are persisted; any path segment other than "/" is rejected when
    /// reading.
    /// </summary>
    [XmlAttribute(AttributeName = nameof(Address))]
    public string PersistedAddress {
      get { return Address.ToString(); }
      set {
        var uri = new Uri(value);
        // Paths would be lost on the round trip through the authority-only address, so they are
        // refused instead.
        if (uri.Segments.Any(s => s != "/"))
          throw new ArgumentException(Strings.UnhandledAddressInformation(value).Enquote().Sentence(), nameof(value));
        // no exception barrier as this property should be invoked through xml deserialization only
        var uriRoot = new Uri(uri.GetLeftPart(UriPartial.Authority));
        // The system is bound to the shared configuration identified by the address root.
        config = SharedConfig.GetById(SharedConfig.ComputeId(uriRoot));
      }
    }

    /// <summary>
    /// A system has no address segment of its own; its address is the shared one.
    /// </summary>
    internal override Uri AddressSegment { get { throw new NotSupportedException(); } }

    [XmlIgnore]
    public override Uri Address { get { return SharedConfig.SharedAddress; } }

    internal override int Check(TamSystem tamNode, bool nameMatching) {
      if (tamNode == null)
        return 1;

      var result = base.Check(tamNode, nameMatching);
      // Systems carry no identity properties, so only the base result counts, scaled by 100.
      return result * 100 + 0 /* because no information */;
    }

    internal override MatchException Match(TamSystem tamNode, bool nameMatching, MatchResult resultAccumulator) {
      var result = base.Match(tamNode, nameMatching, resultAccumulator);
      return result ?? new PositionMatchException(Strings.TamSystemNodeMatchFailed(tamNode.ConnectionName, MatchInformation.Location), MatchInformation);
    }

    /// <summary>
    /// Initializes <see cref="TamSystemConfiguration"/> after deserialization from <paramref name="configurationFile"/>.
    /// </summary>
    /// <param name="configurationFile">The file this configuration was deserialized from.</param>
    public override void DoPostDeserialization(string configurationFile) {
      _configurationFile = configurationFile;
    }

    /// <summary>
    /// Adopts the live system's configuration but reports no change.
    /// </summary>
    protected override bool AdaptTo(ITamNode target) {
      config = ((TamSystem)target).Configuration;
      return false;
    }

    public override string ToString() {
      return connectionName + "()";
    }
  }

  [Description("TAM configuration")]
  [XmlType(TypeName = "TamTopology")]
  [SerializedFileExtension("TAMcfg", "xml")]
  public partial class TamTopologyConfiguration : TamNodeCompositeConfiguration<TamTopology, TamSystemConfiguration> {
    /// <summary>
    /// A topology failure has no position, so a plain information error with no location is
    /// returned.
    /// </summary>
    internal override MatchException Match(TamTopology tamNode, bool nameMatching, MatchResult resultAccumulator) {
      return base.Match(tamNode, nameMatching, resultAccumulator) ?? new InformationMatchException(Strings.TamTopologyNodeMatchFailed, null);
    }

    /// <summary>
    /// Gets the path of the resource to the <see cref="XmlSchema"/> for this class, using colons as separator.
    /// </summary>
    public static string TamConfigurationPath {
      get { return typeof(TamTopologyConfiguration).QualifiedResourcePath(); }
    }

    /// <summary>
    /// The station view is built lazily from every system's nodes on first access, with each
    /// station's parent set to its system.
    /// </summary>
    public Collection<TamStationConfiguration> Stations{
      get {
        if (configStations.metaData == null)

          configStations.metaData =
            from system in nodes
            from config in system.Nodes
            select Merge.Metadata(
              () => (TamStationConfiguration)config,
              station => station.Parent = system,
              () => (TamStationConfiguration)null,
              station => station.Parent = system
            );
        return configStations;
      }
      // Replacing the stations wraps each one as both the stored and the working configuration.
      set {
        configStations.metaData = value.Select(
          station => new Merge {
            config = station,
            configWork = station
          }
        );
      }
    }

    /// <summary>
    /// Only systems can be removed. With a pending replacement, a system is removable only if its
    /// shared config has no working copy; otherwise only if it has one itself.
    /// </summary>
    public override bool Remove(ITamConfigurationNode descendant) {
      if (descendant is TamSystemConfiguration) {
        var found = IsMarkedForReplacement
          ? ((TamSystemConfiguration)descendant).config.configWork == null
          : ((TamSystemConfiguration)descendant).configWork != null;
        return found && base.Remove(descendant);
      } else
        return false;
    }

    /// <summary>
    /// Initializes <see cref="TamTopologyConfiguration"/> after deserialization from <paramref name="configurationFile"/>.
    /// </summary>
    /// <param name="configurationFile">The file this configuration was deserialized from.</param>
    public override void DoPostDeserialization(string configurationFile) {
      _configurationFile = configurationFile;
    }

    /// <summary>
    /// A whole topology is never applied directly; calling this always throws.
    /// </summary>
    public override void Apply(MatchResult matchResult) => throw new NotSupportedException();
  }
}
