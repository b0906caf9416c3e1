// Stand-in for the outside library Microsoft.Cci, written for this project over Mono.Cecil:
// only the members the Tama compiler (src/tamac) calls.
using System;

namespace Microsoft.Cci.MutableCodeModel {
	/// <summary>
	/// A binary document made by the caller, such as an assembly file to point an error at.
	/// </summary>
	public sealed class BinaryDocument : IBinaryDocument {
		/// <summary>
		/// Initializes a new instance of the <see cref="BinaryDocument"/> class.
		/// </summary>
		/// <param name="location">The path of the file.</param>
		/// <param name="name">The name of the document.</param>
		/// <param name="length">The length in bytes, 0 when not known.</param>
		public BinaryDocument(string location, IName name, uint length) {
			Location = location ?? string.Empty;
			Name = name ?? Dummy.Name;
			Length = length;
		}

		/// <inheritdoc/>
		public string Location { get; }

		/// <inheritdoc/>
		public IName Name { get; }

		/// <summary>
		/// The length in bytes, 0 when not known.
		/// </summary>
		public uint Length { get; }
	}

	/// <summary>
	/// A byte offset in a binary document made by the caller.
	/// </summary>
	public sealed class BinaryLocation : ILocation {
		/// <summary>
		/// Initializes a new instance of the <see cref="BinaryLocation"/> class.
		/// </summary>
		public BinaryLocation(IBinaryDocument document, uint offset) {
			Document = document ?? throw new ArgumentNullException(nameof(document));
			Offset = offset;
		}

		/// <inheritdoc/>
		public IDocument Document { get; }

		/// <summary>
		/// The byte offset.
		/// </summary>
		public uint Offset { get; }
	}
}
