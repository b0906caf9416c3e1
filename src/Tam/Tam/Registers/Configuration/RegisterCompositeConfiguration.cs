using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Melbenex.Configuration;
using Melbenex.Tam.Configuration;

namespace Melbenex.Tam.Registers.Configuration {
    /// <summary>
    /// The configuration of a register layout: the flat list of its persistent registers, each
    /// addressed relative to the layout root.
    /// </summary>
    [XmlType(TypeName = "Registers")]
    public sealed class RegisterCompositeConfiguration : TamNodeCompositeConfiguration<RegisterComposite, RegisterComponentConfiguration> {
        /// <summary>
        /// Initializes an empty configuration for deserialization.
        /// </summary>
        public RegisterCompositeConfiguration() : base(true) {
        }

        /// <summary>
        /// Initializes the configuration of the persistent registers below <paramref name="composite"/>
        /// that the serializer covers.
        /// </summary>
        /// <param name="parent">The device configuration, or <c>null</c>.</param>
        /// <param name="composite">The register layout root.</param>
        /// <param name="serializer">The serializer deciding which registers are covered.</param>
        public RegisterCompositeConfiguration(ITamConfigurationComposite parent, RegisterComposite composite, TamSerializer serializer)
            : base(parent, composite, serializer, false, true) {
            foreach (var register in GetPersistentRegisters(composite)) {
                if (!serializer.IsCovered(register))
                    continue;
                if (register.CreateConfiguration(serializer) is RegisterComponentConfiguration child)
                    Add(child);
            }
        }

        /// <summary>
        /// Enumerates the writable persistent registers below a composite, array elements
        /// included, in layout order.
        /// </summary>
        internal static IEnumerable<IRegisterComponent> GetPersistentRegisters(RegisterComposite composite) {
            foreach (var node in composite.Nodes) {
                if (node is RegisterComposite child) {
                    foreach (var register in GetPersistentRegisters(child))
                        yield return register;
                } else if (node is ITamRegister && node.IsPersistent) {
                    yield return node;
                }
            }
        }

        internal override Melbenex.Configuration.MatchException Match(RegisterComposite tamNode, bool nameMatching, MatchResult resultAccumulator) {
            base.Match(tamNode, nameMatching, resultAccumulator);
            var registers = new Dictionary<string, IRegisterComponent>(StringComparer.Ordinal);
            foreach (var register in GetPersistentRegisters(tamNode)) {
                var address = RegisterComponentConfiguration.GetPersistedAddress(register);
                if (!registers.ContainsKey(address))
                    registers.Add(address, register);
            }

            var unmatched = new List<RegisterComponentConfiguration>();
            foreach (var child in Children) {
                if (child.PersistedAddress != null && registers.TryGetValue(child.PersistedAddress, out var register)) {
                    child.Match(register, nameMatching, resultAccumulator);
                    registers.Remove(child.PersistedAddress);
                } else {
                    unmatched.Add(child);
                }
            }
            if (unmatched.Count == 0)
                return null;

            var message = new StringBuilder();
            foreach (var configuration in unmatched) {
                if (message.Length > 0)
                    message.AppendLine();
                message.Append(string.Format(CultureInfo.InvariantCulture, "Register {0} could not be related to an actual register.", configuration.PersistedAddress));
            }
            return new ChildrenMatchException(
                message.ToString(), MismatchCode.ChildrenMismatch, new List<ITamNode>(registers.Values), this, tamNode,
                unmatched.Cast<ITamConfigurationNode>().ToArray());
        }

        /// <summary>
        /// Writes all configured values to the matched registers and then commits the committable
        /// ones in one go.
        /// </summary>
        public void ApplyComposite(MatchResult matchResult) {
            if (matchResult == null)
                throw new ArgumentNullException(nameof(matchResult));
            if (TargetNode == null)
                throw new InvalidOperationException(matchResult.Success
                    ? "The configuration cannot be applied since the target was not assigned."
                    : "The configuration cannot be applied in case of a mismatch.");
            matchResult.ReportProgress("Writing registers of " + TargetNode.Device?.Name);
            var committables = new List<IRegisterComponent>();
            foreach (var child in Children) {
                if (matchResult.CancelationPending)
                    return;
                if (child.TargetNode == null)
                    continue;
                child.Apply(matchResult);
                if (child.TargetNode.IsCommittable)
                    committables.Add(child.TargetNode);
            }
            if (committables.Count > 0 && !matchResult.CancelationPending)
                RegisterComponent.Commit(committables);
        }

        /// <inheritdoc/>
        public override void Apply(MatchResult matchResult) => ApplyComposite(matchResult);
    }
}
