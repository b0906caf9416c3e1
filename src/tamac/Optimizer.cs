using Melbenex.Tama.Vmid5.Compiler;

namespace Melbenex.Tama.Compiler {
    /// <summary>
    /// Removes superfluous skip operations.
    /// </summary>
    sealed class Optimizer : BaseTamaTraverser {

        internal Optimizer() : base(true) {
        }

        /// <summary>
        /// Optimizes a method.
        /// </summary>
        /// <param name="method">The method to optimize.</param>
        public override void Visit(TamaMethod method) {
            // Only skips are removed. i is decremented so the successor now at index i is
            // examined.
            for (int i = 0; i < method.Operations.Count; i++) {
                TamaOperation operation = method.Operations[i];
                if (operation.OperationCode == TamaOperationCode.Skip) {
                    if (method.Operations.Count > 1) { // Preserve methods having a single operation that is a skip.
                        // References of a removed skip move to the next operation, which a last
                        // operation lacks. An unreferenced last skip is still removed.
                        if (!operation.HasReferences || i < method.Operations.Count - 1) { // Preserve a skip appearing at the end of a jump table.
                            method.RemoveOperationAt(i);
                            i--;
                        }
                    }
                }
            }
        }
    }
}
