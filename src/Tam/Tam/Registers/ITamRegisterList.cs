/*
 * List of writable registers handled together: Read returns TamValue32 values, CreateWriteBuffer
 * returns a TamValue32 array, and GetResultIndex and GetWriteIndex map a register to an int.
 */
using System.Collections.Generic;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Registers {

    public interface ITamRegisterList : IList<ITamRegister> {
        int GetResultIndex(ITamRegister register);
        int GetWriteIndex(ITamRegister register);
        TamValue32[] Read();
        TamValue32[] CreateWriteBuffer();
        /// <summary>
        /// Both Write overloads take params arrays, so values may be listed inline or passed as one
        /// array.
        /// </summary>
        void Write(params TamValue32[] values);
        void Write(params string[] values);
    }
}
