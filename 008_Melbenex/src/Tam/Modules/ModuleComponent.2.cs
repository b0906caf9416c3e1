using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.Modules.Configuration;
using System.Linq;

namespace Melbenex.Tam.Modules {
    /// <summary>
    /// Base class for and sub-components of TAM modules. I.e., representatives of physical units of a module.
    /// </summary>
    /// <remarks><para>Implements a parameter facility that allows for declarative and asynchronous module (component) activation and inactivation.
    /// Specific parameters are defined and initialized through <see cref="InitializeParameters(Melbenex.Tam.Registers.IRegisterComponent,System.Predicate{TamComponentParameter})"/>
    /// by the derived components, typically in the constructor. One or more of them are also decorated with <see cref="ModuleComponentParentAttribute"/>.</para>
    /// <para>By assigning a non-default value to one of the parent-decorated parameters, a component assigns itself into a "parent component" slot of the module's component tree hierarchy.
    /// This assignment is what happens effectively when a declarative parameter is applied (with a value different from its default).
    /// (And conversely, the component is instantiated and available to the module until then.)
    /// An assignment or manipulation of a component object itself (through a field or property, directly) does not assign or de-assign a module component into/from the parent/child tree.
    /// There is no other way to change a module's tree structure, other than applying parameters.</para></remarks>
    public abstract partial class ModuleComponent : TamNodeComposite<IModuleComponentParent, IModuleComponent>, IModuleComponent {
        #region Disposal

        // Releases the parameter lookup table.
        protected override void Dispose(bool disposing) {
            // The lookup is cleared and dropped only on explicit disposal; later parameter access
            // sees it as null.
            if (disposing && parametersByName != null) {
                parametersByName.Clear();
                parametersByName = null;
            }
            base.Dispose(disposing);
        }
        #endregion // Disposal

        #region Events

        /// <summary>
        /// Occurs when a parameter of this component changed.
        /// </summary>
        public event EventHandler<ModuleComponentChangedEventArgs> ModuleComponentChanged;

        /// <summary>
        /// Occurs when the activity state of this component changed.
        /// </summary>
        public event EventHandler<ModuleComponentActivityStateChangedEventArgs> ModuleComponentActivityStateChanged;

        /// <summary>
        /// Occurs when a parameter of this component was applied.
        /// </summary>
        public event EventHandler<ParameterAppliedEventArgs> ParameterApplied;

        #endregion // Events

        #region Properties

        // Hides the IModuleComponent.ParentProperty for browsing reasons (hide unnecessary info).
        [Browsable(false)]
        public PropertyInfo ParentProperty => base.ParentProperty;

        // Overrides the IModuleComponent.ParametersByName for browsing reasons (hide unnecessary info).
        [Browsable(false)]
        public IDictionary<string, TamComponentParameter> ParametersByName => parametersByName;

        // See IModuleComponent.MappedRegisterRoot.
        /// <summary>
        /// Type casted <see cref="IModuleComponent.MappedRegisterRoot"/>.
        /// </summary>
        [Browsable(false)]
        public IRegisterComponent MappedRegisterRoot => (IRegisterComponent)mappedRegisterRoot;

        #endregion

        #region Activity handling

        // See IModuleComponent.ConvertParameters.
        /// <summary>
        /// Refreshes read-only "derived" parameters from modifyable "primitive" parameters.
        /// </summary>
        /// <remarks>Invokes <see cref="OnConvertDerivedParameters"/> to perform the derived parameters conversion. Raises the
        /// <see cref="ModuleComponentChanged"/> event for any changed derived parameter.</remarks>
        public virtual void ConvertParameters() {
            // Derived parameters are converted under the parameter table lock, and then children
            // are asked to convert theirs.
            if (parametersByName != null)
                lock (parametersByName)
                    OnConvertDerivedParameters();
            // Propagate to the children.
            if (Children != null)
                lock (Children) foreach (var child in Children) child.RequestDerivedParametersConversion();
        }

        // Routes any change of a module component parameter value to the underlying implementation.
        internal void RaiseModuleComponentChangedEvent(TamComponentParameter parameter) {
            OnModuleComponentChanged(this, parameter);
        }

        protected internal virtual void OnParameterApplied(TamComponentParameter parameter, object appliedValue) { }

