using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Melbenex.Tam;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.Periphery;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Adapter.Simulation;
using Xunit;
using static Melbenex.Tests.SimulatedSystem;

namespace Melbenex.Tests {
	/// <summary>The shipped simulated system, connected as the explorer's simulated start does, boots and keeps register values.</summary>
	public class SimulationTests {
		[Fact]
		public void BootedSimulatedDriveReadsBackAWrittenRegister() {
			using (var topology = new TamTopology(null))
			using (var deserializer = new Deserializer { TamReference = topology }) {
				Assert.Null(deserializer.Load(ConfigurationPath).Errors);
				var groups = SimulationFactory.FromConfiguration(deserializer.Configuration).ToList();
				foreach (var group in groups) {
					topology.ConnectTo(group.Key, group.ToArray());
				}
				var system = topology.Systems.Single();
				system.Boot(TriaLinkBootMode.Initialize, true);

				var device = system.Adapters.Single().Links.Single().Stations.SelectMany(station => station.Devices).OfType<TamDevice>().Single();
				Assert.Equal(17u, device.RegisterLayoutId);
				var found = new List<IRegisterComponent>();
				device.Register.FindTaggedComponents("AxisParameters.PathPlannerVelocityMaximum", null, found);
				var register = (ITamRegister<float>)found[0];
				register.Write(1.25f);
				found[0].Commit();
				// The drive takes the committed shadow value over in its next cycle.
				for (var i = 0; i < 50 && register.Read() != 1.25f; i++) {
					System.Threading.Thread.Sleep(20);
				}
				Assert.Equal(1.25f, register.Read());
				var drive = (SimulatedTriaLinkDriveStation)((SimulatedTriaLink)groups.Single().Single().Link)[0];
				Assert.Equal(1.25f, drive.ReadRegister(found[0].Offset).AsSingle);
			}
		}

		/// <summary>An absolute address whose host names no system of the topology is not found.</summary>
		[Fact]
		public void AddressOfAnUnknownHostIsNotFound() {
			using (var topology = new TamTopology(null)) {
				var adapter = Boot(topology).Station.Link.Adapter;
				var address = new UriBuilder(adapter.Address) { Host = "otherhost" }.Uri;
				Assert.Throws<ArgumentException>(() => topology.FindTamNode(address));
			}
		}

		/// <summary>A fault acknowledge clears the drive's event only once the drive is Configured again, so the waiting command (and a setup after it) sees Configured.</summary>
		[Fact]
		public void FaultAcknowledgeClearsTheEventOnceConfigured() {
			using (var topology = new TamTopology(null)) {
				var drive = Boot(topology);
				const BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Instance;
				var simulated = SimulatedStation(drive);
				simulated.ExternalError = true;
				for (var i = 0; i < 50 && simulated.State != DeviceState.FaultReactionActive; i++) {
					System.Threading.Thread.Sleep(20);
				}
				simulated.ExternalError = false;
				for (var i = 0; i < 50 && simulated.State != DeviceState.FaultPending; i++) {
					System.Threading.Thread.Sleep(20);
				}
				Assert.Equal(DeviceState.FaultPending, simulated.State);
				// The state register at the moment the acknowledge is cleared (RegisterWritten is raised on the simulation's thread).
				var eventOffset = (uint)typeof(SimulatedTriaLinkDeviceStation).GetField("_eventOffset", hidden).GetValue(simulated);
				DeviceState? stateWhenCleared = null;
				EventHandler<RegisterWrittenEventArgs> written = (sender, e) => {
					if (stateWhenCleared == null && e.Offset == eventOffset && e.OldValue.AsInt32 == (int)DeviceEvent.ResetFault && e.NewValue.AsInt32 == 0) {
						stateWhenCleared = simulated.State;
					}
				};
				typeof(SimulatedTriaLinkDeviceStation).GetEvent("RegisterWritten", hidden).GetAddMethod(true).Invoke(simulated, new object[] { written });
				drive.ResetFault();
				Assert.Equal(DeviceState.ReadyToSwitchOn, stateWhenCleared);
			}
		}

		/// <summary>A second power cycle of a booted drive prepares it again before it is Configured, so the cleared sentinel is written anew.</summary>
		[Fact]
		public void SecondPowerCyclePreparesTheDriveAgain() {
			using (var topology = new TamTopology(null)) {
				var drive = Boot(topology);
				var simulated = SimulatedStation(drive);
				simulated.Reset(true);
				for (var i = 0; i < 50 && simulated.State != DeviceState.ReadyToSwitchOn; i++) {
					System.Threading.Thread.Sleep(20);
				}
				Assert.Equal(DeviceState.ReadyToSwitchOn, simulated.State);
				Assert.Equal(0x4C617374, simulated.ReadRegister(Find<IRegisterComponent>(drive.Register, "__sentinel").Offset).AsInt32);
			}
		}

		/// <summary>A Tama dismissal that failed while the asynchronous machine kept running can be tried again once it has stopped.</summary>
		[Fact]
		public void FailedTamaDismissalCanBeTriedAgain() {
			using (var topology = new TamTopology(null)) {
				var drive = Boot(topology);
				var simulated = SimulatedStation(drive);
				simulated.TamaAsynchronousVMState = TamaVirtualMachineState.Operational;
				Assert.Throws<TamException>(() => drive.TamaManager.Dismiss());
				simulated.TamaAsynchronousVMState = TamaVirtualMachineState.NoCode;
				drive.TamaManager.Dismiss();
			}
		}

