using CultureInfo = System.Globalization.CultureInfo;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using Melbenex.TriaLink.Adapter;

namespace Melbenex.Tam
{
    /// <summary>
    /// A <see cref="Container"/> <see cref="IHotPlugObserver"/>.
    /// </summary>
    internal sealed class HotPlugContainer : Container, IHotPlugObserver
    {
        /// <summary>
        /// Gets or sets the action invoked when an adapter is plugged in.
        /// </summary>
        public Action<ITriaLinkAdapter> OnPlug { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether plugged adapters are ignored.
        /// </summary>
        public bool SuppressHotPlug { get; set; }

        /// <summary>
        /// See <see cref="IHotPlugObserver.Plug"/>.
        /// </summary>
        public bool Plug(ITriaLinkAdapter adapter)
        {
            // Copying the delegate to a local means a concurrent reset of OnPlug to null between
            // the check and the call cannot cause a null invocation.
            var onPlug = OnPlug;
            // Returns false when no handler is set or plugging is suppressed, so the caller knows
            // the adapter was not taken.
            if (onPlug != null && !SuppressHotPlug)
            {
                onPlug(adapter);
                return true;
            }
            return false;
        }

        /// <summary>
        /// See <see cref="Container.GetService"/>
        /// </summary>
        /// <param name="service">The requested service type.</param>
        /// <returns>This instance if the hot plug observer is requested; otherwise the base service.</returns>
        protected override Object GetService(Type service)
        {
            // Exposes this container as the hot plug observer to its sited components; all other
            // service requests fall through to the base container.
            return service == typeof(IHotPlugObserver) ? this : base.GetService(service);
        }
    }
}