        /// <summary>
        /// Raises the <see cref="ModuleComponentChanged"/> event if any module component parameter changed and propagates the notification bottom-up.
        /// </summary>
        /// <param name="sender">The object, from which the change notification originated. May be <b>null</b>.</param>
        /// <param name="parameter">The changed parameter.</param>
        void OnModuleComponentChanged(object sender, TamComponentParameter parameter) {
            if (ModuleComponentChanged != null)
                ModuleComponentChanged(sender, new ModuleComponentChangedEventArgs((IModuleComponent)sender, parameter));
            // Change notifications bubble to the parent so ancestors see changes made in
            // subcomponents.
            if (Parent != null) Parent.RouteModuleComponentChangedEvent(this);
        }

        internal ActivityState Lock(bool recurse) {
            // The lock count rises even when recursion is off, so the initialization phase can
            // lock without touching children.
            LockCount += 1;
            // Avoid recursion in initialization phase.
            if (recurse) {
                // Activity level must be at least one
                // Upon unlocking 0-priority when already inactive, mark this node as locked again.
                var becameActive = LockCount == 1 && ActivityLevel == 0 && (ActivityLevel += 1) > 0;

                if (becameActive) {
                    foreach (var child in this)
                        ((ModuleComponent)child).Lock(true);
                }
            }
            // Invariant: locked-inactive exactly when the lock count is positive, active exactly
            // when it is 0.
            Debug.Assert(ActivityState == ActivityState.LockedInactive && LockCount > 0 || ActivityState == ActivityState.Active && LockCount == 0);
            return ActivityState;
        }

        internal ActivityState Unlock(bool recurse) {
            // Calls must be balanced with Lock; unlocking at a count of 0 breaks the invariant.
            Debug.Assert(LockCount > 0);
            LockCount -= 1;
            // Only the last unlock lowers the activity level, and only a drop to 0 unlocks the
            // children.
            if (recurse && LockCount == 0) {
                // When inactive, reduce levels to enough for one lock.
                // Such that if any is unlocked, it becomes active.
                var becameInactive = ActivityLevel > 0 && (ActivityLevel -= 1) == 0;
                if (becameInactive) {
                    foreach (var child in this)
                        ((ModuleComponent)child).Unlock(true);
                }
            }
            Debug.Assert(ActivityState == ActivityState.Active && LockCount == 0 || ActivityState == ActivityState.LockedInactive && LockCount > 0);
            return ActivityState;
        }
        #endregion // Activity handling

        #region Initialization / Construction / Instantiation

        // See ModuleComponent.InitializeParameters.
        /// <summary>
        /// Initializes the parameters of the component.
        /// </summary>
        /// <param name="mappedRegisterRoot">A register container that will be passed to <see cref="TamComponentParameter.MapParameter"/>.</param>
        /// <param name="filter">
        /// The filter predicate to restrict the retrieved subset (may be <b>null</b> for no restriction).
        /// The predicate parameter is the instance of the class derived from TamComponentParameter to be checked for criteria.</param>
        /// <remarks>For any parameter found in the instantiating class that is a) not initialized as a public <see cref="TamComponentParameter"/> field and b) passes the filter (if any),
        /// a initialization handling will be prepared:
        /// <list type="number">
        /// <item>If no field with the same name exists, the parameter will be referenced as a public field.</item>
        /// <item>If the parameter is decorated with <see cref="ModuleComponentParentAttribute"/>, all assignments to its value will lead to a re-handling of the parent.</item>
        /// <item>The parameter will be registered in the <see cref="ParametersByName"/> lookup table.</item>
        /// <item>All parameters applied through (through any of <see cref="ApplyParameters(bool)"/> or <see cref="ApplyParameters(bool, string[])"/>)
        /// to the instance will lead to invocation of <see cref="OnApplyParameters"/>.</item>
        /// <item>Any activity level narration on the parameter will lead to invocation of <see cref="OnRetrieveActivityLevel"/>.</item>
        /// <item>Any local change notification of the parameter will lead to a re-handling of all other parameters.</item></list>
        /// <para>The instantiating class must (post)-initialize all assigned or not assigned and not unfiltered
        /// fields and properties that are of type ModuleComponentParameter-derived (e.g., <see cref="TamAutoProperty{T}"/>) anyway, because their reference will be
        /// leaked otherwise and further activity will not be notified to the instantiator.</para>
        /// </remarks>
        protected void InitializeParameters(IRegisterComponent mappedRegisterRoot, Predicate<TamComponentParameter> filter) {
            // The register root is stored first because ApplyParameters locks on it.
            this.mappedRegisterRoot = mappedRegisterRoot;
            // Satisfy ModuleComponent.Info.Equals assumption, that all params are initialized in the instance ctor.
            var fieldInfos = GetType().GetFields(BindingFlags.Instance | BindingFlags.Public);
            var propertyInfos = from prop in GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public)
                                where prop.CanRead && prop.CanWrite && (prop.PropertyType.GetTypeInfo().IsSubclassOf(typeof(TamComponentParameter)) || IsConstant(prop.GetIndexParameters(), fieldInfos, prop))
                                select prop;
            // Create parameters on the fields and properties.
            var parametersByName = this.parametersByName = new ModuleComponentParameterCollection(this);
            // Each parameter is reported as applied with its user input value before it is
            // registered; a duplicate name throws from Add.
            Lock(null, fieldInfos, p => {
                if (filter != null && !filter(p)) return;
                OnParameterApplied(p, p.UserInputValue);
                parametersByName.Add(p.Name, p);
            });
            Lock(null, propertyInfos, p => {
                if (filter != null && !filter(p)) return;
                OnParameterApplied(p, p.UserInputValue);
                parametersByName.Add(p.Name, p);
            });
        }

