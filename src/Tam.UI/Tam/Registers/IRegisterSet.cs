/*
 * Declares Read and Write plus per-register cache access: typed GetCache and SetCache for struct
 * IConvertible values, or an untyped object indexer.
 */
using System;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Registers
{
    interface IRegisterSet
    {
        void Read();
        void Write();
        T GetCache<T>(ITamReadonlyRegister<T> register) where T : struct, IConvertible;
        void SetCache<T>(ITamRegister<T> register, T value) where T : struct, IConvertible;
        object this[ITamReadonlyRegister register] { get; set; }
    }
}
