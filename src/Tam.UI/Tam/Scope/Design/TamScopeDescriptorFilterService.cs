/*
 * Hides scope properties in the designer according to the graph's source behaviour, while
 * attributes and events pass unchanged; each filter method returns true.
 */
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using Melbenex.Tam.Scope.Configuration;

namespace Melbenex.Tam.Scope.Design {
    /// <summary>
    /// Provides a service to filter out desired properties of TAM Scope config objects
    /// </summary>
    /// <remarks>
    /// constructs a new type descriptor filter service
    /// </remarks>
    internal sealed class TamScopeDescriptorFilterService : ITypeDescriptorFilterService {

        public bool FilterAttributes(IComponent component, IDictionary attributes) {
            return true;
        }

        public bool FilterEvents(IComponent component, IDictionary events) {
            return true;
        }

        public bool FilterProperties(IComponent component, IDictionary properties) {
            var scope = component as Configuration.TamScope;
            // A component that is not a TamScope, or has no configured graph, keeps every
            // property.
            if (scope != null && scope.ConfiguredGraph != null) {
                var sourceBehavior = scope.ConfiguredGraph.Graph.SourceBehavior;
                // Streaming settings stay visible only for sources that support streaming.
                if (!sourceBehavior.SupportStreaming)
                    properties.Remove(nameof(scope.StreamingProperties));

                // A source that is not real time loses all four timing and charting-loss
                // properties together.
                if (!sourceBehavior.IsRealTime) {
                    properties.Remove(nameof(scope.ChartingLossThreshold));
                    properties.Remove(nameof(scope.ChartingLoss));
                    properties.Remove(nameof(scope.RefreshTime));
                    properties.Remove(nameof(scope.SamplingTime));
                }

                // ScopeCharting stays visible only when the source has repeat enabled.
                if (!sourceBehavior.RepeatEnabled)
                    properties.Remove(nameof(scope.ScopeCharting));
            }
            return true;
        }        
    }
}
