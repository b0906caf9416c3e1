/*
 * Internal register array whose length can change through SetLength, with its components reached
 * by int index.
 */
namespace Melbenex.Tam.Registers {

    internal interface ISizableTamArray : IRegisterComponent {
        int Length { get; }
        void SetLength(int length);
        IRegisterComponent this[int index] { get; }
    }
}
