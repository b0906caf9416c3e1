namespace Melbenex.Acquisitions {
  using System;
  using System.Diagnostics.CodeAnalysis;
  using System.ComponentModel;

  /// <summary>A delegate method to be called upon acquisition termination.</summary>
	[Obsolete("Use the AcquireFuture delegate instead.")]
	[EditorBrowsable(EditorBrowsableState.Never)]
  public delegate void AcquireContinuation(AcquisitionException failure);

  /// <summary>A delegate method to be called upon acquire events.</summary>
	public delegate void AcquireFuture(bool hasMore, AcquisitionException failure);

	/// <summary>Represents an acquisition.</summary>
	public interface IAcquisition : IDisposable {
		/// <summary>Starts an acquisition and waits until it completes or times out.</summary>
		/// <remarks>This method must not be called concurrently with the <see cref="Disable"/> method.</remarks>
		/// <param name="duration">
		/// To wait indefinitely, specify a value of <see cref="TimeSpan.Zero"/> on this parameter.
		/// </param>
		/// <returns><see langword="true"/> if the acquisition completes properly; <see langword="false"/> if a timeout occurs.</returns>
		/// <exception cref="AcquisitionException">The acquisition fails.</exception>
		bool Acquire(TimeSpan duration);
		/// <summary>Aborts an acquisition.</summary>
		/// <remarks>This method can be called concurrently with the <see cref="Acquire"/> and <see cref="Dispose"/> methods.</remarks>
		void Disable();
  }

	/// <summary>Represents a time series variable with units.</summary>
	public interface IVariable : IVariableSegment {
		/// <summary>Gets the info.</summary>
		IVariableInfo Info { get; }
	}

  /// <summary>Represents a variable info.</summary>
  public interface IVariableInfo {
		/// <summary>Gets the name.</summary>
		/// <remarks>Generally a <see cref="String"/>; otherwise an <see cref="IRegisterName"/>.</remarks>
    object Name { get; }
		/// <summary>Gets the unit.</summary>
		object Unit { get; }
		/// <summary>Gets the address.</summary>
		Uri Address { get; }
	}

	/// <summary>
	/// Represents a fragment of a variable of a specific length and 
	/// having a start time, a sampling time and a read only collection of values.
	/// </summary>
	public interface IVariableSegment : Collections.IReadOnlyCollection {
		/// <summary>
		/// Gets the sampling time.
		/// </summary>
		/// <value>
		/// The sampling time.
		/// </value>
		TimeSpan SamplingTime { get; }

		/// <summary>Gets the start time.</summary>
		/// <value>The start time.</value>
		DateTime StartTime { get; }
	}
}