        /// <summary>
        /// Initializes all the parameters of the component.
        /// </summary>
        protected void InitializeParameters(IRegisterComponent mappedRegisterRoot) => InitializeParameters(mappedRegisterRoot, null);

        /// <summary>
        /// Raises a full configuration changed event (i.e., changing this component).
        /// </summary>
        protected void RaiseModuleComponentChangedEvent() { OnModuleComponentChanged(this, null); }

        /// <summary>
        /// Raises the change event for the component's parameter with the specified name.
        /// </summary>
        protected void RaiseModuleComponentChangedEvent(string parameterName) {
            // packed as TamParameter instead of passing values from TamProperty.Value to have access to the type etc.
            var parameter = parametersByName[parameterName];
            // An unknown name throws from the table lookup before any event is raised.
            OnModuleComponentChanged(this, parameter);
        }

        #endregion // Initialization / Construction

        // Retrieves the information regarding the component's ability to become (or to stay) active, i.e. the minimum activity
        // required to allow for achieving the status.
        // The module cannot always (or unconditionally) be activated by its containing components. If the specified activity level is too high, the module must refuse to assume
        // this activity level and should instead maximize its activity. The module must overwrite the given current level with the real activity level.
        protected virtual void OnRetrieveActivityLevel(int currentLevel) { }

        #region Activation

        /// <summary>
        /// Counts the children for the specified state in requested order (ascending/descending).
        /// </summary>
        /// <param name="activityStateToCount">The activity state to be counted as the ascending order is assumed (i.e., the inverted switch below).</param>
        /// <param name="countEquals">Indicates that children in exactly the specified state are counted as well, i.e. ">=" ordering as opposed to ">".</param>
        /// <returns>The number of matching children.</returns>
        public int CountDescending(ActivityState activityStateToCount, bool countEquals) {
            int result = 0;
            // Depends on the numeric order of ActivityState values; with countEquals, the
            // requested state is counted as well.
            foreach (var child in this)
                if (((int)child.ActivityState > (int)activityStateToCount) || (countEquals && (int)child.ActivityState == (int)activityStateToCount))
                    ++result;

            return result;
        }

        /// <summary>
        /// Activates the module component.
        /// </summary>
        protected ActivityState Activate(int activityLevel) {
            return ((IModuleComponent)this).Activate(activityLevel);
        }

        /// <summary>
        /// Inactivates the module component.
        /// </summary>
        protected ActivityState Inactivate() { return ((IModuleComponent)this).Inactivate(); }

        #endregion // Activation

        #region Parameters (including manual application)

        // See IModuleComponent.ApplyParameters.
        /// <summary>
        /// Applies parameters that are still unapplied (force=false) or all parameters (force=true).
        /// </summary>
        /// <param name="force">If true, re-assignes all parameters to the view, else just unapplied parameters.
        /// In either case, <see cref="OnApplyParameters"/> will be called to perform the actual (implementation-specific) application.</param>
        /// <returns>True if at least one parameter forced (re-)assignment, false if no change was forced, but k.o. criteria are allowed for subsequent processing.</returns>
        public bool ApplyParameters(bool force) {
            // The individual parameters are applied before OnApplyParameters, as in the other
            // overload; the result is true if any Apply returned non-null.
            bool result = parametersByName == null ? false : (from param in parametersByName.Values where !param.Applied || force select param).Count(param => param.Apply(this, force) != null) > 0;
            // Application is serialized on the register root, so several components sharing one
            // root do not apply at the same time.
            if (parametersByName != null)
                lock (mappedRegisterRoot ?? (object)parametersByName)
                    OnApplyParameters(); // Propagation to children is handled on OnModuleComponentChanged, which is raised by Apply().
            return result;
        }

