using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using Melbenex.Triacom.Infrastructure;

namespace Melbenex.Tam.Periphery {

    /// <summary>
    /// Represents a collection of periphery cache for the periphery layout and utilities
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "No excessive coupling.")]
    public sealed partial class PeripheryPersistence : ReadOnlyCollection<PeripheryCache> {
        /// <summary>
        /// Returns the underlying periphery layout of the persistence.
        /// </summary>
        public PeripheryLayout Layout { get; }

        /// <summary>
        /// Clears the secondaries at the specified indices.
        /// </summary>
        /// <param name="index">The non-negative index of the secondary.</param>
        /// <remarks>The flash is not updated until Write() or WriteAt() is called.</remarks>
        /// <exception cref="ArgumentOutOfRangeException">index is not a non-negative index of the layout array.</exception>
        /// <exception cref="ArgumentException">index is the periphery index of the primary.</exception>
        /// <exception cref="NullReferenceException">Periphery cache at given index does not exist.</exception>
        public void ClearAt(int index) => Get(index).Clear();

        /// <summary>
        /// Clears the all contents.
        /// </summary>
        /// <remarks>The flash is not updated until Write() or WriteAt() is called.</remarks>
        public void ClearAll() {
            // Null entries are skipped here.
            foreach (var element in Items) element?.Clear();
        }

        /// <summary>
        /// Writes the contents at the specified indices to the flash.
        /// </summary>
        /// <param name="index">The non-negative index of the secondary.</param>
        /// <remarks>If secondary indices are specified, they must not collide with the default configurators.
        /// Each secondary must be flashed individually. You must also flash primary, if you want to remove 
        /// primary peripheries. If the primary cache is empty, the layout matches the default. Remove the 
        /// peripheries configuration for the flash to use the default config again.</remarks>
        /// <exception cref="ArgumentOutOfRangeException">index is not a non-negative index of the layout array.</exception>
        /// <exception cref="ArgumentException">index is the periphery index of the primary.</exception>
        /// <exception cref="NullReferenceException">Periphery cache at given index does not exist.</exception>
        public void WriteAt(int index) {
            // Only the cache at this index is written; other secondaries and the primary stay as
            // they are in flash.
            Get(index).Write();
        }

        /// <summary>
        /// Writes the peripheries of all secondaries to the flash.
        /// </summary>
        public void Write() {
            // Like ClearAll, this skips null entries.
            foreach (var element in Items)
                element?.Write();
        }

        /// <summary>
        /// Reads the periphery configurations at the specified index.
        /// </summary>
        /// <param name="index">The index of the periphy configuration in the layout array.</param>
        /// <exception cref="ArgumentOutOfRangeException">index is not a non-negative index of the layout array.</exception>
        /// <exception cref="TamException">Reading or interpreting the code has failed.</exception>
        public void ReadAt(int index) {
            Get(index).Read();
            // Index 0 is the primary; secondaries are aligned to it after reading, so the primary
            // should be read first.
            if (index > 0) AlignSynchronousDevices(Layout.PrimaryPeripheryCache, Get(index));
        }

        /// <summary>
        /// Reads all periphery peripheries except at the specified index.
        /// </summary>
        /// <param name="index">The index of the periphry configuration in the layout array.
        /// The layout at this location is left untouched.</param>
        /// <exception cref="TamException">Reading or interpreting the code has failed.</exception>
        public void ReadAllExceptAt(int index) {
            for (int i = 0; i < Count; i++) {
                if (i == index || this[i] == null) continue;
                this[i].Read();
                // Reading in index order means the primary is refreshed before any secondary is
                // aligned to it, unless the primary is the excluded index.
                if (i > 0) AlignSynchronousDevices(Layout.PrimaryPeripheryCache, this[i]);
            }
        }

        /// <summary>
        /// Reads the peripheries of all secondaries from the flash.
        /// </summary>
        public void Read() {
            foreach (var element in Items) {
                if (element == null) continue;
                element.Read();
                // Alignment uses the cache's own index rather than its position in the collection.
                if (element.CacheIndex > 0) AlignSynchronousDevices(Layout.PrimaryPeripheryCache, element);
            }
        }
    }
}
