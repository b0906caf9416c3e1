/*
 * Execution modes passed to kernel loading and callback creation; KernelAsynchronous and
 * KernelDirect share one value.
 */
namespace Melbenex.Kithara.Handling {
    enum CallBackExecution : uint {
        Kernel = 4,
        KernelAsynchronous = 12,
        KernelDirect = 12,
        User = 128
    }
}
