using System;
using System.Linq;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Xml.Serialization;

namespace Melbenex.Tam.Configuration {

    using Melbenex.Configuration;

    /// <summary>
    /// Base class for TAM configurations of <see cref="ITamNodeComposite" />, i.e. nodes having child nodes.
    /// </summary>
    /// <typeparam name="TTamNode">Type of the TAM node the derived class can be applied to.</typeparam>
    /// <typeparam name="TChild">Type of the child configurations.</typeparam>
    public abstract class TamNodeCompositeConfiguration<TTamNode, TChild>
        : TamNodeComponentConfiguration<TTamNode>, ITamConfigurationComposite
        where TTamNode : class, ITamNodeComposite where TChild : IApplicableConfiguration, ITamConfigurationNode {

        /// <summary>
        /// Child configurations.
        /// </summary>
        /// <value>Children.</value>
        public Collection<TChild> Children { get; } = new Collection<TChild>();

        /// <summary>
        /// Initializes a new instance referencing <paramref name="configuredTamNode" />.
        /// </summary>
        /// <param name="parent">Gets placed into <see cref="ITamConfigurationNode.Parent" /> .</param>
        /// <param name="configuredTamNode">Gets referenced in <see cref="ITamConfigurationNode.Target" /> .</param>
        /// <param name="serializer">Queried about whether the name is to be persisted.</param>
        /// <param name="forceIncludeName">Instructs serialization to save name explicitly.</param>
        /// <param name="allowEmptyName">Indicates whether an empty name is allowed.</param>
        protected TamNodeCompositeConfiguration(
            ITamConfigurationComposite parent, TTamNode configuredTamNode, TamSerializer serializer, bool forceIncludeName, bool allowEmptyName = false
        ) : base(parent, configuredTamNode, (serializer?.IsCovered(configuredTamNode) ?? true) | forceIncludeName, allowEmptyName) {
            if (serializer == null) {
                throw new ArgumentNullException(nameof(serializer));
            }
        }

        /// <summary>
        /// Initializes a new instance referencing <paramref name="configuredTamNode" /> without forcing the name to be
        /// persisted.
        /// </summary>
        /// <param name="serializer">Queried about whether the name is to be persisted.</param>
        /// <param name="allowEmptyName">Indicates whether an empty name is allowed.</param>
        protected TamNodeCompositeConfiguration(ITamConfigurationComposite parent, TTamNode configuredTamNode, TamSerializer serializer, bool allowEmptyName = false)
            : this(parent, configuredTamNode, serializer, false, allowEmptyName) {
        }

        /// <summary>
        /// Default constructor.
        /// <para>
        /// <see cref="TamNodeComponentConfiguration{TTamNode}.TargetNode" /> is <c>null</c>;
        /// the name is the name of <typeparamref name="TTamNode" /> through the
        /// <see cref="TamNodeComponentConfiguration{TTamNode}" />'s constructor
        /// </para>
        /// </summary>
        /// <param name="allowEmptyName">Indicates whether an empty name is allowed.</param>
        protected TamNodeCompositeConfiguration(bool allowEmptyName = false) : base(allowEmptyName) { }

        static void CheckChild(ITamConfigurationNode child) {
            if (child == null) {
                throw new ArgumentNullException(nameof(child));
            }
            // The exact type is required, so subclasses of TChild are rejected and the cast below
            // cannot fail.
            if (child.GetType() != typeof(TChild)) {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Expected {0} child, but found a {1}.", typeof(TChild).Name, child.GetType().Name));
            }
        }

        /// <summary>
        /// Adds a child configuration and sets its parent to this configuration.
        /// </summary>
        /// <param name="child">The child to add.</param>
        public void Add(ITamConfigurationNode child) {
            CheckChild(child);
            Children.Add((TChild)child);
            // The parent is set after the add so a rejected child never gets a parent pointing
            // here.
            child.EstablishParentNavigation(this);
        }

        /// <summary>
        /// Removes a child configuration and clears its parent. This method is the inverse of <see cref="Add" />.
        /// </summary>
        /// <param name="descendant">Member of <see cref="Children" /> .</param>
        /// <returns>True precisely if a <see cref="Children" /> part has been removed.</returns>
        public virtual bool Remove(ITamConfigurationNode descendant) {
            CheckChild(descendant);
            // The parent is cleared even if the child was not in Children, so the return value may
            // be false after the pointer was changed.
            descendant.EstablishParentNavigation(null);
            return Children.Remove((TChild)descendant);
        }

        /// <summary>
        /// Composite configurations change the meaning of <see cref="ITamConfigurationNode.Address" /> to
        /// "path to children" as opposed to "path to node".
        /// </summary>
        /// <value>The address.</value>
        [XmlIgnore]
        public override Uri Address => new Uri(base.Address.ToString() + "/", UriKind.RelativeOrAbsolute);

        /// <summary>
        /// Entry where all descendants are invoked in turn to do <see cref="DoPostDeserialization" />
        /// and get their parent pointer.
        /// </summary>
        /// <param name="configurationFile">Path of the file this configuration was deserialized from.</param>
        public override void DoPostDeserialization(string configurationFile) {
            base.DoPostDeserialization(configurationFile);
            foreach (TChild child in Children) {
                child.DoPostDeserialization(configurationFile);
                // Parent pointers are not serialized, so they are restored here after each child
                // is validated.
                child.EstablishParentNavigation(this);
            }
        }

        /// <summary>
        /// Entry where all descendants are invoked in turn to <see cref="IApplicableConfiguration.Apply" />
        /// .
        /// </summary>
        public override void Apply(MatchResult matchResult) {
            base.Apply(matchResult);
            // Children are skipped once cancelation is pending, though this node's own step has
            // run.
            if (!matchResult.CancelationPending) {
                foreach (IApplicableConfiguration configurationChild in Children) {
                    configurationChild.Apply(matchResult);
                }
            }
        }
    }
}