        // See IModuleComponent.ApplyParameters.
        /// <summary>
        /// Applies the specified parameters (force=true) or a subset of parameters (force=false).
        /// </summary>
        /// <param name="parameters">The parameter names (as the original fields are not exposed) of parameters to apply.</param>
        /// <param name="force">If true, re-assignes all parameters to the view, else just unapplied parameters.
        /// In either case, <see cref="OnApplyParameters"/> will be called to perform the actual (implementation-specific) application.</param>
        public bool ApplyParameters(bool force, params string[] parameters) {
            bool result = false;
            // Unknown names are ignored; requires the parameter table to exist, or it throws.
            foreach (var p in from string name in parameters where parametersByName.ContainsKey(name) where !parametersByName[name].Applied || force select parametersByName[name])
                result |= p.Apply(this, force) != null;

            // The component's own application runs only when at least one name was given.
            if (parameters.Length > 0) // Equivalent to parent.ApplyParameters(...)
                lock (mappedRegisterRoot) {
                    Debug.Assert(mappedRegisterRoot != null ? true : parent == null, ToString());
                    OnApplyParameters();
                }

            return result;
        }

        // Asserts the parameter its default value.
        /// <summary>
        /// Abstract/virtual method that defines behavior of reverting a module component to factory settings.
        /// </summary>
        /// <remarks>For adjusting the implementation to client-specific behavior (e.g., wheel diameter and such) you must
        /// consider overriding the method in derived classes. Since parameter initialization is invoked through a private constructor.</remarks>
        public virtual void Revert() {
            OnRevert();
        }

        /// <summary>
        /// Starts an update transaction on the module component.
        /// </summary>
        public void BeginUpdate() { ((IModuleComponent)this).BeginUpdate(); }

        /// <summary>
        /// Ends the update transaction on the module component. A <see cref="ModuleComponentChanged"/> on this component will be raised.
        /// </summary>
        public void EndUpdate() { ((IModuleComponent)this).EndUpdate(); }
        #endregion // Parameters
        #region ITamNode members
        #region Properties
        /// <summary>
        /// Returns the TAM device of the node.
        /// </summary>
        [Browsable(false)]
        public ITamDevice Device => ((TamNode)GetRoot()).Device;

        /// <summary>
        /// Indicates whether the TAM module component name can be edited.
        /// </summary>
        [Browsable(false)]
        public override bool CanEditName => false;

        /// <summary>
        /// Gets/sets the name of the TAM component.
        /// </summary>
        [ReadOnly(true)]
        public override string Name {
            get { return base.Name; }
            set { base.Name = value; }
        }

        /// <summary>
        /// Returns a predefined image for this TAM component.
        /// </summary>
        [Browsable(false)]
        public override TamNodeImage PredefinedImage => TamNodeImage.SquareYellow;

        /// <summary>
        /// Returns the component's custom image, or null.
        /// </summary>
        [Browsable(false)]
        public override Image CustomImage => base.CustomImage;
        #endregion // Properties

        /// <summary>
        /// Creates and returns an object that should be marked <see cref="System.Xml.Serialization.XmlElementAttribute"/> containing its current state.
        /// </summary>
        /// <param name="serializer">The serializer to be used to create the object.</param>
        /// <returns>The created configuration.</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public override object CreateConfiguration(TamSerializer serializer) => new ModuleComponentConfiguration(this, serializer);
        #endregion // ITamNode members

        /// <summary>
        /// Gets the a <paramref name="parameterName"/>'s current value or throws an exception it that parameter does not exist.
        /// </summary>
        /// <param name="parameterName">The parameterName or an already retrieved parameter name (see remarks).</param>
        /// <returns>The value of the parameter.</returns>
        /// <exception cref="ArgumentException">The component does not support parameters.</exception>
        /// <remarks>If the parameter name is available as the name of a constant, this constant can be passed as well (for performance reasons).</remarks>
        [Obsolete("Use the conventional field in the concrete module code instead.", false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected object GetParameter(string parameterName) {
            if (parametersByName != null) {
                var p = parametersByName[parameterName];
                return p.GetParameter();
            }
            // Only reached when the parameter table is null, that is, before initialization or
            // after disposal.
            throw new ArgumentException("Module component " + Name + " of " + GetType().Name + " does not support parameters.", nameof(parameterName));
        }
    }
}
