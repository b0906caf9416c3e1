using System;
using System.Linq;
using System.Globalization;

namespace Melbenex.Tam.Registers
{
	/// <summary>
	/// Associates a register layout factory with the assembly and instructs the locator to load the assembly.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
	public sealed class RegisterLayoutFactoryAttribute : Attribute, ILayoutFactoryAttribute
	{
		/// <summary>
		/// Constructs a new instance of <see cref="RegisterLayoutFactoryAttribute"/>.
		/// </summary>
		/// <param name="factoryType">The type of the generator.</param>
		/// <exception cref="System.ArgumentNullException">
		/// <paramref name="factoryType"/> is <c>null</c>.
		/// </exception>
		/// <exception cref="System.ArgumentException">
		/// The <paramref name="factoryType"/> does not implement <see cref="IRegisterLayoutFactory"/>.
		/// </exception>
		public RegisterLayoutFactoryAttribute(Type factoryType)
		{
			if (factoryType == null)
				throw new ArgumentNullException(nameof(factoryType));
			// Only interfaces implemented directly or inherited count. Abstract types and types
			// without a suitable constructor pass this check.
			if (!factoryType.GetInterfaces().Contains(typeof(IRegisterLayoutFactory)))
				throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Expected register layout factory implementing {0}.", typeof(IRegisterLayoutFactory).FullName), nameof(factoryType));

			FactoryType = factoryType;
		}

		/// <summary>
		/// The register layout factory.
		/// </summary>
		public Type FactoryType { get; }
	}
}
