/*
 * Exposes one unsigned value for an argument that ITamaVisitor can visit.
 */
namespace Melbenex.Tama.Compiler {
    interface ITamaArgument {
        uint Value { get; }
    }
}
