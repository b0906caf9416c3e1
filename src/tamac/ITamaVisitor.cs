/*
 * Visits Tama program elements through one overload each for program, method, operation, jump,
 * switch, case and argument.
 */
namespace Melbenex.Tama.Compiler {
    interface ITamaVisitor {
        void Visit(TamaProgram program);

        void Visit(TamaMethod method);

        void Visit(TamaOperation operation);

        void Visit(TamaJump jump);

        void Visit(TamaSwitch @switch);

        void Visit(TamaCase @case);

        void Visit(ITamaArgument argument);
    }
}
