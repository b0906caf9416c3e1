#pragma warning disable 1591
using Melbenex.Tam.Configuration;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Modules
{
	#region ParameterAppliedEventArgs class
	/// <summary>
	/// EventArgs used for the applying of a parameter. Contains the Component, the Parameter and the AppliedValue.
	/// </summary>
	public class ParameterAppliedEventArgs : EventArgs
	{
		/// <summary>
		/// The component which contains the applied parameter.
		/// </summary>
		public ModuleComponent Component { get; }
		/// <summary>
		/// The parameter, which has been applied.
		/// </summary>
		public TamComponentParameter Parameter { get; }
		/// <summary>
		/// The applied value of the parameter of type TamComponentParameter.
		/// </summary>
		public object AppliedValue { get; }
	}
	#endregion ParameterAppliedEventArgs class

	#region ModuleComponentInfo class
	/// <summary>
	/// ModuleComponentInfo contains Information about a ModuleComponent like type, implemented members and static attributes.
	/// </summary>
	public partial class ModuleComponentInfo
	{
		#region ModuleComponentInfo class methods

		#region properties
		/// <summary>
		/// ModuleComponentType is the Type of the referring ModuleComponent.
		/// </summary>
		public Type ModuleComponentType => componentType;
		/// <summary>
		/// The Parent component.
		/// </summary>
		public ModuleComponentInfo Parent => parent;
		/// <summary>
		/// Returns the property of the component in its parent component.
		/// </summary>
		public PropertyInfo ParentProperty { get; }
		/// <summary>
		/// Description is the value for the implemented attribute Description.
		/// </summary>
		public string Description => this.GetValueOrDefault<TamComponentAttribute, string>(typeof(TamComponentAttribute).GetProperty("Description"), "");
		/// <summary>
		/// TamModuleImage is the value for the implemented attribute Image.
		/// </summary>
		public Image TamModuleImage => this.GetValueOrDefault<TamComponentAttribute, Image>(typeof(TamComponentAttribute).GetProperty("Image"), null);
		/// <summary>
		/// Returns all implemented parameters of the TamModule.
		/// </summary>
		public IEnumerable<TamParameterInfo> ParameterInfo => getParameterInfo();
		/// <summary>
		/// Returns all infos about components of the component.
		/// </summary>
		public IEnumerable<ModuleComponentInfo> ChildComponentInfo => getChildComponentInfo();
		#endregion properties

		#endregion ModuleComponentInfo class methods
	}
	#endregion ModuleComponentInfo class
	#region ModuleParameterAttribute class
	/// <summary>
	/// Parameter attribute. Required for every parameter in a module component. If this attribute
	/// is missing, no parameters will be available to the automation software.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
	public sealed class TamParameterAttribute : Attribute
	{
		/// <summary>
		/// ParameterType defines what the value of the parameter is.
		/// </summary>
		internal Type ParameterType { get; set; }
		/// <summary>
		/// Name of the Parameter, if not set, the Name of the decorated Property will be used.
		/// </summary>
		public string Name { get; set; }
		/// <summary>
		/// Category of the Parameter, if not set, Category will be interpreted as Configuration.
		/// </summary>
		public string Category { get; set; }
		/// <summary>
		/// Description of the Parameter. Will be displayed in the meaning of the Parameter.
		/// </summary>
		public string Description { get; set; }
		/// <summary>
		/// MinLevel of the Parameter. Indicates the accessibility level for the parameter.
		/// </summary>
		public int MinLevel { get; set; }
		/// <summary>
		/// MaxLevel of the Parameter. Indicates the accessibility level for the parameter.
		/// </summary>
		public int MaxLevel { get; set; }
		/// <summary>
		/// RegisterTagKey used to find a register with the given key and given RegisterTagValue.
		/// </summary>
		public string RegisterTagKey { get; set; }
		/// <summary>
		/// RegisterTagValue used to find a register with the given key and given RegisterTagValue.
		/// </summary>
		public string RegisterTagValue { get; set; }
		/// <summary>
		/// Returns true if the Nonu,eric parameter is derived from other parameters. Used for PID controller or Reference Model.
		/// </summary>
		public bool IsDerived { get; set; }
		/// <summary>
		/// Indicates whether the parameter should be hidden in the automation environment.
		/// </summary>
		public bool Hide { get; set; }
		/// <summary>
		/// Gets the unit of a double value. Allows to perform registry and database operations independently from the culture.
		/// </summary>
		public string Unit => NumericContext.GetUnit(this);
		/// <summary>
		/// Gets a value indicating whether the parameter is forced to be read only (in automation applications).
		/// </summary>
		public bool ForceReadonly => NumericContext.GetForceReadOnly(this);
	}
	#endregion ModuleParameterAttribute class

	#region TamParameterInfo class
	/// <summary>
	/// Information class for a known parameter. Infos are like name, category, minLevel,... Contains also a reference to the
	/// property and the attribute.
	/// </summary>
	public class TamParameterInfo 
	{
		/// <summary>
		/// Reference to the Module Component, the information object ties to.
		/// </summary>
		public ModuleComponentInfo Owner { get; }
		/// <summary>
		/// Reference to the Property\Parameter. It contains the ParameterAttribute which contains the static information.
		/// </summary>
		public PropertyInfo PropertyInfo { get; }
		/// <summary>
		/// Reference to the attribute. It contains also the static information of the parameter. This
		/// reference will be assigned to TamComponentParameter objects.
		/// </summary>
		public TamParameterAttribute TamParameterAttribute { get; }
		/// <summary>
		/// Name of the parameter.
		/// </summary>
		public string Name => TamParameterAttribute.Name ?? PropertyInfo.Name;
		/// <summary>
		/// Category of the parameter.
		/// </summary>
		public string Category => TamParameterAttribute.Category ?? "Configuration";
		/// <summary>
		/// Unit of the value (optional).
		/// </summary>
		public string Unit => TamParameterAttribute.Unit;
		/// <summary>
		/// Description of the parameter.
		/// </summary>
		public string Description => TamParameterAttribute.Description;
		/// <summary>
		/// Minimum level of the parameter. Defines the accessibilityLevel of the parameter.
		/// </summary>
		public int MinLevel => TamParameterAttribute.MinLevel;
		/// <summary>
		/// Maximum level of the parameter. Defines the accessibilityLevel of the parameter.
		/// </summary>
		public int MaxLevel => TamParameterAttribute.MaxLevel;
		/// <summary>
		/// Returns the Type of the value of the parameter.
		/// </summary>
		public Type ValueType => TamParameterAttribute.ParameterType;
		/// <summary>
		/// Indicates whether the CanRead property exists.
		/// </summary>
		public bool CanRead => PropertyInfo.CanRead;
		/// <summary>
		/// Indicates whether the CanWrite property exists.
		/// </summary>
		public bool CanWrite => PropertyInfo.CanWrite;
		/// <summary>
		/// Indicates whether the parameter should be hidden in the automation environment.
		/// </summary>
		public bool Hide => TamParameterAttribute.Hide;
	}
	#endregion TamParameterInfo class

	#region BaseParameter abstract class
	/// <summary>
	/// Interface to the underlying parameter. The parameter is representing the TriaLink Register.
	/// A parameter can be abstractly handled with the object ValueAsObject setter/getter.
	/// </summary>
	[DebuggerDisplay("{Name}")]
	public abstract partial class TamComponentParameter
	{
		#region fields
		/// <summary>
		/// Set only from within this class, together with OwnerComponentImpl, when the parameter is
		/// bound to its component.
		/// </summary>
		internal object DefaultValue { get; private set; }
		internal ModuleComponent OwnerComponentImpl { get; private set; }
		#endregion fields

		#region properties
		/// <summary>
		/// Returns the real value of the parameter. If the parameter is not applied yet, an exception is thrown.
		/// </summary>
		public abstract object ValueAsObject { get; set; }
		/// <summary>
		/// AppliedValueAsObject is a value readable for the client.
		/// </summary>
		public virtual object AppliedValueAsObject { get; protected set; }
		/// <summary>
		/// A comfortable reference to the parent component.
		/// </summary>
		public IModuleComponent OwnerComponent => OwnerComponentImpl;
		/// <summary>
		/// Name of the parameter.
		/// </summary>
		public string Name { get; private set; }
		/// <summary>
		/// Category of the parameter.
		/// </summary>
		public string Category => Info.Category;
		/// <summary>
		/// Unit of the value (optional).
		/// </summary>
		public string Unit => Info.Unit;
		/// <summary>
		/// Description of the parameter.
		/// </summary>
		public string Description => Info.Description;
		/// <summary>
		/// Configured register of the parameter.
		/// </summary>
		public ITamRegister MappedRegister => Mapping.Item1;
		/// <summary>
		/// Register minimum level. Defines the accessibilityLevel of the parameter.
		/// </summary>
		public int MinLevel => Info.MinLevel;
		/// <summary>
		/// Register maximum level. Defines the accessibilityLevel of the parameter.
		/// </summary>
		public int MaxLevel => Info.MaxLevel;
		/// <summary>
		/// Returns true if the Nonu,eric parameter is derived from other parameters. Used for PID controller or Reference Model.
		/// </summary>
		public bool IsDerived => Info.TamParameterAttribute.IsDerived;
		/// <summary>
		/// Returns the Type of the value of the parameter.
		/// </summary>
		public Type ValueType => Info.ValueType;
		/// <summary>
		/// Indicates whether the CanRead property exists.
		/// </summary>
		public bool CanRead => Info.CanRead;
		/// <summary>
		/// Indicates whether the CanWrite property exists.
		/// </summary>
		public bool CanWrite => Info.CanWrite;
		/// <summary>
		/// Indicates whether the parameter should be hidden in the automation environment.
		/// </summary>
		public bool Hide => Info.Hide;
		/// <summary>
		/// Check if the current value is modified
		/// </summary>
		public bool IsModified
		{
			// A parameter counts as modified when the current value differs from the last applied
			// value, judged by IsValueModified.
			get
			{
				if (this is TamNonUserBackedParameter nonUserBacked && !nonUserBacked.HasPrepareValue)
					return false;
				var newValue = ValueAsObject;
				var initial = AppliedValueAsObject;
				return IsValueModified(newValue, initial);
			}
		}
		#endregion properties

		#region methods
		/// <summary>
		/// Check if the register is obsolete on the device
		/// </summary>
		public bool IsObsolete => Mapping.Item2 == null;
		/// <summary>
		/// Reverts the parameter to its applied value.
		/// </summary>
		internal abstract void Revert();
		/// <summary>
		/// Returns true in every case. Nothing is written when no register is mapped (Mapping.Item1
		/// is null), even when force is set.
		/// </summary>
		internal virtual bool Apply(bool force)
		{
			// don't set if we don't have a value yet or we are going to set the same value again (performance and elevation)
			var newValue = ValueAsObject;
			var initial = AppliedValueAsObject;
			// Unless force is set, a value equal to the applied one is not written again.
			// OnApplying runs before AppliedValueAsObject changes, and OnApplied receives the
			// previous value.
			if ((IsValueModified(newValue, initial) || force) && Mapping.Item1 != null)
			{
				OnApplying();
				var oldValue = AppliedValueAsObject;
				AppliedValueAsObject = newValue;
				OnApplied(oldValue);
			}
			return true;
		}
		/// <summary>
		/// Null handling: both null gives false, exactly one null gives true. Primitives compare
		/// with Equals, IComparable types compare with CompareTo, and any other type always counts
		/// as modified.
		/// </summary>
		internal bool IsValueModified(object value, object appliedValue)
		{
			bool result;
			if (appliedValue != null)
			{
				if (value != null)
				{
					// The check uses the applied value's type, so a primitive compared with a
					// boxed value of another type, such as an int with a long, counts as modified.
					if (appliedValue.GetType().IsPrimitive)
						result = !appliedValue.Equals(value);
					else
					if (appliedValue is IComparable)
						result = ((IComparable)appliedValue).CompareTo(value)!=0;
					else
						return true;
				}
				else
					return true;
			}
			else
				return value != null;
			return result;
		}
		public bool IsValueModified(object appliedValue)
		{
			var val = ValueAsObject;
			return IsValueModified(val, appliedValue);
		}
		#endregion methods

		#region TamUserBackedParameter class
		/// <summary>
		/// Value reads and writes go straight to the mapped IUserBackedRegister, so this parameter
		/// keeps no pending value of its own.
		/// </summary>
		internal sealed class TamUserBackedParameter : TamComponentParameter
		{
			/// <summary>
			/// Sets or gets the value of the UserBackedRegister.
			/// </summary>
			public override object ValueAsObject
			{
				get => ((IUserBackedRegister)Mapping.Item1).ValueAsObject;
				set => ((IUserBackedRegister)Mapping.Item1).ValueAsObject = value;
			}
			/// <summary>
			/// Reverts the UserBackedRegister to the last ExpectedValue.
			/// </summary>
			internal override void Revert() => ((IUserBackedRegister)Mapping.Item1).Revert();
		}
		#endregion TamUserBackedParameter class
	}

	/// <summary>
	/// Representing non user backed registers. Contains Anonymous methods to store to and 
	/// fetch from the register. There are two sets of methods. One is type safe with 
	/// generic methods. The other set of methods is object based, so one can get and set
	/// values independently from the type. In that case the value can be null.
	/// </summary>
	public abstract class TamNonUserBackedParameter : TamComponentParameter
	{
		/// <summary>
		/// Applies the prepared value of the parameter.
		/// </summary>
		/// <param name="force">Tells if the value shall be applied even if it had been applied earlier.</param>
		internal sealed override bool Apply(bool force)
		{
			// For these parameters, a pending value is what counts as a change. No comparison with
			// the applied value takes place, so setting the same value again is written again.
			if ((HasPrepareValue || force) && Mapping.Item1 != null)
			{
				OnApplying();
				var oldValue = AppliedValueAsObject;
				AppliedValueAsObject = HasPrepareValue ? ValueAsObject : oldValue;
				OnApplied(oldValue);

				// The pending value is cleared only after OnApplied, so handlers still see it
				// through ValueAsObject.
				DiscardPrepareValue();
			}
			return true;
		}
		/// <summary>
		/// Internal flag indicating if the prepare write has executed or not.
		/// </summary>
		internal abstract bool HasPrepareValue { get; }
		/// <summary>
		/// Resets the modified parameters back to the applied value.
		/// </summary>
		internal sealed override void Revert() => DiscardPrepareValue();
		/// <summary>
		/// Sets the prepared write values to null.
		/// </summary>
		internal abstract void DiscardPrepareValue();
	}
	#endregion base parameter types

	#region TamRefParameter class
	/// <summary>
	/// Parameter which is obviously a reference type. Has the ability to be treated as null.
	/// </summary>
	/// <typeparam name="T">The Type of the parameter.</typeparam>
	public partial class TamRefParameter<T> : TamNonUserBackedParameter where T : class
    {
		public T Value { get => (T)ValueAsObject; set => ValueAsObject = value; }
		public T AppliedValue => (T)AppliedValueAsObject;
		/// <summary>
		/// Null means that no value is pending. A null reference therefore cannot be staged as a
		/// new value.
		/// </summary>
		internal sealed override bool HasPrepareValue => ValueAsObject != null;
		internal sealed override void DiscardPrepareValue() => ValueAsObject = null;

		public override object ValueAsObject
		{
			get { return ValueSildeIn; }
			// The cast throws InvalidCastException when the value is not a T. Null is accepted and
			// clears the pending value.
			set { ValueSildeIn = (T)value; }
		}
	}
	#endregion TamRefParameter class

	#region TamValParameter class
	/// <summary>
	/// Parameter which is obviously a value type. Has the ability to be treated as null.
	/// </summary>
	/// <typeparam name="T">The Type of the parameter.</typeparam>
	public partial class TamValParameter<T> : TamNonUserBackedParameter where T : struct
    {
		public T Value { get => (T)ValueAsObject; set => ValueAsObject = value; }
		public T AppliedValue => (T)AppliedValueAsObject;
		internal sealed override bool HasPrepareValue => ValueAsObject != null;
		internal sealed override void DiscardPrepareValue() => ValueAsObject = null;

		public override object ValueAsObject
		{
			get { return ValueSildeIn; }
			// Boxed as T? so that null can mark the absence of a pending value for a value type.
			// The Value getter throws when nothing is pending.
			set { ValueSildeIn = (T?)value; }
		}
	}
	#endregion TamValParameter class
}
#pragma warning restore
