using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using Melbenex.TriaLink.Adapter.Serial;

namespace Melbenex.TriaLink.Adapter.Simulation {

	/// <summary>A TriaLink adapter which can be connected to a virtual drive.</summary>
	public class SimulatedTriaLinkAdapter : ITriaLinkAdapter, IDisposable {
		SimulatedTriaLinkAdapter(TriaLinkRole role, params SimulatedTriaLink[] triaLinks) {
			if (triaLinks is null)
				throw new ArgumentNullException(nameof(triaLinks));
			Role = role;
			// The array is wrapped, not copied, so later changes to the caller's array elements
			// show through Links.
			Links = new ReadOnlyCollection<ITriaLink>(triaLinks);
		}

		/// <param name="role">The role of this TriaLink device in the TriaLink network.</param>
		/// <param name="triaLinks">The simulated TriaLinks to add. They share the same host memory.</param>
		public static SimulatedTriaLinkAdapter Create(TriaLinkRole role, params SimulatedTriaLink[] triaLinks) {
			// Unlike the constructor, a null array gives null rather than an exception.
			if (triaLinks is null)
				return null;

			var adapter = new SimulatedTriaLinkAdapter(role, triaLinks);
			// Each link gets a back reference to its adapter, which is why creation goes through
			// this factory rather than the constructor.
			foreach (var triaLink in triaLinks)
				triaLink.Adapter = adapter;
			return adapter;
		}

		/// <summary>Cleans up associated system resources.</summary>
		/// <remarks>
		/// This method calls the virtual method <see cref="Dispose(bool)"/> setting the disposing
		/// parameter to <value>true</value>. Derived classes should generally override the former.
		/// </remarks>
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.</summary>
		/// <param name="disposing">If and only if true, also managed resources are freed.</param>
		/// <remarks>
		/// <list type="bullet">
		/// <item>
		///		<term>Disposing<value>==true</value></term>
		///		<description>Method has been called directly or indirectly by a user's code. Managed and unmanaged resources can be disposed.</description>
		/// </item><item>
		///		<term>Disposing<value>==false</value></term>
		///		<description>Method has been called by the runtime from inside the finalizer and only unmanaged resources can be disposed.</description>
		/// </item>
		/// </list>
		/// </remarks>
		protected virtual void Dispose(bool disposing) {
			if (_disposed)
				return;
			// The finally block marks the adapter disposed even if disposing a link or an event
			// handler throws, so a second Dispose does nothing.
			try {
				if (disposing)
					OnDisposed();
			} finally {
				_disposed = true;
			}
		}

		void OnDisposed() {
			foreach (var triaLink in Links)
				triaLink.Dispose();
			Disposed?.Invoke(this, EventArgs.Empty);
		}

		#region Public interface
		/// <summary>Gets the version of the FPGA firmware used by this <see cref="ITriaLinkAdapter"/>.</summary>
		/// <value>The version of the FPGA firmware used by this <see cref="ITriaLinkAdapter"/>.</value>
		/// <remarks>This property is deprecated. Instead use the corresponding <see cref="Drive"/>.<see cref="ITriaLink">FirmwareId</see> property.</remarks>
		public static uint FpgaFirmwareId => uint.Parse("$Revision: 36203 $".Split(new char[] { ' ' })[1], NumberStyles.Integer, CultureInfo.InvariantCulture);

		/// <summary>Gets the first <see cref="ITriaLink"/>, also known as <see cref="Links">Link 0</see>.</summary>
		/// <value>The first <see cref="ITriaLink"/>, also known as <see cref="Links">Link 0</see>.</value>
		public ITriaLink Link => Links[0];

		/// <summary>Gets the connected <see cref="Links">drive devices</see>.</summary>
		/// <value>The connected <see cref="Links">drive devices</see>.</value>
		public IReadOnlyList<ITriaLink> Links { get; }

		/// <summary>Gets the role of this <see cref="ITriaLinkAdapter"/>.</summary>
		/// <value>The role of this <see cref="ITriaLinkAdapter"/>.</value>
		public TriaLinkRole Role { get; private set; }

		/// <summary>Gets a value indicating whether the <see cref="Role"/> can be chaged dynamically.</summary>
		/// <value>True if <see cref="Role"/> can be dynamically changed, false otherwise.</value>
		public bool CanChangeRole => true;

		/// <summary>Gets the default timeout used to detect failed or missing communication.</summary>
		/// <value>The default timeout.</value>
		public int DefaultTimeout => Timeout;

		/// <summary>Gets a constant indicating that the physical layer is a simulator.</summary>
		/// <value>The constant <see cref="DataLinkLayers.Simulation"/>.</value>
		public DataLinkLayers PhysicalLayer => DataLinkLayers.Simulation;

		/// <summary>Resets this instance and the connected TAM.</summary>
		/// <param name="role">The new role.</param>
		public void Reset(TriaLinkRole role) {
			// Any other role, such as Untouched, keeps the current Role, which is how the
			// parameterless Reset keeps it.
			if (role == TriaLinkRole.Master || role == TriaLinkRole.Slave)
				Role = role;

			// The cast assumes every link is a SimulatedTriaLink, which holds for adapters built
			// through Create.
			foreach (SimulatedTriaLink tl in Links)
				tl.Reset();
		}

		/// <summary>Resets this instance and the connected TAM, maintaining the current <see cref="Role"/>.</summary>
		public void Reset() => Reset(TriaLinkRole.Untouched);

		/// <summary>Occurs when the object is disposed.</summary>
		public event EventHandler Disposed;

		/// <summary>Gets a value indicating whether adapter has access to SDRAM as transmission FIFO.</summary>
		/// <value>True (false always for this implementation).</value>
		public bool HasSdramFifo => false;

		/// <summary>Gets the transmission SDRAM FIFO.</summary>
		/// <value>The transmission SDRAM FIFO (null always for this implementation).</value>
		public ISdramTxFifo SdramFifo => null;

		/// <summary>Gets a value indicating whether the TriaLink adapter fully supports clock and repitition registers.</summary>
		/// <value>True if the TriaLink adapter fully supports clock and repitition registers, false otherwise.</value>
		public bool SupportsTime => false;

		/// <summary>Gets the current time of the <see cref="ITriaLink"/>.</summary>
		/// <value>The current time.</value>
		public Timestamp CurrentTime => default;
		#endregion
		#region Hidden (obsolete) interface
		string ITriaLinkAdapter.Name => null;
		string ITriaLinkAdapter.Description => null;

		public object Site => "Emulator";
		public bool IsHosted => false;
		public string SlownessReason => null;

		[Obsolete("Get the property from the Link.", true), EditorBrowsable(EditorBrowsableState.Never)]
		public TimestampSource TimestampSourcePriority => TriaLinkSerialPortAdapter.ThrowTimestampSourceDeprecation();

		[Obsolete("Get the property from the Link.", true), EditorBrowsable(EditorBrowsableState.Never)]
		public bool LocalBusAccessIsCpuBound => TriaLinkSerialPortAdapter.ThrowLocalBusAccessIsCpuBoundDeprecation();
		#endregion

		/// <summary>
		/// Also serves as DefaultTimeout.
		/// </summary>
		internal const int Timeout = 2000; // in ms

		bool _disposed;
	}
}
