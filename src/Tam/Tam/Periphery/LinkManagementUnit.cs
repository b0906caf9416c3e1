using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;

namespace Melbenex.Tam.Periphery
{
	/// <summary>
	/// Represents the module management unit of an individual link or a broadcast management unit.
	/// </summary>
	public sealed class LinkManagementUnit : PeripherySubDevice
	{
		/// <summary>
		/// The register address of the control register.
		/// </summary>
		public const byte CONTROL_ADDRESS = 0;

		/// <summary>
		/// The register address of the status register.
		/// </summary>
		public const byte STATUS_ADDRESS = 1;

		/// <summary>
		/// The register address of the interrupt enable register.
		/// </summary>
		public const byte INTERRUPT_ADDRESS = 27;

		/// <summary>
		/// Every register is addressed relative to this unit's subaddress, which is added to the
		/// management device's subaddress.
		/// </summary>
		internal LinkManagementUnit(ManagementDevice managementDevice, string name, string description, uint subAddress)
			: base(managementDevice, name, description, subAddress)
		{
			Control = new PeripheryUInt(this, "Control", "Basic control", PeripheryRegister.NO_UNIT, PeripheryAccess.Write, CONTROL_ADDRESS, 32);
			Status = new PeripheryReadonlyUInt(this, "Status", "Basic status", PeripheryRegister.NO_UNIT, PeripheryAccess.Read, STATUS_ADDRESS, 32);
			// The description marks this register as autoclear, so reading it may reset the count
			// on the device.
			ReceiveErrorCount = new PeripheryReadonlyUInt(this, "ReceiveErrorCount", "rxer (autoclear)", PeripheryRegister.NO_UNIT, PeripheryAccess.Read, 21, 8);
			Interrupt = new PeripheryReadonlyUInt(this, "Interrupt", "Interrupt control/status", PeripheryRegister.NO_UNIT, PeripheryAccess.Read, INTERRUPT_ADDRESS, 32);
			// A status reading of 0xffff counts as disconnected. The result is read once and
			// cached. With PublicationOnly, concurrent first reads may each hit the device, but
			// only one result is kept. An exception is not cached, so the next access retries the
			// read.
			_isConnected = new Lazy<bool>(() => Status.ReadValue() != 0xffff, LazyThreadSafetyMode.PublicationOnly);
		}

		/// <summary>
		/// Gets the control rigister.
		/// </summary>
		public PeripheryUInt Control { get; }

		/// <summary>
		/// Gets the status register.
		/// </summary>
		public PeripheryReadonlyUInt Status { get; }

		/// <summary>
		/// Gets the receive error count register.
		/// </summary>
		public PeripheryReadonlyUInt ReceiveErrorCount { get; }

		/// <summary>
		/// Gets the interrupt enable register.
		/// </summary>
		public PeripheryReadonlyUInt Interrupt { get; }

		[SuppressMessage("Design", "CA1031: Do not catch general exception types", Justification = "We compute a property that should not fail.")]
		private readonly Lazy<bool> _isConnected;
		/// <summary>
		/// Whether the link is connected (determined from the status register).
		/// </summary>
		public bool IsConnected
		{
			get
			{
				try
				{
					// The first access performs a device read, which can block until the session
					// times out.
					return _isConnected.Value;
				}
				catch (TamException)
				{
					// Only TamException is treated as disconnected; other exception types still
					// propagate out of the getter.
					return false;
				}
			}
		}
	}
}
