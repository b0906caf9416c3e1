using System.Collections.Generic;
using Microsoft.Cci;

namespace Melbenex.Tama.Compiler {

    /// <summary>
    /// Compares two locations.
    /// </summary>
    class LocationComparer: IEqualityComparer<ILocation> {
        /// <summary>
        /// IL locations match only on offset, method, containing type and document together. Other
        /// locations match on document alone, and two nulls are equal.
        /// </summary>
        public bool Equals(ILocation x, ILocation y) {
            IILLocation i = x as IILLocation;
            IILLocation j = y as IILLocation;
            if (i != null && j != null) {
                return i.Offset == j.Offset
                    && i.MethodDefinition.InternedKey == j.MethodDefinition.InternedKey
                    && i.MethodDefinition.ContainingType.InternedKey == j.MethodDefinition.ContainingType.InternedKey
                    && i.Document.Name.UniqueKey == j.Document.Name.UniqueKey;
            } else if (x != null && y != null) {
                return x.Document.Name.UniqueKey == y.Document.Name.UniqueKey;
            } else {
                return x == null && y == null;
            }
        }

        public int GetHashCode(ILocation obj) {
            IILLocation il = obj as IILLocation;
            if (il != null) {
                // XORs the same keys Equals compares, so equal IL locations hash alike.
                return (int)(il.Offset ^ il.MethodDefinition.InternedKey ^ il.MethodDefinition.ContainingType.InternedKey ^ il.Document.Name.UniqueKey);
            } else if (obj != null) {
                return obj.Document.Name.UniqueKey;
            } else {
                return 0;
            }
        }
    }
}
