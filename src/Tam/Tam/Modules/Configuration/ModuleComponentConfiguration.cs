/*
 * Holds the serializable configuration of a module component tree: parameter configurations plus
 * child component configurations, each also indexed by name or parent property name. The indexes
 * are built in the binding constructor or, after XML loading, in DoPostDeserialization, and the
 * Remove helpers keep them in step with the collections. Match compares the configuration with a
 * component description and records leftover parameters and children as mismatches. Apply binds or
 * instantiates the target component, applies the parameters that still exist on it and drops the
 * rest.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Serialization;
using Melbenex.Configuration;
using Melbenex.Diagnostics;
using Melbenex.Properties;
using Melbenex.Tam.Configuration;

namespace Melbenex.Tam.Modules.Configuration {

	/// <summary>
	/// Encapsulates a <see cref="ModuleComponent"/> configuration.
	/// </summary>
	[XmlType(TypeName = nameof(ModuleComponent))]
	public class ModuleComponentConfiguration : TamNodeCompositeConfiguration<ModuleComponent, ModuleComponentConfiguration> {

		#region Fields

		/// <summary>
		/// Lookup from parameter name to its configuration; kept in step with Parameters.
		/// </summary>
		private readonly Dictionary<string, TamComponentParameterConfiguration> _parametersByName = new Dictionary<string, TamComponentParameterConfiguration>();
		/// <summary>
		/// Lookup from a child's parent property name to its configuration; kept in step with
		/// Children.
		/// </summary>
		private readonly Dictionary<string, ModuleComponentConfiguration> _componentsByProperty = new Dictionary<string, ModuleComponentConfiguration>();

		#endregion

		#region Methods

		#region Construction

		internal ModuleComponentConfiguration(ITamConfigurationComposite parent, ModuleComponent configuredComponent, TamSerializer serializer)
			: base(parent, configuredComponent, serializer, false) {
			if (configuredComponent is null) {
				throw new ArgumentNullException(nameof(configuredComponent));
			}
			if (serializer is null) {
				throw new ArgumentNullException(nameof(serializer));
			}
			// The parent property name is what Match and PrepareApplication use to pair child
			// configurations with child components.
			ParentPropertyName = configuredComponent.ParentProperty.Name;

			// Only children the serializer marks as configured get a configuration; two children
			// with the same parent property name would make Add throw.
			foreach (ModuleComponent child in configuredComponent.Nodes) {
				if (serializer.IsConfigured(child)) {
					var childConfig = new ModuleComponentConfiguration(this, child, serializer);
					Add(childConfig);
					_componentsByProperty.Add(child.ParentProperty.Name, childConfig);
				}
			}
			// configure parameters.
			foreach (var parameter in configuredComponent.Parameters) {
				// A parameter is stored only if included, readable, writable, non-obsolete,
				// non-derived and with a non-null applied value.
				if (!serializer.IsIncluded(parameter)) continue;
				if (!parameter.CanRead || !parameter.CanWrite) continue;
				if (parameter.AppliedValueAsObject is null) continue;
				if (parameter.IsObsolete) continue;
				if (parameter.IsDerived) continue;

				var tcpc = new TamComponentParameterConfiguration(this, parameter);
				Parameters.Add(tcpc);
				_parametersByName.Add(parameter.Name, tcpc);
			}
		}

		/// <summary>
		/// For use by XML deserializer only. Do not use to create instances.
		/// </summary>
		public ModuleComponentConfiguration() : base(false) { }

		#endregion Construction

		/// <summary>
		/// Gets the parameter configurations.
		/// </summary>
		[XmlArrayItem(ElementName = nameof(TamComponentParameter))]
		public Collection<TamComponentParameterConfiguration> Parameters { get; } = new Collection<TamComponentParameterConfiguration>();

		/// <summary>
		/// Gets or sets the name of the property that holds the component.
		/// </summary>
		[XmlAttribute(nameof(ModuleComponent.ParentProperty))]
		public virtual string ParentPropertyName { get; set; }

		/// <summary>
		/// Depth-first search for the configuration starting at the given node; on removal the
		/// lookup entry holding it is dropped too, and the search stops at the first hit.
		/// </summary>
		internal static bool RemoveComponent(ModuleComponentConfiguration component, ModuleComponentConfiguration moduleComponentConfiguration) {
			var removed = moduleComponentConfiguration.Remove(component);
			if (removed) {
				var key = moduleComponentConfiguration._componentsByProperty.FirstOrDefault(pair => pair.Value == component).Key;
				if (key != null) {
					moduleComponentConfiguration._componentsByProperty.Remove(key);
				}
			}
			if (!removed) {
				foreach (var child in moduleComponentConfiguration.Children) {
					removed = RemoveComponent(component, child);
					if (removed) {
						break;
					}
				}
			}
			return removed;
		}

		/// <summary>
		/// Same depth-first search as RemoveComponent, applied to parameter configurations and the
		/// name lookup.
		/// </summary>
		internal static bool RemoveParameter(TamComponentParameterConfiguration parameter, ModuleComponentConfiguration moduleComponentConfiguration) {
			var removed = moduleComponentConfiguration.Parameters.Remove(parameter);
			if (removed) {
				var key = moduleComponentConfiguration._parametersByName.FirstOrDefault(pair => pair.Value == parameter).Key;
				if (key != null) {
					moduleComponentConfiguration._parametersByName.Remove(key);
				}
			}
			if (!removed) {
				foreach (var child in moduleComponentConfiguration.Children) {
					removed = RemoveParameter(parameter, child);
					if (removed) {
						break;
					}
				}
			}
			return removed;
		}

		/// <summary>
		/// Finds the parent device configuration.
		/// </summary>
		/// <param name="descendant">The descendant.</param>
		/// <returns>The parent device configuration.</returns>
		internal static ITamConfigurationComposite FindParentDeviceConfiguration(ITamConfigurationNode descendant) {
			// Walks up through parents until a device configuration is found; if none is, the
			// result is the topmost node visited when it is a composite, otherwise null.
			var node = descendant;
			ITamConfigurationComposite composite;
			ITamConfigurationComposite tamConfigurationComposite;
			do {
				composite = node as TamDeviceConfiguration;
				tamConfigurationComposite = node as ITamConfigurationComposite;
				node = node.Parent;
			} while (node != null && composite is null);
			return composite ?? tamConfigurationComposite;
		}

		/// <summary>
		/// Matches the device.
		/// </summary>
		/// <param name="device">The physical device.</param>
		/// <param name="resultAccumulator">The result accumulator.</param>
		internal virtual void Match(ITamDevice device, MatchResult resultAccumulator) { }

		internal void Match(ModuleComponentInfo moduleComponentInfo, ITamDevice ownerDevice, MatchResult resultAccumulator) {
			// The name check is skipped when the description has no parent property, as for a
			// top-level component.
			if (moduleComponentInfo.ParentProperty != null && ParentPropertyName != moduleComponentInfo.ParentProperty.Name) {
				throw new ArgumentException(
					string.Format(CultureInfo.InvariantCulture, "The configured component \"{0}\" does not match the component configuration \"{1}\"", moduleComponentInfo.ParentProperty.Name, ParentPropertyName),
					nameof(moduleComponentInfo));
			}

			// Base matching runs with no component, so this path checks names and structure only.
			base.Match((ModuleComponent) null, false, resultAccumulator);
			// Configured parameters that no description entry claims remain here and are reported
			// together as one mismatch; description entries without a configuration are ignored.
			var remainingParameters = new List<TamComponentParameterConfiguration>(Parameters);
			foreach (var parameterInfo in moduleComponentInfo.ParameterInfo) {
				if (_parametersByName.ContainsKey(parameterInfo.Name)) {
					var parameter = _parametersByName[parameterInfo.Name];
					parameter.Match(parameterInfo, ownerDevice, resultAccumulator);
					remainingParameters.Remove(parameter);
				}
			}

			var requestor = FindParentDeviceConfiguration(this);
			if (remainingParameters.Count > 0) {
				var message = new StringBuilder();
				foreach (var parameter in remainingParameters) {
					// Only the first line goes without the result enumerator prefix, so a list of
					// two leftovers reads as one plain line and one prefixed line.
					message.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0}No parameter with name {1} found.",
						message.Length == 0 ? string.Empty : Resources.ResultEnumeratorPrefix,
						parameter.Name));
				}
				resultAccumulator.Add(new ChildrenMatchException(
					message.ToString(),
					MismatchCode.NameMismatchChildProblem,
					null,
					requestor,
					ownerDevice,
					remainingParameters.ToArray()));
			}

			// Children are paired with description entries by parent property name in the same
			// way, and unpaired configurations are reported as a property mismatch.
			var remainingConfigComponents = new List<ModuleComponentConfiguration>(Children);
			foreach (var childComponentInfo in moduleComponentInfo.ChildComponentInfo) {
				var propertyName = childComponentInfo.ParentProperty.Name;
				if (_componentsByProperty.ContainsKey(propertyName)) {
					var childComponentConfig = _componentsByProperty[propertyName];
					childComponentConfig.Match(childComponentInfo, ownerDevice, resultAccumulator);
					remainingConfigComponents.Remove(childComponentConfig);
				}
			}

			if (remainingConfigComponents.Count > 0) {
				var message = new StringBuilder();
				foreach (var component in remainingConfigComponents) {
					message.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0}No property \"{1}\" found to assign component \"{2}\" to.",
						message.Length == 0 ? string.Empty : Resources.ResultEnumeratorPrefix,
						component.ParentPropertyName,
						component.Name));
				}
				resultAccumulator.Add(new ChildrenMatchException(
					message.ToString(),
					MismatchCode.PropertyMismatchChildProblem,
					null,
					requestor,
					ownerDevice,
					remainingConfigComponents.ToArray()));
			}
		}

		/// <summary>
		/// The default creates nothing, which makes Apply log a warning and skip a configuration
		/// that has no bound target.
		/// </summary>
		internal virtual ModuleComponent InstantiateComponent() => null;

		private void PrepareApplication(ModuleComponent configuredComponent) {
			// Binds this level through the base match without collecting results, then recurses
			// into TargetNode's children that have a configuration under the same property name.
			base.Match(configuredComponent, false, null);
			var tamModuleComponent = TargetNode;
			foreach (ModuleComponent child in tamModuleComponent) {
				var propertyName = child.ParentProperty.Name;
				if (_componentsByProperty.ContainsKey(propertyName)) {
					_componentsByProperty[propertyName].PrepareApplication(child);
				}
			}
		}

		#endregion Methods

		#region Properties

		internal override int MatchInformationOrderIndex => 31;

		internal override string PrettyTypeName => "module component";

		#endregion Properties

		#region Deserialization

		/// <summary>
		/// When implemented, performs additional tasks once deserialization is completed.
		/// </summary>
		/// <param name="configurationFile">The path of the configuration file from where the configuration had been loaded.</param>
		public override void DoPostDeserialization(string configurationFile) {
			// The XML deserializer builds instances with the parameterless constructor, so both
			// lookups are rebuilt here; indexer assignment lets a duplicate key overwrite instead
			// of throwing.
			base.DoPostDeserialization(configurationFile);
			foreach (var component in Children) {
				// A missing parent property name falls back to a key built from the component
				// name, so the child still gets an entry.
				_componentsByProperty[component.ParentPropertyName ?? ("unspecified parent property name of component configuration " + component.Name)] = component;
			}

			foreach (var parameter in Parameters) {
				_parametersByName[parameter.Name] = parameter;
				parameter.EstablishParentNavigation(this);
			}
		}

		#endregion Deserialization

		#region ITamBoundConfiguration<ModuleComponent>

		internal override MatchException Match(ModuleComponent tamNode, bool nameMatching, MatchResult resultAccumulator) {
			var childMismatch = base.Match(tamNode, nameMatching, resultAccumulator);
			if (childMismatch == null) {
				// The device-level check runs only when the base reports no child mismatch.
				Match(tamNode.Device, resultAccumulator);
			}
			return childMismatch;
		}

		/// <summary>
		/// Applies the <see cref="ModuleComponent"/> configuration.
		/// </summary>
		/// <param name="matchResult">The result of the last match operation.</param>
		public override void Apply(MatchResult matchResult) {
			if (matchResult is null) {
				throw new ArgumentNullException(nameof(matchResult));
			}
			// A pending cancellation skips application entirely, including child components and
			// parameters.
			if (matchResult.CancelationPending) {
				return;
			}

			if (TargetNode is null) { // for instance, after injection of new virtual modules
				var moduleComponent = InstantiateComponent();
				if (moduleComponent is null) {
					Log.Warn("Ignored " + Name + " configuration.");
				} else {
					PrepareApplication(moduleComponent);
				}
			}

			if (TargetNode != null) {
				base.Apply(matchResult);

				try {
					// Iterates a copy because parameters missing on the target are removed from
					// Parameters inside the loop.
					foreach (var parameterConfiguration in new List<TamComponentParameterConfiguration>(Parameters)) {
						TamComponentParameter tamConfigurationParameter;
						if (TargetNode.ParametersByName.TryGetValue(parameterConfiguration.Name, out tamConfigurationParameter)) { // workaround for calculated parameters.
							parameterConfiguration.PrepareApplication(tamConfigurationParameter);
							parameterConfiguration.Apply();
						} else {
							Parameters.Remove(parameterConfiguration);
						}
					}
					// Applies all remaining parameters on the target in one call; a TamException
					// from this or from any parameter step becomes a ConfigurationException.
					TargetNode.ApplyParameters(false, Parameters.Select(parameter => parameter.Name).ToArray());
				} catch (TamException exception) {
					throw new ConfigurationException("Custom module code threw an exception.", exception);
				}
			}
		}

		#endregion ITamBoundConfiguration<ModuleComponent>
	}
}
