using System;
using System.Collections;
using System.Linq;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam {

    /// <summary>Defines some extension for <see cref="ITamNodeComposite"/>.</summary>
    public static class TamNodeExtensions {

        /// <summary>
        /// Navigates along a path inside the TAM tree.
        /// </summary>
        /// <param name="root">The root node to navigate from.</param>
        /// <param name="relativeAddress">
        /// The relative address to navigate to.
        /// </param>
        /// <returns>
        /// The node at the end of the navigation path.<br />
        /// @-||See|- or @-||navigation|-.
        /// </returns>
        /// <seealso cref="TamSystem.FindNode"/>
        /// <List type="ul">
        /// <item><description>
        ///	The slash is the path delimiter, which used is instead of the usual dot.
        /// </description></item>
        /// <item><description>
        ///	The dot indicates the currently navigated item; two indicates the parent node.
        /// </description></item>
        /// <item><description>
        ///	/LINK_0HTR/TS1_0 goes from LINK_0HTR down to the TS1_0 sub item.</description></item>
        /// <item><description>
        ///	/../LINK_1HTR from a TS1_x item goes up to the parent LINK_0HTR item
        ///	and then down to LINK_1HTR.</description></item>
        /// <item><description>
        ///	A leading slash indicates that the walk is rooted in the root item of the TAM tree.
        /// </description></item>
        /// <item><description>
        ///	Array items are also referred to by their (one-based) index:
        ///	LINK_0HTR/TS1_0/Axis[2].</description></item>
        /// </List>
        private static ITamNode FindNode(this ITamNodeComposite root, string[] relativeAddress, int startIndex) {
            // Trailing slashes are removed so a token such as "Axis/" still matches by name.
            var name = relativeAddress[startIndex].TrimEnd('/');
            var children = root.Nodes;
            var node = children.OfType<ITamNode>().FirstOrDefault(n => n.Name == name);
            if (node == null) {
                // Searching from index 1 ignores a bracket in the first character. For "Axis[2]"
                // the array node "Axis" is matched and startIndex is moved back one, so the same
                // token is read again one level down to find the element.
                var i = name.Length > 0 ? name.IndexOf('[', 1) : -1;
                if (i > 0) {
                    var arrayName = name.Substring(0, i);
                    node = children.OfType<ITamNode>().FirstOrDefault(n => n.Name == arrayName);
                    startIndex--;
                }
            }
            // Null when a name is not found, or when path remains but the node has no children;
            // the node itself when the last token is reached.
            return (node == null)
                ? null
                : (startIndex + 1 == relativeAddress.Length)
                    ? node
                    : !(node is ITamNodeComposite next)
                        ? null
                        : FindNode(next, relativeAddress, startIndex + 1);
        }

        /// <summary>
        /// Navigates along a path inside the TAM tree.
        /// </summary>
        /// <param name="root">The root node to navigate from.</param>
        /// <param name="relativeAddress">
        /// The relative address to navigate to.
        /// </param>
        /// <returns>
        /// The node at the end of the navigation path.<br />
        /// @-||See|- or @-||navigation|-.
        /// </returns>
        /// <remarks>
        /// This method is for compatibility with previous versions. It should not be used anymore.
        /// </remarks>
        /// <seealso cref="TamSystem.FindNode"/>
        /// <List type="ul">
        /// <item><description>
        ///	The slash is the path delimiter, which used is instead of the usual dot.
        /// </description></item>
        /// <item><description>
        ///	The dot indicates the currently navigated item; two indicates the parent node.
        /// </description></item>
        /// <item><description>
        ///	/LINK_0HTR/TS1_0 goes from LINK_0HTR down to the TS1_0 sub item.</description></item>
        /// <item><description>
        ///	/../LINK_1HTR from a TS1_x item goes up to the parent LINK_0HTR item
        ///	and then down to LINK_1HTR.</description></item>
        /// <item><description>
        ///	A leading slash indicates that the walk is rooted in the root item of the TAM tree.
        /// </description></item>
        /// <item><description>
        ///	Array items are also referred to by their (one-based) index:
        ///	LINK_0HTR/TS1_0/Axis[2].</description></item>
        /// </List>
        public static ITamNode FindNode(this ITamNodeComposite root, Uri relativeAddress) {
            if (root == null)
                throw new ArgumentNullException(nameof(root));

            if (relativeAddress == null)
                throw new ArgumentNullException(nameof(relativeAddress));

            // Only relative URIs are accepted; the original string is split on '/' as written, so
            // a leading slash gives an empty first token.
            if (relativeAddress.IsAbsoluteUri)
                throw new ArgumentException("Expected relative address.", nameof(relativeAddress));

            var addressTokens = relativeAddress.OriginalString.Split('/');
            return FindNode(root, addressTokens, 0);
        }
    }

    /// <summary>
    /// Provides data for the <see cref="ITamNodeComposite.NodesChanged"/>.
    /// </summary>
    /// <seealso cref="ITamNodeComposite.NodesChanged"/>
    /// <seealso cref="NodesChangedEventHandler"/>
    /// <since>8.13.0</since>
    public class NodesChangedEventArgs : EventArgs {
        private readonly System.Collections.ObjectModel.ReadOnlyCollection<ITamNode> _changedNodes;

        internal NodesChangedEventArgs(ITamNodeComposite sender, ITamNode changedNode)
            : this(sender, new[] { changedNode }) {
        }

        internal NodesChangedEventArgs(ITamNodeComposite sender, System.Collections.Generic.IList<ITamNode> changedNodes) {
            if (changedNodes == null)
                throw new ArgumentNullException(nameof(changedNodes));

            // Copies into a new list, so later changes to the caller's list do not show through;
            // any null entry rejects the whole list.
            var cleanedUpNodes = new System.Collections.Generic.List<ITamNode>();
            foreach (var node in changedNodes) {
                if (node == null)
                    throw new ArgumentException("All changed nodes must be defined.", nameof(changedNodes));

                cleanedUpNodes.Add(node);
            }

            // Sender is checked after the nodes, so a null node list is reported before a null
            // sender.
            Sender = sender ?? throw new ArgumentNullException(nameof(sender));
            _changedNodes = cleanedUpNodes.AsReadOnly();
        }

        /// <summary>
        /// Gets the composite which raised the change.
        /// </summary>
        public ITamNodeComposite Sender { get; }

        /// <summary>
        /// Gets the changed nodes.
        /// </summary>
        public System.Collections.Generic.IList<ITamNode> ChangedNodes => _changedNodes;
    }

    /// <summary>
    /// Allows overriding the autonomous controlling of an object by the drive cycle,
    /// allowing control by the operating system or voice coil device drivers.
    /// </summary>
    /// <since>6.0.18</since>
    public sealed class ControlSystemTreatment {

        /// <summary>
        /// A null register means the firmware lacks the override; IsSupported reports that and the
        /// methods then throw.
        /// </summary>
        internal ControlSystemTreatment(ITamRegister<int> overrideRegister) {
            OverrideRegister = overrideRegister;
        }

        internal ITamRegister<int> OverrideRegister { get; }

        /// <summary>Indicates whether overriding the scheduling is supported.</summary>
        /// <value>
        /// <em>true</em> if the adapter's firmware supports scheduling overriding; otherwise <em>false</em>.
        /// </value>
        public bool IsSupported => OverrideRegister != null;

        /// <summary>Overrides the scheduling.</summary>
        /// <param name="enabled"><em>true</em> disables the regular scheduling.</param>
        /// <exception cref="NotSupportedException">
        /// If the TAM adapter's firmware does not support scheduling overriding.
        /// </exception>
        public void Override(bool enabled) {
            if (!IsSupported)
                throw new NotSupportedException();

            // The register holds 1 for overridden and 0 for normal; any nonzero value read back
            // counts as overridden.
            OverrideRegister.Write(enabled ? 1 : 0);
        }

        /// <summary>
        /// Indicates whether the scheduling is currently overridden.
        /// </summary>
        /// <returns><em>true</em> if scheduling is overridden; otherwise <em>false</em>.</returns>
        /// <exception cref="NotSupportedException">
        /// If the TAM adapter's firmware does not support scheduling overriding.
        /// </exception>
        public bool GetIsOverridden() {
            if (!IsSupported)
                throw new NotSupportedException();

            return OverrideRegister.Read() != 0;
        }
    }
}
