using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Melbenex.Configuration;
using Melbenex.Tam.Configuration;

namespace Melbenex.Tam.Modules.Configuration {

    /// <summary>
    /// Stores the configuration of the components of TAM modules.
    /// </summary>
    [XmlType(TypeName = "ModuleComponent")]
    public partial class ModuleComponentConfiguration : TamNodeCompositeConfiguration<ModuleComponent, ModuleComponentConfiguration> {

        /// <summary>
        /// The setter does nothing on purpose; the value is only written out and comes from the
        /// node on read.
        /// </summary>
        [XmlAttribute("ParentProperty")]
        public virtual string ParentPropertyName { get { return tamNode.ParentProperty.Name; } set { } }

        [XmlArrayItem(nameof(TamComponentParameter))]
        public Collection<TamComponentParameterConfiguration> Parameters {
            get { return GetItems<TamComponentParameterConfiguration>(typeof(TamComponentParameter)); }
        }

        /// <summary>
        /// These two helpers mutate the configuration passed as the second argument, not the first.
        /// </summary>
        internal static bool RemoveComponent(ModuleComponentConfiguration component, ModuleComponentConfiguration moduleComponentConfiguration) => moduleComponentConfiguration.Children.Remove(component);

        internal static bool RemoveParameter(TamComponentParameterConfiguration parameter, ModuleComponentConfiguration moduleComponentConfiguration) => moduleComponentConfiguration.Parameters.Remove(parameter);

        /// <summary>
        /// Returns the closest parent node that derives from <see cref="TamDeviceConfiguration"/>. (Could be the reference itself.)
        /// </summary>
        /// <param name="descendant">The descendant to retrieve the contained <see cref="TamDeviceConfiguration"/>. May be <b>null</b>.</param>
        /// <returns>The ancestor configuration (or null, if none was found).</returns>
        internal static ITamConfigurationComposite FindParentDeviceConfiguration(ITamConfigurationNode descendant) => (descendant == null ||
            descendant is TamDeviceConfiguration) ? (TamDeviceConfiguration)descendant : FindParentDeviceConfiguration(descendant.Parent);

        // Recursively matching module component info against available component configurations.
        // Performs name matching, but takes name wildcards into account.
        // The accumulator is re-initialized for every node or transaction (depending on usage scenario).
        internal virtual void Match(ITamDevice device, MatchResult resultAccumulator) {
            // A fresh accumulator with no open transaction is expected for each call.
            Debug.Assert(resultAccumulator.Transaction == null, Resources.Assertion);
            // The AuxiliaryDevice node is never matched, so it always shows as unmatched.
            if (ParentPropertyName != "AuxiliaryDevice") // Make the AuxiliaryDevice Node always displayed as unmatched.
                Match(device.Configuration.ModuleComponents, this, resultAccumulator);
        }

        // Matching accepts missing elements, but when required all elements need to be matched.
        // Missing elements let the entire bundle fail if required.
        // Non-required elements are merged with possible wildcards - specifying one component for repetitive
        // ignores the multiplicity and only matches the name.
        // Concrete classes add more member matches and perform a check on it.
        internal void Match(ModuleComponentInfo moduleComponentInfo, ITamDevice ownerDevice, MatchResult resultAccumulator) {
            if (moduleComponentInfo is null) throw new ArgumentNullException(nameof(moduleComponentInfo));
            if (ownerDevice is null) throw new ArgumentNullException(nameof(ownerDevice));
            if (resultAccumulator is null) throw new ArgumentNullException(nameof(resultAccumulator));
            Match(moduleComponentInfo.Details, ownerDevice, resultAccumulator);
        }

        // Concrete ModuleComponentConfiguration implementing classes must override. Instantiate it and pass 'this' to the ctor
        // of the concrete object containing additional configuration data.
        internal virtual ModuleComponent InstantiateComponent() => throw new TamException(Resources.ConfigurationException_ModuleConfiguration);

        /// <remarks>Sub-modules such as TriaLinkStation, TamStation etc. need information to be available on their super modules.</remarks>
        internal override int MatchInformationOrderIndex => -1;

        internal override string PrettyTypeName => nameof(ModuleComponent);

        /// <summary>
        /// Is called from <see cref="TamConfiguration.DoPostDeserialization"/> to resolve the type and initialize the object.
        /// </summary>
        /// <remarks>Must be overridden for configuration classes that store configurations of repetitive objects, i.e., <see cref="ModuleComponent"/>.</remarks>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "False positive, subclass checks are performed.")]
        public override void DoPostDeserialization(string configurationFile) {
            base.DoPostDeserialization(configurationFile);
        }

        /// <summary>
        /// A mismatch is only reported when name matching is on and the names differ; otherwise
        /// null means the match passed.
        /// </summary>
        internal override MatchException Match(ModuleComponent tamNode, bool nameMatching, MatchResult resultAccumulator) { if (resultAccumulator == null) throw new System.ArgumentNullException(nameof(resultAccumulator)); Tracer.Assert(tamNode != null && GetType().Name == tamNode.NodeType); var validNames = nameMatching && tamNode.Name != Name; return validNames ? resultAccumulator.Exception(this, Resources.ConfigurationMatchException_ModuleConfiguration, Name, tamNode.Name) : null; // Name must be set up in deriving class and after base method call
        }

        /// <summary>
        /// Applies the configuration.
        /// </summary>
        /// <param name="matchResult">The result from <see cref="ITamConfiguration.Match(ITamDevice)"/>.</param>
        public override void Apply(MatchResult matchResult) {
            // Replaces the device's whole module component tree with this configuration before the
            // match result is applied.
            Device.Device.Configuration.ModuleComponents = this;
            matchResult?.Apply();
        }
    }
}
