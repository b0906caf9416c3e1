using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Globalization;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Melbenex.Tam.Configuration {

    using Melbenex.Configuration;
    using Melbenex.Properties;

    /// <summary>
    /// Base class for all configurations of TAM nodes. Composite nodes are configured by classes derived from
    /// <see cref="TamNodeCompositeConfiguration{TTamNode, TChild}" />.
    /// </summary>
    /// <typeparam name="TTamNode">Type of the TAM node the derived class can be applied to.</typeparam>
    public abstract class TamNodeComponentConfiguration<TTamNode>: IApplicableConfiguration , ITamConfigurationNode
        where TTamNode : class, ITamNode {
        private readonly bool _allowEmptyName;
        Uri _name;
        bool _nameAssigned;

        /// <summary>
        /// Copy constructor, i.e. initializes new instance with other instance.   
        /// </summary>
        /// <param name="original"><see cref="TamNodeComponentConfiguration{TTamNode}"/> to copy the content
        /// of.</param>
        /// <param name="allowEmptyName">Indicates whether an empty name is allowed.</param>
        protected TamNodeComponentConfiguration(TamNodeComponentConfiguration<TTamNode> original, bool allowEmptyName = false) {
            _allowEmptyName = allowEmptyName;
            _name = original._name;
            if (original.Name != null) {
                // name member may be persisted
                Name = original.Name;
            }
            _nameAssigned = original._nameAssigned;
            TargetNode = original.TargetNode;
            Version = original.Version;
        }

        /// <summary>
        /// Reference constructor, i.e. encapsulates reference <paramref name="configuredTamNode"/> .
        /// </summary>
        /// <param name="parent">Parent component or <c>null</c> (if configuredTamNode is the root TAM
        /// element).</param>
        /// <param name="configuredTamNode">Configured TAM Component</param>
        /// <param name="persistName">Indicates whether the name of an editable node is to be persisted.</param>
        /// <param name="allowEmptyName">Indicates whether an empty name is allowed.</param>
        protected TamNodeComponentConfiguration(
            ITamConfigurationComposite parent, TTamNode configuredTamNode, bool persistName, bool allowEmptyName = false
        ) {
            _allowEmptyName = allowEmptyName;
            Parent = parent;

            var targetNode = configuredTamNode ?? throw new ArgumentNullException(nameof(configuredTamNode));
            TargetNode = targetNode;
            Name = configuredTamNode.Name;
            // Editable names are persisted only when persistName asks for it; fixed names are kept
            // as information if IncludeInformativeName allows.
            _nameAssigned = configuredTamNode.CanEditName && persistName || !configuredTamNode.CanEditName && IncludeInformativeName;
            // Only the root carries the schema version; children write no Version attribute.
            Version = parent == null ? "Tam.3" : null;
        }

        /// <summary>
        /// Default constructor, i.e. name will be set to name of <typeparamref name="TTamNode" /> , and target node is
        /// <c>null</c> .
        /// </summary>
        /// <param name="allowEmptyName">Indicates whether an empty name is allowed.</param>
        protected TamNodeComponentConfiguration(bool allowEmptyName = false) {
            _allowEmptyName = allowEmptyName;
            // The type name is passed through Name so it is validated, but _nameAssigned is
            // cleared right after so Name still reads null.
            Name = typeof(TTamNode).Name;
            _nameAssigned = false;
        }

        /// <summary>
        /// The remaining address component (not absolute) which makes this configuration unique among its siblings.
        /// </summary>
        internal virtual Uri AddressSegment => _name;

        /// <summary>
        /// Whether the name of a node whose name cannot be edited is still persisted.
        /// </summary>
        internal virtual bool IncludeInformativeName => true;

        /// <summary>
        /// Whether <see cref="Check" /> must be evaluated against all candidates, choosing the unique candidate with
        /// the highest result instead of the first candidate with a positive result.
        /// </summary>
        internal virtual bool CheckRequiresFullEnumeration => false;

        /// <summary>
        /// Name of component, or <c>null</c> if no name was assigned.
        /// </summary>
        /// <value>Name of component.</value>
        [XmlAttribute]
        public string Name {
            get {
                // Name reads null when unassigned so the XML serializer omits the attribute.
                if (!_nameAssigned) {
                    return null;
                }
                return _name.OriginalString;
            }
            set {
                // Throws from OneSegmentUri.Create if the value is not one segment, or is empty
                // when _allowEmptyName is false.
                _name = OneSegmentUri.Create(value, _allowEmptyName);
                _nameAssigned = true;
            }
        }

        /// <summary>
        /// Schema version of the configuration file format.
        /// </summary>
        [XmlAttribute]
        public string Version {
            get; set;
        }

        #region ITamConfigurationNode

        /// <summary>
        /// The TAM node this configuration was matched to.
        /// </summary>
        /// <value>TAM Node.</value>
        [XmlIgnore]
        public TTamNode TargetNode {
            get; private set;
        }

        /// <summary>
        /// Returns a positive value if the candidate and the configuration match.
        /// </summary>
        internal virtual int Check(TTamNode tamNode, bool nameMatching) {
            return 1;
        }

        /// <summary>
        /// Matches this configuration to the given node.
        /// </summary>
        /// <param name="tamNode">Target node.</param>
        /// <param name="nameMatching">Indicates whether name equality is required for a positive result.</param>
        /// <param name="resultAccumulator">Collects match errors, warnings and information.</param>
        /// <returns>The mismatch, or <c>null</c> if matched.</returns>
        internal virtual Melbenex.Configuration.MatchException Match(
            TTamNode tamNode, bool nameMatching, MatchResult resultAccumulator
        ) {
            TargetNode = tamNode;

            // A failed accumulator suppresses counting, so information counts only cover fully
            // matched paths.
            if (resultAccumulator != null && resultAccumulator.Success) {
                // only counted if parent composites have a match too
                IncrementMatchInformationCounter(
                    MatchInformationOrderIndex, PrettyTypeName, resultAccumulator
                );
            }

            return null;
        }

        /// <summary>
        /// Matches the given configurations to the given components.
        /// </summary>
        /// <param name="mismatchesAsWarning">Report mismatches as warnings instead of errors.</param>
        internal static void Match(
           ITamNode ancestor,
           IEnumerable<TamNodeComponentConfiguration<TTamNode>> configurations, IEnumerable<TTamNode> components,
           bool nameMatching, bool mismatchesAsWarning, MatchResult resultAccumulator
        ) {

            // The caller's sequence is copied so matched components can be removed without
            // touching it; whatever is left afterwards is reported as unconfigured.
            var remainingComponents = new List<TTamNode>(components); // preserve its original
            List<TamNodeComponentConfiguration<TTamNode>> remainingConfigs = null;

            var configurationArray = configurations.ToArray();
            for (int i = 0; i < configurationArray.Length; i++) {
                var child = configurationArray[i];
                TTamNode actual;
                // Full enumeration keeps the candidate with the strictly highest score; a tie at
                // that score clears the pick, so two candidates scoring 3 give no match. A maximum
                // of 0 means scores of 0 or below never match.
                if (child.CheckRequiresFullEnumeration) {
                    actual = null;
                    var maximum = 0;
                    foreach (var candidate in remainingComponents) {
                        var relevanceValue = child.Check(candidate, nameMatching);
                        if (relevanceValue > maximum) {
                            actual = candidate;
                            maximum = relevanceValue;
                        } else if (relevanceValue == maximum) {
                            // A later higher score can still win after a tie, e.g. scores 2, 2, 5
                            // select the third candidate.
                            actual = null; // no unique match
                        }
                    }
                } else {
                    // Otherwise the first candidate with a positive score wins, so configuration
                    // order decides which of several fitting components is taken.
                    actual = remainingComponents.FirstOrDefault(candidate => child.Check(candidate, nameMatching) > 0);
                }

                if (actual != null) {
                    child.Match(actual, nameMatching, resultAccumulator);
                    // Removing the match keeps one component from being claimed by two
                    // configurations.
                    remainingComponents.Remove(actual);
                } else {
                    // no matching component found
                    if (remainingConfigs == null) {
                        remainingConfigs = new List<TamNodeComponentConfiguration<TTamNode>>();
                    }
                    remainingConfigs.Add(child);
                }
            } // for each element

            if (remainingConfigs != null) {
                var errorMessageBuilder = new StringBuilder();
                foreach (var remainingConfig in remainingConfigs) {
                    if (errorMessageBuilder.Length > 0) {
                        errorMessageBuilder.AppendLine();
                    }

                    // Only the first line lacks the enumerator prefix, because the builder is
                    // empty only before the first entry.
                    errorMessageBuilder.Append($"{(errorMessageBuilder.Length == 0 ? string.Empty : Resources.ResultEnumeratorPrefix)}Target {remainingConfig.AddressSegment.ToString()} could not be related to an actual {typeof(TTamNode).Name}.");
                }

                var unconfiguredComponents = new List<ITamNode>(remainingComponents);

                // The parent of the first unmatched configuration stands for all of them, since
                // they share one parent here.
                var mismatch = new ChildrenMatchException(
                    errorMessageBuilder.ToString(),
                    MismatchCode.ChildrenMismatch, unconfiguredComponents,
                    remainingConfigs[0].Parent,
                    ancestor, remainingConfigs.ToArray()
                );

                // resultAccumulator is dereferenced here, so it must not be null when any
                // configuration is left unmatched.
                if (mismatchesAsWarning) {
                    resultAccumulator.AddWarning(mismatch);
                } else {
                    resultAccumulator.Add(mismatch);
                }
            }
        }

        static void SetNameSavely(ITamConfigurationComposite parentConfiguration, ITamNode targetNode, string newName) {
            // if the node has no parent, it is the TAM root and as such has no name.
            if (targetNode.ParentNode != null) {
                // SingleOrDefault throws if two siblings other than the target already carry
                // newName.
                var brother = targetNode.ParentNode.Nodes.Cast<ITamNode>().SingleOrDefault(node => node != targetNode && node.Name == newName);
                if (brother == null) {
                    targetNode.Name = newName;
                } else {
                    var address = parentConfiguration != null ? parentConfiguration.Address : targetNode.ParentNode.Address;
                    string addressString = address?.ToString();
                    var errorPrefix = $"Naming clash in {addressString} for name \"{newName}\". ";
                    // An editable sibling holding the name is pushed aside with the postfix,
                    // recursively, so the configured node gets the exact name.
                    if (brother.CanEditName) {
                        Melbenex.Diagnostics.Log.Warn(errorPrefix + $"Renaming node having this name originally.");
                        // temporarily assign a unique name
                        SetNameSavely(parentConfiguration, brother, newName + Resources.NodeRenamePostfix);
                        targetNode.Name = newName;
                    } else { // not brother.CanEditName, brother caused the clash
                        Melbenex.Diagnostics.Log.Warn(errorPrefix + $"Renaming configured node.");
                        // A fixed sibling keeps its name, so the configured node takes the
                        // postfixed name instead; repeated clashes append the postfix again, e.g.
                        // "X" becomes "X" plus postfix twice.
                        SetNameSavely(parentConfiguration, targetNode, newName + Resources.NodeRenamePostfix);
                    }
                }
            } else {
                targetNode.Name = newName;
            }
        }

        /// <summary>
        /// Adapts this configuration to the given target.
        /// </summary>
        /// <param name="target">The node to adapt to.</param>
        /// <returns>Whether anything was adapted.</returns>
        protected virtual bool AdaptTo(ITamNode target) => false;
        #endregion

        #region ITamConfigurationNode

        /// <summary>
        /// Gets the parent configuration, or <code>null</code> for the root of a TAM configuration.
        /// </summary>
        [XmlIgnore]
        public ITamConfigurationComposite Parent {
            get; private set;
        }

        /// <summary>
        /// Computes the full address using the configuration hierarchy.
        /// </summary>
        /// <value>The address.</value>
        [XmlIgnore]
        public virtual Uri Address {
            get {
                Uri address;
                if (Parent == null) {
                    address = AddressSegment;
                } else if (Parent.Address.IsAbsoluteUri) {
                    // An absolute parent address is resolved against the segment, whereas a
                    // relative one is joined as text.
                    address = new Uri(Parent.Address, AddressSegment);
                } else { // Parent.Address.IsRelativeUri
                    address = new Uri(Parent.Address.ToString() + AddressSegment.ToString(), UriKind.Relative);
                }

                return address;
            }
        }

        /// <summary>
        /// Sets the parent configuration.
        /// </summary>
        /// <param name="parent"><c>null</c> for the root of a configuration.</param>
        public void EstablishParentNavigation(ITamConfigurationComposite parent) {
            Parent = parent;
        }

        /// <summary>
        /// See also <see cref="Adapt" />.
        /// </summary>
        public virtual bool IsCompliant(ITamNode target) {
            return target is TTamNode;
        }

        /// <summary>
        /// Adapts this configuration to the target if the target is compliant. If adapted, <see cref="TargetNode" />
        /// is reset to <c>null</c>.
        /// </summary>
        /// <returns>Whether the configuration was adapted.</returns>
        public bool Adapt(ITamNode target) {
            var result = IsCompliant(target);
            if (result) {
                result = AdaptTo(target);
            }
            if (result) {
                // forbid subsequent updates
                TargetNode = null;
            }

            return result;
        }

        /// <summary>
        /// Gets the target node.
        /// </summary>
        [XmlIgnore]
        public object Target => TargetNode;

        #endregion

        /// <summary>
        /// Serialization format of this kind of configuration instance.
        /// </summary>
        [XmlIgnore]
        public string ExpectedVersion => "Tam.3";

        /// <summary>
        /// Validates the schema version after deserialization.
        /// </summary>
        /// <param name="configurationFile">Path of the file this configuration was deserialized from.</param>
        public virtual void DoPostDeserialization(string configurationFile) {
            // A missing Version is accepted, since only the root writes one.
            if (Version != null && Version != "Tam.3") {
                throw new ConfigurationException(string.Format(CultureInfo.InvariantCulture, "Expect TAM configuration schema version {0}, but found version {1}.", "Tam.3", Version));
            }
        }

        /// <summary>
        /// Matches the configuration to <paramref name="configuredInstance" />.
        /// If no match is found, see <see cref="MatchResult.Errors" />
        /// and <see cref="MatchResult.Warnings" /> for details.
        /// </summary>
        /// <param name="configuredInstance">The node to match.</param>
        /// <returns>The result of matching.</returns>
        /// <seealso cref="Apply" />
        public MatchResult Match(object configuredInstance) {
            switch (configuredInstance) {
                case null:
                    throw new ArgumentNullException(nameof(configuredInstance));
                case TTamNode tamNode:
                    var result = new MatchResult(this);
                    // name matching is not required for the root
                    var errorsInType = Match(tamNode, false, result);
                    if (errorsInType != null) {
                        result.Add(errorsInType);
                    }
                    return result;
                default:
                    throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Wrong configured type {0}. Expected instance of type {1}.", configuredInstance.GetType().Name, typeof(TTamNode).Name), nameof(configuredInstance));
            } // throw exceptions because it's not a mismatch; it's a violation of specification where
              // the caller could have avoided the call
        }

        /// <summary>
        /// Applies the configuration to the matched <see cref="TargetNode" />.
        /// </summary>
        /// <param name="matchResult">The result of matching.</param>
        /// <exception cref="InvalidOperationException">Configuration object has not been matched.</exception>
        /// <seealso cref="Match" />
        public virtual void Apply(MatchResult matchResult) {
            if (matchResult == null) {
                throw new ArgumentNullException(nameof(matchResult));
            }

            if (TargetNode == null)
                throw new InvalidOperationException(matchResult.Success
                    ? "The configuration cannot be applied since the target was not assigned."
                    : "The configuration cannot be applied in case of a mismatch.");

            // Names are applied only when assigned and editable, and not once cancelation is
            // pending.
            if (!matchResult.CancelationPending && TargetNode.CanEditName && _nameAssigned) {
                SetNameSavely(Parent, TargetNode, _name.OriginalString);
            }
        }

        internal virtual int MatchInformationOrderIndex => -1;

        internal virtual string PrettyTypeName => typeof(TTamNode).Name;

        internal static void IncrementMatchInformationCounter(int matchInformationOrderIndex, string componentName,
            MatchResult resultAccumulator) {
            // An index of -1 marks types that are not counted.
            if (matchInformationOrderIndex != -1) {
                var value = resultAccumulator.GetInformationValue(matchInformationOrderIndex);
                // The plural label is formed by appending "s", e.g. "TamAdapter" becomes
                // "TamAdapters"; the stored count starts at 1 and grows by one per match.
                resultAccumulator.Add(matchInformationOrderIndex, componentName + "s", value == null ? 1 : 1 + (int)value);
            }
        }
    }
}
