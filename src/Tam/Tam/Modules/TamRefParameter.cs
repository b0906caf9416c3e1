/*
 * Holds a reference-typed module parameter whose edits are staged as a pending value until they
 * are applied. Value returns the pending value while it still differs from AppliedValue, and the
 * applied value otherwise. Each change to the pending state raises the owner component's changed
 * event. The base class sees the staging through HasPrepareValue and DiscardPrepareValue.
 */
using System.Reflection;

namespace Melbenex.Tam.Modules
{
    public class TamRefParameter<T> : TamNonUserBackedParameter
        where T : class
    {
        /// <summary>
        /// Pending value that has not been applied yet. Null means nothing is staged, so null
        /// itself can never be staged.
        /// </summary>
        private T _prepareValue;

        protected internal TamRefParameter(ModuleComponent ownerComponent, PropertyInfo propertyInfo)
            : base(ownerComponent, propertyInfo)
        {
        }

        public T Value
        {
            get
            {
                T current = this.AppliedValue;
                if (_prepareValue == null)
                {
                    return current;
                }

                // Once the applied value has caught up with the staged one, the stage is dropped
                // here on read and the owner is notified, so even a read can raise the changed
                // event.
                if (this.IsValueModified(_prepareValue, current))
                {
                    return _prepareValue;
                }

                _prepareValue = null;
                this.OwnerComponentImpl.RaiseModuleComponentChangedEvent(this);

                return current;
            }
            set
            {
                if (this.IsValueModified(value, this.AppliedValueAsObject))
                {
                    // T is only constrained to class, so this is a reference comparison. Assigning
                    // the same staged instance again raises no event.
                    if (value != _prepareValue)
                    {
                        _prepareValue = value;
                        this.OwnerComponentImpl.RaiseModuleComponentChangedEvent(this);
                    }
                }
                else if (_prepareValue != value)
                {
                    // Setting a value equal to the applied one withdraws the staging and notifies
                    // the owner.
                    _prepareValue = null;
                    this.OwnerComponentImpl.RaiseModuleComponentChangedEvent(this);
                }
            }
        }

        public T AppliedValue
        {
            get { return (T)this.AppliedValueAsObject; }
        }

        internal sealed override bool HasPrepareValue => _prepareValue != null;

        internal sealed override void DiscardPrepareValue() => _prepareValue = null;

        public override object ValueAsObject
        {
            get { return Value; }
            set { Value = (T)value; }
        }
    }
}
