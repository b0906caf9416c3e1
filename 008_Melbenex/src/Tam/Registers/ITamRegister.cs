namespace Melbenex.Tam.Registers {
	using System;
	using System.ComponentModel;

	/// <summary>
	/// Provides a uniform interface to program a register of a TAM device.
	/// </summary>
	public interface ITamRegister : ITamReadonlyRegister {
		/// <summary>
		/// Calls <see cref="Convert.ChangeType(object,TypeCode)"/> on the <paramref name="value"/> with the parameter type of the member <see cref="Write" />, and calls <see cref="Write" />.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		void WriteFromObject(object value);

		/// <summary>
		/// Converts the string into the <see cref="Type"/> assumed by this <see cref="ITamRegister"/>.
		/// </summary>
		/// <param name="value">A string containing the value to convert.</param>
		void Write(string value);

		/// <summary>
		/// Gets a value converted to the register's underlying type. This may not be the register's actual representation. If it is an enumerable component, the returned object it the underlying enumeration's representation!
		/// </summary>
		/// <param name="value">The string value to convert.</param>
		/// <returns>A value in the register's <see cref="IRegisterComponent.Type"/>.</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		IConvertible Parse(string value);

		/// <summary>
		/// Converts a <paramref name="value"/> to the register's underlying primitive type. If it is an enumerable component, the returned object it the underlying enumeration's representation!
		/// </summary>
		/// <param name="value">The string value to convert.</param>
		/// <param name="provider">Provides localization for the conversion.</param>
		/// <returns>A value in the register's <see cref="IRegisterComponent.Type"/>.</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		IConvertible Parse(string value, IFormatProvider provider);
	}
}
