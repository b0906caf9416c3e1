using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.CodeDom.Compiler;

namespace Melbenex.Tam.Periphery {
	#region Data Structures

	#region struct SafeEncoderControl

	[EditorBrowsable(EditorBrowsableState.Never)]
	public struct SafeEncoderControl {
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private uint rawValue;

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		internal SafeEncoderControl(uint rawValue) {
			this.rawValue = rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public SafeEncoderControl(
			bool axis0SafeEncTest1Failure,
			bool axis0SafeEncTest2Failure,
			bool axis0SafeEncTest3Failure,
			bool axis0SafeEncActivateSafeReferencing,
			bool axis1SafeEncTest1Failure,
			bool axis1SafeEncTest2Failure,
			bool axis1SafeEncTest3Failure,
			bool axis1SafeEncActivateSafeReferencing) {
			this.rawValue = (uint)(0
			 + ((axis0SafeEncTest1Failure ? 1 : 0) << 0)
			 + ((axis0SafeEncTest2Failure ? 1 : 0) << 1)
			 + ((axis0SafeEncTest3Failure ? 1 : 0) << 2)
			 + ((axis0SafeEncActivateSafeReferencing ? 1 : 0) << 7)
			 + ((axis1SafeEncTest1Failure ? 1 : 0) << 16)
			 + ((axis1SafeEncTest2Failure ? 1 : 0) << 17)
			 + ((axis1SafeEncTest3Failure ? 1 : 0) << 18)
			 + ((axis1SafeEncActivateSafeReferencing ? 1 : 0) << 23));
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis0SafeEncTest1Failure {
			get { return ((rawValue & 0x1) >> 0) == 1; }
			set { rawValue = (uint)((rawValue & 0xfffffffffffffffe) + (uint)((value ? 1 : 0) << 0)); }
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis0SafeEncTest2Failure {
			get { return ((rawValue & 0x2) >> 1) == 1; }
			set { rawValue = (uint)((rawValue & 0xfffffffffffffffd) + (uint)((value ? 1 : 0) << 1)); }
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis0SafeEncTest3Failure {
			get { return ((rawValue & 0x4) >> 2) == 1; }
			set { rawValue = (uint)((rawValue & 0xfffffffffffffffb) + (uint)((value ? 1 : 0) << 2)); }
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis0SafeEncActivateSafeReferencing {
			get { return ((rawValue & 0x80) >> 7) == 1; }
			set { rawValue = (uint)((rawValue & 0xffffffffffffff7f) + (uint)((value ? 1 : 0) << 7)); }
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis1SafeEncTest1Failure {
			get { return ((rawValue & 0x10000) >> 16) == 1; }
			set { rawValue = (uint)((rawValue & 0xfffffffffffeffff) + (uint)((value ? 1 : 0) << 16)); }
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis1SafeEncTest2Failure {
			get { return ((rawValue & 0x20000) >> 17) == 1; }
			set { rawValue = (uint)((rawValue & 0xfffffffffffdffff) + (uint)((value ? 1 : 0) << 17)); }
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis1SafeEncTest3Failure {
			get { return ((rawValue & 0x40000) >> 18) == 1; }
			set { rawValue = (uint)((rawValue & 0xfffffffffffbffff) + (uint)((value ? 1 : 0) << 18)); }
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis1SafeEncActivateSafeReferencing {
			get { return ((rawValue & 0x800000) >> 23) == 1; }
			set { rawValue = (uint)((rawValue & 0xffffffffff7fffff) + (uint)((value ? 1 : 0) << 23)); }
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator ==(SafeEncoderControl v1, SafeEncoderControl v2) {
			return v1.Equals(v2);
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator !=(SafeEncoderControl v1, SafeEncoderControl v2) {
			return !v1.Equals(v2);
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator SafeEncoderControl(uint value) {
			return new SafeEncoderControl(value);
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator uint(SafeEncoderControl value) {
			return value.rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static SafeEncoderControl ToSafeEncoderControl(uint value) {
			return new SafeEncoderControl(value);
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static uint ToUint32(SafeEncoderControl value) {
			return value.rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Equals(SafeEncoderControl other) {
			return this.rawValue.Equals(other.rawValue);
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override bool Equals(object obj) {
			if (!(obj is SafeEncoderControl)) return false;
			return this.rawValue.Equals(((SafeEncoderControl)obj).rawValue);
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override int GetHashCode() {
			return this.rawValue.GetHashCode();
		}
	}
	#endregion

	#endregion

	#region Register Peripherys

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripheryReadonlySafeEncoderTestLimits : PeripheryUInt {

		internal PeripheryReadonlySafeEncoderTestLimits(
			PeripheryDevice device,
			string name,
			string description,
			PeripheryAccess access,
			uint address)
			: base(device, name, description, "-", access, address, 32)
		{
		}

		public SafeEncoderTestLimits ReadValue() {
			return (SafeEncoderTestLimits)(base.ReadValue());
		}
	}

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripherySafeEncoderTestLimits : PeripheryReadonlySafeEncoderTestLimits {

		internal PeripherySafeEncoderTestLimits(
			PeripheryDevice device,
			string name,
			string description,
			PeripheryAccess access,
			uint address)
			: base(device, name, description, access, address)
		{
		}

		public void WriteValue(SafeEncoderTestLimits value) {
			base.WriteValue((uint)value);
		}
	}

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripheryReadonlySafeEncoderTestAndConfig : PeripheryUInt {

		internal PeripheryReadonlySafeEncoderTestAndConfig(
			PeripheryDevice device,
			string name,
			string description,
			PeripheryAccess access,
			uint address)
			: base(device, name, description, "-", access, address, 32)
		{
		}

		public SafeEncoderTestAndConfig ReadValue() {
			return (SafeEncoderTestAndConfig)(base.ReadValue());
		}
	}

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripherySafeEncoderTestAndConfig : PeripheryReadonlySafeEncoderTestAndConfig {

		internal PeripherySafeEncoderTestAndConfig(
			PeripheryDevice device,
			string name,
			string description,
			PeripheryAccess access,
			uint address)
			: base(device, name, description, access, address)
		{
		}

		public void WriteValue(SafeEncoderTestAndConfig value) {
			base.WriteValue((uint)value);
		}
	}

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripheryReadonlyPhaseCurrentsConfig : PeripheryUInt {

		internal PeripheryReadonlyPhaseCurrentsConfig(
			PeripheryDevice device,
			string name,
			string description,
			PeripheryAccess access,
			uint address)
			: base(device, name, description, "-", access, address, 32)
		{
		}

		public PhaseCurrentsConfig ReadValue() {
			return (PhaseCurrentsConfig)(base.ReadValue());
		}
	}

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripheryPhaseCurrentsConfig : PeripheryReadonlyPhaseCurrentsConfig {

		internal PeripheryPhaseCurrentsConfig(
			PeripheryDevice device,
			string name,
			string description,
			PeripheryAccess access,
			uint address)
			: base(device, name, description, access, address)
		{
		}

		public void WriteValue(PhaseCurrentsConfig value) {
			base.WriteValue((uint)value);
		}
	}

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripheryReadonlyOutputsEnableState : PeripheryUInt {

		internal PeripheryReadonlyOutputsEnableState(
			PeripheryDevice device,
			string name,
			string description,
			PeripheryAccess access,
			uint address)
			: base(device, name, description, "-", access, address, 32)
		{
		}

		public OutputsEnableState ReadValue() {
			return (OutputsEnableState)(base.ReadValue());
		}
	}

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripheryReadonlySafeFunctionsState : PeripheryUInt {

		internal PeripheryReadonlySafeFunctionsState(
			PeripheryDevice device,
			string name,
			string description,
			PeripheryAccess access,
			uint address)
			: base(device, name, description, "-", access, address, 32)
		{
		}

		public SafeFunctionsState ReadValue() {
			return (SafeFunctionsState)(base.ReadValue());
		}
	}

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripheryReadonlySafeReferenceState : PeripheryUInt {

		internal PeripheryReadonlySafeReferenceState(
			PeripheryDevice device,
			string name,
			string description,
			PeripheryAccess access,
			uint address)
			: base(device, name, description, "-", access, address, 32)
		{
		}

		public SafeReferenceState ReadValue() {
			return (SafeReferenceState)(base.ReadValue());
		}
	}

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripherySafeReferenceState : PeripheryReadonlySafeReferenceState {

		internal PeripherySafeReferenceState(
			PeripheryDevice device,
			string name,
			string description,
			PeripheryAccess access,
			uint address)
			: base(device, name, description, access, address)
		{
		}

		public void WriteValue(SafeReferenceState value) {
			base.WriteValue((uint)value);
		}
	}

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripheryReadonlyDigitalAxisOutputs : PeripheryUInt {

		internal PeripheryReadonlyDigitalAxisOutputs(
			PeripheryDevice device,
			string name,
			string description,
			PeripheryAccess access,
			uint address)
			: base(device, name, description, "-", access, address, 32)
		{
		}

		public DigitalAxisOutputs ReadValue() {
			return (DigitalAxisOutputs)(base.ReadValue());
		}
	}

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripheryDigitalAxisOutputs : PeripheryReadonlyDigitalAxisOutputs {

		internal PeripheryDigitalAxisOutputs(
			PeripheryDevice device,
			string name,
			string description,
			PeripheryAccess access,
			uint address)
			: base(device, name, description, access, address)
		{
		}

		public void WriteValue(DigitalAxisOutputs value) {
			base.WriteValue((uint)value);
		}
	}

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripheryReadonlyPhaseCurrentsControl : PeripheryUInt {

		internal PeripheryReadonlyPhaseCurrentsControl(
			PeripheryDevice device,
			string name,
			string description,
			PeripheryAccess access,
			uint address)
			: base(device, name, description, "-", access, address, 32)
		{
		}

		public PhaseCurrentsControl ReadValue() {
			return (PhaseCurrentsControl)(base.ReadValue());
		}
	}

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripheryPhaseCurrentsControl : PeripheryReadonlyPhaseCurrentsControl {

		internal PeripheryPhaseCurrentsControl(
			PeripheryDevice device,
			string name,
			string description,
			PeripheryAccess access,
			uint address)
			: base(device, name, description, access, address)
		{
		}

		public void WriteValue(PhaseCurrentsControl value) {
			base.WriteValue((uint)value);
		}
	}

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripheryReadonlySafeEncoderControl : PeripheryUInt {

		internal PeripheryReadonlySafeEncoderControl(
			PeripheryDevice device,
			string name,
			string description,
			PeripheryAccess access,
			uint address)
			: base(device, name, description, "-", access, address, 32)
		{
		}

		public SafeEncoderControl ReadValue() {
			return (SafeEncoderControl)(base.ReadValue());
		}
	}

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class PeripherySafeEncoderControl : PeripheryReadonlySafeEncoderControl {

		internal PeripherySafeEncoderControl(
			PeripheryDevice device,
			string name,
			string description,
			PeripheryAccess access,
			uint address)
			: base(device, name, description, access, address)
		{
		}

		public void WriteValue(SafeEncoderControl value) {
			base.WriteValue((uint)value);
		}
	}

	#region SubDevice:SafetyAccessConfig

	[EditorBrowsable(EditorBrowsableState.Never)]
	public sealed class PeripherySafetyAccessConfig : PeripherySubDevice {

		const uint MaxPwdLen = 20;
		const uint OffsetDevPwdConfigRegister = 0;
		const uint OffsetServPwdConfigRegister = 5;

		internal PeripherySafetyAccessConfig(SafetyIIMonitorDevice safetyMonitorDevice, string name, string description, uint subAddress)
			: base(safetyMonitorDevice, name, description, subAddress) {

			PwdDev0 = new PeripheryUInt(this, "Develop_Password0", "The safety 'Develop' password configuration register0.", "-",
				PeripheryAccess.ReadWrite, OffsetDevPwdConfigRegister + 0, 32);
			PwdDev1 = new PeripheryUInt(this, "Develop_Password1", "The safety 'Develop' password configuration register1.", "-",
				PeripheryAccess.ReadWrite, OffsetDevPwdConfigRegister + 1, 32);
			PwdDev2 = new PeripheryUInt(this, "Develop_Password2", "The safety 'Develop' password configuration register2.", "-",
				PeripheryAccess.ReadWrite, OffsetDevPwdConfigRegister + 2, 32);
			PwdDev3 = new PeripheryUInt(this, "Develop_Password3", "The safety 'Develop' password configuration register3.", "-",
				PeripheryAccess.ReadWrite, OffsetDevPwdConfigRegister + 3, 32);
			PwdDev4 = new PeripheryUInt(this, "Develop_Password4", "The safety 'Develop' password configuration register4.", "-",
				PeripheryAccess.ReadWrite, OffsetDevPwdConfigRegister + 4, 32);
			PwdServ0 = new PeripheryUInt(this, "Service_Password0", "The safety 'Service' password configuration register0.", "-",
				PeripheryAccess.ReadWrite, OffsetServPwdConfigRegister + 0, 32);
			PwdServ1 = new PeripheryUInt(this, "Service_Password1", "The safety 'Service' password configuration register1.", "-",
				PeripheryAccess.ReadWrite, OffsetServPwdConfigRegister + 1, 32);
			PwdServ2 = new PeripheryUInt(this, "Service_Password2", "The safety 'Service' password configuration register2.", "-",
				PeripheryAccess.ReadWrite, OffsetServPwdConfigRegister + 2, 32);
			PwdServ3 = new PeripheryUInt(this, "Service_Password3", "The safety 'Service' password configuration register3.", "-",
				PeripheryAccess.ReadWrite, OffsetServPwdConfigRegister + 3, 32);
			PwdServ4 = new PeripheryUInt(this, "Service_Password4", "The safety 'Service' password configuration register4.", "-",
				PeripheryAccess.ReadWrite, OffsetServPwdConfigRegister + 4, 32);
		}

		#region public functions

		public void WritePasswordsToMonitor(string DevelopPwd, string ServicPw) {
			var databytes = new byte[(int)MaxPwdLen];
			System.Text.Encoding.ASCII.GetBytes(DevelopPwd).CopyTo(databytes, 0);
			PwdDev0.WriteValue(BitConverter.ToUInt32(databytes, 0));
			PwdDev1.WriteValue(BitConverter.ToUInt32(databytes, 4));
			PwdDev2.WriteValue(BitConverter.ToUInt32(databytes, 8));
			PwdDev3.WriteValue(BitConverter.ToUInt32(databytes, 12));
			PwdDev4.WriteValue(BitConverter.ToUInt32(databytes, 16));

			databytes = new byte[(int)MaxPwdLen];
			System.Text.Encoding.ASCII.GetBytes(ServicPw).CopyTo(databytes, 0);
			PwdServ0.WriteValue(BitConverter.ToUInt32(databytes, 0));
			PwdServ1.WriteValue(BitConverter.ToUInt32(databytes, 4));
			PwdServ2.WriteValue(BitConverter.ToUInt32(databytes, 8));
			PwdServ3.WriteValue(BitConverter.ToUInt32(databytes, 12));
			PwdServ4.WriteValue(BitConverter.ToUInt32(databytes, 16));

		}
		#endregion public functions

		#region properties

		PeripheryUInt PwdDev0 { get; set; }
		PeripheryUInt PwdDev1 { get; set; }
		PeripheryUInt PwdDev2 { get; set; }
		PeripheryUInt PwdDev3 { get; set; }
		public PeripheryUInt PwdDev4 { get; set; }
		public PeripheryUInt PwdServ0 { get; set; }
		public PeripheryUInt PwdServ1 { get; set; }
		public PeripheryUInt PwdServ2 { get; set; }
		public PeripheryUInt PwdServ3 { get; set; }
		public PeripheryUInt PwdServ4 { get; set; }
		#endregion properties
	}
	#endregion SubDevice SafetyAccessConfig

	#endregion
}
