/*
 * Equality for the location keys of the generator's dictionaries. Two IL locations match when the
 * offset, method, containing type and document name keys all agree. Any other pair of non-null
 * locations matches on the document name alone, and null matches only null. The hash XORs the same
 * keys, truncated to int, and is 0 for null.
 */
using System.Collections.Generic;
using Microsoft.Cci;

namespace Melbenex.Tama.Compiler {

    /// <summary>
    /// Compares two locations.
    /// </summary>
    class LocationComparer: IEqualityComparer<ILocation> {
        public bool Equals(ILocation x, ILocation y) {
            // A mixed pair of one IL location and one other non-null location falls through to the
            // document-name comparison.
            IILLocation xIL = x as IILLocation;
            IILLocation yIL = y as IILLocation;
            if (xIL != null && yIL != null) {
                return xIL.Offset == yIL.Offset
                    && xIL.MethodDefinition.InternedKey == yIL.MethodDefinition.InternedKey
                    && xIL.MethodDefinition.ContainingType.InternedKey == yIL.MethodDefinition.ContainingType.InternedKey
                    && xIL.Document.Name.UniqueKey == yIL.Document.Name.UniqueKey;
            } else if (x != null && y != null) {
                return x.Document.Name.UniqueKey == y.Document.Name.UniqueKey;
            } else {
                return x == null && y == null;
            }
        }

        public int GetHashCode(ILocation obj) {
            IILLocation il = obj as IILLocation;
            if (il != null) {
                return (int)(il.Offset ^ il.MethodDefinition.InternedKey ^ il.MethodDefinition.ContainingType.InternedKey ^ il.Document.Name.UniqueKey);
            } else if (obj != null) {
                return obj.Document.Name.UniqueKey;
            } else {
                return 0;
            }
        }
    }
}
