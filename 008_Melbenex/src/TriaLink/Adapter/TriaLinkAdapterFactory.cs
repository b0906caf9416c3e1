/*
 * Finds or builds TriaLink adapters and links. A network address yields one adapter directly,
 * while a null one scans every network interface, gathering per-adapter failures into a queue
 * instead of throwing. Links are built by reflection: a type named by string is resolved, and its
 * public static Create(ITriaLinkAdapter, TriaLinkFifos) is invoked. Discovery goes through
 * DeviceDiscoverer and is timed through Trace2.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using Melbenex.Diagnostics;
using Melbenex.TriaLink.Adapter.Net;

namespace Melbenex.TriaLink.Adapter {
#pragma warning disable 1591

    /// <summary>
    /// A class for discovering TriaLink adapters.
    /// </summary>
    public static class TriaLinkAdapterFactory {
        
        /// <summary>
        /// Three cases. A non-null network address gives one adapter and null exceptions. A null
        /// address that still passes the network check starts a full scan. Any other address throws
        /// ArgumentOutOfRangeException. ToArray runs the lazy scan right away, so the exception
        /// queue is filled before the caller reads it.
        /// </summary>
        internal static IEnumerable<ITriaLinkAdapter> CreateAdapters(ref Uri address, DataLinkLayers layersToAcquire, System.ComponentModel.IContainer host, out IEnumerable<TriaLinkAdapterException> adapterExceptions) {
            if (TriaLinkNetAdapter.IsNetAdapteAddress(address)) {
                if (address != null) {
                    adapterExceptions = null;
                    return new[] { new TriaLinkNetAdapter(address, layersToAcquire, host) };
                }
                var exceptions = new ConcurrentQueue<TriaLinkAdapterException>();
                adapterExceptions = exceptions;
                return FindNetworkAdapters(layersToAcquire, exceptions).ToArray();
            }
            throw new ArgumentOutOfRangeException(nameof(address), address, null);
        }
        internal static IEnumerable<TriaLinkNetAdapter> FindNetworkAdapters(DataLinkLayers layers, IProducerConsumerCollection<TriaLinkAdapterException> exceptions) {
            var nics = NetworkInterface.GetAllNetworkInterfaces();
            // Discovery errors and failing adapter constructors both go into the shared exceptions
            // collection. Names whose adapter could not be built become null and are filtered out,
            // so one bad device does not abort the scan.
            Func<IEnumerable<TriaLinkNetAdapter>> discoverer = () => {
                var manager = new DeviceDiscoverer(e => exceptions.TryAdd(new TriaLinkAdapterException(e)));
                foreach (var nic in nics)
                    manager.AddInterface(nic);
                return manager.Discover(layers).Select(name => {
                    TriaLinkNetAdapter adapter = null;
                    try {
                        adapter = new TriaLinkNetAdapter(name, layers);
                    } catch (TriaLinkAdapterException ex) {
                        exceptions.TryAdd(ex);
                    }
                    return adapter;
                }).Where(adapter => adapter != null);
            };
            // Wraps the scan so that its elapsed milliseconds are traced once it finishes.
            return Trace2.Timed(discoverer, ds => $"Scanning interfaces done in {ds.ElapsedMilliseconds}\u2009ms.", discoverer);
        }

        internal static MethodInfo GetFactory(ITriaLink link) {
            // Matches Create by name and by the exact pair of parameter types. This overload looks
            // only at public methods and gives null when the link type has no such overload.
            return link.GetType().GetMethod(nameof(NativeTriaLink.Create), new[] { typeof(ITriaLinkAdapter), typeof(TriaLinkFifos) });
        }

        internal static ITriaLink CreateLink(string typeFullName, string assembly, ITriaLinkAdapter adapter, TriaLinkFifos fifos) {
            var type = new TypeFactory().ResolveType(typeFullName, assembly);
            // The method must be public and static and must take exactly (ITriaLinkAdapter,
            // TriaLinkFifos), matching the signature of NativeTriaLink.Create.
            var createMethod = type.GetMethod(
                name: nameof(NativeTriaLink.Create),
                bindingAttr: BindingFlags.Public | BindingFlags.Static,
                binder: null,
                callConvention: CallingConventions.Any,
                types: new[] { typeof(ITriaLinkAdapter), typeof(TriaLinkFifos) },
                modifiers: null);
            // The target is null because Create is static, and the result is cast to ITriaLink.
            return (ITriaLink)createMethod.Invoke(null, new object[] { adapter, fifos });
        }

        internal static bool IsNetworkAdapter(this ITriaLinkAdapter adapter) => adapter is TriaLinkNetAdapter;
    }
#pragma warning restore 1591
}