		/// <summary>
		/// A topology disposed at once ends the sleep prevention that it began (which fails under Mono) on the shared thread,
		/// without a failure there: the shared context still takes work afterwards.
		/// </summary>
		[Fact]
		public void TopologyDisposedAtOnceLeavesTheSharedContextUsable() {
			using (new TamTopology(null)) {
			}
			var owner = Melbenex.Threading.SimpleSynchronizationContext.GeneralOwner;
			owner.OperationStarted();
			owner.Send(_ => { }, null);
			owner.OperationCompleted();
		}

		/// <summary>Send on the shared context with no operation started still runs the delegate.</summary>
		[Fact]
		public void SendWithoutAStartedOperationRunsTheDelegate() {
			var ran = false;
			Melbenex.Threading.SimpleSynchronizationContext.GeneralOwner.Send(_ => ran = true, null);
			Assert.True(ran);
		}

		static T At<T>(ITamDrive drive, string address) =>
			(T)address.Split('/').Aggregate((IRegisterComponent)drive.Register, (composite, name) => ((RegisterComposite)composite)[name]);

		[Fact]
		public void RegisterArraysReadBackWrittenFloatsAndDoubles() {
			using (var topology = new TamTopology(null)) {
				var drive = Boot(topology);
				var floats = At<TamArray<float>>(drive, "Application/Variables/Floats");
				floats.Write(1, 1.5f, -2.25f);
				Assert.Equal(new[] { 0f, 1.5f, -2.25f, 0f }, floats.ReadRange(0, 4));
				var doubles = At<TamArray<double>>(drive, "Application/Variables/Doubles");
				doubles[2].Write(42.125);
				Assert.Equal(new[] { 0, 0, 42.125, 0, 0, 0, 0, 0 }, doubles.Read());
			}
		}

		/// <summary>Ranges longer than the five words of one request are read in chunks from where the range starts.</summary>
		[Fact]
		public void RegisterArrayReadsALongRangeFromItsStart() {
			using (var topology = new TamTopology(null)) {
				var integers = At<TamArray<int>>(Boot(topology), "Application/Parameters/Integers");
				integers.Write(Enumerable.Range(100, 16).ToArray());
				Assert.Equal(Enumerable.Range(103, 10), integers.ReadRange(3, 10));
			}
		}

		/// <summary>Doubles go in two words each, so a write of more than two of them takes several requests.</summary>
		[Fact]
		public void DoubleArrayWriteReachesEachElement() {
			using (var topology = new TamTopology(null)) {
				var doubles = At<TamArray<double>>(Boot(topology), "Application/Variables/Doubles");
				var written = new[] { 1.5, 2.5, 3.5, 4.5, 5.5, 6.5, 7.5, 8.5 };
				doubles.Write(written);
				Assert.Equal(written, Enumerable.Range(0, written.Length).Select(i => doubles[i].Read()));
			}
		}

		/// <summary>A committed register array (the axis name) is taken over as the drive's single registers are.</summary>
		[Fact]
		public void CommittedRegisterArrayIsTakenOver() {
			using (var topology = new TamTopology(null)) {
				var name = At<TamArray<int>>(Boot(topology), "Axes/Axes[0]/Parameters/Environment/AxisName");
				var written = new[] { 0x41424344, 0x45, 0, 0 };
				name.Write(written);
				name.Commit();
				for (var i = 0; i < 50 && name.Read()[0] != written[0]; i++) {
					System.Threading.Thread.Sleep(20);
				}
				Assert.Equal(written, name.Read());
			}
		}

		/// <summary>The encoder's three over-travel switches, all configured, count as three.</summary>
		[Fact]
		public void EncoderDigitalInputsCountAllConfiguredSwitches() {
			using (var topology = new TamTopology(null)) {
				const BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Instance;
				var inputs = (EncoderDigitalInputDevice)Activator.CreateInstance(typeof(EncoderDigitalInputDevice), hidden, null, new object[] { Boot(topology).Station.Periphery, 0 }, null);
				// The control register (6) holds two bits per switch: Signal, Monitor, Signal.
				typeof(EncoderDigitalInputDevice).GetMethod("WriteRegister", hidden).Invoke(inputs, new object[] { 6u, 0b01_10_01u });
				Assert.Equal(3, inputs.ControlCount);
			}
		}

		/// <summary>The safe function configurations of a safety monitor at index 5 take that index from their monitor.</summary>
		[Fact]
		public void SubDevicesTakeTheIndexOfTheirDevice() {
			using (var topology = new TamTopology(null)) {
				var monitor = (SafetyIIMonitorDevice)Activator.CreateInstance(typeof(SafetyIIMonitorDevice), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { Boot(topology).Station.Periphery, 5, "Safety" }, null);
				monitor.AddSafeFunctionsToDevice();
				Assert.Equal(5, monitor.SafeFunctions[1][10].Index);
			}
		}

		/// <summary>
		/// Around a motor base configuration command the drive takes its axes out of its nodes and puts them back
		/// after the Tama manager, in their order.
		/// </summary>
		[Fact]
		public void AxesPutBackAfterAMotorBaseConfigurationKeepTheirOrder() {
			using (var topology = new TamTopology(null)) {
				var drive = Boot(topology);
				void Call(string method, params object[] arguments) => drive.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(drive, arguments);
				Call("OnBeforeMotorBaseConfigurationChangeNodes");
				Call("OnAfterMotorBaseConfigurationChangeNodes", true);

				Assert.Equal(2, drive.Axes.Count);
				Assert.Equal(drive.Axes, ((TamDevice)drive).Nodes.OfType<TamAxis>());
			}
		}
	}
}
