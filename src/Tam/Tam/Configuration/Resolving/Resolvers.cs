using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using Melbenex.Configuration;
using Melbenex.Configuration.Resolving;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Adapter;

namespace Melbenex.Tam.Configuration.Resolving {

    /// <summary>
    /// Resolves missing children by relating them to connected products of a compatible product type.
    /// </summary>
    public sealed class CompliantProductTypeResolver : IResolver {

        /// <summary>
        /// When true, the serial number is not compared, because only one product of a listed name
        /// can exist on the bus.
        /// </summary>
        readonly bool _assumeSingleton;
        readonly string[] _products;

        /// <summary>
        /// Initializes a new instance of the <see cref="CompliantProductTypeResolver"/> class.
        /// </summary>
        /// <param name="similarProducts">
        /// <para>Product names of sufficient product compatibility. Products in there are compatible from the hardware and functionality perspective.</para>
        /// <para>The implementation is similar to <see cref="InheritanceLevelResolver"/> but there is no restriction on the matching on inheritance level.</para>
        /// </param>
        [Obsolete("Use the overload taking string arguments", false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public CompliantProductTypeResolver(params ProductType[] similarProducts)
            : this(similarProducts.Select(p => p.Name).ToArray()) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CompliantProductTypeResolver"/> class.
        /// </summary>
        /// <param name="similarProducts">
        /// <para>Product names of sufficient product compatibility. Products in there are compatible from the hardware and functionality perspective.</para>
        /// <para>The implementation is similar to <see cref="InheritanceLevelResolver"/> but there is no restriction on the matching on inheritance level.</para>
        /// </param>
        public CompliantProductTypeResolver(params string[] similarProducts) {
            // The array is kept as given, so later changes by the caller affect matching.
            _products = similarProducts;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CompliantProductTypeResolver"/> class.
        /// </summary>
        /// <param name="assumeSingleton">
        /// Signals whether there can be only a single product with the argument product name on the connected bus.
        /// <see langword="true"/> if we can not have another product with the argument name on the topology; <see langword="false"/> otherwise.
        /// </param>
        /// <param name="similarProducts">
        /// <para>Product names of sufficient product compatibility. Products in there are compatible from the hardware and functionality perspective.</para>
        /// <para>The implementation is similar to <see cref="InheritanceLevelResolver"/> but there is no restriction on the matching on inheritance level.</para>
        /// </param>
        [Obsolete("Use the overload taking string arguments", false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public CompliantProductTypeResolver(bool assumeSingleton, params ProductType[] similarProducts)
            : this(similarProducts) {
            // The ProductType overload converts to names through the string constructor, so both
            // overloads behave the same.
            _assumeSingleton = assumeSingleton;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CompliantProductTypeResolver"/> class.
        /// </summary>
        /// <param name="assumeSingleton">
        /// Signals whether there can be only a single product with the argument product name on the connected bus.
        /// <see langword="true"/> if we can not have another product with the argument name on the topology; <see langword="false"/> otherwise.
        /// </param>
        /// <param name="similarProducts">
        /// <para>Product names of sufficient product compatibility. Products in there are compatible from the hardware and functionality perspective.</para>
        /// <para>The implementation is similar to <see cref="InheritanceLevelResolver"/> but there is no restriction on the matching on inheritance level.</para>
        /// </param>
        public CompliantProductTypeResolver(bool assumeSingleton, params string[] similarProducts)
            : this(similarProducts) {
            _assumeSingleton = assumeSingleton;
        }

        /// <summary>
        /// Gets the list of supported mismatch codes.
        /// </summary>
        /// <value>
        /// The supported codes.
        /// </value>
        public System.Collections.IEnumerable SupportedCodes {
            get {
                // Only missing children are handled; other mismatch codes go to other resolvers.
                yield return MismatchCode.ChildMissing;
            }
        }

        /// <summary>
        /// Resolves the specified mismatch.
        /// </summary>
        /// <param name="mismatch">The mismatch to be resolved.</param>
        /// <returns>
        /// A value indicating whether the conflicts could be settled.
        /// <see langword="true"/> if the mismatch was resolved and it is OK to try again; otherwise <see langword="false"/>.
        /// </returns>
        public bool Resolve(MatchException mismatch) {
            var linkConfig = mismatch.Configuration as TamLinkConfiguration;
            var topologyConfig = mismatch.Configuration as TamTopologyConfiguration;
            // The cast assumes every mismatch here is a ChildrenMatchException, which fits the
            // single supported code ChildMissing; any other type throws InvalidCastException.
            var childrenMatch = (ChildrenMatchException)mismatch;
            // Checked before the link and topology branch, so a system configuration never reaches
            // station matching.
            if (mismatch.Configuration is TamSystemConfiguration) {
                var resolved = false;
                // Only adapters whose configured product name is in the compatible list are
                // considered, and the replacement must also be in that list and share the hardware
                // serial number.
                foreach (var adapterConfig in childrenMatch.UnmatchedDescendants.Cast<TamAdapterConfiguration>().Where(adapterConfig => _products.Contains(adapterConfig.ProductName))) {
                    try {
                        var otherProductName = ((TamSystem)childrenMatch.TargetNode).Adapters.OfType<TamFullAdapter>()
                            .Where(fullAdapter => fullAdapter.HardwareSerialNumber == adapterConfig.HardwareSerialNumber)
                            .Select(fullAdapter => new { fullAdapter, p = fullAdapter.ProductName })
                            .Where(a => _products.Contains(a.p))
                            .Select(a => a.p)
                            .FirstOrDefault();
                        if (otherProductName != null) {
                            Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Converted adapter {0} to {1}.", adapterConfig.ProductName, otherProductName), "Resolve");
                            adapterConfig.ProductName = otherProductName;
                            resolved = true;
                        }
                    } catch (TimeoutException time) {
                        Trace.WriteLine(time.Message, "Resolve");
                    }
                }
                // True if at least one adapter was renamed; unmatched adapters outside the list
                // stay untouched.
                return resolved;
            } else if (linkConfig != null || topologyConfig != null) {
                var resolved = false;
                var stationConfigs = childrenMatch.UnmatchedDescendants.OfType<TamStationConfiguration>()
                    .Where(stationConfig => _products.Contains(stationConfig.ProductName));
                var stations = ((ITamNodeComposite)childrenMatch.TargetNode).AsDepthFirstLeaves<TamStation>().ToArray();
                foreach (var stationConfig in stationConfigs) {
                    try {
                        // Candidates are grouped by product name plus serial number and one is
                        // kept per group, so the same device reached through several leaves counts
                        // once.
                        var replacementCandidates = stations.Where(stationCandidate => _products.Contains(stationCandidate.ProductName))
                            .Where(stationCandidate => _assumeSingleton || stationCandidate.HardwareSerialNumber == stationConfig.HardwareSerialNumber)
                            .GroupBy(stationCandidate => stationCandidate.ProductInfo.Name + stationCandidate.HardwareSerialNumber.ToString())
                            .Select(distinctStationCanditates => distinctStationCanditates.First());
                        TamStation? replacement;
                        // Count enumerates the query once more, and Single below enumerates it
                        // again; the station array is already materialized, so each pass sees the
                        // same data.
                        switch (replacementCandidates.Count()) {
                            case 0:
                                replacement = null;
                                break;
                            case 1:
                                replacement = replacementCandidates.Single();
                                break;
                            default:
                                if (_assumeSingleton) {
                                    // With more than one candidate and the singleton assumption
                                    // on, this retries the whole mismatch with a fresh resolver
                                    // whose singleton flag is false, so candidates must then also
                                    // match the configured serial number.
                                    return new CompliantProductTypeResolver(_products).Resolve(mismatch);
                                }
                                // Reached only without the singleton assumption, where every
                                // candidate already shares the configured serial number; grouping
                                // by product name plus serial means two survivors differ only in
                                // product name.
                                throw new InvalidOperationException("Internal error: Several products have identical serial number.");
                        }
                        if (replacement != null) {
                            var otherProductName = replacement.ProductName;
                            // Equal serials mean the same device under a compatible product name;
                            // otherwise the configuration is tied to a different device, which
                            // only the singleton assumption allows.
                            if (stationConfig.HardwareSerialNumber == replacement.HardwareSerialNumber) {
                                Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Converted station {0} to {1}.", stationConfig.ProductName, otherProductName), "Resolve");
                            } else {
                                Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Related {0} to {1}.", stationConfig, replacement.ShortDescriptionOrName), "Resolve");
                            }
                            stationConfig.ProductName = otherProductName;
                            // Any successful adaptation sets the flag; a later failure does not
                            // clear an earlier success.
                            resolved |= stationConfig.Adapt(replacement);
                        }
                    } catch (TimeoutException time) {
                        Trace.WriteLine(time.Message, "Resolve");
                    }
                }
                return resolved;
            } else {
                // Other configuration kinds are left for other resolvers.
                return false;
            }
        }
    }

    internal sealed class SystemResolver: IResolver {
        public System.Collections.IEnumerable SupportedCodes {
            get {
                yield return MismatchCode.ChildMissing;
            }
        }

        public bool Resolve(MatchException mismatch) {
            // Only a topology can take new system connections; any other target is left
            // unresolved.
            if (!(mismatch.Target is TamTopology topology)) {
                return false;
            } else {
                var childrenMatch = (ChildrenMatchException)mismatch;
                var descendants = childrenMatch.UnmatchedDescendants;
                var systemConfigs = descendants.OfType<TamSystemConfiguration>().ToArray();
                // Starts as true only when every unmatched descendant is a system configuration;
                // anything else cannot be fixed by connecting, so the result is false even if all
                // connections succeed.
                var resolved = (descendants.Count == systemConfigs.Length);
                foreach (var systemConfig in systemConfigs) {
                    Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Connect to {0}.", systemConfig.Address), "Resolve");
                    TamSystem? system;
                    try {
                        // No adapters are passed, so the system is connected without a preset
                        // adapter list.
                        system = topology.ConnectTo(systemConfig.Address, systemConfig.Name, Array.Empty<ITriaLinkAdapter>());
                        Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Initialize system {0}.", systemConfig.Address), "Resolve");
                        system.Initialize();
                    } catch (TamException e) {
                        Trace.WriteLine(e.FullMessage(), "Resolve");
                        resolved = false;
                        system = null;
                    } catch (InvalidOperationException e) {
                        Trace.WriteLine(e.FullMessage(), "Resolve");
                        resolved = false;
                        system = null;
                    } catch (NotSupportedException e) {
                        Trace.WriteLine(e.FullMessage(), "Resolve");
                        resolved = false;
                        system = null;
                    }
                    // Once a real remote system is up, an existing localhost connection is
                    // dropped, so the topology does not keep the local entry next to remote
                    // hardware.
                    var localUri = TamTopology.Localhost;
                    // The system is null after a failed connection, so nothing is disconnected
                    // then.
                    if (system != null && system.Address != localUri && topology.Any(sys => sys.Address == localUri)) {
                        Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Disconnect  {0}.", localUri), "Resolve");
                        topology.Disconnect(localUri);
                    }
                }
                // False if any connection or initialization failed; the remaining configurations
                // are still tried.
                return resolved;
            }
        }
    }
}
