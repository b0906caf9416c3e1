using System;

namespace Melbenex.Tam.Registers
{
	/// <summary>
	/// Attribute, specifying the <see cref="Type"/> of the factory.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
	public sealed class RegisterLayoutFactoryAttribute : Attribute, ILayoutFactoryAttribute
	{
		/// <summary>
		/// Get the type of the factory that creates the register layout.
		/// </summary>
		public Type FactoryType { get; }
	}
}
