using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Melbenex.Tam;

/// <summary>
/// Enumerates the kinds of register layout versions that exist.
/// </summary>
public enum LayoutType {
  /// <summary>
  /// Classic register layout.
  /// </summary>
  Register,
}

/// <summary>
/// Defines an attribute that names the type of a factory producing an object which describes a layout.
/// </summary>
/// <devdoc>
/// IMPORTANT: These types must not be declared abstract as required by the
/// <a href="https://msdn.microsoft.com/en-us/library/y1903kx5.aspx">Security Attribute Inheritance Rules</a>.
/// </devdoc>
public interface ILayoutFactoryAttribute {
  /// <summary>Gets the type of the factory that can produce an object describing the layout.</summary>
  Type FactoryType { get; }
}
