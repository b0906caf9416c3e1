/*
 * Pools items by category and lends them out lowest key first. When a category has nothing left,
 * it falls back to the shared standard category. Add records each item once in an index keyed by
 * the item and once in its category's sorted rack. Borrow removes the rack entry, and PassBack
 * looks the item up in the index to put it back under its original key.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Melbenex.Collections {
   internal class GenerationalLibrary<T> {
      /// <summary>
      /// Sentinel category that stands in for null categories and serves as the fallback pool.
      /// </summary>
      static readonly object Standard = new object();

      #region IndexEntry
      struct IndexEntry {
         internal IndexEntry(object category, int key, T item) {
            Category = category;
            Key = key;
            Item = item;
         }

         public int Key { get; }

         public T Item { get; }

         public object Category { get; }

         /// <summary>
         /// Never assigned, so its Key is 0; real keys start at 1, which lets Borrow recognise an
         /// empty rack.
         /// </summary>
         public static readonly IndexEntry Default;
      }
      #endregion

      #region LibraryIndexCollection
      class LibraryIndexCollection : KeyedCollection<T, IndexEntry> {
         public LibraryIndexCollection(IEqualityComparer<T> comparer) : base(comparer) { }

         protected override T GetKeyForItem(IndexEntry item) => item.Item;
      }
      #endregion

      readonly IDictionary<object, IDictionary<int, IndexEntry>> _racks = new Dictionary<object, IDictionary<int, IndexEntry>>();

      private readonly KeyedCollection<T, IndexEntry> _index;

      public GenerationalLibrary() : this(null) { }

      public GenerationalLibrary(IEqualityComparer<T> comparer) {
         _index = new LibraryIndexCollection(comparer);
      }

      public void Add(object category, T item) {
         if (category == null) {
            this.Add(Standard, item);
            return;
         }

         if (!_racks.ContainsKey(category))
            _racks.Add(category, new SortedDictionary<int, IndexEntry>());

         var rack = _racks[category];
         // Keys are the category's count of indexed items plus one, so a category's first item
         // gets key 1 and the second key 2.
         int key = _index.Count(e => Equals(e.Category, category)) + 1;
         var indexEntry = new IndexEntry(category, key, item);
         // The index throws for an item already present under the comparer, and it does so before
         // the rack is touched.
         _index.Add(indexEntry);
         rack.Add(key, indexEntry);
      }

      public void Add(T item) => this.Add(Standard, item);

      public void AddRange(object category, params T[] items) {
         if (items == null)
            throw new ArgumentNullException(nameof(items));
         for (int i = 0; i < items.Length; ++i) {
            this.Add(category, items[i]);
         }
      }

      public void AddRange(params T[] items) => this.AddRange(Standard, items);

      public T Borrow(object category) {
         if (category != null && _racks.ContainsKey(category)) {
            var rack = _racks[category];
            // A SortedDictionary yields its lowest key first; an empty rack yields a default pair
            // whose key is 0 and whose item is default(T).
            var pair = rack.FirstOrDefault();
            var value = pair.Value.Item;
            int storedKey = pair.Key;
            if (storedKey != IndexEntry.Default.Key) {
               rack.Remove(pair.Key);
            } else if (category != Standard) {
               value = Borrow(Standard);
            }
            return value;
         }
         // Unknown or null categories fall back to Standard; Standard itself yields default(T)
         // when it has no rack.
         return (category != Standard) ? Borrow(Standard) : default(T);
      }

      public T Borrow() => Borrow(Standard);

      public void PassBack(T item) {
         if (!_index.Contains(item))
            throw new ArgumentException("Item unknown to library.", nameof(item));
         var indexEntry = _index[item];
         var rack = _racks[indexEntry.Category];
         // An item that was never borrowed is still in its rack, so this Add throws for the
         // duplicate key.
         rack.Add(indexEntry.Key, indexEntry);
      }
   }
}
