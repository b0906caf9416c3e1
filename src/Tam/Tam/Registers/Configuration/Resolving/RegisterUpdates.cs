/*
 * Defines register configuration updates and applies them to a composite register configuration. A
 * deletion removes a child whose persisted address matches, and an addition appends a new child
 * built from the default value and the type name. A group runs its updates in the given order
 * under one indented trace heading. The layout resolver follows each resolver's previous layout id
 * back from the device's target id until it meets the configuration's current id. It then applies
 * those resolvers on the way back, oldest first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Diagnostics;
using Melbenex.Configuration;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.Configuration.Resolving;
using Melbenex.Configuration.Resolving;
using Melbenex.Tam.Registers.Esi;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Melbenex.Tam.Registers.Configuration.Resolving {
	/// <summary/>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public sealed class RegisterDeletion : RegisterUpdate {
		/// <summary/>
		public RegisterDeletion(string address, string note) : base(address, null, string.Empty, string.Empty) {
			Note = note;
		}

		/// <summary/>
		public string Note { get; }

		internal override void Resolve(RegisterCompositeConfiguration configuration) {
			RegisterComponentConfiguration configurationToDelete = null;
			// Stops at the first child with a matching address, so any later duplicates stay in
			// the configuration.
			foreach (var component in configuration.Children) {
				if (component.PersistedAddress == Address) {
					configurationToDelete = component;
					break;
				}
			}
			// If no address matches, nothing is removed and nothing is traced.
			if (configurationToDelete != null) {
				configuration.Remove(configurationToDelete);
				Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Deleted parameter {0}. {1}", Address, Note), "Resolve");
			}
		}
	}

	/// <summary/>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public sealed class RegisterAddition : RegisterUpdate {

		/// <summary/>
		public RegisterAddition(string address, Type registerType, string unit, string description, string defaultValue, ResolveUserInteraction userInteraction, string advice)
		: base(address, registerType, unit, description) {
			DefaultValue = defaultValue;
			UserInteraction = userInteraction;
			Advice = advice;
		}

		/// <summary/>
		public string DefaultValue { get; }

		/// <summary/>
		public ResolveUserInteraction UserInteraction { get; }

		/// <summary/>
		public string Advice { get; }

		internal override void Resolve(RegisterCompositeConfiguration configuration) {
			var copy = new RegisterComponentConfiguration();
			// Parent navigation is set up before the child is added to the configuration.
			copy.EstablishParentNavigation(configuration);
			copy.PersistedAddress = Address;
			// Stores only the short type name, so RegisterType must not be null for an addition.
			copy.Type = RegisterType.Name;
			copy.Value = DefaultValue;

			configuration.Add(copy);
			Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Introduced parameter {0} : {1} = {2} {3} ({4})", Address, RegisterType, DefaultValue, Unit, Description), "Resolve");
		}
	}

	/// <summary/>
	public abstract class RegisterUpdate {
		/// <summary/>
		protected RegisterUpdate(string address, Type registerType, string unit, string description) {
			Address = address;
			RegisterType = registerType;
			Unit = unit;
			Description = description;
		}

		/// <summary/>
		public string Address { get; }

		/// <summary/>
		public Type RegisterType { get; }

		/// <summary/>
		public string Unit { get; }

		/// <summary/>
		public string Description { get; }

		internal abstract void Resolve(RegisterCompositeConfiguration configuration);
	}

	/// <summary/>
	public sealed class RegisterUpdateGroup : ReadOnlyCollection<RegisterUpdate> {

		/// <summary/>
		public RegisterUpdateGroup(string title, string description, params RegisterUpdate[] updates)
		: base(updates) {
			Title = title;
			Description = description;
		}

		/// <summary/>
		public string Title { get; }

		/// <summary/>
		public string Description { get; }

		internal void Resolve(RegisterCompositeConfiguration configuration) {
			// A null configuration is skipped entirely, including the title trace.
			if (configuration != null) {
				Trace.WriteLine(Title, "Resolve");
				Trace.IndentLevel++;
				// Updates run in constructor order, so a deletion listed before an addition of the
				// same address removes the old child first.
				foreach (var update in this) {
					update.Resolve(configuration);
				}
				Trace.IndentLevel--;
			}
		}
	}

	sealed class RlidResolver : IResolver {
		static bool Resolve(TamDeviceConfiguration configuration, uint targetRlid) {
			RegisterResolver resolver;
			try {
				// A TamException from the lookup counts as having no resolver for this layout id.
				resolver = LayoutManager.Instance.GetRegisterLayoutFactory(targetRlid).GetResolverToRlid(targetRlid);
			}
			catch (TamException) {
				// there is no architecture for this rlid, apparently
				resolver = null;
			}
			bool changing;
			if (resolver is null) {
				changing = false;
			}
			else {
				// Example: the configuration is at 3 and the target is 5. The resolver to 5 has
				// previous id 4, which is not 3, so the code recurses for 4. The resolver to 4 has
				// previous id 3, so it applies 3→4 and returns true. Then the resolver to 5
				// applies 4→5.
				changing = configuration.RegisterLayoutId == resolver.PreviousRegisterLayoutId;
				// The recursion runs only when the previous id does not already match. It returns
				// false if the chain breaks before reaching the current id, and then nothing is
				// applied.
				changing = changing || Resolve(configuration, resolver.PreviousRegisterLayoutId);
				if (changing) {
					resolver.Resolve(configuration);
				}
			}
			return changing;
		}

		/// <summary>
		/// Declares the single mismatch code this resolver handles.
		/// </summary>
		public IEnumerable SupportedCodes => new[] { MismatchCode.WrongRegisterLayout };

		public bool Resolve(MatchException mismatch) {
			var registerLayoutRepository = mismatch.Target as ITamDevice;
			var configuration = mismatch.Configuration as TamDeviceConfiguration;
			Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Update registers for device {0}.", configuration.Name), "Resolve");
			Trace.IndentLevel++;
			// The result reports whether any resolver in the chain was applied.
			var updating = Resolve(configuration, registerLayoutRepository.RegisterLayoutId);
			Trace.IndentLevel--;
			return updating;
		}
	}
}
