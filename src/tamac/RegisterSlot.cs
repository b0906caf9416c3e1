/*
 * Immutable record for one register slot, holding two offsets, a dereference string, a length and
 * axis data. All of these are fixed at construction and exposed through read-only properties.
 */
using System.CodeDom.Compiler;
using Microsoft.Cci;

namespace Melbenex.Tama.Compiler {
  class RegisterSlot {
    /// <summary>
    /// Placeholder slot with zero offsets, zero length and axis index, the dereference text
    /// ILLEGAL, and no axis host or first-axis dereference.
    /// </summary>
    public static readonly RegisterSlot Default = new RegisterSlot(0, 0, "ILLEGAL", 0, 0, null, null);
    readonly uint _offset;
    readonly uint _shadowOffset;
    readonly string _dereference;
    readonly int _length;
    private readonly int _axisIndex;
    private readonly string _firstAxisDereference;
    private readonly ITypeReference _axisHost;

    public RegisterSlot(uint offset, uint shadowOffset, string dereference, int length, int axisIndex, string firstAxisDereference, ITypeReference axisHost) {
      _offset = offset;
      _shadowOffset = shadowOffset;
      _dereference = dereference;
      _length = length;
      _axisIndex = axisIndex;
      _axisHost = axisHost;
      _firstAxisDereference = firstAxisDereference;
    }

    public uint Offset {
      get {
        return _offset;
      }
    }

    public uint ShadowOffset {
      get {
        return _shadowOffset;
      }
    }

    public string Dereference {
      get {
        return _dereference;
      }
    }

    public int Length {
      get {
        return _length;
      }
    }

    public int AxisIndex {
      get {
        return _axisIndex;
      }
    }

    public string FirstAxisDereference {
      get {
        return _firstAxisDereference;
      }
    }

    public ITypeReference AxisHost {
      get {
        return _axisHost;
      }
    }
  }
}
