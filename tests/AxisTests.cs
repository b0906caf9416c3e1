using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Melbenex.Tam;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.Modules;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Requests;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Adapter.Simulation;
using Xunit;
using static Melbenex.Tests.SimulatedSystem;

namespace Melbenex.Tests {
	/// <summary>
	/// The shipped simulated system, booted and configured as the explorer does, moved through its Axis module, and
	/// a drive-level fault that must wait until every axis has stopped.
	/// </summary>
	public class AxisTests {
		static readonly TimeSpan Timeout = TimeSpan.FromSeconds(5);

		[Fact]
		public void AxisModuleMovesTheSimulatedAxisToItsTarget() {
			using (var topology = new TamTopology(null)) {
				var module = BootConfiguredAxis(topology, out var device);
				var errors = new List<Exception>();
				module.ErrorOccurred += (sender, e) => errors.Add(e.GetException());

				// The Module tab's Move button: at the configured 2 units/s the move of 2 units takes a second.
				module.MoveAbsolute(2);
				Assert.True(PollUntil(module, () => AxisState.Standstill.Equals(module.State) && module.ActualPosition == 2),
					$"The axis is {module.State} at {module.ActualPosition}.");
				Assert.Empty(errors);
			}
		}

		[Fact]
		public void DriveFaultWaitsUntilEveryAxisHasStopped() {
			using (var topology = new TamTopology(null)) {
				var module = BootConfiguredAxis(topology, out var device);
				var axis = SimulatedStation(device)[0];
				// The drive's path planner command does not stop an axis that a Tama program moves.
				SetState(axis, AxisState.TamaCoupledMotion);

				// The fault event as the host writes it into the drive's event register.
				var found = new List<IRegisterComponent>();
				device.Register.FindTaggedComponents("InternalTags.Event", "Drive", found);
				((ITamRegister<DeviceEvent>)found[0]).Write(DeviceEvent.FaultOff);
				Thread.Sleep(200);
				Assert.Equal(DeviceState.Operational, device.ReadDeviceState());

				SetState(axis, AxisState.Stop);
				Assert.True(PollUntil(module, () => device.ReadDeviceState() == DeviceState.FaultPending), $"The drive is {device.ReadDeviceState()}.");
			}
		}

		/// <summary>A drive switched off while its axis moves at constant velocity supersedes the pending move.</summary>
		[Fact]
		public void DriveRequestSupersedesAPendingAxisRequest() {
			using (var topology = new TamTopology(null)) {
				BootConfiguredAxis(topology, out var device);
				var move = device.Axes[0].MoveVelocity(1);
				Assert.True(move.WaitForExecuting((int)Timeout.TotalMilliseconds));
				var switchOff = ((TamDevice)device).SwitchOff();
				Assert.True(move.WaitForTermination((int)Timeout.TotalMilliseconds));
				Assert.Equal(TamRequestResolution.Superseded, move.Termination);
				Assert.Same(switchOff, move.Successor);
			}
		}

		/// <summary>The request that a Tama machine's state transition reports is tracked by nobody; a wait on it answers from its state.</summary>
		[Fact]
		public void WaitOnTheRequestOfATamaTransitionAnswersFromItsState() {
			using (var topology = new TamTopology(null))
			using (var reported = new ManualResetEventSlim()) {
				var device = Boot(topology);
				TamRequest request = null;
				device.AnyTransition += (sender, transition) => { if (transition.IsoTamaRequest != null) { request = transition.IsoTamaRequest; reported.Set(); } };
				var station = SimulatedStation(device);
				// The drive's isochronous Tama machine changes its state.
				station.TamaIsochronousMainState = station.TamaIsochronousMainState + 1;
				Assert.True(reported.Wait(Timeout));

				Assert.False(request.WaitForTermination(0));
			}
		}

		/// <summary>The Module tab's View page of the axis offers Home on a drive whose Tama machines run the homing sequence.</summary>
		[Fact]
		public void AxisControlShowsHomeOnADriveWithTamaMachines() {
			using (var topology = new TamTopology(null))
			using (var form = new Form()) {
				var module = BootConfiguredAxis(topology, out _);
				Assert.True(module.SupportsHoming);
				form.Controls.Add(module.CreateControl());
				form.Show();
				Assert.True(ExplorerMonoTests.Field<Button>(form.Controls[0], "_buttonHoming").Visible);
			}
		}

