using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Registers {

  /// <summary>
  /// Represents a read-only list of Tam registers.
  /// </summary>
  internal sealed partial class TamReadonlyRegisterList : ReadOnlyCollection<ITamReadonlyRegister>, ITamReadonlyRegisterList {
    /// <summary>
    /// Built once and published atomically; concurrent first callers may each build the map, but
    /// all read the same instance.
    /// </summary>
    internal IDictionary<ITamReadonlyRegister, int> ResultIndexes {
      get {
        System.Threading.Interlocked.CompareExchange(ref resultIndexes, getResultIndexes(), null);
        return resultIndexes;
      }
    }


    public int GetResultIndex(ITamReadonlyRegister register) {
      int result;
      var r = (ITamReadonlyRegister)register;
      if (ResultIndexes.TryGetValue(r, out result))
        return result;
      throw new ArgumentException(Strings.TamRegisterNotInList(r, this), nameof(register));
    }

    /// <exception cref="InvalidOperationException">A register was found that is on the device or its shadow but could not be read.</exception>
    /// <exception cref="InvalidOperationException">A register was found to be write-only.</exception>
    /// <exception cref="InvalidOperationException">A default register was found neither being on the device nor being shadow committable.</exception>
    public TamValue32[] Read() {
      // Values are gathered and sent in one request; any response coming from the ESI or the
      // illegal range throws instead of being returned.
      var req = readableRegisters;
      var resp = req.Select(register => register.Value).ToTamValue32A();
      BridgeMessengerAccessoryBase.SendAndEmbed(TamReadonlyRegisterList.IsEsiOrIllegalAddress, req, resp);
      // The response index matches the list index, so the failing register can be named.
      for (int i = 0; i < resp.Length; i++) {
        TamValue32 value = resp[i];
        if (TamReadonlyRegisterList.IsEsiOrIllegalAddress(value.Parent))
          throw new InvalidOperationException(Strings.TamRegisterListContainsInvalidAddressElement(this[i]));
      }
      return resp;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete("Using the shadow register space for long-term caching is no longer supported. It only supports atomic commits.", true)]
    public bool ReadsShadow {
      get {
        throw new NotSupportedException();
      }
    }

    #region Information Privacy

    /// <summary>
    /// Determines whether an address is the ESI or an illegal range.
    /// </summary>
    /// <param name="address">a bus address</param>
    /// <returns><c>true</c> if address is that of the ESI or an illegal range, else <c>false</c>.</returns>
    internal static bool IsEsiOrIllegalAddress(uint address) {
      // Addresses up to the commit state register, and those inside the illegal range with both
      // bounds included, count as hidden.
      return address <= TamSystemChip.SweeTableCommitStateRegisterAddress ||
        TamSystemChip.IllegalFirstAddress <= address && address <= TamSystemChip.IllegalLastAddress;
    }

    #endregion Information Privacy

    #region HACK: IList substitute

    /// <summary>
    /// Reads all of the registers and returns the results in an object array.
    /// </summary>
    /// <returns>An array of objects holding all result values, excluding Esi and Bam addresses.</returns>
    public IList ReadAsObjects() {
      var values = Read();
      return internalReadAsObjects(values);
    }

    #endregion HACK: IList substitute
  }
}
