/*
 * Holds XML-serializable configuration nodes for a TAM link and a TAM system. Both refine matching
 * against live nodes: when the base match returns null, they return a PositionMatchException with
 * a message built from the node. The system configuration also maps its persisted address
 * attribute onto a shared configuration, looked up by the URI's authority.
 */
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
  [XmlType(TypeName = "TamLink")]
  public partial class TamLinkConfiguration : TamNodeCompositeConfiguration<TamLink, TamStationConfiguration> {
    /// <summary>
    /// A null from base.Match is replaced by a PositionMatchException naming the link address and
    /// the node's stations, joined by the path separator and quoted.
    /// </summary>
    internal override MatchException Match(TamLink tamNode, bool nameMatching, MatchResult resultAccumulator) {
      return base.Match(tamNode, nameMatching, resultAccumulator)
        ?? new PositionMatchException(
          Strings.TamLinkNodeMatchFailed(LinkAddress, tamNode.Stations.Select(station => station.ToString()).Join(Strings.PathSeparator).Enquote()),
          MatchInformation
        );
    }
  }

  [XmlType(TypeName = "TamSystem")]
  public partial class TamSystemConfiguration : TamNodeCompositeConfiguration<TamSystem, TamAdapterConfiguration> {

    [XmlAttribute(AttributeName = nameof(Address))]
    public string PersistedAddress {
      get { return Address.ToString(); }
      set {
        // The Uri constructor throws for a malformed or relative string before any check runs.
        var uri = new Uri(value);
        if (uri.Segments.Any(s => s != "/"))
          throw new ArgumentException(Strings.UnhandledAddressInformation(value).Enquote().Sentence(), nameof(value));
        // no exception barrier as this property should be invoked through xml deserialization only
        var uriRoot = new Uri(uri.GetLeftPart(UriPartial.Authority));
        // GetLeftPart(Authority) keeps scheme, user info, host and port and drops path, query and
        // fragment. The shared configuration is found by an id computed from that root.
        config = SharedConfig.GetById(SharedConfig.ComputeId(uriRoot));
      }
    }

    /// <summary>
    /// Systems have no address segment; Address is overridden instead.
    /// </summary>
    internal override Uri AddressSegment { get { throw new NotSupportedException(); } }

    [XmlIgnore]
    public override Uri Address { get { return SharedConfig.SharedAddress; } }

    internal override int Check(TamSystem tamNode, bool nameMatching) {
      if (tamNode == null)
        return 1;

      var result = base.Check(tamNode, nameMatching);
      // Scales the base score. Example: a base result of 3 gives 300, while a null node gives 1.
      return result * 100 + 0 /* because no information */;
    }

    internal override MatchException Match(TamSystem tamNode, bool nameMatching, MatchResult resultAccumulator) {
      var result = base.Match(tamNode, nameMatching, resultAccumulator);
      // As for links, a null base result becomes a PositionMatchException with the node's
      // connection name and match location.
      return result ?? new PositionMatchException(Strings.TamSystemNodeMatchFailed(tamNode.ConnectionName, MatchInformation.Location), MatchInformation);
    }

    /// <summary>
    /// Initializes <see cref="TamSystemConfiguration"/> after deserialization from <paramref name="configurationFile"/>.
    /// </summary>
    /// <param name="configurationFile">The file this configuration was deserialized from.</param>
    public override void DoPostDeserialization(string configurationFile) {
      // Only records the source file path; no other initialization happens here.
      _configurationFile = configurationFile;
    }

    protected override bool AdaptTo(ITamNode target) {
      // Adopts the live system's configuration and returns false.
      config = ((TamSystem)target).Configuration;
      return false;
    }

    public override string ToString() {
      // Appends "()" to the connection name.
      return connectionName + "()";
    }
  }

}
