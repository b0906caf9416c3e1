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
    UniqueDeviceId _hardwareSerialNumber;
    string _hardwareSerialNumberString;
    PeripheryConfiguration[] _peripherals;

    /// <summary>
    /// Captures the identification, the persistent peripherals and the configured links of <paramref name="configuredAdapter"/>.
    /// </summary>
    internal TamAdapterConfiguration(ITamConfigurationComposite parent, TamAdapter configuredAdapter, TamSerializer serializer)
      : base(parent, configuredAdapter, serializer) {
      if (configuredAdapter is TamFullAdapter adapter) {
        HardwareSerialNumber = adapter.HardwareSerialNumber;
        HardwareRevision = adapter.HardwareRevision;
        ProductName = adapter.ProductName;
        FpgaFirmwareId = adapter.FirmwareId;
        PeripheryLayoutId = adapter.PeripheryLayoutId;
        var persistentRegisters = (configuredAdapter as IPeripheryLayoutOwner)?.Periphery?.PersistentRegisters;
        if (persistentRegisters != null)
          Peripherals = PeripheryConfiguration.Create(persistentRegisters);
      }
      foreach (var link in configuredAdapter.Links.OrderBy(link => link.Name)) {
        if (serializer.IsConfigured(link))
          Add(new TamLinkConfiguration(this, link, serializer));
      }
    }

    /// <summary>
    /// Creates an empty instance, for XML deserialization.
    /// </summary>
    public TamAdapterConfiguration() : base(false) { }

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
      // 0 rejects the candidate; a configuration without identification accepts any adapter.
      if (tamNode == null)
        return 0;
      if (nameMatching && Name != null && Name != tamNode.Name)
        return 0;
      if (tamNode is TamFullAdapter adapter) {
        if (ProductName != null && ProductName != adapter.ProductName)
          return 0;
        if (!string.IsNullOrEmpty(_hardwareSerialNumberString) && HardwareSerialNumber != adapter.HardwareSerialNumber)
          return 0;
      }
      return base.Check(tamNode, nameMatching);
    }

    /// <summary>
    /// Matches the links and the peripherals, then the adapter itself.
    /// </summary>
    internal override MatchException Match(TamAdapter tamNode, bool nameMatching, MatchResult resultAccumulator) {
      TamNodeComponentConfiguration<TamLink>.Match(tamNode, Children, tamNode.Links, nameMatching, false, resultAccumulator);
      if (Peripherals != null && tamNode is IPeripheryLayoutOwner owner)
        PeripheryConfiguration.Match(Peripherals, owner, this, resultAccumulator);
      return base.Match(tamNode, nameMatching, resultAccumulator);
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

    public override string ToString() {
      return TamStationConfiguration.Format(ProductName, Name, HardwareSerialNumber);
    }
  }
}

namespace Melbenex.Tam.Configuration {
  public partial class TamAdapterConfiguration {
  }
}
