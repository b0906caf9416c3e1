using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Melbenex.Tam.Configuration {
    /// <summary>
    /// The exception that is thrown when a TAM topology configuration cannot be matched to a target TAM node.
    /// </summary>
    [Serializable]
    public class TamConfigurationMatchException : Melbenex.Configuration.MatchException {

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="message">The message</param>
        /// <param name="code">The mismatch code.</param>
        /// <param name="configuration">The configuration sabout to be matched.</param>
        /// <param name="target">The target node with which the configuration does not match.</param>
        internal TamConfigurationMatchException(string message, MismatchCode code, ITamConfigurationNode configuration, ITamNode target)
             : this(message, code, configuration, target, innerException: null) {
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="message">The message</param>
        /// <param name="code">The mismatch code.</param>
        /// <param name="configuration">The configuration sabout to be matched.</param>
        /// <param name="target">The target node with which the configuration does not match.</param>
        /// <param name="innerException">The exception that caused this exception or <see langword="null"/>.</param>
        internal TamConfigurationMatchException(string message, MismatchCode code, ITamConfigurationNode configuration, ITamNode target, Exception innerException)
            : base(message, code, configuration as Melbenex.Configuration.IApplicableConfiguration, target, innerException) {
            // This check runs after the base constructor, so a null configuration is rejected only
            // once the base has already accepted it.
            if (configuration == null) {
                throw new ArgumentNullException("configuration");
            }
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        protected TamConfigurationMatchException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }

        /// <summary>
        /// The target node to which the configuration could not be matched.
        /// </summary>
        public ITamNode TargetNode {
            get {
                // The cast assumes the target was stored as an ITamNode by the constructor; a
                // serialized instance carrying another type would throw here.
                return (ITamNode)Target;
            }
        }

        /// <summary>
        /// The configuration node that could not be matched.
        /// </summary>
        public ITamConfigurationNode ConfigurationNode {
            get {
                // The constructor passes the configuration through an "as" cast, so a node that is
                // not an IApplicableConfiguration is stored as null and comes back as null here.
                return (ITamConfigurationNode)Configuration;
            }
        }

        /// <summary>
        /// The exception detail message in addition to <see cref="Exception.Message"/>,
        /// </summary>
        /// <remarks>
        /// Has following pattern:
        /// <code>
        /// {Message}
        /// at configured address {topology address of configuration node}
        /// at target address {topology address of target node}
        /// </code>
        /// </remarks>
        public override string DetailMessage {
            // Reports "<not stored>" for a missing node and "<root>" for a target without an
            // address.
            get {
                var configuration = ConfigurationNode;
                var configAddress =
                    configuration != null ? configuration.Address.ToString() : "<not stored>";
                var target = TargetNode;
                var targetAddress =
                    target == null
                    ? "<not stored>"
                    : (target.Address == null) ? "<root>" : target.Address.ToString();
                // Invariant culture keeps the layout independent of the user's locale; each
                // address line is indented with a tab.
                return string.Format(System.Globalization.CultureInfo.InvariantCulture,
                    "{0}{1}\tat configured address {2}{1}\tat target address {3}",
                    this.FullMessage(), Environment.NewLine, configAddress, targetAddress);
            }
        }
    }

    /// <summary>
    /// The exception that is thrown when the configuration node's children could not be matched to
    /// those of the target node. This is the case in the following scenarios.
    /// <list type="bullet">
    /// <item>
    /// There are configurations with type matching relations where not all of the configurations
    /// could be matched to nodes of a specific topology. E.g. the configuration holds three
    /// <see cref="InterDriveLinkConfiguration"/> nodes but the target node under test does have
    /// only two <see cref="InterDriveLink"/> nodes of same type with address matching specified.
    /// </item>
    /// <item>
    /// There are multiple nodes the same atomic configurations could match with - without address
    /// hints and the matching procedure cannot decide unambiguously.
    /// </item>
    /// </list>
    /// </summary>
    [Serializable]
    public sealed class ChildrenMatchException : TamConfigurationMatchException {

        /// <summary>
        /// Delegates with a null inner exception.
        /// </summary>
        internal ChildrenMatchException(string message, MismatchCode code,
            IList<ITamNode> choice, ITamConfigurationComposite configuration, ITamNode target,
            params ITamConfigurationNode[] unmatchedDescendants)
            : this(message, code, choice, configuration, target, null, unmatchedDescendants) {

        }

        internal ChildrenMatchException(string message, MismatchCode code,
            IList<ITamNode> choice, ITamConfigurationComposite configuration, ITamNode target,
            Exception innerException, params ITamConfigurationNode[] unmatchedDescendants)
            : base(message, code, configuration, target, innerException) {
            // The list must be writable; a read-only list is rejected. A null choice is accepted.
            if (choice != null && choice.IsReadOnly) {
                throw new ArgumentException("Writable list expected.", "choice");
            }
            // An empty or null descendant array leaves UnmatchedDescendants null, not empty, so
            // callers must test for null. The array is copied into a new list.
            if (unmatchedDescendants != null && unmatchedDescendants.Length > 0) {
                UnmatchedDescendants = new List<ITamConfigurationNode>(unmatchedDescendants);
            }
            Choice = choice;
        }

        /// <summary>
        /// The descendants that could not be matched.
        /// </summary>
        /// <remarks>May be <see langword="null"/> if no unmatched descendants exist.</remarks>
        public IList<ITamConfigurationNode> UnmatchedDescendants { get; }

        /// <summary>
        /// Current contents of the match in process.
        /// </summary>
        /// <remarks>May be <see langword="null"/> if no match in process.</remarks>
        public IList<ITamNode> Choice { get; }
    }
}
