/*
 * Holds a settable TamaOperation target plus its IL source location.
 */
namespace Melbenex.Tama.Compiler {
    using Microsoft.Cci;

    interface ITamaOperationReference {
        TamaOperation Target { get; set; }

        ILocation ILSource { get; }
    }
}
