using System;
using System.ComponentModel;
using System.Globalization;
using System.Xml.Serialization;
using Melbenex.Configuration;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.Subscriptions;

namespace Melbenex.Tam.Registers.Configuration {
    /// <summary>
    /// The configuration of one persistent register: its address below the register layout root,
    /// its value type and its value as invariant text.
    /// </summary>
    [XmlType(TypeName = "Register")]
    public sealed class RegisterComponentConfiguration : TamNodeComponentConfiguration<IRegisterComponent> {
        /// <summary>
        /// Initializes an empty register configuration, e.g. one that a resolver adds.
        /// </summary>
        public RegisterComponentConfiguration() : base(true) {
        }

        /// <summary>
        /// Initializes the configuration of <paramref name="register"/> with its current value.
        /// </summary>
        /// <param name="parent">The register composite configuration, or <c>null</c>.</param>
        /// <param name="register">The persistent register.</param>
        public RegisterComponentConfiguration(ITamConfigurationComposite parent, ITamRegister register)
            : base(parent, register ?? throw new NotSupportedException("Only writable registers are configured."), false, true) {
            PersistedAddress = GetPersistedAddress(register);
            var valueType = ((ISubscribable)register).ValueType;
            Type = valueType.Name;
            var value = register.ReadAsObject();
            // Enums are kept by their names, which Parse reads back; display names are not.
            Value = value is Enum ? value.ToString() : FormattingHelper.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gets or sets the address of the register below the register layout root, for example
        /// <c>Axes[0]/Parameters/PositionController/Kp</c>.
        /// </summary>
        [XmlAttribute]
        public string PersistedAddress { get; set; }

        /// <summary>
        /// Gets or sets the name of the value type of the register, for example <c>Single</c>.
        /// </summary>
        [XmlAttribute]
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the value, formatted with the invariant culture.
        /// </summary>
        [XmlAttribute]
        public string Value { get; set; }

        /// <summary>The register address relative to the register composite configuration.</summary>
        internal override Uri AddressSegment => new Uri(PersistedAddress ?? string.Empty, UriKind.Relative);

        /// <summary>Register names are given by the persisted address.</summary>
        internal override bool IncludeInformativeName => false;

        internal override int Check(IRegisterComponent tamNode, bool nameMatching) =>
            string.Equals(GetPersistedAddress(tamNode), PersistedAddress, StringComparison.Ordinal) ? 1 : 0;

        /// <summary>
        /// Writes the configured value to the matched register. Committable registers are committed
        /// by the register composite configuration.
        /// </summary>
        public override void Apply(MatchResult matchResult) {
            base.Apply(matchResult);
            if (matchResult.CancelationPending || !(TargetNode is ITamRegister register) || (register.Access & RegisterAccess.Write) == 0)
                return;
            try {
                register.WriteFromObject(register.Parse(Value, CultureInfo.InvariantCulture));
            } catch (Exception exc) when (exc is FormatException || exc is OverflowException || exc is ArgumentException) {
                matchResult.AddWarning(new ConfigurationException(string.Format(CultureInfo.InvariantCulture, "Could not apply {0} = {1}: {2}", PersistedAddress, Value, exc.Message), exc));
            }
        }

        /// <summary>
        /// Gets the address of a register component below the root of its register layout: the
        /// names separated by slashes, where an array element carries the array name and the
        /// index, e.g. <c>Axes[1]/Signals/AxisState</c>.
        /// </summary>
        internal static string GetPersistedAddress(IRegisterComponent component) {
            var address = component.Name;
            IRegisterComponent child = component;
            for (var current = component.Parent; current != null && current.Parent != null; child = current, current = current.Parent) {
                // The elements of an array are named after the array already.
                if (current.IsArray && child.Name.StartsWith(current.Name + "[", StringComparison.Ordinal))
                    continue;
                address = current.Name + "/" + address;
            }
            return address;
        }
    }
}
