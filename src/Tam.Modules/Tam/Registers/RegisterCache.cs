/*
 * Keeps a local copy of raw two-word values for a fixed set of registers, so callers can read and
 * change typed values in memory and then push them back together. Values pass through the indexer:
 * its setter encodes an IConvertible into a TamValue32Pair by register size, and its getter
 * decodes through the register. Read refreshes every entry from the registers, and Write sends the
 * writable ones and commits them as a group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Registers {

  internal sealed class RegisterCache : IRegisterSet {

    readonly IDictionary<ITamReadonlyRegister, TamValue32Pair> _cache =
     new Dictionary<ITamReadonlyRegister, TamValue32Pair>();

    /// <summary>
    /// Seeds one entry per register, where a duplicate only overwrites its slot, then reads them
    /// all so a new cache already holds current values.
    /// </summary>
    public RegisterCache(IEnumerable<ITamReadonlyRegister> registers) {
      foreach (var register in registers)
        _cache[register] = default(TamValue32Pair);
      Read();
    }


    /// <summary>
    /// Goes through ArrayToEnumerable because passing the array directly would bind to this same
    /// params constructor instead of the IEnumerable one.
    /// </summary>
    public RegisterCache(params ITamReadonlyRegister[] registers) : this(ArrayToEnumerable(registers)) { }

    static IEnumerable<ITamReadonlyRegister> ArrayToEnumerable(ITamReadonlyRegister[] registers) {
      IEnumerable<ITamReadonlyRegister> erased = registers;
      return erased;
    }

    /// <summary>
    /// Both stored words go to the register's conversion with index 0; registers not in the cache
    /// throw instead of being added.
    /// </summary>
    public object this[ITamReadonlyRegister register] {
      get {
        if (_cache.ContainsKey(register)) {
          var entry = _cache[register];
          var value0 = entry.Value0;
          var value1 = entry.Value1;
          return register.ConvertRawValue(0, new[] { value0, value1 });
        }
        else
          throw new ArgumentException("Cache doesn't contain register.", nameof(register));
      }
      // Unlike the getter, setting a register that is not yet cached adds it.
      set {
        var convertible = value as IConvertible;
        if (convertible == null) throw new NotSupportedException();
        TamValue32Pair tamValue32Pair;
        // Example: a size-4 register set to 5 is stored as (5, Zero); size 8 uses the Float40
        // encoding only when the value is a Float40, otherwise Float64.
        switch (((IRegisterComponent)register).SingleSize) {
        case 4:
          tamValue32Pair = new TamValue32Pair(new TamValue32(convertible), TamValue32.Zero);
          break;
        case 8:
          if (value is Float40)
            tamValue32Pair = Float40.ConvertToTamValue32Pair(convertible);
          else
            tamValue32Pair = Float64.ConvertToTamValue32Pair(convertible);
          break;
        default:
          throw new NotSupportedException("Register size must be 1 or 2 words.");
        }
        _cache[register] = tamValue32Pair;
      }
    }

    /// <summary>
    /// Same lookup as the indexer getter, but decodes through the register's typed converter
    /// instead of returning a boxed object.
    /// </summary>
    public T GetCache<T>(ITamReadonlyRegister<T> register) where T : struct, IConvertible {
      if (_cache.ContainsKey(register)) {
        var entry = _cache[register];
        var value0 = entry.Value0;
        var value1 = entry.Value1;
        var converter = register.GetTamValueConverter(0, false);
        return converter(new[] { value0, value1 }, null);
      }
      else
        throw new ArgumentException("Cache doesn't contain register.", nameof(register));
    }

    public void SetCache<T>(ITamRegister<T> register, T value) where T : struct, IConvertible =>
      this[register] = value;

    public bool Contains(ITamReadonlyRegister register) => _cache.ContainsKey(register);

    /// <summary>
    /// The keys are copied first because each pass writes back into the dictionary being looped
    /// over.
    /// </summary>
    public void Read() {
      foreach (var register in _cache.Keys.ToList())
        this[register] = register.ReadAsObject();
    }

    /// <summary>
    /// Only keys that are writable registers are sent; read-only ones are skipped, and the same
    /// filtered set is then committed.
    /// </summary>
    public void Write() {
      var registers = _cache.Keys.OfType<ITamRegister>();
      foreach (var register in registers)
        register.WriteFromObject(this[register]);
      RegisterComponent.Commit(registers);
    }
  }
}
