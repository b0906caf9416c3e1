using System;
using System.Globalization;
using System.Reflection;

namespace Melbenex.Tam.Modules
{
    /// <summary>
    /// Represents a non user backed parameter of a TAM module component.
    /// </summary>
    /// <typeparam name="T">Type of the parameter.</typeparam>
    public class TamValParameter<T> : TamNonUserBackedParameter where T : struct
    {
        /// <summary>
        /// Holds a value that has been set but not yet applied; null means the parameter simply
        /// shows its applied value.
        /// </summary>
        private T? _prepareValue;

        /// <summary>
        /// Creates a new instance of a non user backed parameter.
        /// </summary>
        /// <param name="ownerComponent">Owner of the parameter.</param>
        /// <param name="propertyInfo">Proxy property represented by the parameter.</param>
        protected internal TamValParameter(ModuleComponent ownerComponent, PropertyInfo propertyInfo) : base(ownerComponent, propertyInfo)
        {
        }

        /// <summary>
        /// Gets or sets the value of the parameter.
        /// </summary>
        /// <exception cref="TamVersionMissmatchException">Current Tam firmware does not support the property.</exception>
        /// <exception cref="InvalidCastException">The type of the value to set does not match that of the property</exception>
        public T Value
        {
            get
            {
                if (_prepareValue == null)
                    return AppliedValue;
                var appliedValue = AppliedValueAsObject;
                // The applied value can change underneath, for example when a mapped register is
                // read, so a pending value that now equals it is dropped here and a change event
                // is raised from the getter.
                if (IsValueModified(_prepareValue, appliedValue))
                    return _prepareValue.Value;
                var result = Cast(appliedValue);
                _prepareValue = null;
                OwnerComponentImpl.RaiseModuleComponentChangedEvent(this);
                return result;
            }
            set
            {
                // Setting the applied value clears the pending value instead of storing it, so
                // HasPrepareValue is true only while the value really differs.
                if (IsValueModified(value, AppliedValueAsObject))
                {
                    // Setting the same pending value again raises no event.
                    if (_prepareValue == null || !value.Equals(_prepareValue))
                    {
                        _prepareValue = value;
                        OwnerComponentImpl.RaiseModuleComponentChangedEvent(this);
                    }
                }
                else if (_prepareValue != null)
                {
                    _prepareValue = null;
                    OwnerComponentImpl.RaiseModuleComponentChangedEvent(this);
                }
            }
        }

        /// <summary>
        /// Gets the current applied value of the parameter.
        /// </summary>
        /// <exception cref="TamVersionMissmatchException">Current Tam firmware does not support the property.</exception>
        /// <exception cref="InvalidCastException">The type of the value to set does not match that of the property</exception>
        public T AppliedValue
        {
            get { return Cast(AppliedValueAsObject); }
        }

        private static T Cast(object value)
        {
            // A null applied value, as from a register read that returned nothing, is read as
            // default(T) rather than failing the cast.
            var source = value ?? default(T);
            // Converting with ChangeType lets a register that reports another numeric type, such
            // as int for a T of short, still be read; a value that does not fit throws
            // OverflowException.
            var target = Convert.ChangeType(source, typeof(T), CultureInfo.InvariantCulture);
            return (T)target;
        }
        #region TamNonUserBackedParameter
        internal sealed override bool HasPrepareValue
        {
            get { return _prepareValue != null; }
        }

        internal sealed override void DiscardPrepareValue()
        {
            _prepareValue = null;
        }
        #endregion
        #region TamComponentParameter
        /// <summary>
        /// Gets or sets the value of the parameter.
        /// </summary>
        /// <exception cref="TamException">TAM communication failed.</exception>
        public override object ValueAsObject
        {
            get
            {
                return Value;
            }
            set
            {
                // An unboxing cast, so a boxed int for a T of long throws InvalidCastException
                // rather than converting.
                Value = (T)value;
            }
        }
        #endregion
    }
}
