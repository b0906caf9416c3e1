using System.IO;
using System.Linq;
using Melbenex.Tam;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Registers.Configuration;
using Melbenex.TriaLink.Adapter.Simulation;
using Xunit;

namespace Melbenex.Tests {
	/// <summary>Register layouts as the program takes them: by layout id from <see cref="LayoutManager"/>.</summary>
	public class LayoutTests {
		/// <summary>A simulated drive builds its register tree from the factory that LayoutManager loads for its layout id.</summary>
		static RegisterComposite SimulatedRegisters(uint registerLayoutId) {
			var device = new TamDeviceConfiguration { RegisterLayoutId = registerLayoutId };
			new TamStationConfiguration { ProductName = "SimulatedDrive" }.Add(device);
			return SimulatedTriaLinkDeviceStation.Create(device).RegisterLayout;
		}

		static IRegisterComponent Find(RegisterComposite layout, string address) =>
			address.Split('/').Aggregate((IRegisterComponent)layout, (composite, name) => ((RegisterComposite)composite)[name]);

		[Fact]
		public void SimulatedDrivesGetTheRegisterTreesOfTheirLayouts() {
			// Offsets as Tama programs address them: tamac loads GenPurposeVar0 of layout 3 from word 0xb04,
			// and the Tama layout 17 reads its sentinel at byte 46856.
			Assert.Equal(0xb04u * 4, Find(SimulatedRegisters(3), "Tama/Variables/GenPurposeVar0").Offset);
			Assert.Equal(46856u, Find(SimulatedRegisters(17), "Sentinel").Offset);
		}

		/// <summary>The axis signals of layout 1 hold the diagnostic signals that they name.</summary>
		[Fact]
		public void Layout1AxisSignalsHoldTheirDiagnostic() {
			var signals = Find(SimulatedRegisters(1), "Axes/Axes[1]/Signals");
			var diagnostic = (RegisterComposite)signals.GetType().GetProperty("Diagnostic").GetValue(signals);
			Assert.Equal(new[] { "Min", "Max" }, ((RegisterComposite)diagnostic["MinMaxPhaseCurrents"]).Select(register => register.Name));
		}

		static TamDeviceConfiguration SaveAndLoad(uint registerLayoutId, params (string Address, string Type, string Value)[] registers) {
			var device = new TamDeviceConfiguration { RegisterLayoutId = registerLayoutId, Registers = new RegisterCompositeConfiguration() };
			foreach (var (address, type, value) in registers)
				device.Registers.Add(new RegisterComponentConfiguration { PersistedAddress = address, Type = type, Value = value });
			var station = new TamStationConfiguration { ProductName = "Drive" };
			station.Add(device);
			var link = new TamLinkConfiguration();
			link.Add(station);
			var adapter = new TamAdapterConfiguration { ProductName = "Adapter" };
			adapter.Add(link);
			var system = new TamSystemConfiguration { PersistedAddress = "tam://localhost/" };
			system.Add(adapter);
			var configuration = new TamTopologyConfiguration();
			configuration.Add(system);

			var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".TAMcfg");
			try {
				TamSerializer.Save(path, configuration);
				using (var deserializer = new Deserializer()) {
					Assert.Null(deserializer.Load(path).Errors);
					return (TamDeviceConfiguration)deserializer.Configuration.Children.Single().Children.Single().Children.Single().Children.Single().Children.Single();
				}
			} finally {
				File.Delete(path);
			}
		}

		static string ValueAt(TamDeviceConfiguration device, string address) =>
			device.Registers.Children.SingleOrDefault(register => register.PersistedAddress == address)?.Value;

		/// <summary>Brings a device configuration to the layout of the device the way the configuration loading does it for one step.</summary>
		static void ResolveTo(uint registerLayoutId, TamDeviceConfiguration device) {
			var resolver = LayoutManager.Instance.GetRegisterLayoutFactory(registerLayoutId).GetResolverToRlid(registerLayoutId);
			Assert.Equal(device.RegisterLayoutId, resolver.PreviousRegisterLayoutId);
			resolver.Resolve(device);
		}

		[Fact]
		public void SavedLayout5ConfigurationResolvesToLayout17() {
			var device = SaveAndLoad(5,
				("General/Parameters/ModulationMethod", "VectorModulationType", "ThirdHarmonicInjectionPwm"),
				("General/Parameters/CommonVoltage", "Single", "12"),
				("Axes[1]/Parameters/Environment/EncoderType", "EncoderType", "Digital1"),
				("Axes[1]/Parameters/Environment/EncoderInvertDirection", "Boolean", "False"));

			ResolveTo(17, device);

			Assert.Equal(17u, device.RegisterLayoutId);
			// The general modulation method now stands in each axis.
			Assert.Equal("ThirdHarmonicInjectionPwm", ValueAt(device, "Axes[0]/Parameters/Environment/ModulationMethod"));
			Assert.Equal("ThirdHarmonicInjectionPwm", ValueAt(device, "Axes[1]/Parameters/Environment/ModulationMethod"));
			Assert.Null(ValueAt(device, "General/Parameters/ModulationMethod"));
			Assert.Null(ValueAt(device, "General/Parameters/CommonVoltage"));
			// Layout 17 names the digital encoder Digital and counts its direction the other way round.
			Assert.Equal("Digital", ValueAt(device, "Axes[1]/Parameters/Environment/EncoderType"));
			Assert.Equal("True", ValueAt(device, "Axes[1]/Parameters/Environment/EncoderInvertDirection"));
		}

		[Fact]
		public void Layout2To3ScalesTheNominalBridgeVoltageIntoBothLimits() {
			var device = SaveAndLoad(2, ("General/Parameters/NominalPowerBridgeVoltage", "Single", "24"));

			ResolveTo(3, device);

			Assert.Equal("28.8", ValueAt(device, "General/Parameters/PowerBridgeVoltageUpperLimit"));
			Assert.Equal("19.2", ValueAt(device, "General/Parameters/PowerBridgeVoltageLowerLimit"));
			Assert.Null(ValueAt(device, "General/Parameters/NominalPowerBridgeVoltage"));
		}

		[Fact]
		public void ALayoutWithoutAssemblyFailsWithTheManagersError() {
			var error = Assert.Throws<TamException>(() => LayoutManager.Instance.GetRegisterLayoutFactory(99));
			Assert.Equal("The register layout 99 is unknown.", error.Message);
			// A failed load is not remembered as a missing factory: asking again fails the same way.
			Assert.Throws<TamException>(() => LayoutManager.Instance.GetRegisterLayoutFactory(99));
		}

		[Fact]
		public void AnUnknownLayoutHandlerMayOnlyConfirmTheExpectedAssembly() {
			UnknownLayoutEventHandler handler = (sender, e) => e.Id == 97 ? "RegisterLayout.3" : e.Id == 98 ? "RegisterLayout.98" : null;
			LayoutManager.Instance.UnknownLayout += handler;
			try {
				Assert.Equal("Expected register layout assembly name RegisterLayout.97, not RegisterLayout.3 from unknown layout event handler.",
					Assert.Throws<TamException>(() => LayoutManager.Instance.GetRegisterLayoutFactory(97)).Message);
				// A confirmed name whose assembly is missing ends in the missing-assembly error, not in the unknown-layout one.
				Assert.Equal("The assembly RegisterLayout.98 providing register layout 98 could not be found.",
					Assert.Throws<TamException>(() => LayoutManager.Instance.GetRegisterLayoutFactory(98)).Message);
			} finally {
				LayoutManager.Instance.UnknownLayout -= handler;
			}
		}
	}
}
