// Stand-in for the outside library Microsoft.Cci, written for this project over Mono.Cecil:
// only the members the Tama compiler (src/tamac) calls.
using System;
using System.Collections.Generic;

namespace Microsoft.Cci {
	/// <summary>
	/// A string interned in a name table; two names from one table are equal exactly when their keys are.
	/// </summary>
	public interface IName {
		/// <summary>
		/// A number unique to the string within its name table.
		/// </summary>
		int UniqueKey { get; }

		/// <summary>
		/// The string.
		/// </summary>
		string Value { get; }
	}

	/// <summary>
	/// Hands out one <see cref="IName"/> object per distinct string.
	/// </summary>
	public interface INameTable {
		/// <summary>
		/// Returns the name for the string, the same object on every call.
		/// </summary>
		IName GetNameFor(string name);
	}

	/// <summary>
	/// A thread-safe <see cref="INameTable"/>.
	/// </summary>
	public sealed class NameTable : INameTable {
		readonly Dictionary<string, IName> names = new Dictionary<string, IName>(StringComparer.Ordinal);

		/// <inheritdoc/>
		public IName GetNameFor(string name) {
			if (name == null) {
				throw new ArgumentNullException(nameof(name));
			}
			lock (names) {
				IName result;
				if (!names.TryGetValue(name, out result)) {
					// Key 0 is left to Dummy.Name.
					result = new Name(names.Count + 1, name);
					names.Add(name, result);
				}
				return result;
			}
		}

		sealed class Name : IName {
			internal Name(int uniqueKey, string value) {
				UniqueKey = uniqueKey;
				Value = value;
			}

			public int UniqueKey { get; }

			public string Value { get; }

			public override string ToString() => Value;
		}
	}
}
