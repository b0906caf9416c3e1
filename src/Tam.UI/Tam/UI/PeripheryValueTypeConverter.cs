/*
 * Lets a property grid edit a PeripheryCache through six dynamic properties: device name, address,
 * value, read-only flag, format and description. Changing register metadata never edits the
 * existing register; the setter builds a fresh 32-bit register with Create, carries over every
 * other attribute, and assigns it to the cache. A single lazily created instance serves all
 * callers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.ComponentModel;

using Melbenex.ComponentModel;
using Melbenex.Tam.Periphery;

namespace Melbenex.Tam.UI {
	internal sealed class PeripheryValueTypeConverter : DynamicPropertyTypeConverter<PeripheryCache> {
		private static readonly Lazy<PeripheryValueTypeConverter> Singleton = new Lazy<PeripheryValueTypeConverter>(() => new PeripheryValueTypeConverter());
		public static PeripheryValueTypeConverter Instance => Singleton.Value;

		/// <summary>
		/// Any type other than PeripheryFloat or PeripherySInt yields a PeripheryUInt, and the
		/// width is always 32.
		/// </summary>
		static PeripheryRegister Create(PeripheryDevice device, uint address, PeripheryAccess access, string? description, Type format)
			=> format == typeof(PeripheryFloat) ? new PeripheryFloat(device, null, description, null, access, address, 32)
			: format == typeof(PeripherySInt) ? new PeripherySInt(device, null, description, null, access, address, 32)
			: (PeripheryRegister)new PeripheryUInt(device, null, description, null, access, address, 32);
		/// <summary>
		/// Exact type comparison, so any register that is neither PeripheryUInt nor PeripheryFloat,
		/// such as a PeripherySInt, reports "Int".
		/// </summary>
		static string GetFormat(PeripheryCache cache)
			=> cache.Register.GetType() == typeof(PeripheryUInt) ? "Hex"
			: cache.Register.GetType() == typeof(PeripheryFloat) ? "Float" : "Int";

		private PeripheryValueTypeConverter() { }

		public override void FillProperties(IList<PropertyDescriptor> props) {
			props.Add(new DynamicPropertyDescriptor<string>(
				"DeviceName",
				c => c.Register.Device.Name,
				(c, v) => {
					// A name that matches no device falls back to Layout.Null, while
					// SingleOrDefault throws if two devices share the name.
					var newDevice = c.Layout.SingleOrDefault(d => d.Name == v) ?? c.Layout.Null;
					var oldRegister = c.Register;
					if (newDevice != oldRegister.Device)
						c.Register = Create(newDevice, oldRegister.Address, oldRegister.Access, oldRegister.Description, oldRegister.GetType());
				}));
			var culture = CultureInfo.CurrentCulture.DisallowGroupSeparator();
			props.Add(new DynamicPropertyDescriptor<string>(
				"Address",
				p => "0x" + p.Register.Address.ToString("x", culture),
				(p, v) => {
					// Parsed as base 16, which also accepts a leading "0x", so "0x4000" and "4000"
					// give the same address.
					var newAddress = Convert.ToUInt32(v, 16);
					var oldRegister = p.Register;
					if (newAddress != oldRegister.Address)
						p.Register = Create(oldRegister.Device, newAddress, oldRegister.Access, oldRegister.Description, oldRegister.GetType());
				}));
			// Unsigned registers show eight uppercase hex digits, so 255 reads "0x000000FF"; other
			// registers use current-culture text.
			props.Add(new DynamicPropertyDescriptor<string>(
				"Value",
				p => p.Register is PeripheryUInt
					 ? "0x" + p.Value.ToUInt32(CultureInfo.InvariantCulture).ToString("X8", culture)
					 : p.Value.ToString(CultureInfo.CurrentCulture),
				(p, v) => {
					// Parsing follows the exact register type, and unsigned input is read as hex
					// like the address.
					var registerType = p.Register.GetType();
					if (registerType == typeof(PeripheryFloat))
						p.Value = (IConvertible)Convert.ChangeType(v, typeof(float), culture);
					else if (registerType == typeof(PeripherySInt))
						p.Value = (IConvertible)Convert.ChangeType(v, typeof(int), culture);
					else
						p.Value = Convert.ToUInt32(v, 16);
				}));
			props.Add(new DynamicPropertyDescriptor<bool>(
				"IsReadOnly",
				p => p.Register.Access == PeripheryAccess.ReadOnly,
				(p, v) => {
					// Only two access kinds are produced, so toggling replaces any other access
					// value with ReadOnly or ReadWrite.
					var newAccess = v ? PeripheryAccess.ReadOnly : PeripheryAccess.ReadWrite;
					var oldRegister = p.Register;
					if (newAccess != oldRegister.Access)
						p.Register = Create(oldRegister.Device, oldRegister.Address, newAccess, oldRegister.Description, oldRegister.GetType());
				}));
			props.Add(new DynamicPropertyDescriptor<string>(
				"Format",
				GetFormat,
				(p, format) => {
					// An unchanged format returns early so the current value survives; any
					// unrecognised format string falls to the unsigned case.
					var oldFormat = GetFormat(p);
					if (format == oldFormat)
						return;
					Type newType;
					IConvertible defaultValue;
					switch (format) {
						case "Int":
							newType = typeof(PeripherySInt);
							defaultValue = 0;
							break;
						case "Float":
							newType = typeof(PeripheryFloat);
							defaultValue = 0f;
							break;
						default:
							newType = typeof(PeripheryUInt);
							defaultValue = 0u;
							break;
					}
					var oldRegister = p.Register;
					p.Register = Create(oldRegister.Device, oldRegister.Address, oldRegister.Access, oldRegister.Description, newType);
					// Set after the new register is installed so the zero default matches the new
					// register type.
					p.Value = defaultValue;
				}));
			props.Add(new DynamicPropertyDescriptor<string>(
				"Description",
				p => p.Register.Description,
				(p, desc) => {
					var oldRegister = p.Register;
					// The register is rebuilt only when the text actually differs.
					if (desc != oldRegister.Description)
						p.Register = Create(oldRegister.Device, oldRegister.Address, oldRegister.Access, desc, oldRegister.GetType());
				}));
		}
	}
}
