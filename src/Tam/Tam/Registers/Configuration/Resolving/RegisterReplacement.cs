using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;

namespace Melbenex.Tam.Registers.Configuration.Resolving {
	/// <summary>
	/// Moves the configured value of a register from its previous address to a new one, scaling a
	/// numeric value (<c>value * factor + offset</c>) and, where the register type changed, taking
	/// the new type.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public sealed class RegisterReplacement : RegisterUpdate {
		readonly string _previousAddress;
		readonly double _factor;
		readonly double _offset;
		readonly string _advice;
		readonly bool _typeChanged;
		readonly string _previousTypeNamespace;
		readonly string _previousTypeAssembly;
		readonly bool _keepPrevious;

		/// <summary/>
		/// <param name="address">The new address.</param>
		/// <param name="registerType">The new register type.</param>
		/// <param name="unit">The unit.</param>
		/// <param name="description">The description.</param>
		/// <param name="previousAddress">The address the value is taken from.</param>
		/// <param name="factor">The factor a numeric value is multiplied with.</param>
		/// <param name="offset">The offset added to a numeric value after scaling.</param>
		/// <param name="advice">A note traced with the replacement.</param>
		/// <param name="typeChanged">Whether the register type changed.</param>
		/// <param name="previousTypeNamespace">The namespace of the previous register type.</param>
		/// <param name="previousTypeAssembly">The assembly of the previous register type, empty for Tam or mscorlib.</param>
		/// <param name="keepPrevious">Whether the previous register stays configured (the value is copied, not moved).</param>
		public RegisterReplacement(string address, Type registerType, string unit, string description, string previousAddress, double factor, double offset, string advice,
			bool typeChanged = false, string previousTypeNamespace = "", string previousTypeAssembly = "", bool keepPrevious = false)
			: base(address, registerType, unit, description) {
			_previousAddress = previousAddress;
			_factor = factor;
			_offset = offset;
			_advice = advice;
			_typeChanged = typeChanged;
			_previousTypeNamespace = previousTypeNamespace;
			_previousTypeAssembly = previousTypeAssembly;
			_keepPrevious = keepPrevious;
		}

		internal override void Resolve(RegisterCompositeConfiguration configuration) {
			RegisterComponentConfiguration previous = null;
			// Only the first child with the previous address is taken, as RegisterDeletion does. A
			// configuration without it is left as it is.
			foreach (var component in configuration.Children) {
				if (component.PersistedAddress == _previousAddress) {
					previous = component;
					break;
				}
			}
			if (previous == null)
				return;

			var value = ConvertValue(previous.Value, _typeChanged ? FindPreviousType(previous.Type) : null);
			var replacement = previous;
			if (_keepPrevious) {
				// A later update still reads the previous register, so the value is copied.
				replacement = new RegisterComponentConfiguration { Type = previous.Type };
				replacement.EstablishParentNavigation(configuration);
				configuration.Add(replacement);
			}
			replacement.PersistedAddress = Address;
			replacement.Value = value;
			if (_typeChanged)
				replacement.Type = RegisterType.Name;
			Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Replaced parameter {0} by {1} : {2} = {3} {4} ({5}) {6}", _previousAddress, Address, RegisterType, value, Unit, Description, _advice), "Resolve");
		}

		/// <summary>
		/// Finds the previous register type from its configured name and the namespace and assembly
		/// given; null when it is not known.
		/// </summary>
		Type FindPreviousType(string typeName) {
			if (string.IsNullOrEmpty(_previousTypeNamespace) || string.IsNullOrEmpty(typeName))
				return null;
			var name = _previousTypeNamespace + "." + typeName;
			if (!string.IsNullOrEmpty(_previousTypeAssembly))
				name += ", " + _previousTypeAssembly;
			try {
				return Type.GetType(name, false);
			} catch (System.IO.IOException) {
				// The assembly of the previous type is not there; the value is then taken by name.
				return null;
			}
		}

		string ConvertValue(string value, Type previousType) {
			if (value == null)
				return null;
			var type = RegisterType;
			if (type.IsEnum) {
				// Enum values are configured by name. A name the new type does not know is
				// carried over by its number in the previous type.
				if (Enum.IsDefined(type, value))
					return value;
				if (previousType != null && previousType.IsEnum && Enum.IsDefined(previousType, value))
					return Enum.ToObject(type, Convert.ToInt64(Enum.Parse(previousType, value), CultureInfo.InvariantCulture)).ToString();
				if (long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var number))
					return Enum.ToObject(type, number).ToString();
				return value;
			}
			if (_factor == 1d && _offset == 0d)
				return value;

			double numeric;
			if (bool.TryParse(value, out var boolValue))
				numeric = boolValue ? 1d : 0d;
			else if (!double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out numeric))
				return value;
			numeric = numeric * _factor + _offset;

			if (type == typeof(bool))
				return (numeric != 0d).ToString(CultureInfo.InvariantCulture);
			if (type == typeof(float))
				return FormattingHelper.ToString((float)numeric, CultureInfo.InvariantCulture);
			if (type == typeof(double))
				return FormattingHelper.ToString(numeric, CultureInfo.InvariantCulture);
			return FormattingHelper.ToString(Convert.ChangeType(Math.Round(numeric), type, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
		}
	}
}
