using System;
using System.Collections;
using System.ComponentModel.Design;

namespace Melbenex.ComponentModel.Design {
    /// <summary>
    /// A container that provides the passed objects as services, registered by the interfaces they implement.
    /// </summary>
    internal sealed class ServicedContainer: System.ComponentModel.Container {
        private readonly IDictionary _services = new Hashtable();

        /// <summary>
        /// Each object is registered under every interface it implements. When two objects share an
        /// interface, the later one wins.
        /// </summary>
        public ServicedContainer(params object[] services) {
            for (int i = 0; i < services.Length; i++) {
                var service = services[i];
                foreach (var interfaceType in service.GetType().GetInterfaces())
                    _services[interfaceType] = service;
            }
        }

        /// <summary>
        /// Keys match exact interface types only. Class types and unregistered interfaces are
        /// passed to the base container.
        /// </summary>
        protected override object GetService(Type service)
            => _services[service] ?? base.GetService(service);
    }
}
