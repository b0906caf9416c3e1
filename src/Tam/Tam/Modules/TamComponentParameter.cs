using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using Melbenex.Diagnostics;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Modules
{
    /// <summary>
    /// Represents a parameter of a TAM module component.
    /// </summary>
    [DebuggerDisplay("{Name}")]
    public abstract class TamComponentParameter
    {
        private readonly PropertyInfo _propertyInfo;
        private readonly TamParameterAttribute _tamParameterAttribute;
        private object _appliedValue;

        internal sealed class TamUserBackedParameter : TamComponentParameter
        {
            internal TamUserBackedParameter(ModuleComponent ownerComponent, PropertyInfo propertyInfo) :
                base(ownerComponent, propertyInfo)
            { }

            public override object ValueAsObject
            {
                get
                {
                    // The value lives in the owner's own property, so there is no pending value to
                    // keep apart.
                    return _propertyInfo.GetValue(OwnerComponentImpl, null);
                }
                set
                {
                    // The change event is raised inside BeginUpdate and EndUpdate, so the setter's
                    // own effects and this event are seen as one update.
                    OwnerComponentImpl.BeginUpdate();
                    _propertyInfo.SetValue(OwnerComponentImpl, value, null);
                    OwnerComponentImpl.RaiseModuleComponentChangedEvent(this);
                    OwnerComponentImpl.EndUpdate();
                }
            }

            internal override void Revert()
            {
                if (!CanWrite) return;
                var value = AppliedValueAsObject;
                // The applied value is written back whenever the current value differs from it,
                // including when the applied value is null.
                if (IsValueModified(value))
                    ValueAsObject = value;
            }
        }

        /// <summary>
        /// Gets or sets the current value of the parameter.
        /// </summary>
        /// <exception cref="TamException">TAM communication failed.</exception>
        public abstract object ValueAsObject { get; set; }

        protected TamComponentParameter(ModuleComponent ownerComponent, PropertyInfo propertyInfo)
        {
            OwnerComponentImpl = ownerComponent ?? throw new ArgumentNullException("ownerComponent");
            _propertyInfo = propertyInfo ?? throw new ArgumentNullException("propertyInfo");
            var propertyType = _propertyInfo.PropertyType;
            // Value types start from their zero value and reference types from null; parameters
            // without a mapped register use this as their first applied value.
            DefaultValue = propertyType.IsValueType ? Activator.CreateInstance(propertyType) : null;
            var attributes = propertyInfo.GetCustomAttributes(typeof(TamParameterAttribute), true);
            if (attributes.Length != 1)
                throw new ArgumentException("Property must have a TamParameterAttribute", "propertyInfo");
            _tamParameterAttribute = attributes[0] as TamParameterAttribute;
            if (_tamParameterAttribute == null)
                throw new ArgumentException("Could not get the TamParameterAttribute of the property", nameof(propertyInfo));
            // The shared attribute instance is filled in here, so later readers of the same
            // attribute see the property name and the description too.
            if (_tamParameterAttribute.Name == null)
                _tamParameterAttribute.Name = propertyInfo.Name;
            if (_tamParameterAttribute.Description == null)
            {
                var descriptionAttributes = propertyInfo.GetCustomAttributes(typeof(DescriptionAttribute), true);
                if (descriptionAttributes.Length == 1)
                {
                    var descriptionAttribute = descriptionAttributes[0] as DescriptionAttribute;
                    if (descriptionAttribute != null)
                        _tamParameterAttribute.Description = descriptionAttribute.Description;
                }
            }
            // Only hidden parameters may go without a description.
            if (Description == null && !Hide)
            {
                throw new ArgumentException("A TAM parameter must either have a DescriptionAttribute or specify a description in the TamParameterAttribute", "propertyInfo");
            }
            var obsoleteAttributes = propertyInfo.GetCustomAttributes(typeof(ObsoleteAttribute), false);
            IsObsolete = obsoleteAttributes.Length != 0;
            // A mapped register must be matched exactly once; if there are none or several, the
            // parameter warns and keeps its value locally.
            if (_tamParameterAttribute.RegisterTagKey != null)
            {
                IList<IRegisterComponent> registerComponents = new List<IRegisterComponent>(1);
                var mappedRegisterRoot = OwnerComponentImpl.MappedRegisterRoot;
                mappedRegisterRoot?.FindTaggedComponents(_tamParameterAttribute.RegisterTagKey, _tamParameterAttribute.RegisterTagValue, registerComponents);
                if (registerComponents.Count == 1)
                {
                    // A register that is not an ITamRegister leaves MappedRegister null, which
                    // also falls back to local storage.
                    MappedRegister = registerComponents[0] as ITamRegister;
                    Log.WarnIf(MappedRegister == null, "Module parameter {0} defines mapped register {1}{2}, which is not writable.", propertyInfo.Name, _tamParameterAttribute.RegisterTagKey, string.IsNullOrEmpty(_tamParameterAttribute.RegisterTagValue) ? string.Empty : " = " + _tamParameterAttribute.RegisterTagValue);
                }
                else
                {
                    Log.Warn("Module parameter {0} defines mapped register {1}{2}, which could not be found or exists multiple times.", propertyInfo.Name, _tamParameterAttribute.RegisterTagKey, string.IsNullOrEmpty(_tamParameterAttribute.RegisterTagValue) ? string.Empty : " = " + _tamParameterAttribute.RegisterTagValue);
                }
            }
            if (MappedRegister == null)
                _appliedValue = DefaultValue;
        }

        internal object DefaultValue { get; }

        internal ModuleComponent OwnerComponentImpl { get; }

        /// <summary>
        /// Gets the <see cref="ModuleComponent"/> owning the parameter.
        /// </summary>
        public IModuleComponent OwnerComponent { get { return OwnerComponentImpl; } }

        /// <summary>
        /// Gets the name of the parameter.
        /// </summary>
        public string Name { get { return _tamParameterAttribute.Name; } }

        /// <summary>
        /// Gets the category of the parameter.
        /// </summary>
        public string Category { get { return _tamParameterAttribute.Category; } }

        /// <summary>
        /// Gets the unit of the parameter.
        /// </summary>
        public string Unit { get { return _tamParameterAttribute.Unit; } }

        /// <summary>
        /// Gets the description of the parameter.
        /// </summary>
        public string Description { get { return _tamParameterAttribute.Description; } }

        /// <summary>
        /// Gets the mapped Tam register or <see langword="null" /> if the parameter is not mapped.
        /// </summary>
        public ITamRegister MappedRegister { get; }

        /// <summary>
        /// Gets the minimum hierarchy level where the parameter is applied.
        /// </summary>
        public int MinLevel { get { return _tamParameterAttribute.MinLevel; } }

        /// <summary>
        /// Gets the maximum hierarchy level where the parameter is applied.
        /// </summary>
        /// <remarks>
        /// The parameter might be not applied if the hierarchy level provided by the firmware exceeds this limit.
        /// </remarks>
        public int MaxLevel { get { return _tamParameterAttribute.MaxLevel; } }

        /// <summary>
        /// Gets whether this parameter does only depend on other parameters but on his own.
        /// </summary>
        public bool IsDerived
        {
            // A register mapping alone marks the parameter as derived.
            get { return _tamParameterAttribute.RegisterTagKey != null || _tamParameterAttribute.IsDerived; }
        }

        /// <summary>
        /// Gets the type of the value of the parameter.
        /// </summary>
        public Type ValueType { get { return _propertyInfo.PropertyType; } }

        /// <summary>
        /// Gets whether the value of the parameter can be read.
        /// </summary>
        public bool CanRead { get { return _propertyInfo.CanRead; } }

        /// <summary>
        /// Gets whether the value of the parameter can be set.
        /// </summary>
        /// <remarks>
        /// The parameter might be read-only if the hierarchy level provided by the firmware exceeds <see cref="MaxLevel" />.
        /// </remarks>
        public bool CanWrite { get { return _propertyInfo.CanWrite && !_tamParameterAttribute.ForceReadonly; } }

        /// <summary>
        /// Gets whether this parameter is irrelevant to the user.
        /// </summary>
        public bool Hide { get { return _tamParameterAttribute.Hide; } }

        /// <summary>
        /// Gets the current applied value of the register.
        /// </summary>
        /// <exception cref="TamException">TAM communication failed.</exception>
        public virtual object AppliedValueAsObject
        {
            get
            {
                // Falls back to the locally stored value when there is no register, when the read
                // returns null, or when communication fails; for mapped parameters that local
                // value is never set, so it stays null.
                try { return MappedRegister?.ReadAsObject() ?? _appliedValue; }
                catch (TamException) { return _appliedValue; }
            }
            protected set
            {
                if (MappedRegister == null)
                    _appliedValue = value;
                else
                {
                    MappedRegister.WriteFromObject(value);
                    // Registers that need an explicit commit are committed right after the write.
                    if (MappedRegister.IsCommittable)
                        MappedRegister.Commit();
                }
            }
        }

        /// <summary>
        /// Gets whether the <see cref="AppliedValueAsObject" /> is different from the <see cref="ValueAsObject" />.
        /// </summary>
        public bool IsModified { get { return IsValueModified(ValueAsObject, AppliedValueAsObject); } }

        /// <summary>
        /// Gets whether this parameter is obsolete.
        /// </summary>
        public bool IsObsolete { get; }

        /// <summary>
        /// Returns true only when the owner's activity level is outside MinLevel..MaxLevel and the
        /// value still differs, so the caller knows a change is still waiting; an applied or
        /// unchanged value returns false.
        /// </summary>
        internal virtual bool Apply(bool force)
        {
            var value = ValueAsObject;
            var appliedValue = AppliedValueAsObject;
            if (MinLevel <= OwnerComponentImpl.ActivityLevel && OwnerComponentImpl.ActivityLevel <= MaxLevel)
            {
                // With force set, the value is written and ParameterApplied is raised even when it
                // equals the applied value.
                if (force || IsValueModified(value, appliedValue))
                {
                    AppliedValueAsObject = value;
                    OwnerComponentImpl.OnParameterApplied(this, value);
                }
                return false;
            }
            return IsValueModified(value, appliedValue);
        }

        internal bool IsValueModified(object value, object appliedValue)
        {
            var valueType = ValueType;
            var modelType = appliedValue?.GetType() ?? valueType;
            // A register can report a different type than the property, so the value is converted
            // to the applied value's type first. Example: an int 5 compared with a stored short 5
            // counts as unchanged.
            if (modelType != valueType && typeof(IConvertible).IsAssignableFrom(valueType))
            {
                var convertible = (IConvertible)value;
                value = convertible?.ToType(modelType, CultureInfo.InvariantCulture);
            }
            // Null matches only null.
            return appliedValue == null ? value != null : !appliedValue.Equals(value);
        }

        /// <summary>
        /// Checks whether <see cref="ValueAsObject" /> is different from <paramref name="appliedValue" />.
        /// </summary>
        /// <param name="appliedValue">Value applied.</param>
        /// <returns><see langword="true" /> if <see cref="ValueAsObject" /> is different from <paramref name="appliedValue" />.</returns>
        public bool IsValueModified(object appliedValue)
        {
            return IsValueModified(ValueAsObject, appliedValue);
        }

        internal abstract void Revert();
    }

    /// <summary>
    /// Represents a non user backed parameter of a TAM module component.
    /// </summary>
    public abstract class TamNonUserBackedParameter : TamComponentParameter
    {
        internal TamNonUserBackedParameter(ModuleComponent ownerComponent, PropertyInfo propertyInfo) :
            base(ownerComponent, propertyInfo)
        { }

        internal abstract bool HasPrepareValue { get; }

        internal abstract void DiscardPrepareValue();

        internal sealed override bool Apply(bool force)
        {
            var result = base.Apply(force);
            // The pending value is kept only while it could not be applied because of the level
            // range; otherwise it is dropped, since the applied value now holds it.
            if (!result)
                DiscardPrepareValue();
            return result;
        }

        internal sealed override void Revert()
        {
            // There is nothing to revert for read-only parameters or when no value is pending.
            if (!CanWrite || !HasPrepareValue) return;
            DiscardPrepareValue();
            OwnerComponentImpl.RaiseModuleComponentChangedEvent(this);
        }
    }
}
