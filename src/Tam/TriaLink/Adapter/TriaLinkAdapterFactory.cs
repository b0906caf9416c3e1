/*
 * Builds Tria-Link adapters and links, collecting most failures in lists instead of letting them
 * escape. For a loopback address, adapter classes are loaded by name from separate assemblies and
 * their static FindTriaLinkAdapters methods are called, then PalBus serial adapters are added
 * directly. For other addresses, a single network adapter is created for the host. If nothing was
 * found but errors occurred, pipe-based software observers are tried when the setting allows it.
 * Links are created the same way, through a public static Create method located by reflection.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading;
using Melbenex.Diagnostics;
using Melbenex.PalBus;
using Melbenex.Properties;
using Melbenex.TriaLink.Adapter.Net;
using Melbenex.TriaLink.Adapter.Pipes;
using Melbenex.Threading;

namespace Melbenex.TriaLink.Adapter {
    /// <summary>Build TriaLink Network Adapters.</summary>
    public static class TriaLinkAdapterFactory {

        /// <param name="address">The address of the driver hosting the adapter.</param>
        /// <param name="host">The host for the <see cref="ComponentModel.Component"/> to create. Can be <see langword="null"/>.</param>
        /// <param name="adapterExceptions">The exceptions thrown during adapter creation.</param>
        internal static IEnumerable<ITriaLinkAdapter> CreateAdapters(ref Uri address, DataLinkLayers layersToAcquire, IContainer? host, out IEnumerable<TriaLinkAdapterException> adapterExceptions) {
            // The out parameter gets the same list that later steps fill, so the caller sees every
            // error collected below.
            var exceptions = new List<TriaLinkAdapterException>();
            adapterExceptions = exceptions;
            var result = new List<ITriaLinkAdapter>();
            // Loopback means local hardware, USB or simulation; any other host is treated as a
            // single remote network adapter.
            if (address.IsLoopback) {
                CreateLockedAdapters(layersToAcquire, host, exceptions, result);

                if ((layersToAcquire & DataLinkLayers.PalBus) != 0) {
                    result.AddRange(PalBusSerialAdapter.FindTriaLinkAdapters(host, exceptions));
                }
            } else {
                var hostName = address.DnsSafeHost;
                try {
                    var netAdapter = CreateNetworkAdapter(hostName);
                    result.Add(netAdapter);

                    var actualHost = netAdapter.HostName;
                    if (actualHost != hostName) {
                        // Für TTS mit Namen begrenzter Länge.
                        try {
                            // ChangeHost may throw UriFormatException for the host name the
                            // adapter reports; that failure is only logged and the caller's
                            // address is left unchanged.
                            address = address.ChangeHost(actualHost);
                        } catch (UriFormatException exc) {
                            Log.Complain(FormattableString.Invariant($"Failed to set system address to {actualHost}."), exc);
                        }
                    }
                }
                catch (TriaLinkAdapterException exc) {
                    exceptions.Add(exc);
                }
            }

            // The fallback needs both an empty result and at least one error: with no adapters and
            // no errors, software observers are not tried. For example, a missing PCI library
            // error plus zero adapters triggers the attempt.
            if (result.Count == 0 && exceptions.Count > 0 && Settings.Instance.SoftwareObserver) {
                var softwareObserverExceptions = new List<TriaLinkAdapterException>();
                CreateSoftwareObservers(softwareObserverExceptions, result);
                if (result.Count > 0) // drop the previous exceptions if the software observers managed to create something
                    exceptions.Clear();
                // Observer errors are always kept, whether or not observers were found.
                exceptions.AddRange(softwareObserverExceptions);
            }

            return result;
        }

        /// <summary>
        /// For example, classPostfix "Usb.UsbHost" and assemblyName "TriaLink.USB" give
        /// "Melbenex.TriaLink.Adapter.Usb.UsbHost,TriaLink.USB". Type.GetType returns null for an
        /// unknown type, so only load failures become an exception here.
        /// </summary>
        static Type? LoadAdapterType(string type, string classPostfix, string assemblyName) {
            try {
                return Type.GetType(typeof(TriaLinkAdapterFactory).Namespace + "." + classPostfix + "," + assemblyName);
            } catch (Exception exc) when (exc is FileLoadException || exc is BadImageFormatException) {
                throw new TriaLinkAdapterException("Could not load " + type + " adapter library.", exc);
            }
        }

        static Object InvokeAdapterFactory(string type, System.Reflection.MethodInfo method, params object?[] arguments) {
            try {
                // Reflection wraps anything the factory throws in TargetInvocationException, so it
                // is unwrapped below.
                return method.Invoke(null, arguments)!;
            } catch (TargetInvocationException exc) {
                // A TriaLinkAdapterException from the factory is rethrown as is; any other inner
                // exception is wrapped with the adapter type in the message.
                throw exc.InnerException as TriaLinkAdapterException ?? new TriaLinkAdapterException("Could not find Tria-Link " + type + " adapters.", exc.InnerException);
            }
        }

        static void CreateAdapters(string type, string classPostfix, string assemblyName, IContainer? host, List<TriaLinkAdapterException> exceptions, List<ITriaLinkAdapter> foundAdapters) {
            Type? adapterType;
            try {
                adapterType = LoadAdapterType(type, classPostfix, assemblyName);
            } catch(TriaLinkAdapterException exc) {
                exceptions.Add(exc);
                return;
            }

            // A null type means the library or class is absent; that case is skipped silently,
            // with no error recorded.
            if (adapterType != null) {
                var adapters = GetAdapters();

                IEnumerable<ITriaLinkAdapter> GetAdapters() {
                    // The factory must be public static, with exactly an IContainer and an IList
                    // of exceptions as parameters; it gets the shared error list, so it can record
                    // per-device failures while still returning the adapters it found.
                    var adapterFactory = adapterType.GetMethod("FindTriaLinkAdapters", BindingFlags.Public | BindingFlags.Static, null, new Type[] { typeof(IContainer), typeof(IList<TriaLinkAdapterException>) }, null);
                    try {
                        return (IEnumerable<ITriaLinkAdapter>)InvokeAdapterFactory(type, adapterFactory, host, exceptions);
                    } catch (TriaLinkAdapterException exc) {
                        exceptions.Add(exc);
                        return Array.Empty<ITriaLinkAdapter>();
                    }
                }

                foundAdapters.AddRange(adapters);
            }
        }

        /// <summary>
        /// Each flag is tested on its own, so combined layers load several libraries, appended in a
        /// fixed order: PCI, USB observer, device USB, Ethernet, simulation. DeviceUsb loads two
        /// classes, and the Ethernet class also lives in the USB library.
        /// </summary>
        static void CreateLockedAdaptersCore(DataLinkLayers layersToAcquire, IContainer? host, List<TriaLinkAdapterException> exceptions, List<ITriaLinkAdapter> result) {
            if ((layersToAcquire & DataLinkLayers.TriaLink) != 0) {
                CreateAdapters("PCI", "Pci.Native.TriaLinkPciAdapter", "TriaLink.PCI", host, exceptions, result);
            }
            if ((layersToAcquire & DataLinkLayers.TriaLinkUsbObserver) != 0) {
                CreateAdapters("USB", "Usb.UsbHost", "TriaLink.USB", host, exceptions, result);
            }
            if ((layersToAcquire & DataLinkLayers.DeviceUsb) != 0) {
                CreateAdapters("USB", "Usb.TsdVirtualComDevice", "TriaLink.USB", host, exceptions, result);
                CreateAdapters("USB", "Usb.TsdWinUsbHost", "TriaLink.USB", host, exceptions, result);
            }
            if ((layersToAcquire & DataLinkLayers.Network) != 0) {
                CreateAdapters("Ethernet", "Net.TsdNetAdapter", "TriaLink.USB", host, exceptions, result);
            }
            if ((layersToAcquire & DataLinkLayers.Simulation) != 0) {
                CreateAdapters("Simulation", "Simulation.DeviceSimulation", "TriaLink.Simulation", host, exceptions, result);
            }
        }

        static void CreateLockedAdapters(DataLinkLayers layersToAcquire, IContainer? host, List<TriaLinkAdapterException> exceptions, List<ITriaLinkAdapter> result) {
            var currentContext = SynchronizationContext.Current;
            // Unless the current context is one SimpleSynchronizationContext reports as tied to a
            // specific thread, creation runs under a scoped context for GeneralOwner, which is
            // disposed when the block ends.
            if (!SimpleSynchronizationContext.HasSpecificAssociatedThread(currentContext)) {
                using var scope = new ScopedSynchronizationContext(SimpleSynchronizationContext.GeneralOwner);
                CreateLockedAdaptersCore(layersToAcquire, host, exceptions, result);
            } else {
                CreateLockedAdaptersCore(layersToAcquire, host, exceptions, result);
            }
        }

        static void CreateSoftwareObservers(List<TriaLinkAdapterException> exceptions, List<ITriaLinkAdapter> result) {
            try {
                // Only TriaLinkAdapterException is recorded; any other exception propagates to the
                // caller.
                result.AddRange(Pipes.PipeClient.ClaimAdapters());
            } catch (TriaLinkAdapterException exc) {
                exceptions.Add(exc);
            }
        }
        /// <summary>
        /// Discoverers run through PLINQ with one worker per array entry, and ToArray forces every
        /// discovery to finish before returning; the exception collection is a producer-consumer
        /// collection because discoverers may add to it concurrently.
        /// </summary>
        static IEnumerable<TriaLinkNetAdapter> DiscoverNetworkAdapters(DataLinkLayers layers, IProducerConsumerCollection<TriaLinkAdapterException> exceptions, NetworkInterface? nic = null) {
            var discoverers = new Func<DataLinkLayers, IProducerConsumerCollection<TriaLinkAdapterException>, NetworkInterface?, IEnumerable<TriaLinkNetAdapter>>[] { 
                PalBusNetAdapter.Discover
            };
            return discoverers
                .AsParallel().WithDegreeOfParallelism(discoverers.Length)
                .SelectMany(discoverer => discoverer(layers, exceptions, nic))
                .ToArray();
        }


        static TriaLinkNetAdapter CreateNetworkAdapter(string hostOrAddress) {
            var pbAdapter = PalBusNetAdapter.Create(hostOrAddress);
            // Create signals "not found" with null, which becomes an exception below.
            if (pbAdapter != null)
                return pbAdapter;

            throw new TriaLinkAdapterException(FormattableString.Invariant($"Tria-Link adapter not found at {hostOrAddress}."));

        }

        internal static IEnumerable<TriaLinkNetAdapter> FindNetworkAdapters(DataLinkLayers layers, IProducerConsumerCollection<TriaLinkAdapterException> exceptions) {
            // The RemoteHost setting selects the mode: "*" discovers on all interfaces, an integer
            // picks a supported NIC by index, and any other non-blank text is a
            // semicolon-separated host list. Numeric parsing comes first, so "1" always means the
            // second supported NIC and never a host.
            var remoteHost = Settings.Instance.RemoteHost;

            if (remoteHost == "*") {
                return DiscoverNetworkAdapters(layers, exceptions);
            }

            // "Nic number"
            if (int.TryParse(remoteHost, out var index)) {
                NetworkInterface[]? adapters;
                try {
                    adapters = NetworkInterface.GetAllNetworkInterfaces();
                }
                catch (NetworkInformationException exc) {
                    exceptions.TryAdd(new TriaLinkAdapterException("Failed to retrieve network information.", exc));
                    return Enumerable.Empty<TriaLinkNetAdapter>();
                }
                var filteredAdapters = adapters.Where(NetworkChannel.IsSupportedInterface);
                // ElementAtOrDefault gives null for any out-of-range index, including negative
                // ones, which leads to the error below.
                var nic = filteredAdapters.ElementAtOrDefault(index);
                if (nic != null) {
                    return DiscoverNetworkAdapters(layers, exceptions, nic);
                }

                exceptions.TryAdd(new TriaLinkAdapterException(FormattableString.Invariant($"Failed to get NIC with index {index} since the system has only {filteredAdapters.Count()} supported NICs.")));
                return Enumerable.Empty<TriaLinkNetAdapter>();
            }

            // IP-Address or Hostname
            else if (!string.IsNullOrWhiteSpace(remoteHost)) {
                var adapterNames = remoteHost.Split(';');
                return adapterNames
                    .AsParallel().WithDegreeOfParallelism(adapterNames.Length)
                    .Select(name => {
                        try {
                            return CreateNetworkAdapter(name);
                        } catch (TriaLinkAdapterException exc) {
                            exceptions.TryAdd(exc);
                            return null;
                        }
                    })
                    .Where(adapter => adapter != null)
                    .ToArray();
            }
            return Enumerable.Empty<TriaLinkNetAdapter>();
        }

        /// <summary>
        /// A link type must expose a public static Create taking an ITriaLinkAdapter and
        /// TriaLinkFifos; null is returned when there is none.
        /// </summary>
        private static MethodInfo? GetLinkFactory(Type linkType)
            => linkType.GetMethod("Create", BindingFlags.Public | BindingFlags.Static, null, new Type[] { typeof(ITriaLinkAdapter), typeof(TriaLinkFifos) }, null);

        /// <summary>
        /// Finds the same factory from an existing link's runtime type, so a link of that type can
        /// be created again.
        /// </summary>
        internal static MethodInfo? GetFactory(ITriaLink link) => GetLinkFactory(link.GetType());

        internal static ITriaLink CreateLink(string typeFullName, string? assembly, ITriaLinkAdapter adapter, TriaLinkFifos fifos) {
            string typedName = typeFullName;
            // The assembly is appended only when given; otherwise Type.GetType searches only the
            // calling assembly and the core library.
            if (assembly != null && assembly.Length > 0) typedName += ", " + assembly;

            Type? linkType;
            try {
                linkType = Type.GetType(typedName);
            } catch (Exception exc) when (exc is FileLoadException || exc is BadImageFormatException) {
                throw new TriaLinkAdapterException(FormattableString.Invariant($"Could not load {assembly} library."), exc);
            }

            // Type.GetType returns null when the type is missing, which is reported here instead
            // of failing later on a null type.
            if (linkType == null)
                throw new TriaLinkAdapterException(FormattableString.Invariant($"Could not find type {typeFullName}."));

            var create = GetLinkFactory(linkType);

            if (create == null)
                throw new TriaLinkAdapterException(FormattableString.Invariant($"Factory method not found in {typeFullName}."));

            try {
                return (ITriaLink)create.Invoke(null, new object[] { adapter, fifos });
            } catch (TargetInvocationException exc) {
                // Same unwrapping as InvokeAdapterFactory: an adapter exception from Create passes
                // through unchanged, and anything else is wrapped.
                throw exc.InnerException as TriaLinkAdapterException ?? new TriaLinkAdapterException(FormattableString.Invariant($"Could not create {typeFullName}"), exc.InnerException);
            }
        }
        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, this is true for a TriaLinkNetAdapter other
        /// than PalBusNetAdapter, or for any adapter whose runtime class is named
        /// NetworkInterfaceAdapter.
        /// </summary>
        internal static bool IsNetworkAdapter(this ITriaLinkAdapter adapter)
            => adapter is TriaLinkNetAdapter && !(adapter is PalBusNetAdapter) /* the generic network adapter */
            || adapter.GetType().Name == "NetworkInterfaceAdapter";
    }
}
