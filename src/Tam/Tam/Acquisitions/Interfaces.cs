using System;
using System.Collections.Generic;
using System.ComponentModel;
using Melbenex.Acquisitions;
using Melbenex.Tam.Subscriptions;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Acquisitions;

/// <summary>
/// Defines the fundamental properties of a TAM data acquisition.
/// </summary>
/// <remarks>
/// <para>TAM data acquisition objects are commonly not created on client side as they are tied to
/// a particular TAM system at construction. An appropriate value of this type can be obtained from
/// a <see cref="TamSystem"/> using the <see cref="TamSystem.CreateTamAcquisition()"/> method.</para>
/// </remarks>
public interface ITamAcquisition
  : IAcquisition<ITamVariable>
  , IReadOnlyList<ITamVariable>
  , IDisposable {
  /// <summary>
  /// Gets the clock object.
  /// </summary>
  ITamClock Clock { get; }

  /// <summary>
  /// Records data for the duration specified and using the given trigger condition.
  /// </summary>
  /// <exception cref="ArgumentNullException"><paramref name="trigger"/> is <see langword="null"/>. Use <see cref="TimeCondition"/> instead.</exception>
  bool Acquire(TimeSpan duration, ITamTrigger trigger);
}

/// <summary>
/// Defines the fundamental properties of a TAM clock.
/// </summary>
///
/// <remarks>
/// <para>Generally, clients are not expected to implement this interface because they are provided by each TAM
/// transport implementation.</para>
/// </remarks>
public interface ITamClock {
  /// <summary>
  /// Gets the duration of one time unit (aka P<sub>MC</sub>).
  /// </summary>
  TimeSpan TickTime { get; }

  /// <summary>
  /// Converts the time stamp to the corresponding time value as used in bus transactions.
  /// </summary>
  /// <param name="dateTime">The UTC time stamp to convert.</param>
  /// <returns>The corresponding TAM time stamp.</returns>
  /// <exception cref="TamException">The time stamp <paramref name="dateTime"/> cannot be converted.</exception>
  Timestamp GetTriaLinkTime(DateTime dateTime);
}

/// <summary>
/// Defines the properties of a trigger condition.
/// <para>Implementers must ensure that a value type can be created by calling the native constructor.</para>
/// </summary>
/// <devdoc>
/// IMPORTANT: These types must not be declared abstract as required by the
/// <a href="https://msdn.microsoft.com/en-us/library/y1903kx5.aspx">Security Attribute Inheritance Rules</a>.
/// </devdoc>
/// <remarks>
/// <para>Generally, clients are not expected to implement this interface because they are provided by each TAM
/// transport implementation.</para>
/// <para>This interface is part of the TAM API level 2.2.</para>
/// </remarks>
public interface ITamTrigger {
  /// <summary>
  /// Gets the source.
  /// </summary>
  ISubscribable Source { get; }

  /// <summary>
  /// Gets the kind of the trigger condition.
  /// </summary>
  PublicationCommand Kind { get; }

  /// <summary>
  /// Gets the value which causes a trigger condition if reached.
  /// </summary>
  TamValue32 LevelOrEpsilon { get; }

  /// <summary>
  /// Gets the duration until the trigger condition is auto-stimulated if not stimulated earlier by explicit call.
  /// </summary>
  TimeSpan Timeout { get; }

  /// <summary>
  /// Stimulates the source.
  /// </summary>
  void Stimulate();
}

/// <summary>
/// Represents a method that is called when an acquisition should be triggered.
/// </summary>
public delegate void Stimulus();
