namespace Melbenex.Tam.Registers {
	using System.Diagnostics.CodeAnalysis;

	/// <summary>
	/// Enumerates the ways that tags can be inherited from composite to composite.
	/// </summary>
	public enum RegisterTagInheritance {
		/// <summary>
		/// This composite *may* inherit tags from its parent. If so, it will add them to its children. This is the way tags typically work.
		/// </summary>
		Inherit = 0,

		/// <summary>
		/// This composite does *not* inherit tags from its parent. This is used to segment tag namespaces.
		/// </summary>
		None,

		/// <summary>
		/// This composite is like <see cref="Inherit"/>, except it does not recursively propagate to children composites.
		/// </summary>
		Element
	}
}
