/*
 * Wires up the RLID 19 register layout. It creates the register tree for a device, returns a
 * resolver for RLID 19 and loads the embedded EtherCAT slave description. Its static constructor
 * registers two mismatch resolvers with ConfigurationResolver. One drops saved registers whose
 * addresses match a fixed list of deprecated paths; the other forwards network mismatches to a
 * class of the same name in the RegisterLayout.17 assembly. The full RLID 17-to-19 resolver runs
 * base resolution first, then toggles encoder inversion, converts Kp/Tn/Tv to Ki/Kd and moves
 * reference positions into application double parameters, in that order.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using Melbenex.Configuration;
using Melbenex.Configuration.Resolving;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.Registers.Configuration;
using Melbenex.Tam.Registers.Configuration.Resolving;
using Melbenex.Tam.Registers.Esi;
using Melbenex.Tam.Rlid19;
using Melbenex.Properties;

[assembly: Melbenex.Tam.Registers.RegisterLayoutFactory(typeof(Melbenex.Tam.Registers.RegisterLayoutFactory))]

namespace Melbenex.Tam.Registers {
	/// <summary>Implements a factory to create the register layout.</summary>
	/// <seealso cref="Melbenex.Tam.LayoutManager"/>
	internal class RegisterLayoutFactory : IRegisterLayoutFactory, IEsiProvider {
		/// <summary>
		/// The static constructor runs once, before the type is first used, so both resolvers are
		/// registered only after this factory has been touched.
		/// </summary>
		static RegisterLayoutFactory() {
			ConfigurationResolver.Register(new DeprecatedRegisterRemover());
			ConfigurationResolver.Register(new MbcFixer());
		}

		public RegisterComposite CreateRegisterLayout(Tam.ITamDevice device) {
			return new Register(device, this);
		}

		/// <summary>
		/// Only RLID 19 has a resolver here; any other value yields null, which callers must
		/// handle.
		/// </summary>
		public RegisterResolver GetResolverToRlid(uint rlid) {
			switch (rlid) {
				case 19:
					return Rlid17To19Resolver.Instance;
				default:
					return null;
			}
		}

		/// <summary>
		/// The dictionary is parsed again from the embedded resource bytes on every call.
		/// </summary>
		public EtherCATDict GetEsi() {
			var bytes = Resources_19.EsiDict_19;
			return EtherCATDict.LoadFromBytes(bytes);
		}
	}

	/// <summary>Code MismatchCodes.DeprecatedRegister: Removes deprecated register configurations.</summary>
	internal sealed class DeprecatedRegisterRemover : IResolver {
		public System.Collections.IEnumerable SupportedCodes { get { yield return MismatchCodes.DeprecatedRegister; } }

		#region All deprecated register addresses

		/// <summary>
		/// Entries are matched by substring, not equality, so "/Parameters/NetworkName[" catches
		/// every indexed network name, and the Axes entries cover only axes 0 and 1.
		/// </summary>
		private static readonly string[] DeprecatedRegisterMatchers = {
			"/Parameters/Motor/IsLinear",
			"/Information/PositionUnit",
			"/Parameters/NetworkName[",
			"/Axes[0]/Parameters/CurrentController/CurrentErrorLimit",
			"/Axes[1]/Parameters/CurrentController/CurrentErrorLimit",
			"/Axes[0]/Parameters/CurrentController/ModulationMethod",
			"/Axes[1]/Parameters/CurrentController/ModulationMethod"
		};

		#endregion
		
		#region Code D-2

		/// <summary>
		/// Removes the configurations of deprecated registers.
		/// </summary>
		public bool Resolve(MatchException mismatch) {
			// Assumes every mismatch carrying this code is a ChildrenMatchException; the cast
			// throws otherwise.
			var childMismatch = (ChildrenMatchException)mismatch;
			var registers = mismatch.Configuration as RegisterCompositeConfiguration;
			if (registers != null) {
				var changed = false;
				// The method returns true only if at least one entry was removed, so the caller
				// can tell whether the configuration changed.
				foreach (RegisterComponentConfiguration offendingConfiguration in childMismatch.UnmatchedDescendants) {
					var address = offendingConfiguration.Address.OriginalString;
					if (DeprecatedRegisterMatchers.Any(address.Contains)) {
						registers.Remove(offendingConfiguration);
						Trace.WriteLine(String.Format(CultureInfo.InvariantCulture, "Remove deprecated register {0}.", offendingConfiguration.Address), nameof(Resolve));
						changed = true;
					}
				}
				return changed;
			} else
				return false;
		}

		#endregion
	}

	/// <summary>Code MismatchCodes.MbcNetwork: Maps config of Rlid17 structure.</summary>
	internal sealed class MbcFixer : IResolver {
		public System.Collections.IEnumerable SupportedCodes {get { yield return MismatchCodes.MbcNetwork; } }

		/// <summary>Delegates to the RLID 17 fixer.</summary>
		public bool Resolve(MatchException mismatch) {
			try {
				IRegisterLayoutFactory rlid17Factory = LayoutManager.Instance.GetRegisterLayoutFactory(17);
				// The fixer type is found by this class's own full name in the RegisterLayout.17
				// assembly, so the RLID 17 fixer must keep the same namespace and class name.
				var fixerType = System.Type.GetType(this.GetType().FullName+", RegisterLayout.17");
				var fixer = (IResolver)System.Activator.CreateInstance(fixerType);
				return fixer.Resolve(mismatch);
			} catch (TamException) {
				return false;
			}
		}
	}

	/// <summary>Full resolver for RLIDs 17 to 19.</summary>
	internal sealed class Rlid17To19FullResolver : Rlid17To19Resolver {
		/// <summary>Invert values of encoder sin and cos input signal according to encoder type.</summary>
		private static void FixEncoderInvertDirection(RegisterCompositeConfiguration registers) {
			// Only axes 0 and 1 and their encoder 0 are checked. Inversion flips only when the
			// type is exactly "Digital", and any value other than "False" becomes "False".
			for (var axisIndex = 0; axisIndex < 2; ++axisIndex) {
				var encoderTypeConfig = registers.Children.FirstOrDefault(config => config.PersistedAddress == "Axes[" + axisIndex + "]/Parameters/PositionController/Encoders[0]/Type");
				var invertDirectionConfig = registers.Children.FirstOrDefault(config => config.PersistedAddress == "Axes[" + axisIndex + "]/Parameters/PositionController/Encoders[0]/InvertDirection");
				if (encoderTypeConfig != null && invertDirectionConfig != null && encoderTypeConfig.Value == "Digital") {
					Trace.WriteLine("Toggled Encoder InvertDirection.", nameof(Resolve));
					if (invertDirectionConfig.Value == "False")
						invertDirectionConfig.Value = "True";
					else
						invertDirectionConfig.Value = "False";
				}
			}
		}

		/// <summary>Swap parameters to dual-loop mode.</summary>
		private static void TransformPositionController(RegisterCompositeConfiguration registers) {
			for (var axisIndex = 0; axisIndex < 2; ++axisIndex) {
				var kpConfig = registers.Children.FirstOrDefault(config => config.PersistedAddress == "Axes[" + axisIndex + "]/Parameters/PositionController/Controllers[0]/Kp");
				var tnConfig = registers.Children.FirstOrDefault(config => config.PersistedAddress == "Axes[" + axisIndex + "]/Parameters/PositionController/Tn");
				var tvConfig = registers.Children.FirstOrDefault(config => config.PersistedAddress == "Axes[" + axisIndex + "]/Parameters/PositionController/Tv");
				float kp, tn, tv;
				bool parseResult;
				// A missing Kp counts as parsed with kp 0, so Ki and Kd both come out as 0 when
				// the other values parse.
				if (kpConfig != null)
					parseResult = float.TryParse(kpConfig.Value, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out kp);
				else {
					parseResult = true;
					kp = 0;
				}
				if (tnConfig != null)
					parseResult &= float.TryParse(tnConfig.Value, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out tn);
				else
					tn = 0;
				if (tvConfig != null)
					parseResult &= float.TryParse(tvConfig.Value, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out tv);
				else
					tv = 0;
				// If any value that is present fails to parse under the invariant culture, that
				// axis is left untouched.
				if (parseResult) {
					Trace.WriteLine("Transform position controller to dual-loop structure.", nameof(Resolve));
					// Example: Kp 2, Tn 0.5 and Tv 0.01 give Ki 4 and Kd 0.02. A Tn of 0 gives Ki
					// 0 instead of dividing by zero.
					var ki = tn == 0 ? 0 : kp / tn;
					var kd = tv * kp;
					// The Tn and Tv entries are reused by changing their persisted address to Ki
					// and Kd. Missing ones are created as Single entries, so Ki and Kd are always
					// written, and the Kp entry keeps its address.
					if (tnConfig == null) {
						tnConfig = new RegisterComponentConfiguration { Type = "Single" };
						registers.Add(tnConfig);
					}
					tnConfig.Value = FormattingHelper.ToString(ki, CultureInfo.InvariantCulture);
					tnConfig.PersistedAddress= "Axes["+axisIndex+"]/Parameters/PositionController/Controllers[0]/Ki";
					if (tvConfig == null) {
						tvConfig = new RegisterComponentConfiguration { Type = "Single" };
						registers.Add(tvConfig);
					}
					tvConfig.Value = FormattingHelper.ToString(kd, CultureInfo.InvariantCulture);
					tvConfig.PersistedAddress = "Axes[" + axisIndex + "]/Parameters/PositionController/Controllers[0]/Kd";
				}
			}
		}
		
		/// <summary>Move reference position parameter from config into application double parameter.</summary>
		private static void ReplaceReferencePosition(RegisterCompositeConfiguration registers) {
			for (var axisIndex = 0; axisIndex < 2; ++axisIndex) {
				var refPosConfig = registers.Children.FirstOrDefault(config => config.PersistedAddress == "Axes[" + axisIndex + "]/Parameters/Environment/ReferencePosition");
				var newAddress = "Application/Parameters/Doubles[" + axisIndex + "]";
				var destinationConfig = registers.Children.FirstOrDefault(config => config.PersistedAddress == newAddress);
				// The move goes ahead only if the destination is absent or holds exactly the
				// string "0"; a value such as "0.0" counts as configured and blocks the move.
				if (refPosConfig != null) {
					if (destinationConfig != null && destinationConfig.Value != "0")
						Trace.WriteLine(String.Format(CultureInfo.InvariantCulture, "Failed to move reference position of axis {0} to application double parameter {0} since the latter already is configured to {1}. ", axisIndex, destinationConfig.Value), nameof(Resolve));
					else {
						Trace.WriteLine(String.Format(CultureInfo.InvariantCulture, "Moved reference position of axis {0} to application double parameter {0}.", axisIndex), nameof(Resolve));
						// With no destination, the source entry is just given the new address.
						// Otherwise the source is removed and its value copied into the existing
						// destination.
						if (destinationConfig == null) {
							refPosConfig.PersistedAddress = newAddress;
						} else {
							registers.Remove(refPosConfig);
							destinationConfig.Value = refPosConfig.Value;
						}
					}
				}
			}
		}
		
		public override void Resolve(TamDeviceConfiguration configuration) {
			base.Resolve(configuration);
			FixEncoderInvertDirection(configuration.Registers);
			TransformPositionController(configuration.Registers);
			ReplaceReferencePosition(configuration.Registers);
		}
	}
}
