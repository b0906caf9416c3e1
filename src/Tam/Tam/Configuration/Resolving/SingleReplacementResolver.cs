/*
 * Resolves mismatches between configuration and target by adapting configuration nodes to the
 * target. For children mismatches it relates the unmatched descendants to the available choices
 * and drops the ones that adapt. For other mismatches it adapts the single configuration to its
 * target if the configuration is compliant.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Melbenex.Collections;
using Melbenex.Configuration;
using Melbenex.Configuration.Resolving;
using Melbenex.Tam.Configuration;

namespace Melbenex.Tam.Configuration.Resolving {
	/// <summary>
	/// Provides matching unambiguous mismatches between configuration and target.
	/// </summary>
	[SuppressMessage("Performance", "Ex0101:Allocate internal delegates lazily.", Justification = "Delegates to local functions can't be lazy.")]
	internal sealed class SingleReplacementResolver : IResolver {

		/// <summary>
		/// See <see cref="IResolver.SupportedCodes"/>.
		/// </summary>
		public IEnumerable SupportedCodes {
			get {
				yield return MismatchCode.ChildMissing;
				yield return MismatchCode.AdapterMismatch;
				yield return MismatchCode.StationMismatch;
			}
		}

		/// <summary>
		/// See <see cref="IResolver.Resolve(MatchException)"/>.
		/// </summary>
		public bool Resolve(MatchException mismatch) {
			if (mismatch is ChildrenMatchException childEx) {
				var matches = new List<ITamConfigurationNode>();
				var relationSuccess = childEx.UnmatchedDescendants.RelateTo(
					childEx.Choice,
					 (config, choice) => config.IsCompliant(choice),
					(config, choice) => {
						// Captured before Adapt so the trace shows the configuration's text from
						// before it was adapted.
						var dump = config.ToString();
						if (config.Adapt(choice)) {
							Trace.WriteLine(
								string.Format(CultureInfo.InvariantCulture, "Related {0} to {1}.", dump, choice.ShortDescriptionOrName),
								nameof(Resolve));
							matches.Add(config);
							return true;
						}
						return false;
					});
				// Removal waits until RelateTo returns, so UnmatchedDescendants is not changed
				// during the relation callbacks.
				matches.ForEach(match => childEx.UnmatchedDescendants.Remove(match));
				return relationSuccess;
			}
			var configuration = (ITamConfigurationNode)mismatch.Configuration;
			var target = (ITamNode)mismatch.Target;
			// The && short-circuit keeps Adapt from running on a target the configuration does not
			// comply with.
			return configuration.IsCompliant(target) && configuration.Adapt(target);
		}
	}
}
