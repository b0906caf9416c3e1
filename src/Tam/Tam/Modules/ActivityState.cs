namespace Melbenex.Tam.Modules;

/// <summary>
/// Represents the activity state of a module component.
/// Each module component implements its own logic when switching from one state to an-
/// other. These state changes influence all module components in the path from the root
/// module to the module component by increasing or decreasing their activity level.
/// </summary>
public enum ActivityState {
  /// <summary>
  /// Represents a module component that is not active.
  /// </summary>
  Inactive,

  /// <summary>
  /// Represents a module component that is active, but is not locked. This means
  /// that if currently active, the module component can be deactivated by changing
  /// its configuration.
  /// </summary>
  Active,

  /// <summary>
  /// Represents a module component that is active and is locked. This means that the
  /// configuration of the module component cannot be changed to deactivate this
  /// module component.
  /// Module components can only be locked if at least on other module component is in
  /// the <see cref="Active"/> state.
  /// </summary>
  Locked
}
