using System;
using System.ComponentModel;
using System.Diagnostics;
using Melbenex.TriaLink.Adapter;

namespace Melbenex.Tam {
    /// <summary>
    /// Maintains a collection of components.  Intended to serve as the hosting part
    /// of a TAM master or TAM slave.
    /// </summary>
    /// <remarks>
    /// The client may set the callback <see cref="OnPlug"/>.  The hooked method will be called on discovery prior
    /// to plugging in the adapter.
    /// </remarks>
    sealed class HotPlugContainer : Container, IHotPlugObserver {
        /// <summary>
        /// The callback that is notified of a discovered adapter before it is plugged in.
        /// </summary>
        public Action<ITriaLinkAdapter> OnPlug { get; set; }

        /// <summary>
        /// Gets or sets whether <see cref="Plug"/> refuses to install adapters.
        /// </summary>
        public bool SuppressHotPlug { get; set; }

        /// <summary>
        /// Gets the specified <paramref name="service"/>, adding a component of that type if none exists.
        /// </summary>
        /// <param name="service">The type of service this container is providing</param>
        /// <returns>The existing or newly added service.</returns>
        protected override object GetService(Type service) {
            // If the container does not provide the service yet, one is created on demand. The
            // service type must have a public constructor that takes this container.
            var result = base.GetService(service);
            if (result == null) {
                // The cast fails with InvalidCastException if the created type does not implement
                // IComponent.
                var component = (IComponent)Activator.CreateInstance(service, this);
                // Adding the new instance means later GetService calls for the same type can
                // return it from the container.
                this.Add(component);
                result = component;
                Trace.Assert(result != null);
            }
            return result;
        }

        public bool Plug(ITriaLinkAdapter adapter) {
            if (SuppressHotPlug)
                return false;

            // If the OnPlug callback throws, the adapter is refused. No component is offered the
            // adapter after a failed callback.
            if (this.OnPlug != null)
                try {
                    this.OnPlug(adapter);
                } catch (Exception ex) {
                    Trace.TraceWarning("Problem in OnPlug handler: {0}", ex);
                    return false;
                }
            // Components are asked in the order they were added, and the first observer that
            // accepts wins. Components that are not IHotPlugObserver are skipped.
            foreach (IComponent hotPlug in this.Components) {
                var observer = hotPlug as IHotPlugObserver;
                var result = observer != null && observer.Plug(adapter);
                if (result) {
                    Trace.TraceInformation("Installed '{0}' as a '{1}'.", adapter.Plug.PlugName, hotPlug.GetType().FullName);
                    return true;
                }
            }
            // Returns false when no observer accepted the adapter. This also covers a container
            // with no components.
            return false;
        }
    }
}
