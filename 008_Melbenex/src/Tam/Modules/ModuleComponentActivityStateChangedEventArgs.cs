/*
 * Event data that carries a module component with its new and previous activity state and activity
 * level.
 */
namespace Melbenex.Tam.Modules {
  using System;

  public class ModuleComponentActivityStateChangedEventArgs : EventArgs{
    public ModuleComponent Component { get; }
    public ActivityState ActivityState { get; }
    public ActivityState OldActivityState { get; }
    public int ActivityLevel { get; }
    public int OldActivityLevel { get; }
  }
}
