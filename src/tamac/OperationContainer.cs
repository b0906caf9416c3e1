/*
 * Indexes a method's operations by IL offset, so callers can fetch the operation at an offset or
 * the one after it.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Cci;

namespace Melbenex.Tama.Compiler {
	internal sealed class OperationContainer {
		readonly IDictionary<uint, int> indices = new Dictionary<uint, int>();
		IOperation[] operations;

		/// <summary>
		/// The operation at given <paramref name="offset"/> or <see cref="Dummy.Operation"/>.
		/// </summary>
		/// <param name="offset">The offset of the operation.</param>
		public IOperation this[uint offset] {
			get {
				if (indices.TryGetValue(offset, out int index)) {
					return operations[index];
				} else {
					return Dummy.Operation;
				}
			}
		}

		/// <summary>
		/// Must be called before the indexer or Successor; two operations with the same offset make
		/// Add throw.
		/// </summary>
		public void Reset(IEnumerable<IOperation> operations) {
			this.operations = operations.ToArray();
			indices.Clear();
			for (int i = 0; i < this.operations.Length; i++) {
				indices.Add(this.operations[i].Offset, i);
			}
		}

		/// <summary>
		/// The operation must be in the current list and must not be the last one. With offsets 0,
		/// 1 and 6, the successor of offset 1 is the operation at 6.
		/// </summary>
		public IOperation Successor(IOperation operation) => operations[indices[operation.Offset] + 1];
	}
}
