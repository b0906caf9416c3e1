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
  [XmlType(TypeName = "TamStation")]
  public partial class TamStationConfiguration : TamNodeCompositeConfiguration<TamStation, TamDeviceConfiguration> {
    UniqueDeviceId _hardwareSerialNumber;
    string _hardwareSerialNumberString;
    PeripheryConfiguration[] _peripherals;

    /// <summary>
    /// Captures the identification, the persistent peripherals and the configured devices of <paramref name="configuredStation"/>.
    /// </summary>
    internal TamStationConfiguration(ITamConfigurationComposite parent, TamStation configuredStation, TamSerializer serializer)
      : base(parent, configuredStation, serializer) {
      ProductName = configuredStation.ProductName;
      LocalNodeNumber = configuredStation.LocalNodeNumber;
      HardwareSerialNumber = configuredStation.HardwareSerialNumber;
      HardwareRevision = configuredStation.HardwareRevision;
      FpgaFirmwareId = configuredStation.FirmwareId;
      PeripheryLayoutId = configuredStation.PeripheryLayoutId;
      var persistentRegisters = (configuredStation as IPeripheryLayoutOwner)?.Periphery?.PersistentRegisters;
      if (persistentRegisters != null)
        Peripherals = PeripheryConfiguration.Create(persistentRegisters);
      foreach (var device in configuredStation.Devices.OfType<TamDevice>()) {
        if (serializer.IsConfigured(device))
          Add(new TamDeviceConfiguration(this, device, serializer));
      }
    }

    /// <summary>
    /// Creates an empty instance, for XML deserialization.
    /// </summary>
    public TamStationConfiguration() : base(false) { }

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
      // 0 rejects the candidate. Otherwise every further agreeing identification adds to the
      // score, so the best of several candidates is chosen (see CheckRequiresFullEnumeration).
      if (tamNode == null)
        return 0;
      if (nameMatching && Name != null && Name != tamNode.Name)
        return 0;
      if (ProductName != null && ProductName != tamNode.ProductName)
        return 0;
      if (LocalNodeNumber != tamNode.LocalNodeNumber)
        return 0;
      var serialNumberConfigured = !string.IsNullOrEmpty(_hardwareSerialNumberString);
      if (serialNumberConfigured && HardwareSerialNumber != tamNode.HardwareSerialNumber)
        return 0;

      var result = base.Check(tamNode, nameMatching);
      if (serialNumberConfigured)
        result += 4;
      if (HardwareRevision == tamNode.HardwareRevision)
        result += 2;
      if (FpgaFirmwareId == tamNode.FirmwareId)
        result += 1;
      if (Name != null && Name == tamNode.Name)
        result += 1;
      return result;
    }

    /// <summary>
    /// Matches the devices and the peripherals, then the station itself.
    /// </summary>
    internal override MatchException Match(TamStation tamNode, bool nameMatching, MatchResult resultAccumulator) {
      TamNodeComponentConfiguration<ITamDevice>.Match(tamNode, Children, tamNode.Devices, nameMatching, false, resultAccumulator);
      if (Peripherals != null && tamNode is IPeripheryLayoutOwner owner)
        PeripheryConfiguration.Match(Peripherals, owner, this, resultAccumulator);
      return base.Match(tamNode, nameMatching, resultAccumulator);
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

    internal override int MatchInformationOrderIndex { get { return 1; } }

    internal override string PrettyTypeName { get { return "TAM station"; } }

    public override string ToString() {
      return Format(ProductName, Name, HardwareSerialNumber, LocalNodeNumber);
    }

    #endregion
  }
}
