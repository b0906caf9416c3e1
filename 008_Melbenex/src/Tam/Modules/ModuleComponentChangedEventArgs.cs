/*
 * Event data that pairs a module component with one of its component parameters.
 */
namespace Melbenex.Tam.Modules {
  using System;

  public class ModuleComponentChangedEventArgs : EventArgs {
    public ModuleComponent Component { get; }
    public TamComponentParameter Parameter { get; }
  }
}