		/// <summary>A homing stopped with the Module tab's Stop button ends the homer once the Tama program is idle: the module reports the axis state again.</summary>
		[Fact]
		public void StoppedHomingHandsTheAxisBack() {
			using (var topology = new TamTopology(null)) {
				var module = BootConfiguredAxis(topology, out var device);
				var drive = SimulatedStation(device);
				// A loaded homing program that runs until it is told to stop.
				drive.TamaAsynchronousVMState = TamaVirtualMachineState.Operational;
				drive.TamaAsynchronousMainState = 1;
				module.HomingEngine = HomingEngine.AsynchronousTama;
				module.ApplyParameters(false);
				module.Home();
				Assert.True(PollUntil(module, () => TamaControlState.Homing.Equals(module.State)), $"The axis is {module.State}.");
				module.Stop();
				Assert.True(PollUntil(module, () => TamaControlState.CancelingHoming.Equals(module.State)), $"The axis is {module.State}.");
				drive.TamaAsynchronousMainState = 0;
				Assert.True(PollUntil(module, () => AxisState.Standstill.Equals(module.State)), $"The axis is {module.State}.");
			}
		}

		/// <summary>The Coupling Manager couples axis 0 to axis 0 of a second simulated drive: the coupled motion keeps running.</summary>
		[Fact]
		public void CouplingManagerCouplesToASecondDrive() {
			var path = Path.Combine(Path.GetTempPath(), "TwoDrives.TAMcfg");
			var text = File.ReadAllText(ConfigurationPath);
			var station = Regex.Match(text, "<TamStation .*?</TamStation>", RegexOptions.Singleline).Value;
			File.WriteAllText(path, text.Replace(station, station + station.Replace("LocalNodeNumber=\"0\" HardwareSerialNumber=\"1001\"", "LocalNodeNumber=\"1\" HardwareSerialNumber=\"1002\"")));
			using (var topology = new TamTopology(null)) {
				using (var deserializer = new Deserializer { TamReference = topology }) {
					deserializer.Load(path);
					foreach (var group in SimulationFactory.FromConfiguration(deserializer.Configuration).ToList())
						topology.ConnectTo(group.Key, group.ToArray());
				}
				topology.Systems.Single().Boot(TriaLinkBootMode.Initialize, true);
				using (var deserializer = new Deserializer { TamReference = topology })
				using (var loadResult = deserializer.Load(path))
				using (var matchResult = loadResult.Match(topology))
					matchResult.Apply();
				var drives = topology.Systems.Single().Adapters.Single().Links.Single().Stations.SelectMany(s => s.Devices).OfType<ITamDrive>().ToList();
				var slave = (Axis)drives[0].Module;
				var master = (Axis)drives[1].Module;
				foreach (var axis in new[] { slave, master }) {
					axis.Enable();
					Assert.True(PollUntil(axis, () => AxisState.Standstill.Equals(axis.State)), $"The axis is {axis.State}.");
				}
				var manager = slave.CouplingManager;
				manager.Master = drives[1].Station;
				manager.VelocityRegister = master.SlaveVelocityRegister;
				manager.AccelerationRegister = master.SlaveAccelerationRegister;
				manager.PositionRegister = master.SlavePositionRegister;
				manager.Couple();
				Assert.True(PollUntil(slave, () => AxisState.DirectCoupledMotion.Equals(slave.State)), $"The axis is {slave.State}.");
				Assert.Equal(CouplingState.Coupled, manager.CouplingState);
			}
		}

		/// <summary>Boots the shipped system, applies its configuration and enables axis 0 with its Axis module, as the explorer's Module tab does.</summary>
		internal static Axis BootConfiguredAxis(TamTopology topology, out ITamDrive device) {
			device = Boot(topology);
			using (var deserializer = new Deserializer { TamReference = topology })
			using (var loadResult = deserializer.Load(ConfigurationPath))
			using (var matchResult = loadResult.Match(topology)) {
				Assert.True(matchResult.Success, matchResult.ToString());
				matchResult.Apply();
			}
			var module = Assert.IsType<Axis>(device.Module);
			module.Enable();
			Assert.True(PollUntil(module, () => AxisState.Standstill.Equals(module.State)), $"The axis is {module.State}.");
			return module;
		}

		/// <summary>Polls the module's state listener, as the explorer's axis state reader does, until the condition holds or the timeout passes.</summary>
		static bool PollUntil(Axis module, Func<bool> condition) {
			var stopwatch = Stopwatch.StartNew();
			do {
				Thread.Sleep(20);
				module.Listener.Listen();
			} while (!condition() && stopwatch.Elapsed < Timeout);
			return condition();
		}

		/// <summary>Sets a simulated axis state under the drive's register lock, so that the axis's own cycle does not write over it.</summary>
		static void SetState(SimulatedTriaLinkAxis axis, AxisState state) {
			var registerLock = typeof(SimulatedTriaLinkDeviceStation).GetProperty("RegisterLock", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(axis.Drive);
			lock (registerLock) {
				axis.State = state;
			}
		}
	}
}
