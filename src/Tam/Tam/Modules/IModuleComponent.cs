using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace Melbenex.Tam.Modules;

/// <summary>
/// A modular tama device.
/// </summary>
public interface ITamModule
  : IModuleComponent
  , ITamDeviceComponent {
  ///<summary>Gets the module information.</summary>
  new TamModuleInfo Info { get; }
}

/// <summary>
/// Defines the fundamental properties of a module component.
/// </summary>
public interface IModuleComponent
  : ITamNodeComposite<IModuleComponentParent, IModuleComponent>
  , IModuleComponentParent
  , IDisposable {
  /// <summary>
  /// Occurs when the configuration of a children on nth-level changes. This is not the same as
  /// the generic <see cref="ITamNodeComposite.NodesChanging"/> event.
  /// </summary>
  event EventHandler<ModuleComponentChangedEventArgs> ModuleComponentChanged;

  /// <summary>
  /// Occurs when the activity state of a module component changes.
  /// </summary>
  event EventHandler<ModuleComponentActivityStateChangedEventArgs> ModuleComponentActivityStateChanged;

  /// <summary>
  /// Occurs when the <see cref="ApplyParameters(bool)"/> method has applied a parameter.
  /// </summary>
  event EventHandler<ParameterAppliedEventArgs> ParameterApplied;

  /// <summary>
  /// Gets an enumeration of user configurable parameters.
  /// </summary>
  ReadOnlyCollection<TamComponentParameter> Parameters { get; }

  /// <summary>
  /// Gets the description of the module.
  /// </summary>
  string Description { get; }

  /// <summary>
  /// Gets a value indicating whether a modifying transaction is in progress. When a transaction is
  /// in progress property changes do not cause an update. After the transaction has ended
  /// (see <see cref="EndUpdate"/>), property values that have changed notify their observes,
  /// starting with this.
  /// </summary>
  bool InUpdateTransaction { get; }

  /// <summary>
  /// Gets a value indicating whether this module provides control functionality.
  /// </summary>
  bool ProvidesControl { get; }

  /// <summary>
  /// Gets the activity state of this module component.
  /// <para>
  /// <see cref="ActivityState.Inactive"/> denotes a module component that is in a basic state. The node such a component is
  /// controlling doesn't exist or holds unknown data.
  /// <see cref="ActivityState.Inactive"/>Module components that are in this state cannot become locked, since they are not
  /// active yet.
  /// Inactive module components will not contribute any register values to their module.
  /// </para><para>
  /// <see cref="ActivityState.Active"/> denotes a module component that is active and owns the node correctly.
  /// A component at this point might become locked depending on its configuration.
  /// Active module components will contribute register values to their module when <see cref="RestoreRegisterValues"/> is called.
  /// </para><para>
  /// <see cref="ActivityState.Locked"/> denotes a module component that is active as well. However, contrary to Active this component will not
  /// be deactivated when its parameters are being changed.
  /// Locked components commonly refer to other components and their nodes.
  /// Locked module components will contribute register values to their module when <see cref="RestoreRegisterValues"/> is called.
  /// </para>
  /// </summary>
  ActivityState ActivityState { get; }

  /// <summary>
  /// <para>
  /// An integer number that represents the indentation level of this module component inside the tree.
  /// The higher the number the more indented this module component is.
  /// </para>
  /// <para>
  /// The topmost component or module will always have the activity level <c>0</c>.
  /// To determine what the effective activity state is for u component, use <see cref="CountDescending"/> and combine this with the <see cref="ActivityState"/> property of this instance.
  /// </para>
  /// </summary>
  int ActivityLevel { get; }

  /// <summary>
  /// Gets a value indicating whether this module requires to be polled periodically for the correct computation of register values.
  /// </summary>
  bool RequiresPolling { get; }

  /// <summary>
  /// Counts all module component descendants, including this one, that have a specific activity state.
  /// </summary>
  /// <param name="activityStateToCount">The state to count.</param>
  /// <param name="countEquals">
  /// Yes, to count only all descendants, including this one,
  /// that have exactly the specified state. No, to count all states that are above
  /// and including the specified state.
  /// </param>
  /// <returns>The number of module component descendants, including this one, with the arguments specified state.</returns>
  int CountDescending(ActivityState activityStateToCount, bool countEquals);

  /// <summary>
  /// Applies this module component's collection of <see cref="Parameters"/> to the <see cref="Register"/>.
  /// <para>Parameters that do not conform to a valid state will not be applied.</para>
  /// <para>The list of <see cref="Parameters"/> is determined by each modules' type.</para>
  /// </summary>
  /// <param name="force">
  /// Yes, to apply this module component's collection of <see cref="Parameters"/> to the register and above,
  /// even if parameters that are attached to this module component have not been changed since the last
  /// update transaction.
  /// No if only parameters that have changed since the last action are applied.
  /// Note that <see cref="TamRegisterParameter"/>s that are defined
  /// in this module are applied if and only if they have been changed since the last update transaction,
  /// regardless of the value of this argument.
  /// </param>
  /// <returns>
  /// <see langword="true"/> if at least one register has changed; <see langword="false"/>
  /// if no register was changed.
  /// </returns>
  bool ApplyParameters(bool force);

  /// <summary>
  /// Applies this module component's collection of <see cref="Parameters"/> whose name is given
  /// to the <see cref="Register"/>.
  /// <para>Parameters that do not conform to a valid state will not be applied.</para>
  /// <para>The list of <see cref="Parameters"/> is determined by each modules' type.</para>
  /// </summary>
  /// <param name="force">
  /// Yes, to apply all the listed <see cref="Parameters">parameters</see> to the register and above,
  /// even if those parameters have not been changed since the last update transaction.
  /// No if only parameters that have changed since the last action are applied.
  /// Note that <see cref="TamRegisterParameter"/>s that are defined
  /// in this module are applied if and only if they have been changed since the last update transaction,
  /// regardless of the value of this argument.
  /// </param>
  /// <param name="parameters">
  /// The names of the parameters. You can concatenate the parameter name and its value with
  /// <see cref="TamComponentParameter.Separator"/>. Note that neither the name nor the value
  /// must be enclosed in quotes.
  /// </param>
  /// <returns>
  /// <see langword="true"/> if at least one register has changed; <see langword="false"/>
  /// if no register was changed.
  /// </returns>
  bool ApplyParameters(bool force, params string[] parameters);

  /// <summary>
  /// Replaces components of this and all children nodes with currently
  /// downloaded ones. All pending changes are discarded.
  /// </summary>
  /// <remarks>
  /// <para>This method is part of the TAM API level 2.2.</para>
  /// </remarks>
  void Revert();

  /// <summary>
  /// Creates a <see cref="Control"/> that allows for users to view and set configuration
  /// parameters. The return value is <see langword="null"/> if the implementer didn't override this method.
  /// </summary>
  /// <returns>
  /// A <see cref="Control"/> that views and modifies the module component or <see langword="null"/>.
  /// </returns>
  Control? CreateControl();

  /// <summary>
  /// Starts a transaction that delays notification of parameter changes until <see cref="EndUpdate"/> is called.
  /// </summary>
  void BeginUpdate();

  /// <summary>
  /// Ends an update transaction and notifies the enclosing module.
  /// </summary>
  void EndUpdate();
}

/// <summary>
/// Presents the functionality of an object that is able to host children of the TAM module composite
/// node.
/// </summary>
public interface IModuleComponentParent : ITamNodeComposite {
  /// <summary>
  /// Gets the device that contains this list of components or <see langword="null"/> if this list is not associated 
  /// with a device.
  /// </summary>
  /// <remarks>This property is part of the TAM API level 3.1.</remarks>
  [EditorBrowsable(EditorBrowsableState.Advanced)]
  ITamDevice? Device { get; }
}
