/*
 * Keeps a per-register cache of prepared write values for a register grid view, reads actual and
 * prepared values into row snapshots, and writes or commits those values to the device.
 * CreateRegisterLists splits the shown registers into a batch-read list of plain registers and an
 * array of converter-backed ones. ReadRowValues reads both and pairs each preparable register with
 * its cached value or, lacking one, its actual value; it then stores a four-list snapshot that
 * PopValues hands out once. Cache, Commit, Revert and RevokeCache add and remove cache entries. A
 * counter per station decides when to subscribe to and unsubscribe from the station's Disposed
 * event, so entries are dropped when their station goes away. Shared state is guarded by locking
 * on the instance itself, exposed as ListGate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Melbenex.Tam;
using Melbenex.Threading;

namespace Melbenex.Tam.Registers {
    /// <summary>
    /// Facilitates the use by a <see cref="RegisterGridView"/>.
    /// </summary>
    sealed class RegisterGridCache : IDisposable {
        /// <summary>
        /// Maps each prepared register to the value waiting to be written on commit; keys may come
        /// from several stations, so OnStationDisposed and RevokeCacheCore prune it by station.
        /// </summary>
        private readonly IDictionary<IRegisterComponent, CacheValue> _prepareCache =
            new Dictionary<IRegisterComponent, CacheValue>();
        /// <summary>
        /// Counts cache entries per station; the Disposed handler is added when Increment returns
        /// true and removed when Decrement returns true.
        /// </summary>
        private readonly IDictionary<TamStation, ReferenceCounter> _stations =
            new Dictionary<TamStation, ReferenceCounter>();

        /// <summary>
        /// Subtree shown by the grid; IsInPreparation only counts cache entries at or below it.
        /// </summary>
        IRegisterComponent _root;
        /// <summary>
        /// Set together by CreateRegisterLists under ListGate: the plain registers read in one
        /// batch, the committable-and-writable subset of them, and the registers read through
        /// converters (null when there are none).
        /// </summary>
        ITamReadonlyRegisterList _actualValueRegisterList;
        ITamReadonlyRegister[] _committableRegisters;
        IRegisterComponent[] _registersWithConverters;

        /// <summary>
        /// Snapshot of four lists in the order actual values, cached values, converter actual
        /// values, converter cached values; null until ReadRowValues finishes, and cleared by each
        /// PopValues.
        /// </summary>
        IList[] _registerValues;
        /// <summary>
        /// Last TamException from a failed read, handed out once by PopCommunicationFailure.
        /// </summary>
        TamException _communicationEx;

        /// <summary>
        /// Unhooks the handler from every tracked station so the stations no longer reference this
        /// cache; cached values are discarded without being written.
        /// </summary>
        public void Dispose() {
            lock (ListGate) {
                _prepareCache.Clear();
                foreach (var station in _stations.Keys) {
                    station.Disposed -= OnStationDisposed;
                }
                _stations.Clear();
            }
        }

        /// <summary>
        /// Wraps a cached value so each Cache call makes a fresh instance; the IsCommitting flag
        /// therefore belongs to one particular value, not to the register.
        /// </summary>
        sealed class CacheValue {

            public CacheValue(object value) {
                Value = value;
            }

            public object Value { get; }

            public bool IsCommitting { get; set; }
        }

        /// <summary>
        /// The caller holds ListGate. The array is copied to a local first, because
        /// CreateRegisterLists may set the field to null.
        /// </summary>
        private bool IsCurrentlyCommitting {
            get {
                var committableRegisters = _committableRegisters;
                return committableRegisters != null && committableRegisters.Any(
                    reg => _prepareCache.TryGetValue(reg, out CacheValue item) && item.IsCommitting);
            }
        }

        /// <summary>
        /// True when any cached register is _root or lies beneath it, for example a register cached
        /// inside a composite child of the root.
        /// </summary>
        internal bool IsInPreparation {
            get {
                lock (ListGate) {
                    return _prepareCache.Keys.Any(reg => IsAncestorReflexive(reg, _root));
                }
            }
        }

        /// <summary>
        /// The lock object is the instance itself, so outside code that locks on the cache shares
        /// this gate.
        /// </summary>
        internal object ListGate => this;

        /// <summary>
        /// Walks up the Parent chain while the parent is a RegisterComposite. Example: for register
        /// R whose parent is composite P under composite Q, IsAncestorReflexive(R, Q) checks R,
        /// then P, then Q and returns true; a component matches itself, and the walk returns false
        /// once a parent is not a RegisterComposite.
        /// </summary>
        static bool IsAncestorReflexive(IRegisterComponent component, IRegisterComponent ancestor) {
            if (component != ancestor) {
                if (component.Parent is RegisterComposite parent) {
                    return IsAncestorReflexive(parent, ancestor);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Unsubscribes first, then drops the station's counter and every cache entry whose device
        /// belongs to that station; the counter is removed outright rather than decremented because
        /// all its entries go at once.
        /// </summary>
        private void OnStationDisposed(object sender, EventArgs args) {
            var station = (TamStation)sender;
            station.Disposed -= OnStationDisposed;
            lock (ListGate) {
                _stations.Remove(station);
                var remove = _prepareCache.Keys
                    .Where(component => component.Device.Station == station)
                    .ToArray();
                foreach (var key in remove) {
                    _prepareCache.Remove(key);
                }
            }
        }

        /// <summary>
        /// Caller holds ListGate. The component's station must still be tracked, since the
        /// dictionary indexer throws KeyNotFoundException otherwise; when Decrement reports true
        /// the handler is unhooked and the counter removed.
        /// </summary>
        private void RevokeCacheCore(IRegisterComponent component) {
            _prepareCache.Remove(component);
            var station = component.Device.Station;
            if (_stations[station].Decrement()) {
                station.Disposed -= OnStationDisposed;
                _stations.Remove(station);
            }
        }

        /// <summary>
        /// Writes through the converter when one is set, otherwise directly as an ITamRegister; the
        /// blocking call runs on the thread pool, so a caller holding ListGate gets the task back
        /// as soon as the work is scheduled.
        /// </summary>
        private static async Task Write(IRegisterComponent component, object value) {
            var converter = component.Converter;
            var register = component as ITamRegister;

            if (converter == null) {
                await Task.Run(() => register.WriteFromObject(value)).ConfigureAwait(false);
            } else {
                await Task.Run(() => converter.Write(value)).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Only registers that are committable and carry the Write access flag take part in
        /// preparation; Cache callers write the others at once.
        /// </summary>
        internal static bool CanBePrepared(IRegisterComponent register) {
            return register.IsCommittable && (register.Access & RegisterAccess.Write) != 0;
        }

        /// <summary>
        /// Sets the registers.
        /// </summary>
        /// <param name="root">The root of the registers.</param>
        /// <param name="registers">The registers to read and write, including committable
        /// registers.</param>
        /// <returns>
        /// <see langword="true"/> if a commit is currently active, <see langword="false"/>
        /// otherwise.
        /// </returns>
        internal bool CreateRegisterLists(
            IRegisterComponent root, IEnumerable<IRegisterComponent> registers
        ) {
            // Plain registers are those without a converter; this query is lazy and is enumerated
            // again by Any, ToArray and Where, so registers must be safely re-enumerable.
            var actualValueRegisters = registers.Where(
                register => register.Converter == null)
                .Select(register => (ITamReadonlyRegister)register);

            var registerWithConverters = registers.Where(
                register => register.Converter != null
            ).ToArray();
            // An empty converter array becomes null so ReadRowValues can skip converter reads with
            // a null test.
            registerWithConverters = registerWithConverters.Length > 0 ? registerWithConverters : null;

            ITamReadonlyRegisterList actualValueRegisterList;
            ITamReadonlyRegister[] committableRegisters;
            // Example: with A (plain, committable, writable), B (plain, read-only) and C (with
            // converter), the list holds A and B, committableRegisters holds A, and C goes to the
            // converter array.
            if (actualValueRegisters.Any()) {
                actualValueRegisterList = RegisterComponent.CreateReadonlyRegisterListFrom(
                    actualValueRegisters.ToArray());
                committableRegisters = actualValueRegisters.Where(CanBePrepared).ToArray();
            } else {
                actualValueRegisterList = null;
                committableRegisters = null;
            }

            // The lists are built outside the lock and published together, so readers copying them
            // under ListGate never see a mix of old and new lists.
            lock (ListGate) {
                _root = root;
                _actualValueRegisterList = actualValueRegisterList;
                _committableRegisters = committableRegisters;
                _registersWithConverters = registerWithConverters;

                // Because we query every row for its actual register value, we do not answer grid
                // queries until all actual values are read because there are asynchronous gaps.
                _registerValues = null;

                return IsCurrentlyCommitting;
            }
        }

        /// <summary>
        /// Clears the register values.
        /// </summary>
        internal void ClearRegisterValues() {
            _registerValues = null;
        }

        /// <summary>
        /// Reads the row values.
        /// </summary>
        internal void ReadRowValues() {
            // Copies the lists under the lock so the slow device reads below run without holding
            // ListGate.
            ITamReadonlyRegisterList actualValueList;
            IRegisterComponent[] registersWithConverters;
            ITamReadonlyRegister[] committableRegisters;
            lock (ListGate) {
                actualValueList = _actualValueRegisterList;
                registersWithConverters = _registersWithConverters;
                committableRegisters = _committableRegisters;
            }

            // Lazy filter, evaluated later inside the lock or by Count in the catch block.
            var preparableRegisters = registersWithConverters?.Where(CanBePrepared);

            IList actualValues = null;
            IList cachedValues = null;
            IList converterActualValues = null;
            IList converterCachedValues = null;
            try {
                if (actualValueList != null) {
                    actualValues = actualValueList.ReadAsObjects();
                    lock (ListGate) {
                        // Each committable register shows its cached value if present, else its
                        // own actual value found by index; for committable A at index 0 of list
                        // [A, B] with no cache entry this yields actualValues[0].
                        cachedValues = committableRegisters.Select(reg =>
                            _prepareCache.TryGetValue(reg, out CacheValue cache)
                            ? cache.Value
                            : actualValues[actualValueList.IndexOf(reg)]
                        ).ToArray();
                    }
                } else {
                    actualValues = null;
                    cachedValues = null;
                }

                if (registersWithConverters != null) {
                    converterActualValues = registersWithConverters.Select(
                        register => register.Converter.Read()
                    ).ToArray();
                    lock (ListGate) {
                        // Same pairing for converter registers, looking up the actual value by
                        // position in the converter array.
                        converterCachedValues = preparableRegisters.Select(
                            register => _prepareCache.TryGetValue(register, out var cache)
                                ? cache.Value
                                : converterActualValues[Array.IndexOf(registersWithConverters, register)]
                        ).ToArray();
                    }
                } else {
                    converterActualValues = null;
                    converterCachedValues = null;
                }
            } catch (Exception ex) when (
                ex is TimeoutException ||
                ex is CommandRejectedException ||
                ex is ObjectDisposedException
            ) {
                // When we get a disconnect, we will clear the registers very soon, but we may have an additional refresh.
                if (actualValueList != null) {
                    // On timeout, rejected command or disposed object, each list is filled with
                    // '?' placeholders of the same length a successful read would give, so grid
                    // rows keep their indexes.
                    actualValues = Enumerable.Repeat('?', actualValueList.Count).ToArray();
                    cachedValues = committableRegisters != null
                        ? Enumerable.Repeat('?', committableRegisters.Length).ToArray()
                        : null;
                } else {
                    actualValues = null;
                    cachedValues = null;
                }
                if (registersWithConverters != null) {
                    converterActualValues = Enumerable.Repeat('?', registersWithConverters.Length).ToArray();
                    converterCachedValues = Enumerable.Repeat('?', preparableRegisters.Count()).ToArray();
                } else {
                    converterActualValues = null;
                    converterCachedValues = null;
                }
                // A caught exception that is not a TamException stores null here, clearing any
                // earlier failure.
                _communicationEx = ex as TamException;
            }

            lock (ListGate) {
                // Drops the snapshot if CreateRegisterLists swapped in a different list during the
                // read, so stale rows are not published; with no plain registers both sides are
                // null and the snapshot is kept.
                if (actualValueList == _actualValueRegisterList) {
                    _registerValues = new IList[] { actualValues, cachedValues, converterActualValues, converterCachedValues };
                }
            }
        }

        /// <summary>
        /// Caches the register and writes in one go or when committing only.
        /// </summary>
        /// <param name="component">The register to commit.</param>
        /// <param name="isPreparable">Whether the register is preparable</param>
        /// <param name="value">The value to which to set this register.</param>
        /// <returns>A task performing the cache.</returns>
        internal async Task Cache(IRegisterComponent component, bool isPreparable, object value) {
            // Preparable registers are only cached here and written by Commit; replacing an
            // existing entry makes a new CacheValue whose IsCommitting is false.
            if (isPreparable) {
                lock (ListGate) {
                    _prepareCache[component] = new CacheValue(value);

                    var station = component.Device.Station;
                    if (!_stations.TryGetValue(station, out var counter)) {
                        counter = new ReferenceCounter();
                        _stations[station] = counter;
                    }
                    // The station's counter grows with each cached call, and the handler is
                    // attached only when Increment reports true.
                    if (counter.Increment()) {
                        station.Disposed += OnStationDisposed;
                    }
                }
            } else {
                // Non-preparable values are written at once and never cached.
                await Write(component, value).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Commits and invokes revoke.
        /// </summary>
        /// <param name="component">The component governing what to commit.</param>
        /// <returns>
        /// Returns whether further registers remain committing.
        /// </returns>
        internal async Task<bool> Commit(IRegisterComponent component) {
            KeyValuePair<IRegisterComponent, CacheValue>[] committedRegisters;
            Task[] writes;
            lock (ListGate) {
                // Selects every cached register at or below component, including component itself.
                committedRegisters = _prepareCache.Where(
                    (pair) => IsAncestorReflexive(pair.Key, component)
                ).ToArray();
                // Each write is started and its entry marked committing while still under the
                // lock, so a concurrent Revert leaves these entries alone; Write returns once its
                // thread pool work is scheduled, so the lock is not held during I/O.
                writes = committedRegisters.Select(
                   pair => {
                       var register = pair.Key;
                       var write = Write(register, pair.Value.Value);
                       pair.Value.IsCommitting = true;
                       return write;
                   }).ToArray();
            }

            // If a write or the handshake throws, the exception propagates before the revoke loop
            // and the entries stay marked committing.
            await Task.WhenAll(writes).ConfigureAwait(false);

            // The handshake commit runs for the same registers whose values were just written.
            await Task.Run(
                () => RegisterComponent.CommitWithHandshake(
                    committedRegisters.Select(pair => pair.Key)
                ))
                .ConfigureAwait(false);

            // Only entries still marked IsCommitting are revoked. A value re-cached during the
            // commit is a new CacheValue with IsCommitting false, so it stays for the next commit.
            // This loop runs while holding ListGate.
            lock (ListGate) {
                foreach (var pair in committedRegisters) {
                    if (_prepareCache.TryGetValue(pair.Key, out var value) && value.IsCommitting) {
                        RevokeCacheCore(pair.Key);
                    }
                }

                // True while other committable registers still have values marked committing.
                return IsCurrentlyCommitting;
            }
        }

        /// <summary>
        /// Revokes all registers under the specified component.
        /// </summary>
        /// <param name="component">The component whose registers to revoke.</param>
        internal void Revert(IRegisterComponent component) {
            // Only entries not yet committing are removed, so Revert does not disturb a commit in
            // progress.
            lock (ListGate) {
                var committedRegisters = _prepareCache.Where(
                    key => IsAncestorReflexive(key.Key, component)
                ).ToArray();
                foreach (var pair in committedRegisters) {
                    if (_prepareCache.TryGetValue(pair.Key, out var value) && !value.IsCommitting) {
                        RevokeCacheCore(pair.Key);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the register from the preparation cache.
        /// </summary>
        /// <param name="component">The register to revoke.</param>
        internal void RevokeCache(IRegisterComponent component) {
            lock (ListGate) {
                // The component must currently be cached, since its station counter is looked up
                // directly.
                RevokeCacheCore(component);
            }
        }

        internal TamException PopCommunicationFailure() {
            // Returns the stored failure and clears it atomically, so each failure is reported
            // once.
            return Interlocked.Exchange(ref _communicationEx, null);
        }

        internal IList[] PopValues() {
            // Returns the latest snapshot and leaves null behind, so a second call before the next
            // ReadRowValues returns null.
            return Interlocked.Exchange(ref _registerValues, null);
        }
    }

}
