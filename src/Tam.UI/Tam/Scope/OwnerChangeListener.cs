using System;
using System.ComponentModel;
using NationalInstruments.UI;

namespace Melbenex.Tam.Scope {

    /// <summary>
    /// Represents a component listening to <see cref="ControlEntity.OwnerChanged"/>.
    /// </summary>
    internal sealed class OwnerChangeListener : Component {

        #region State
        private ControlEntity _entity;
        /// <summary>
        /// Last owner seen, so ChangeOwner raises events only on a real change.
        /// </summary>
        private object _owner;

        #endregion State

        #region Events

        /// <summary>
        /// Occurs when owner property changed, before the owner actually changes.
        /// </summary>
        public event EventHandler OwnerChanging;

        /// <summary>
        /// Occurs when owner property changed and it actually changed.
        /// </summary>
        public event EventHandler OwnerChanged;

        #endregion Events

        #region Lifetime

        /// <summary>
        /// Initializes a new instance of the <see cref="OwnerChangeListener"/> class.
        /// </summary>
        public OwnerChangeListener(IContainer container) {
            // Throws on a null container, because it is dereferenced.
            container.Add(this);
        }

        /// <summary>
        /// Releases unmanaged resources and performs other cleanup operations
        /// before the <see cref="OwnerChangeListener"/> is reclaimed by garbage collection.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                // Reports a change to a null owner before unsubscribing, so listeners can detach
                // from the old owner.
                ChangeOwner(null);
                var entity = _entity;
                if (!(entity is null)) {
                    entity.OwnerChanged -= OnEntityOwnerChanged;
                }
            }
            base.Dispose(disposing);
        }

        #endregion Lifetime

        #region Properties

        /// <summary>
        /// Gets or sets the <see cref="ControlEntity"/> subject to this
        /// listener.
        /// </summary>
        /// <value>The
        /// <see cref="ControlEntity"/> to this listener</value>
        public ControlEntity Entity {
            get {
                return _entity;
            }
            set {
                var oldValue = _entity;
                if (value != oldValue) {
                    if (!(oldValue is null)) {
                        oldValue.OwnerChanged -= OnEntityOwnerChanged;
                    }
                    if (!(value is null)) {
                        value.OwnerChanged += OnEntityOwnerChanged;
                        // The current owner is recorded without raising events; only later changes
                        // are reported.
                        _owner = value.Owner;
                    } else {
                        _owner = null;
                    }
                    _entity = value;
                }
            }
        }

        #region Event Handling

        private void ChangeOwner(object newOwner) {
            var oldOwner = _owner;
            if (newOwner != oldOwner) {
                // The owner is passed as the event sender: the old one for OwnerChanging and the
                // new one for OwnerChanged.
                OwnerChanging?.Invoke(oldOwner, EventArgs.Empty);
                _owner = newOwner;
                OwnerChanged?.Invoke(newOwner, EventArgs.Empty);
            }
        }

        private void OnEntityOwnerChanged(object sender, EventArgs e) {
            // Senders that are not a ControlEntity are ignored.
            if (sender is ControlEntity entity) {
                ChangeOwner(entity.Owner);
            }
        }

        #endregion Event Handling
        #endregion Properties
    }
}
