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
  [Description("TAM configuration")]
  [XmlType(TypeName = "TamTopology")]
  [SerializedFileExtension("TAMcfg", "xml")]
  public partial class TamTopologyConfiguration : TamNodeCompositeConfiguration<TamTopology, TamSystemConfiguration> {
    string _configurationFile;

    /// <summary>
    /// Captures the configured systems of <paramref name="topology"/>.
    /// </summary>
    internal TamTopologyConfiguration(TamTopology topology, TamSerializer serializer)
      : base(null, topology, serializer, false, true) {
      foreach (var system in topology.Systems) {
        if (serializer.IsConfigured(system))
          Add(new TamSystemConfiguration(this, system, serializer));
      }
    }

    /// <summary>
    /// Creates an empty instance, for XML deserialization.
    /// </summary>
    public TamTopologyConfiguration() : base(true) { }

    /// <summary>
    /// Matches the systems, then the topology itself.
    /// </summary>
    internal override MatchException Match(TamTopology tamNode, bool nameMatching, MatchResult resultAccumulator) {
      TamNodeComponentConfiguration<TamSystem>.Match(tamNode, Children, tamNode.Systems, nameMatching, false, resultAccumulator);
      return base.Match(tamNode, nameMatching, resultAccumulator);
    }

    /// <summary>
    /// Gets the path of the TAM configuration file to load on startup: the preference "TAM configuration file",
    /// relative to the configuration directory of the current workspace, or <see langword="null"/> if none is set.
    /// </summary>
    public static string TamConfigurationPath {
      get {
        var path = Melbenex.Properties.Settings.Instance.GetPath(nameof(Melbenex.Properties.Settings.TamConfigurationPath));
        return string.IsNullOrEmpty(path) ? null : System.IO.Path.Combine(Melbenex.Configuration.Workspace.Current.ConfigurationPath, path);
      }
    }

    /// <summary>
    /// Gets the stations listed directly in the topology, outside of any system. These are machine-related
    /// setups (e.g. for simulation) that belong to no system of their own.
    /// </summary>
    [XmlElement("TamStation")]
    public Collection<TamStationConfiguration> Stations { get; } = new Collection<TamStationConfiguration>();

    /// <summary>
    /// Gets the file this configuration was deserialized from, or <see langword="null"/>.
    /// </summary>
    [XmlIgnore]
    public string ConfigurationFile => _configurationFile;

    /// <summary>
    /// Initializes <see cref="TamTopologyConfiguration"/> after deserialization from <paramref name="configurationFile"/>.
    /// </summary>
    /// <param name="configurationFile">The file this configuration was deserialized from.</param>
    public override void DoPostDeserialization(string configurationFile) {
      _configurationFile = configurationFile;
      base.DoPostDeserialization(configurationFile);
      foreach (var station in Stations) {
        station.DoPostDeserialization(configurationFile);
        station.EstablishParentNavigation(this);
      }
    }
  }
}
