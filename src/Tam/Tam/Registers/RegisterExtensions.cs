namespace Melbenex.Tam.Registers {
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Melbenex.Tam.Registers.Esi;

    /// <summary>
    /// The property grid categories shared by the register classes.
    /// </summary>
    internal static class Extensions {
        internal const string IdentificationCategory = "Identification";
        internal const string CharacteristicsCategory = "Characteristics";
        internal const string BehaviorCategory = "Behavior";
        internal const string RegisterCategory = "Register";
    }

    /// <summary>
    /// Helpers of the register tree: effective browsable state and the ESI object addressing.
    /// </summary>
    internal static class RegisterExtensions {
        /// <summary>ESI object indices of axis specific objects step by this per axis.</summary>
        private const uint EsiAxisIndexStride = 2048u;

        private static readonly Regex IndexedSegment = new Regex(@"^(?<name>.*)\[(?<i>\d+)\]$", RegexOptions.CultureInvariant);

        /// <summary>
        /// Gets the browsable state of a node restricted by the state of its register parent: a
        /// node is never more visible than its parent (Never before Advanced before Always).
        /// </summary>
        internal static EditorBrowsableState GetEffectiveBrowsableState(this ITamNode node, EditorBrowsableState state) {
            var parent = node.ParentNode as IRegisterComponent;
            return parent == null ? state : Restrict(state, parent.BrowsableState);
        }

        private static int Rank(EditorBrowsableState state) {
            switch (state) {
                case EditorBrowsableState.Never:
                    return 2;
                case EditorBrowsableState.Advanced:
                    return 1;
                default:
                    return 0;
            }
        }

        private static EditorBrowsableState Restrict(EditorBrowsableState a, EditorBrowsableState b) =>
            Rank(a) >= Rank(b) ? a : b;

        /// <summary>
        /// Gets the nearest component, this one or an ancestor, that provides an ESI dictionary,
        /// or null when the register tree is not described by ESI.
        /// </summary>
        internal static IEsiProvider GetEsiProvider(this IRegisterComponent component) {
            for (var current = component; current != null; current = current.Parent) {
                if (current is IEsiProvider provider)
                    return provider;
            }
            return null;
        }

        /// <summary>
        /// Gets the ESI address of a component: the names from below the ESI provider down to the
        /// component, separated by slashes. Array elements carry the array name with their index
        /// (for example "Axes[1]/Signals/AxisState"); an element of a register array has the
        /// address of its array.
        /// </summary>
        internal static string GetEsiAddress(this IRegisterComponent component) {
            if (!(component is RegisterComponent) && component.Parent is ISizableTamArray array)
                return array.GetEsiAddress();
            var address = string.Empty;
            IRegisterComponent child = null;
            for (var current = component; current != null && !(current is IEsiProvider); child = current, current = current.Parent) {
                // An array of composites is skipped below its elements, whose names hold the
                // array name and the index already.
                if (child != null && current.IsArray && !(current is ISizableTamArray))
                    continue;
                address = address.Length == 0 ? current.Name : current.Name + "/" + address;
            }
            return address;
        }

        /// <summary>
        /// Gets the ESI object address of a component: the object index shifted by 8 plus the
        /// subindex. Returns 0 when there is no ESI dictionary or the component is not found.
        /// </summary>
        internal static uint GetEsiObjectIndex(this IRegisterComponent component) {
            var provider = component.GetEsiProvider();
            var dictionary = provider?.GetEsi()?.Dictionary;
            if (dictionary?.Objects == null)
                return 0;
            var address = component.GetEsiAddress();
            if (string.IsNullOrEmpty(address))
                return 0;

            var result = Lookup(dictionary, component, address);
            if (result != 0)
                return result;

            // Axis specific objects exist for the first axis only; another axis adds the axis
            // index times the stride to the object index.
            var segments = address.Split('/');
            for (var i = 0; i < segments.Length; i++) {
                var match = IndexedSegment.Match(segments[i]);
                if (match.Success) {
                    var axisIndex = uint.Parse(match.Groups["i"].Value, System.Globalization.CultureInfo.InvariantCulture);
                    if (axisIndex == 0)
                        continue;
                    segments[i] = match.Groups["name"].Value + "[0]";
                    result = Lookup(dictionary, component, string.Join("/", segments));
                    return result == 0 ? 0 : result + ((EsiAxisIndexStride * axisIndex) << 8);
                }
            }
            return 0;
        }

        private static uint Lookup(DictionaryType dictionary, IRegisterComponent component, string address) {
            var objects = dictionary.Objects;
            int subIndex;
            if (component is ISizableTamArray sizable) {
                var postfix = ObjectType.GetArraySegmentPostfix(sizable.Length, 0, out subIndex);
                return Encode(objects.FirstOrDefault(o => o.FullName == address + postfix), subIndex);
            }
            if (!(component is RegisterComponent) && component.Parent is ISizableTamArray array) {
                var match = IndexedSegment.Match(component.Name);
                var elementIndex = match.Success ? int.Parse(match.Groups["i"].Value, System.Globalization.CultureInfo.InvariantCulture) : 0;
                var postfix = ObjectType.GetArraySegmentPostfix(array.Length, elementIndex, out subIndex);
                return Encode(objects.FirstOrDefault(o => o.FullName == address + postfix), subIndex);
            }

            // Registers wider than one word start at subindex 1.
            subIndex = component.SingleSize > RegisterComponent.BYTES_PER_REGISTER_WORD && !(component is RegisterComposite) ? 1 : 0;
            var result = Encode(objects.FirstOrDefault(o => o.FullName == address), subIndex);
            if (result != 0)
                return result;

            // Otherwise the last segment is a subitem of the object that the parent path names.
            var split = address.LastIndexOf('/');
            if (split <= 0)
                return 0;
            var parentAddress = address.Substring(0, split);
            var memberName = address.Substring(split + 1);
            if (component.SingleSize > RegisterComponent.BYTES_PER_REGISTER_WORD && !(component is RegisterComposite))
                memberName += "[0]";
            var parentObject = objects.FirstOrDefault(o => o.FullName == parentAddress);
            var type = parentObject == null ? null : dictionary.DataTypes?.FirstOrDefault(t => t.Name == parentObject.Type);
            var subItem = type?.Items?.OfType<SubItemType>().FirstOrDefault(item => item.Name == memberName);
            return subItem == null ? 0 : Encode(parentObject, (int)subItem.ParsedIndex);
        }

        private static uint Encode(ObjectType obj, int subIndex) =>
            obj == null ? 0 : (obj.ParsedIndex << 8) + (uint)subIndex;

        /// <summary>
        /// Searches the ancestors of a component, nearest first, each with all its descendants,
        /// for the component tagged with <paramref name="key"/> and <paramref name="value"/>.
        /// </summary>
        /// <param name="component">The component to start from.</param>
        /// <param name="key">The tag name.</param>
        /// <param name="value">The tag value, or null for any value.</param>
        /// <param name="unique">Whether several tagged components at the nearest level give no
        /// result instead of the first of them.</param>
        /// <returns>The tagged component, or null if none is found.</returns>
        internal static IRegisterComponent FindTaggedComponentUpwards(this IRegisterComponent component, string key, string value, bool unique) {
            var found = new System.Collections.Generic.List<IRegisterComponent>();
            for (var ancestor = component.Parent; ancestor != null; ancestor = ancestor.Parent) {
                ancestor.FindTaggedComponents(key, value, found);
                if (found.Count == 1 || found.Count > 1 && !unique)
                    return found[0];
                if (found.Count > 1)
                    return null;
            }
            return null;
        }

        /// <summary>
        /// Gets the text describing a register component: its name, followed by its description
        /// if there is one.
        /// </summary>
        internal static string GetDescription(this IRegisterComponent component) =>
            string.IsNullOrEmpty(component.Description) ? component.Name : component.Name + ": " + component.Description;

        /// <summary>
        /// Adds to the own tags of a component the tags it inherits: the tags of its parent that
        /// are inherited (<see cref="RegisterTagInheritance.Inherit"/>, which the parent may have
        /// inherited itself) and, for an array element, the element tags of the array that name no
        /// index or the index of this element.
        /// </summary>
        /// <param name="component">The component.</param>
        /// <param name="tags">The own tags of the component.</param>
        /// <param name="index">The index of the array element, or -1 to take it from the name.</param>
        internal static System.Collections.Generic.IEnumerable<RegisterTagAttribute> AddInheritedTags(this IRegisterComponent component, System.Collections.Generic.IEnumerable<RegisterTagAttribute> tags, int index = -1) {
            var result = new System.Collections.Generic.List<RegisterTagAttribute>(tags ?? Enumerable.Empty<RegisterTagAttribute>());
            var parent = component.Parent;
            if (parent == null)
                return result;
            if (parent.IsArray) {
                if (index < 0) {
                    var match = IndexedSegment.Match(component.Name ?? string.Empty);
                    if (match.Success)
                        index = int.Parse(match.Groups["i"].Value, System.Globalization.CultureInfo.InvariantCulture);
                }
                if (index >= 0) {
                    var indexText = index.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    foreach (var tag in parent.ElementTags) {
                        if ((tag.TagValue == null || tag.TagValue == indexText) && !result.Contains(tag))
                            result.Add(tag);
                    }
                }
            }
            foreach (var tag in parent.Tags) {
                if (tag.Inheritance == RegisterTagInheritance.Inherit && !result.Contains(tag))
                    result.Add(tag);
            }
            return result;
        }
    }
}
