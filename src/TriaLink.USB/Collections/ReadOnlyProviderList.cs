/*
 * Keeps a mutable collection together with a cached array snapshot for read-only readers. Each
 * insert, set, remove or clear, and the constructor, installs a new lazy snapshot. The next
 * AsReadOnly call then copies the current items once, and later calls reuse that array until the
 * next change.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;

namespace Melbenex.Collections {

  /// <summary>
  /// A <see cref="Collection{T}"/> with a <see cref="IReadOnlyList{T}"/> that is updated lazily.
  /// </summary>
  internal sealed class ReadOnlyProviderList<T>: Collection<T> {
    volatile Lazy<System.Collections.Generic.IReadOnlyList<T>> _readOnlyProvider;

    public ReadOnlyProviderList() {
      CreateReadOnlyProvider();
    }

    void CreateReadOnlyProvider() {
      // Each snapshot is a fresh array, so a list returned earlier keeps its old items after later
      // changes.
      _readOnlyProvider = new Lazy<System.Collections.Generic.IReadOnlyList<T>>(() => this.ToArray());
      Thread.MemoryBarrier();
    }

    public System.Collections.Generic.IReadOnlyList<T> AsReadOnly() {
      Thread.MemoryBarrier();
      return _readOnlyProvider.Value;
    }

    protected override void InsertItem(int index, T item) {
      base.InsertItem(index, item);
      CreateReadOnlyProvider();
    }

    protected override void SetItem(int index, T item) {
      base.SetItem(index, item);
      CreateReadOnlyProvider();
    }

    protected override void RemoveItem(int index) {
      base.RemoveItem(index);
      CreateReadOnlyProvider();
    }

    protected override void ClearItems() {
      base.ClearItems();
      CreateReadOnlyProvider();
    }
  }
}
