/*
 * Supplies a device object whose only meaningful data is the register layout id given at
 * construction, so code needing an ITamDevice for a layout can get one without a station behind
 * it. Four members return values: RegisterLayoutId returns that id, Station and ParentNode return
 * null, and ChildrenBaseAddress returns the text of TamTopology.Localhost. Every other member,
 * event accessors included, throws NotImplementedException, so any caller holding this object may
 * touch only those four.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.Modules;
using Melbenex.Tam.Requests;
using Melbenex.Tam.Schedules;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Registers {
	/// <summary>
	/// A simulated drive which is no drive. It only provides a register layout, so a TAM path can be built in code.
	/// </summary>
	internal sealed class FakeDevice : ITamDevice, IModuleComponentParent {

		/// <summary>
		/// Set once in the constructor and returned unchanged by ITamDevice.RegisterLayoutId; no
		/// other member reads it.
		/// </summary>
		readonly uint _registerLayoutId;

		/// <summary>
		/// Any uint is accepted, zero included; nothing checks it against known layouts.
		/// </summary>
		public FakeDevice(uint registerLayoutId) {
			_registerLayoutId = registerLayoutId;
		}

		#region ITamDevice Members

		/// <summary>
		/// Even subscribing throws, so code that attaches a handler to every device's transitions
		/// fails on this one.
		/// </summary>
		event EventHandler<StateTransition> ITamDevice.AnyTransition {
			add { throw new NotImplementedException(); }
			remove { throw new NotImplementedException(); }
		}

		/// <summary>
		/// Returns null instead of throwing, so callers that look up a device's station can test
		/// for null and treat this object as having none.
		/// </summary>
		TamStation ITamDevice.Station => null;

		TamaNode ITamDevice.TamaManager {
			get { throw new NotImplementedException(); }
		}

		IList<TamSchedule> ITamDevice.Schedules {
			get { throw new NotImplementedException(); }
		}
		uint ITamDevice.RegisterLayoutId => _registerLayoutId;

		uint ITamDevice.TamaVirtualMachineId {
			get { throw new NotImplementedException(); }
		}

		TimeSpan ITamDevice.IsochronousBasePeriod {
			get { throw new NotImplementedException(); }
		}

		TimeSpan ITamDevice.FastTaskPeriod {
			get { throw new NotImplementedException(); }
		}

		RegisterComposite ITamDevice.Register {
			get { throw new NotImplementedException(); }
		}

		int ITamDevice.StateObserverCount {
			get { throw new NotImplementedException(); }
		}

		/// <summary>
		/// Every request-producing method throws rather than returning a TamRequest, so no command
		/// can be issued to this object.
		/// </summary>
		TamRequest ITamDevice.ResetFault() {
			throw new NotImplementedException();
		}

		TamRequest ITamDevice.SetMotorBaseConfiguration(MotorBaseConfiguration motorBaseConfiguration) {
			throw new NotImplementedException();
		}

		TamRequest ITamDevice.SwitchOn() {
			throw new NotImplementedException();
		}

		TamRequest ITamDevice.SwitchOff() {
			throw new NotImplementedException();
		}

		TamRequest ITamDevice.Control(DriveControlCommands commands, MotorBaseConfiguration motorBaseConfiguration, BridgePowerSwitch powerSwitch) {
			throw new NotImplementedException();
		}

		MotorBaseConfiguration ITamDevice.ReadMotorBaseConfiguration() {
			throw new NotImplementedException();
		}

		DeviceState ITamDevice.ReadDeviceState() {
			throw new NotImplementedException();
		}

		DeviceErrorIdentification ITamDevice.ReadDeviceError() {
			throw new NotImplementedException();
		}

		/// <summary>
		/// Adding or removing an observer throws, so state observation can neither start nor stop
		/// here.
		/// </summary>
		int ITamDevice.AddStateObserver(object clientIdentification) {
			throw new NotImplementedException();
		}

		int ITamDevice.RemoveStateObserver(object clientIdentification) {
			throw new NotImplementedException();
		}

		void ITamDevice.SetReadyToSwitchOn() {
			throw new NotImplementedException();
		}

		void ITamDevice.SetOperational() {
			throw new NotImplementedException();
		}

		void ITamDevice.ActivateStandAloneStartup(StartupSettings startupSettings) {
			throw new NotImplementedException();
		}

		void ITamDevice.DeactivateStandAloneStartup() {
			throw new NotImplementedException();
		}

		ResponseStartupSettings ITamDevice.ReadStartupSettings() {
			throw new NotImplementedException();
		}

		void ITamDevice.ReloadParameters() {
			throw new NotImplementedException();
		}

		ushort[] ITamDevice.GetStatistics(StatisticSelector selector, bool resetCounters) {
			throw new NotImplementedException();
		}

		TamRequest ITamDevice.SwitchBridgePower(BridgePowerSwitch powerSwitch) {
			throw new NotImplementedException();
		}

		#endregion ITamDevice Members

		#region ITamNodeComposite Members

		/// <summary>
		/// Subscribing to child-change events throws, so code that watches composites must not
		/// attach to this node.
		/// </summary>
		event EventHandler<NodesChangingEventArgs> ITamNodeComposite.NodesChanging {
			add { throw new NotImplementedException(); }
			remove { throw new NotImplementedException(); }
		}

		event EventHandler<NodesChangedEventArgs> ITamNodeComposite.NodesChanged {
			add { throw new NotImplementedException(); }
			remove { throw new NotImplementedException(); }
		}

		/// <summary>
		/// The Nodes list and both indexers throw, so the object cannot be walked as a composite
		/// even though it implements one.
		/// </summary>
		IList ITamNodeComposite.Nodes {
			get { throw new NotImplementedException(); }
		}

		/// <summary>
		/// Children get the localhost topology address as their base, which gives a built path a
		/// fixed root with no station behind it.
		/// </summary>
		string ITamNodeComposite.ChildrenBaseAddress => TamTopology.Localhost.ToString();

		ITamNode ITamNodeComposite.this[int index] {
			get { throw new NotImplementedException(); }
		}

		ITamNode ITamNodeComposite.this[string name] {
			get { throw new NotImplementedException(); }
		}

		/// <summary>
		/// Throws instead of returning false, so a name lookup here raises an exception rather than
		/// reporting a miss.
		/// </summary>
		bool ITamNodeComposite.TryGetNode(string name, out ITamNode node) {
			throw new NotImplementedException();
		}

		#endregion ITamNodeComposite Members

		#region ITamNode Members

		event EventHandler ITamNode.NameChanged {
			add { throw new NotImplementedException(); }
			remove { throw new NotImplementedException(); }
		}

		bool ITamNode.CanEditName {
			get { throw new NotImplementedException(); }
		}

		/// <summary>
		/// Name has no stored value; both reading and writing throw.
		/// </summary>
		string ITamNode.Name {
			get { throw new NotImplementedException(); }
			set { throw new NotImplementedException(); }
		}

		string ITamNode.ShortDescription {
			get { throw new NotImplementedException(); }
		}

		string ITamNode.ShortDescriptionOrName {
			get { throw new NotImplementedException(); }
		}

		Uri ITamNode.Address {
			get { throw new NotImplementedException(); }
		}

		/// <summary>
		/// A null parent makes this object the top of any path walked upward from its children.
		/// </summary>
		ITamNodeComposite ITamNode.ParentNode => null;

		/// <summary>
		/// Address lookup, loading, saving and configuration creation all throw, so the object
		/// cannot be found by address or persisted.
		/// </summary>
		ITamNode ITamNode.FindTamNode(Uri address) {
			throw new NotImplementedException();
		}

		void ITamNode.Load(string path) {
			throw new NotImplementedException();
		}

		void ITamNode.Save(string path) {
			throw new NotImplementedException();
		}

		object ITamNode.CreateConfiguration(TamSerializer serializer) {
			throw new NotImplementedException();
		}

		#endregion ITamNode Members

		/// <summary>
		/// Requesting an enumerator throws, so a foreach or LINQ query over this object fails at
		/// its start.
		/// </summary>
		IEnumerator IEnumerable.GetEnumerator() {
			throw new NotImplementedException();
		}

		#region ITamRequestDestination Members

		/// <summary>
		/// The request-destination side throws too: handlers cannot be attached and requests cannot
		/// be aborted here.
		/// </summary>
		event EventHandler<StateTransition> ITamRequestDestination.Transition {
			add { throw new NotImplementedException(); }
			remove { throw new NotImplementedException(); }
		}

		TamStation ITamRequestDestination.DestinationStation {
			get { throw new NotImplementedException(); }
		}

		void ITamRequestDestination.AbortTamRequests() {
			throw new NotImplementedException();
		}

		void ITamRequestDestination.AbortAllTamRequests() {
			throw new NotImplementedException();
		}

		#endregion ITamRequestDestination Members

		/// <summary>
		/// Hardware, firmware and module members throw, so nothing can report what hardware this
		/// object stands for.
		/// </summary>
		void ITamDevice.PrepareForChangingMotorBaseConfiguration() {
			throw new NotImplementedException();
		}

		HardwareIdentification ITamDevice.HardwareIdDetails {
			get { throw new NotImplementedException(); }
		}

		ushort ITamDevice.HardwareRevision {
			get { throw new NotImplementedException(); }
		}

		uint ITamDevice.FirmwareId {
			get { throw new NotImplementedException(); }
		}

		TamModule ITamDevice.Module {
			get => throw new NotImplementedException();
			set => throw new NotImplementedException();
		}

		bool ITamDevice.IsModuleChanging {
			get { throw new NotImplementedException(); }
		}

		/// <summary>
		/// Image, browsable state, tag and display name all throw, so the object cannot be shown as
		/// a node in a tree.
		/// </summary>
		TamNodeImage ITamNode.PredefinedImage {
			get { throw new NotImplementedException(); }
		}

		Image ITamNode.CustomImage {
			get { throw new NotImplementedException(); }
		}

		EditorBrowsableState ITamNode.BrowsableState {
			get { throw new NotImplementedException(); }
		}

		object ITamNode.Tag {
			get { throw new NotImplementedException(); }
			set { throw new NotImplementedException(); }
		}

		string ITamNode.DisplayName {
			get { throw new NotImplementedException(); }
		}

		/// <summary>
		/// Throws rather than returning this object as its own device.
		/// </summary>
		ITamDevice IModuleComponentParent.Device {
			get { throw new NotImplementedException(); }
		}

		/// <summary>
		/// Subscribing to Disposed throws, so owners cannot track disposal through the event.
		/// </summary>
		event EventHandler ITamDevice.Disposed {
			add { throw new NotImplementedException(); }
			remove { throw new NotImplementedException(); }
		}
	}
}
