using System;

namespace Melbenex.Acquisitions {
	/// <summary>
	/// Marks the time bar factories and their variable info. It carries no data; nothing in this assembly
	/// reads it.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	internal sealed class DictAttribute : Attribute {
	}
}
