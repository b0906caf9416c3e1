using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Melbenex.Configuration;
using Melbenex.Diagnostics;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Modules
{
	/// <summary>
	/// Base class for TAM modules.
	/// </summary>
	/// <seealso cref="TamNodeComposite{IModuleComponentParent, IModuleComponent}"/>
	/// <seealso cref="IModuleComponent"/>
	public abstract class ModuleComponent :
		TamNodeComposite<IModuleComponentParent, IModuleComponent>, IModuleComponent
	{
		/// <summary>
		/// Trigger values index the inner arrays of StateTransitions, so their order must match the
		/// column order there.
		/// </summary>
		private enum ActivityTrigger
		{
			Inactivate,
			Activate,
			Lock,
			Unlock
		}

		/// <summary>
		/// Outer index is the current ActivityState and inner index is the trigger, so a row lists
		/// the next state for Inactivate, Activate, Lock and Unlock in that order. The per-row
		/// trailing comments name a state row, not a trigger. The row order assumes ActivityState
		/// casts to 0, 1 and 2 in the order Inactive, Active, Locked. Example: from Locked,
		/// Activate and Inactivate keep Locked and only Unlock leads to Inactive.
		/// </summary>
		private static readonly ActivityState[][] StateTransitions =
		{
			new[]
			{
				ActivityState.Inactive, ActivityState.Active, ActivityState.Locked, ActivityState.Inactive,
			}, // Inactivate
			new[]
			{
				ActivityState.Inactive, ActivityState.Active, ActivityState.Locked, ActivityState.Active,
			}, // Activate
			new[]
			{
				ActivityState.Locked, ActivityState.Locked, ActivityState.Locked, ActivityState.Inactive,
			}, // Lock
		};

		/// <summary>
		/// Holds only parameters that passed the filter in InitializeParameters, in property
		/// reflection order; Parameters is a read-only view over this list.
		/// </summary>
		private readonly List<TamComponentParameter> _parameters = new List<TamComponentParameter>();
		/// <summary>
		/// Set while an update transaction collects changes; at most one ModuleComponentChanged is
		/// raised at EndUpdate however many changes arrive.
		/// </summary>
		private bool _deferredChangedEvent;
		/// <summary>
		/// The single parameter changed during the transaction, or null once two different
		/// parameters have changed, so the deferred event then reports no specific parameter.
		/// </summary>
		private TamComponentParameter _deferredChangedEventParameter;

		private ActivityState _activityState;
		/// <summary>
		/// Nonzero only while the state is Active; Raise resets it to 0 for every other state.
		/// </summary>
		private int _activityLevel;

		/// <summary>
		/// Initializes a new instance of the ModuleComponent class.
		/// </summary>
		/// <param name="parentComponent">
		/// The TAM module component that owns this TAM module component.
		/// </param>
		/// <param name="parentPropertyName">
		/// The name of the property in <paramref name="parentComponent"/> that provides access to this TAM module component.
		/// </param>
		/// <param name="name">
		/// The name assigned to this TAM module component.
		/// </param>
		/// <param name="description">
		/// The description or summary of the TAM module component.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// Any <paramref name="parentComponent"/>, <paramref name="parentPropertyName"/> or
		/// <paramref name="name"/> are <see langword="null"/>.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// No suitable parent property can be found in <paramref name="parentComponent"/> with name
		/// <paramref name="parentPropertyName"/>.
		/// </exception>
		protected ModuleComponent(
			ModuleComponent parentComponent,
			string parentPropertyName,
			string name,
			string description)
			: this((IModuleComponentParent)parentComponent, parentPropertyName, name, description)
		{
			// Checked after the chained constructor has run, so the internal constructor's own
			// null check on the cast parent throws first.
			if (parentComponent == null)
				throw new ArgumentNullException(nameof(parentComponent));
		}

		/// <summary>
		/// Initializes a new instance of the ModuleComponent class.
		/// </summary>
		/// <param name="parent">
		/// The container hosting TAM module components.
		/// </param>
		/// <param name="parentPropertyName">
		/// The name of the property in <paramref name="parent"/> that provides access to this TAM module component.
		/// </param>
		/// <param name="name">
		/// The name assigned to this TAM module component.
		/// </param>
		/// <param name="description">
		/// The description or summary of the TAM module component.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// Any <paramref name="parent"/>, <paramref name="parentPropertyName"/> or <paramref name="name"/> are
		/// <see langword="null"/>.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// No suitable parent property can be found in <paramref name="parent"/> with name
		/// <paramref name="parentPropertyName"/>.
		/// </exception>
		internal ModuleComponent(IModuleComponentParent parent, string parentPropertyName, string name,
			string description)
			: base(parent, name, EditorBrowsableState.Always, false)
		{
			if (parent == null)
				throw new ArgumentNullException(nameof(parent));
			if (parentPropertyName == null)
				throw new ArgumentNullException(nameof(parentPropertyName));
			if (name == null)
				throw new ArgumentNullException(nameof(name));

			// Assigned before the description check so that Parameters is set before any exception
			// can leave the object half built.
			Parameters = _parameters.AsReadOnly();
			Description = description ?? throw new ArgumentNullException(nameof(description));

			// Only the first public instance property with the exact ordinal name is taken; later
			// matches, such as a hidden base property of the same name, are ignored.
			foreach (PropertyInfo propertyInfo in parent.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
				if (string.Equals(propertyInfo.Name, parentPropertyName, StringComparison.Ordinal)
					&& ParentProperty == null)
					ParentProperty = propertyInfo;

			if (ParentProperty == null)
				throw new ArgumentException(
					"No parent property with the given name exists.",
					nameof(parentPropertyName));
		}

		/// <summary>
		/// Disposes the managed and unmanaged resources held by the TAM module component.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Children are disposed before the base class disposes this node.
			if (disposing)
				// Dispose child module components to allow proper decoupling
				foreach (IModuleComponent moduleComponent in Nodes)
					moduleComponent.Dispose();

			base.Dispose(disposing);
		}

		/// <summary>
		/// Occurs when a TAM module component has been changed.
		/// </summary>
		public event EventHandler<ModuleComponentChangedEventArgs> ModuleComponentChanged;

		/// <summary>
		/// Occurs when the activity state of a TAM module component has been changed.
		/// </summary>
		public event EventHandler<ModuleComponentActivityStateChangedEventArgs>
			ModuleComponentActivityStateChanged;

		/// <summary>
		/// Occurs when a parameter of a TAM module component has been successfully applied to its associated registers.
		/// </summary>
		public event EventHandler<ParameterAppliedEventArgs> ParameterApplied;

		#region Properties

		/// <summary>
		/// Gets an enumerable collection of the parameters of this module component.
		/// </summary>
		[Browsable(false)]
		public ReadOnlyCollection<TamComponentParameter> Parameters { get; }

		/// <summary>
		/// Gets a dictionary for quick access to TAM module parameters by their <see cref="TamComponentParameter.Name"/>.
		/// </summary>
		[Browsable(false)]
		public IDictionary<string, TamComponentParameter> ParametersByName { get; } =
			new Dictionary<string, TamComponentParameter>();

		/// <summary>
		/// Gets the description or summary of the TAM module component.
		/// </summary>
		/// <value>
		/// The description.
		/// </value>
		[Category("Characteristics")]
		[Description("The description of the TAM component.")]
		[NonAdvanced]
		public string Description { get; }

		/// <summary>
		/// Gets the parent property backing this TAM module component.
		/// </summary>
		/// <value>
		/// The parent property.
		/// </value>
		[Browsable(false)]
		public PropertyInfo ParentProperty { get; }

		/// <summary>
		/// Gets the root of the register map this module component is using.
		/// </summary>
		/// <value>
		/// The mapped register root.
		/// </value>
		[Browsable(false)]
		public IRegisterComponent MappedRegisterRoot { get; private set; }

		/// <summary>
		/// Gets a value indicating whether the activity state of the TAM module component 
		/// is modified within an update transaction.
		/// </summary>
		/// <value><see langword="true"/> if this instance is in update transaction, otherwise, <see langword="false"/>.</value>
		[Browsable(false)]
		public bool InUpdateTransaction { get; private set; }

		/// <summary>
		/// Indicates whether this module implements a controller.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if this instance provides control logic; otherwise, <see langword="false"/>.
		/// </value>
		[Browsable(false)]
		public virtual bool ProvidesControl => false;

		/// <summary>
		/// Gets the activity state of this TAM module component.
		/// </summary>
		/// <seealso cref="ModuleComponent.ActivityLevel"/>
		[Browsable(false)]
		public ActivityState ActivityState
		{
			get
			{
				// Lets a derived class refresh the state, for example from a register, through
				// Raise before the field is read; the getter can therefore raise
				// ModuleComponentActivityStateChanged.
				OnRetrieveActivityLevel(_activityLevel);
				return _activityState;
			}
		}

		/// <summary>
		/// Gets the activity level of this TAM module component.
		/// </summary>
		/// <seealso cref="ModuleComponent.ActivityState"/>
		[Browsable(false)]
		public int ActivityLevel
		{
			get
			{
				// Same refresh hook as ActivityState, so both getters see the same state.
				OnRetrieveActivityLevel(_activityLevel);
				return _activityLevel;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the module component has to be polled regularly.
		/// </summary>
		/// <value><see langword="true"/> if the module component requires polling; otherwise, <see langword="false"/>.</value>
		[Browsable(false)]
		public virtual bool RequiresPolling => false;

		#endregion Properties

		#region Methods

		/// <summary>
		/// Computes the number of nodes in the tree's hierarchy corresponding to the given <see cref="ActivityState"/>.
		/// </summary>
		/// <param name="activityStateToCount">The <see cref="ActivityState"/> to count.</param>
		/// <param name="countEquals">Equal or different activity states.</param>
		public int CountDescending(ActivityState activityStateToCount, bool countEquals)
		{
			int sum = 0;
			// Compares the match result with countEquals: true counts nodes in the given state,
			// false counts nodes in any other state.
			if (ActivityState == activityStateToCount == countEquals)
				sum++;
			// Assumes every child node is a ModuleComponent; the cast throws otherwise.
			foreach (ModuleComponent child in this)
				sum += child.CountDescending(activityStateToCount, countEquals);
			return sum;
		}

		/// <summary>
		/// Changes state only when the transition table gives a new state or the requested level
		/// differs; the event is raised only if state or level really changed. Example: Active at
		/// level 2, Activate(3) keeps the state, sets level 3 and raises the event.
		/// </summary>
		private ActivityState Raise(ActivityTrigger trigger, int activityLevel)
		{
			if (StateTransitions[(int)_activityState][(int)trigger] != _activityState ||
				activityLevel != _activityLevel)
			{
				// The event is raised inside the lock, so handlers run while this instance is
				// locked.
				lock (this)
				{
					ActivityState oldActivityState = _activityState;
					int oldActivityLevel = _activityLevel;

					_activityState = StateTransitions[(int)_activityState][(int)trigger];
					// A level other than 0 is kept only in the Active state; Lock, Unlock and
					// Inactivate always leave the level at 0.
					if (_activityState == ActivityState.Active)
						_activityLevel = activityLevel;
					else
						_activityLevel = 0;

					if (oldActivityState != _activityState || oldActivityLevel != _activityLevel)
						ModuleComponentActivityStateChanged?.Invoke(this,
							new ModuleComponentActivityStateChangedEventArgs(
								this, _activityState, oldActivityState,
								_activityLevel, oldActivityLevel));
				}
			}

			return _activityState;
		}

		private bool IsApplyAllowed(TamComponentParameter parameter)
		{
			// Both bounds are inclusive. Example: MinLevel 1 and MaxLevel 3 allow levels 1, 2 and
			// 3 but not 0.
			return parameter.MinLevel <= ActivityLevel && ActivityLevel <= parameter.MaxLevel;
		}

		internal void RaiseModuleComponentChangedEvent(TamComponentParameter parameter)
		{
			// With no subscribers nothing is recorded, so a transaction that starts with no
			// handler defers nothing even if one subscribes before EndUpdate.
			if (ModuleComponentChanged != null)
			{
				if (InUpdateTransaction)
				{
					// The first change in a transaction records its parameter; a later change to a
					// different parameter clears it to null; repeat changes to the same one keep
					// it.
					if (!_deferredChangedEvent)
						_deferredChangedEventParameter = parameter;
					else if (!ReferenceEquals(_deferredChangedEventParameter, parameter))
						_deferredChangedEventParameter = null;
					_deferredChangedEvent = true;
				}
				else
					ModuleComponentChanged(this, new ModuleComponentChangedEventArgs(this, parameter));
			}
		}

		/// <summary>
		/// Called when a parameter has been successfully applied to its associated registers.
		/// </summary>
		/// <param name="parameter">
		/// The parameter.
		/// </param>
		/// <param name="appliedValue">
		/// The applied value.
		/// </param>
		protected internal virtual void OnParameterApplied(TamComponentParameter parameter, object appliedValue)
		{
			ParameterApplied?.Invoke(this, new ParameterAppliedEventArgs(this, parameter, appliedValue));
		}

		/// <summary>
		/// Disables all functionality (of a {Fpga|Core}Module, program execution or trajectory
		/// execution) for this { FpgaModule|CoreModule|ProgramExecution|TrajectoryExecution} and all of its child nodes until Unlock() is called.
		/// </summary>
		/// <remarks>
		/// The interface between host computer and device is not disabled, therefore it is still possible to
		/// e.g. read diagnostic values or upload new programs.
		/// </remarks>
		internal ActivityState Lock(bool recurse)
		{
			// Children are locked before this node, so a state event from this node comes after
			// all events from its subtree.
			if (recurse)
				foreach (ModuleComponent child in this)
					child.Lock(recurse);
			return Raise(ActivityTrigger.Lock, 0);
		}

		/// <summary>
		/// Enables functionality (of a {Fpga|Core}Module, program execution or trajectory execution) as inactive.
		/// </summary>
		internal ActivityState Unlock(bool recurse)
		{
			if (recurse)
				foreach (ModuleComponent child in this)
					child.Unlock(recurse);
			return Raise(ActivityTrigger.Unlock, 0);
		}

		/// <summary>
		/// Initializes the TAM component parameters in this module.
		/// </summary>
		/// <param name="mappedRegisterRoot">
		/// The map of registers mapped within the context of this TAM module component.
		/// </param>
		/// <param name="filter">
		/// An optional filter delegate. If it returns <see langword="true"/>, the parameter instance is discarded.
		/// </param>
		protected void InitializeParameters(IRegisterComponent mappedRegisterRoot, Predicate<TamComponentParameter> filter)
		{
			MappedRegisterRoot = mappedRegisterRoot;

			Type type = GetType();
			PropertyInfo[] propertyInfos = type.GetProperties(BindingFlags.Instance | BindingFlags.Public);

			foreach (PropertyInfo propertyInfo in propertyInfos)
			{
				object[] attributes = propertyInfo.GetCustomAttributes(typeof(TamParameterAttribute), true);

				if (attributes.Length == 1)
				{
					string propertyName = propertyInfo.Name;
					// Typed parameters are found by naming convention: a non-public instance field
					// named "_parameter" plus the property name, for example "_parameterSpeed" for
					// property Speed.
					string fieldName = "_parameter" + propertyName;
					var propertyType = propertyInfo.PropertyType;

					FieldInfo parameterField = type.GetField(fieldName, BindingFlags.Instance | BindingFlags.NonPublic);

					// Value-type properties expect TamValParameter<T> and reference-type
					// properties expect TamRefParameter<T>, with T equal to the property type.
					var genericTemplate = propertyType.IsValueType
						? typeof(TamValParameter<>)
						: typeof(TamRefParameter<>);

					var generic = genericTemplate.MakeGenericType(propertyType);

					TamComponentParameter parameter;
					var fieldType = parameterField?.FieldType;
					// A missing field gives a null fieldType, and IsAssignableFrom(null) is false,
					// so properties without a matching field fall back to the user-backed
					// parameter.
					if (!generic.IsAssignableFrom(fieldType))
					{
						parameter = new TamComponentParameter.TamUserBackedParameter(this, propertyInfo);
						if (!parameter.IsObsolete)
						{
							Log.Warn(
								 "Detected previous style component parameter. Consider adding a private field {0} of " +
								 "type Tam{1}Parameter<{2}> in module {3}, and change the property {4} " +
								 "implementation to façade the Value property of the new field.",
								 fieldName,
								 propertyType.IsValueType ? "Val" : "Ref",
								 propertyType.Name,
								 type.Name,
								 propertyName);
						}
					}
					else
					{
						// The first constructor found is used, so a field type must expose exactly
						// one suitable constructor taking the component and the PropertyInfo.
						var ctor = fieldType.GetConstructors(
							BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault();

						// Only derived field types have their constructor checked; the generic
						// base type is assumed to have the expected two-argument constructor.
						if (fieldType != generic)
						{
							// Check for correct derived constructor.
							if (ctor == null || !(ctor.GetParameters() is var ps
							&& ps.Length == 2
							&& typeof(ModuleComponent).IsAssignableFrom(ps[0].ParameterType)
							&& typeof(PropertyInfo).IsAssignableFrom(ps[1].ParameterType)))
								throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture,
									"Constructor of class {0} must have the same signature as its base class.",
									fieldType.AssemblyQualifiedName));
						}

						parameter = (TamComponentParameter)ctor.Invoke(new object[] { this, propertyInfo });
						// The new parameter is stored in the field even if the filter then
						// discards it, so the field is set while the parameter is missing from
						// Parameters and ParametersByName.
						parameterField.SetValue(this, parameter);
					}

					if (filter == null || !filter(parameter))
					{
						_parameters.Add(parameter);
						// Dictionary.Add throws on a duplicate parameter name, and the parameter
						// is already in _parameters by then.
						ParametersByName.Add(parameter.Name, parameter);
					}
				}
			}
		}

		/// <summary>
		/// Initializes the TAM component parameters in this module.
		/// </summary>
		/// <param name="mappedRegisterRoot">
		/// The map of registers mapped within the context of this TAM module component.
		/// </param>
		protected void InitializeParameters(IRegisterComponent mappedRegisterRoot)
		{
			InitializeParameters(mappedRegisterRoot, null);
		}

		/// <summary>
		/// Raises the ModuleComponentChanged event.
		/// </summary>
		protected void RaiseModuleComponentChangedEvent()
		{
			RaiseModuleComponentChangedEvent((TamComponentParameter)null);
		}

		/// <summary>
		/// Raises the ModuleComponentChanged event.
		/// </summary>
		/// <param name="parameterName">
		/// Name of the touched TAM module component parameter.
		/// </param>
		/// <exception cref="ArgumentException">
		/// <paramref name="parameterName"/> does not specify a parameter of this module.
		/// </exception>
		protected void RaiseModuleComponentChangedEvent(string parameterName)
		{
			TamComponentParameter parameter = null;
			// A null or empty name raises the change event with no specific parameter.
			if (!string.IsNullOrEmpty(parameterName))
			{
				if (!ParametersByName.ContainsKey(parameterName))
					throw new ArgumentException("Unknown TAM module component parameter.", nameof(parameterName));
				parameter = ParametersByName[parameterName];
			}
			RaiseModuleComponentChangedEvent(parameter);
		}

		/// <summary>
		/// Enables functionality (of a {Fpga|Core}Module, program execution or trajectory execution) as active.
		/// </summary>
		/// <param name="activityLevel">
		/// Activity level, must be greater zero
		/// </param>
		/// <returns>
		/// State of the { FpgaModule|CoreModule|ProgramExecution|TrajectoryExecution}.
		/// </returns>
		protected ActivityState Activate(int activityLevel)
		{
			// Level 0 is reserved for the non-active states, so an active level starts at 1.
			if (activityLevel < 1)
			{
				throw new ArgumentException("Activity level must be greater than zero", nameof(activityLevel));
			}
			return Raise(ActivityTrigger.Activate, activityLevel);
		}

		/// <summary>
		/// Enables functionality (of a {Fpga|Core}Module, program execution or trajectory execution) as inactive.
		/// </summary>
		/// <returns>
		/// State of the { FpgaModule|CoreModule|ProgramExecution|TrajectoryExecution}.
		/// </returns>
		protected ActivityState Inactivate()
		{
			return Raise(ActivityTrigger.Inactivate, 0);
		}

		/// <summary>
		/// Sets the value of a parameter.
		/// </summary>
		/// <param name="parameterName">
		/// Name of the parameter to be set.
		/// </param>
		/// <param name="value">
		/// The value to be set.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="parameterName"/> is <see langword="null"/>.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// No such parameter found.
		/// </exception>
		protected void SetParameter(string parameterName, object value)
		{
			if (parameterName == null)
				throw new ArgumentNullException(nameof(parameterName));
			if (!ParametersByName.ContainsKey(parameterName))
				throw new ArgumentException("Unknown parameter name.", nameof(parameterName));
			else ParametersByName[parameterName].ValueAsObject = value;
		}

		/// <summary>
		/// Called after successfully applying parameters.
		/// </summary>
		protected virtual void OnApplyParameters()
		{
		}

		/// <summary>
		/// Called before applying parameters in all module components and the module component itself.
		/// Use this to convert derived parameters into their equivalent register values, e.g. converting position dependent
		/// parameters to position independent register values.
		/// </summary>
		protected virtual void OnConvertDerivedParameters()
		{
		}

		/// <summary>
		/// Called from the ActivityState and ActivityLevel property getter to decouple the property
		/// from the backing field, e.g. to implement the property by reading from a register.
		/// Set the derived state and call Raise() with the new value(s).
		/// </summary>
		/// <param name="currentLevel">
		/// Current activity level in respect of the module component hierarchy.
		/// </param>
		protected virtual void OnRetrieveActivityLevel(int currentLevel)
		{
		}

		/// <summary>
		/// Converts all non register related parameters into the representing register values recursively for this module component and all
		/// of its children.
		/// Useful in module test to check the exact allocation of registers.
		/// </summary>
		public virtual void ConvertParameters()
		{
			// Children convert before their parent, so a parent's conversion can rely on its
			// children's converted register values.
			foreach (ModuleComponent child in this)
				child.ConvertParameters();

			OnConvertDerivedParameters();
		}

		/// <summary>
		/// Applies all parameters of this TAM module component, which are modified or idempotent, using the activity 
		/// level of this TAM module component.
		/// </summary>
		/// <param name="force">
		/// <see langword="true"/> to write the parameter to the device even if the candidate
		/// value equals the supposedly applied value, otherwise, <see langword="false"/>.
		/// </param>
		/// <returns>
		/// <see langword="true"/> if no parameter has been written; otherwise, <see langword="false"/>.
		/// </returns>
		public bool ApplyParameters(bool force)
		{
			// Stays true only if neither a child nor any own parameter reports a write; Apply
			// returns true when it wrote.
			bool anyIdempotent = true;

			// Children apply before this node converts and applies its own parameters, so the
			// subtree writes bottom-up.
			foreach (ModuleComponent child in this)
				anyIdempotent &= child.ApplyParameters(force);

			OnConvertDerivedParameters();

			foreach (TamComponentParameter parameter in Parameters)
				anyIdempotent &= !parameter.Apply(force);

			OnApplyParameters();

			return anyIdempotent;
		}

		/// <summary>
		/// Applies all specified parameters of this TAM module component if modified or idempotent at this
		/// activity level.
		/// </summary>
		/// <param name="force"><see langword="true"/> to write the parameter to the device even if the candidate
		/// value equals the supposedly applied value, otherwise, <see langword="false"/>.</param>
		/// <param name="parameters">Names of the parameters to be applied. Names not matching an existing property
		/// raise an exception.</param>
		/// <returns>
		/// <see langword="true"/> if no parameter is modified but one or more parameters have been applied,
		/// otherwise, <see langword="false"/>.
		/// </returns>
		public bool ApplyParameters(bool force, params string[] parameters)
		{
			bool anyTouched = false;

			var modified = new List<TamComponentParameter>();

			foreach (TamComponentParameter parameter in Parameters)
			{
				// A duplicate or unknown name in the list is not counted in modified, so the count
				// check below throws for it.
				if (parameters.Contains(parameter.Name))
				{
					// One parameter outside the allowed level aborts the whole call before
					// anything is written.
					if (IsApplyAllowed(parameter))
						modified.Add(parameter);
					else
						throw new TamException(
							string.Format(
								CultureInfo.InvariantCulture,
								"The parameter \"{0}\" cannot be applied at activity level {1}",
								parameter.Name,
								ActivityLevel));
				}
				else
					anyTouched |= parameter.IsModified;
			}

			// Nothing is applied when any name is unmatched, because this check runs before
			// conversion and writing.
			if (modified.Count < parameters.Length)
				throw new TamException("Not all parameter names found");

			OnConvertDerivedParameters();

			foreach (TamComponentParameter parameter in modified)
				anyTouched |= parameter.Apply(force);

			OnApplyParameters();

			return !anyTouched;
		}

		/// <summary>
		/// Reverts the values of all user modifiable TAM module component parameters to the values
		/// they had for the last time the values were applied.
		/// </summary>
		/// <remarks>
		/// This reverts the state of the parameters as they are applied or saved in the configuration.
		/// </remarks>
		public virtual void Revert()
		{
			// Children revert before this node's own parameters.
			foreach (ModuleComponent child in this)
				child.Revert();
			foreach (TamComponentParameter parameter in Parameters)
				parameter.Revert();
		}

		/// <summary>
		/// Creates a Windows Forms control that is associated with the module and intended to display
		/// or edit module data.
		/// </summary>
		/// <returns>
		/// The Windows Forms control; <see langword="null"/> if this TAM module component provides no GUI.
		/// </returns>
		public virtual Control CreateControl()
		{
			return null;
		}

		/// <summary>
		/// Starts a transaction that encapsulates the process of updating module component parameters.
		/// </summary>
		public void BeginUpdate()
		{
			// Double checked locking antipattern.
			if (!InUpdateTransaction)
				lock (this)
					if (!InUpdateTransaction)
					{
						// A fresh transaction starts with no deferred change, so events from an
						// earlier aborted state cannot carry over.
						_deferredChangedEvent = false;
						_deferredChangedEventParameter = null;
						InUpdateTransaction = true;
					}
		}

		/// <summary>
		/// Stops the transaction that encapsulates the process of updating module component parameters and commits the update.
		/// </summary>
		public void EndUpdate()
		{
			// Nested BeginUpdate calls are not counted: the first EndUpdate closes the transaction
			// and raises the deferred event.
			if (InUpdateTransaction)
				// Double checked locking antipattern.
				lock (this)
					if (InUpdateTransaction)
					{
						// The deferred event is raised inside the lock, before InUpdateTransaction
						// is cleared, so a change made by a handler is deferred again and then
						// dropped.
						if (_deferredChangedEvent && ModuleComponentChanged != null)
							ModuleComponentChanged(
								this,
								new ModuleComponentChangedEventArgs(this, _deferredChangedEventParameter));

						_deferredChangedEvent = false;
						_deferredChangedEventParameter = null;
						InUpdateTransaction = false;
					}
		}

		#endregion Methods

		#region ITamNode implementation

		/// <summary>
		/// Gets the <see cref="ITamDevice"/> the associated <see cref="ITamNode{TParent}"/> belongs to.
		/// </summary>
		/// <value>
		/// The device.
		/// </value>
		[Browsable(false)]
		public ITamDevice Device => ParentNode.Device;

		/// <summary>
		/// Gets a value indicating whether the user can modify the <see cref="ITamNode{TParent}.Name"/> of this TAM module
		/// component.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if the user can modify the name of this TAM module component; otherwise,
		/// <see langword="false"/>.
		/// </value>
		[Browsable(false)]
		public override bool CanEditName => false;

		/// <summary>
		/// Gets or sets the name assigned to this TAM module component.
		/// </summary>
		/// <value>
		/// The name.
		/// </value>
		[ReadOnly(true)]
		public override string Name
		{
			get { return base.Name; }
			set
			{
				if (CanEditName)
					base.Name = value;
				else
					throw new InvalidOperationException("Can't modify the name of this TAM module component.");
			}
		}

		/// <summary>
		/// Gets the index of predefined image.
		/// </summary>
		[Browsable(false)]
		public override TamNodeImage PredefinedImage => TamNodeImage.ModuleComponent;

		///<summary>
		/// Gets the custom image of this node, if there is one.
		///</summary>
		/// <value>
		/// The inline image.
		/// </value>
		[Browsable(false)]
		public override Image CustomImage => null;

		#endregion ITamNode implementation

		#region ITamConfigurableFactory implementation

		/// <summary>
		/// Creates a configuration building block object suitable for serializing and deserializing
		/// this instance of a <see cref="ITamConfigurable"/>.
		/// </summary>
		/// <param name="serializer">
		/// Serializer providing state.
		/// </param>
		/// <returns>
		/// A configuration placeholder compatible with the hosting module.
		/// </returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public override object CreateConfiguration(TamSerializer serializer)
		{
			// The first argument passed is null; the configuration is built only from this
			// instance and the serializer.
			return new Configuration.ModuleComponentConfiguration(null, this, serializer);
		}

		#endregion ITamConfigurableFactory implementation

		///<summary>
		/// Gets the value of a parameter with specified name.
		///</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("Use the conventional field in the concrete module code instead.")]
		protected object GetParameter(string parameterName)
		{
			var parameter = ParametersByName[parameterName];
			// Prefers the last applied value and falls back to the pending value only when no
			// value has been applied; an unknown name throws KeyNotFoundException.
			return parameter.AppliedValueAsObject ?? parameter.ValueAsObject;
		}
	}
}
