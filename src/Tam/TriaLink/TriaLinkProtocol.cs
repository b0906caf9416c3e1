using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime;
using System.Threading;
using System.Threading.Tasks;
using Melbenex.TriaLink.Adapter;
using Melbenex.TriaLink.Adapter.Pipes;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.IPTunnel;
using Melbenex.TriaLink.Packets;
using Melbenex.TriaLink.Sessions;
using Melbenex.TriaLink.Subscriptions;

namespace Melbenex.TriaLink
{
    /// <summary>
    /// Protocol of a Tria-Link adapter.
    /// </summary>
    public sealed class TriaLinkProtocol : ITriaLinkBootProtocol, IDisposable
    {
        /// <summary>
        /// Minimum length of an additional command data range.
        /// </summary>
        public const byte MinimumFirmwareRangeLength = 1;

        /// <summary>
        /// Maximum length of an additional command data range.
        /// </summary>
        public const byte MaximumFirmwareRangeLength = 20;

        /// <summary>
        /// The length of a checksum in bytes.
        /// </summary>
        internal const int ChecksumLength = 16;

        /// <summary>
        /// The register offset of the PLL register.
        /// </summary>
        internal const uint PllRegisterAddress = 0;

        /// <summary>
        /// The register offset of the HWID register.
        /// </summary>
        public const uint HwidRegisterAddress = 0x100;

        /// <summary>
        /// The register offset of the HRID register.
        /// </summary>
        public const uint HridRegisterAddress = 0x101;

        /// <summary>
        /// The register offset of the HWSN register.
        /// </summary>
        public const uint HwsnRegisterAddress = 0x102;

        /// <summary>
        /// The register offset of the FFID register.
        /// </summary>
        public const uint FfidRegisterAddress = 0x103;

        /// <summary>
        /// The register offset of the PLID register.
        /// </summary>
        public const uint PlidRegisterAddress = 0x104;

        private static readonly TimeSpan RestartTimeout = TimeSpan.FromSeconds(20);
        private static readonly IDictionary<ITriaLink, TriaLinkProtocol> Instances = new Dictionary<ITriaLink, TriaLinkProtocol>();

        private Endpoint _endpoint1;
        private bool _disposed;

        /// <summary>
        /// Reads or write the status information of the software observer.
        /// Reading or writing when the adapter is not in software observer
        /// mode makes no sense and has no effect.
        /// </summary>
        internal bool IsPipeServer
        {
            // This reads false when the pipe server was never created, because PipeServer returns
            // null until the lazy value exists.
            get => PipeServer?.Enabled == true;
            set
            {
                var wasPipeEnabled = IsPipeServer;

                // The server is enabled only on a change from off to on, and never when this
                // adapter is itself a pipe client. Only this branch, or
                // WaitForPipeClientDisconnectAsync, creates the lazy server.
                if (value && !wasPipeEnabled && !IsPipeClient)
                {
                    var server = _pipeServer.Value;
                    if (server != null)
                        server.Enabled = true;
                }
                else if (!value && wasPipeEnabled)
                {
                    // The server was enabled, so the lazy value already exists and reading Value
                    // here does not create a new server.
                    var server = _pipeServer.Value;
                    if (server != null)
                        server.Enabled = false;
                }
            }
        }

        /// <summary>
        /// The protocol's Tria-Link.
        /// </summary>
        internal ITriaLink Link { get; }

        /// <summary>
        /// Minimum length of an additional command data range.
        /// </summary>
        [Obsolete("Renamed to MinimumFirmwareRangeLength.")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public const byte MINIMUM_FIRMWARE_RANGE_LENGTH = 1;

        /// <summary>
        /// Maximum length of an additional command data range.
        /// </summary>
        [Obsolete("Renamed to MaximumFirmwareRangeLength.")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public const byte MAXIMUM_FIRMWARE_RANGE_LENGTH = 20;

        /// <summary>
        /// Message for deprecation of checksum functions.
        /// </summary>
        internal const string ChecksumDeprecation =
            "Read the desired registers and calculate an MD5 checksum.";

        /// <summary>
        /// Gets the session manager of this protocol.
        /// </summary>
        internal SessionManager SessionManager { get; }

        /// <summary>
        /// Gets the subscription manager of this protocol.
        /// </summary>
        internal SubscriptionManager SubscriptionManager { get; }

        /// <summary>
        /// Gets the boot manager of this protocol.
        /// </summary>
        internal BootManager BootManager { get; }

        private Endpoint _endpoint2;

        /// <summary>
        /// An object serving as client of the Tria-Link adapter in pipe mode.
        /// </summary>
        private readonly Lazy<PipeServer> _pipeServer;

        /// <summary>
        /// The register offset of the HWID register.
        /// </summary>
        [Obsolete("Renamed to HwidRegisterAddress.", false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public const uint HWID_REGISTER_ADDRESS = 0x100;

        /// <summary>
        /// The register offset of the HRID register.
        /// </summary>
        [Obsolete("Renamed to HridRegisterAddress.", false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public const uint HRID_REGISTER_ADDRESS = 0x101;

        /// <summary>
        /// The register offset of the HWSN register.
        /// </summary>
        [Obsolete("Renamed to HwsnRegisterAddress.", false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public const uint HWSN_REGISTER_ADDRESS = 0x102;

        /// <summary>
        /// The register offset of the FFID register.
        /// </summary>
        [Obsolete("Renamed to FfidRegisterAddress.", false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public const uint FFID_REGISTER_ADDRESS = 0x103;

        /// <summary>
        /// The register offset of the PLID register.
        /// </summary>
        [Obsolete("Renamed to PlidRegisterAddress.", false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public const uint PLID_REGISTER_ADDRESS = 0x104;

        #region construction

        /// <summary>
        /// Sole constructor.
        /// </summary>
        /// <param name="link">Tria-Link interface.</param>
        private TriaLinkProtocol(ITriaLink link)
        {
            // A station adapter must not be able to change its role, so this combination is
            // refused before any state is built.
            if (link.AdapterIsStation && link.Adapter.CanChangeRole)
            {
                throw new NotSupportedException(
                    "An adapter which can change its role cannot be treated as station.");
            }

            Link = link;
            GroupManager = new GroupManager(this);
            SessionManager = new SessionManager(this);
            SubscriptionManager = new SubscriptionManager(this);
            // ExecutionAndPublication makes sure only one PipeServer is created for the link, even
            // when threads race on the first access.
            _pipeServer = new Lazy<PipeServer>(
                () => PipeServer.Create(link),
                LazyThreadSafetyMode.ExecutionAndPublication);
            _endpoint1 = Endpoint.Create(this, TriaLinkEndpointType.One);
            // DefaultTimeout is the sum of the adapter timeout and the link timeout. IPTunneling
            // interprets this sum as milliseconds.
            DefaultTimeout = Link.Adapter.DefaultTimeout + Link.DefaultTimeout;

            // Endpoint two is created only when the link has an RX isochronous FIFO. If that
            // creation fails, endpoint one is disposed so the failed constructor does not leak it.
            try
            {
                // We take a chance here and try to create endpoint two. If the adapter underneath
                // does not support two endpoints, we get an exception.
                if (Link.RxIsoFifo != null)
                    _endpoint2 = Endpoint.Create(this, TriaLinkEndpointType.Two);
            }
            catch (TriaLinkException)
            {
                _endpoint1.Dispose();
                throw;
            }
            // The boot manager is created only once the endpoints exist, because the station
            // lookup below sends a ping through them.
            BootManager = link.CreateBootManager(this);

            // this executes a ping immediately as we can only identify the station if we know the
            // adapters position in the ring.
            // It does nothing if reidentification is not required.
            try
            {
                // The adapter's own station is found by ping, which requires its position in the
                // ring. GroupManager.AdapterStation, which is used below for the tunnel address,
                // depends on this step.
                BootManager.FindAdapterStation(Link.Adapter.Role == TriaLinkRole.Observer, true);
            }
            catch (TriaLinkException)
            {
                // Both endpoints are released here because a failed constructor never hands the
                // instance to anyone who could dispose it.
                _endpoint1.Dispose();
                _endpoint2?.Dispose();
                throw;
            }
            SetupSnifferTrace();
            IPTunnelingProtocol = new IPTunneling(
                new EndpointTxFifo(_endpoint1),
                GroupManager.AdapterStation.Address,
                Port.PciUsb,
                TimeSpan.FromMilliseconds(DefaultTimeout));
        }

        private void SetupSnifferTrace()
        {
            // Sniffer tracing is configured only on PalBus and switched on only for the observer
            // role.
            if (Link.DataLinkLayer == DataLinkLayers.PalBus)
                _endpoint1.SnifferTrace = AdapterRole == TriaLinkRole.Observer;
        }

        /// <summary>
        /// Gets a <see cref="TriaLinkProtocol"/> for the specified link.
        /// </summary>
        /// <param name="link">Tria-Link interface.</param>
        /// <returns>Protocol of the adapter.</returns>
        public static TriaLinkProtocol GetTriaLinkProtocol(ITriaLink link)
        {
            if (link == null)
                throw new ArgumentNullException(nameof(link));

            // There is one protocol per link. The lock makes creating and inserting the instance
            // atomic, so two threads cannot build two protocols for the same link.
            lock (Instances)
            {
                if (!Instances.ContainsKey(link))
                {
                    Instances[link] = new TriaLinkProtocol(link);
                }
            }
            // The lookup reads the dictionary outside the lock, after the instance has been
            // inserted.
            return Instances[link];
        }
        #endregion construction

        #region dispose
        /// <summary>Destroy this protocol.</summary>
        public void Dispose()
        {
            // Dispose only runs once. _disposed is set in finally, so a second call does nothing
            // even if the first call threw partway through.
            if (_disposed)
                return;
            try
            {
                // Subscriptions and sessions are torn down before the endpoints they send and
                // receive through.
                SubscriptionManager.Dispose();
                SessionManager.Dispose();
                _endpoint1?.Dispose();
                _endpoint1 = null;
                DisposeEndpoint2();
                var link = Link;
                lock (Instances)
                {
                    if (link != null && Instances.ContainsKey(link))
                        Instances.Remove(link);
                }
                // The pipe server is disposed only if it was ever created; PipeServer never forces
                // the lazy value to be built.
                PipeServer?.Dispose();
                IPTunnelingProtocol.Dispose();
            }
            finally
            {
                _disposed = true;
            }
        }
        #endregion dispose

        #region properties
        /// <inheritdoc />
        public int DefaultTimeout { get; }

        /// <summary>
        /// Gets the role of the adapter in the Tria-Link.
        /// </summary>
        internal TriaLinkRole AdapterRole
        {
            get
            {
                var role = Link.Adapter.Role;

                // An unspecified role is derived from the ring: the adapter counts as master only
                // if its station is the same object as the group master, and as slave otherwise.
                if (role == TriaLinkRole.Unspecified)
                {
                    role = ReferenceEquals(GroupManager.AdapterStation, GroupManager.Master)
                        ? TriaLinkRole.Master
                        : TriaLinkRole.Slave;
                }
                return role;
            }
        }

        /// <summary>
        /// Gets the group manager of this protocol.
        /// </summary>
        public GroupManager GroupManager { get; }

        /// <summary>
        /// Gets the tick time in milliseconds.
        /// </summary>
        public double TickTime
        {
            get { return Link.TickTime; }
        }
        #endregion properties

        #region private methods
        private void AttachEndpoint2()
        {
            _endpoint2?.Attach();
        }

        private void DetachEndpoint2()
        {
            _endpoint2?.Detach();
        }

        private void DisposeEndpoint2()
        {
            _endpoint2?.Dispose();
            _endpoint2 = null;
        }

        /// <summary>
        /// On PalBus, a packet that expects no reply is followed by a 50 ms pause. No response
        /// arrives to pace the traffic, so this keeps fire-and-forget packets spaced apart.
        /// </summary>
        private void Send(Packet packet)
        {
            // If endpoint one is already null after Dispose, nothing is sent and no exception is
            // thrown.
            _endpoint1?.Transmit(packet);
            if (!packet.ExpectResponse && Link.DataLinkLayer == DataLinkLayers.PalBus)
            {
                Thread.Sleep(50);
            }
        }
        #endregion private methods

        #region service

        private IFirmwareStatusSession ControlFirmware(
            object clientData,
            IFirmwareStatusResponseHandler responseHandler,
            ITriaLinkStation destination,
            bool delete,
            bool enable,
            bool verify,
            int addressedFirmware,
            uint imageByteSize)
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(TriaLinkProtocol));

            if (destination == null)
                throw new ArgumentNullException(nameof(destination));
            if (!ReferenceEquals(destination.GroupManager, GroupManager))
            {
                throw new ArgumentException(
                    "Destination station must belong to this Tria-Link.",
                    nameof(destination));
            }
            var service = new ServiceSession(
                SessionManager,
                destination,
                responseHandler,
                clientData);
            var packet = new ServicePacket(
                GroupManager.AdapterStation,
                destination,
                destination.SourcePort,
                Port.Dsp,
                TriaLinkEndpointType.One,
                true,
                service,
                delete,
                enable,
                verify,
                addressedFirmware,
                imageByteSize);

            try
            {
                Send(packet);
            }
            catch (FifoException e)
            {
                service.Deactivate();
                throw new TriaLinkException("Could not send a control firmware message.", e);
            }
            return service;
        }

        private IStartupControlSession ControlStartup(
            object clientData,
            IStartupControlResponseHandler responseHandler,
            ITriaLinkStation destination,
            bool delete,
            bool store,
            bool load,
            bool nameTransfer,
            StartupSettings startupSettings)
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(TriaLinkProtocol));

            if (destination == null)
                throw new ArgumentNullException(nameof(destination));

            if (!ReferenceEquals(destination.GroupManager, GroupManager))
            {
                throw new ArgumentException(
                    "Destination station must belong to this Tria-Link.",
                    nameof(destination));
            }

            if (startupSettings == null)
                throw new ArgumentNullException(nameof(startupSettings));

            var service = new ServiceSession(
                SessionManager,
                destination,
                responseHandler,
                clientData);
            var packet = new ServicePacket(
                GroupManager.AdapterStation,
                destination,
                destination.SourcePort,
                Port.Dsp,
                TriaLinkEndpointType.One,
                true,
                service,
                delete,
                store,
                load,
                nameTransfer,
                startupSettings);

            try
            {
                Send(packet);
            }
            catch (FifoException e)
            {
                service.Deactivate();
                throw new TriaLinkException("Could not send a control startup message.", e);
            }
            return service;
        }

        /// <summary>
        /// Resets all or the adapters subscriptions.
        /// </summary>
        /// <param name="clientData">Client data to be stored in this session.</param>
        /// <param name="responseHandler">
        /// An object handling responses to this session.
        /// </param>
        /// <param name="destination">Destination of this session.</param>
        /// <param name="expectResponse">
        /// True to indicate that a response is expected.
        /// </param>
        /// <param name="doResetPublications">
        /// True to reset publications, false to keep them in place.
        /// </param>
        /// <param name="doResetSubscriptions">
        /// True to reset subscriptions, false to keep them in place.
        /// </param>
        /// <returns>The subscription reset session.</returns>
        internal IResetSubscriptionsSession ResetSubscriptions(
            object clientData,
            IResetSubscriptionsResponseHandler responseHandler,
            IAddressee destination,
            bool expectResponse,
            bool doResetPublications,
            bool doResetSubscriptions,
            bool omitOwn,
            bool omitForeign)
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(TriaLinkProtocol));

            if (destination == null)
                throw new ArgumentNullException(nameof(destination));

            if (!ReferenceEquals(destination.GroupManager, GroupManager))
            {
                throw new ArgumentException(
                    "Destination must belong to this Tria-Link.",
                    nameof(destination));
            }
            // A pipe client does not send subscription resets and returns a null session.
            if (IsPipeClient)
                return null;
            // Without an expected response no session is created, so the caller gets null and
            // failure cleanup must use ?. on the session.
            var service = expectResponse
                ? new ServiceSession(SessionManager, destination, responseHandler, clientData)
                : null;
            var packet = new ServicePacket(
                GroupManager.AdapterStation,
                destination,
                Port.PciUsb,
                Port.Dsp,
                TriaLinkEndpointType.One,
                expectResponse,
                service,
                doResetPublications,
                doResetSubscriptions,
                omitOwn,
                omitForeign);

            try
            {
                Send(packet);
            }
            catch (FifoException e)
            {
                service?.Deactivate();
                throw new TriaLinkException("Could not send a reset subscription message.", e);
            }
            return service;
        }

        /// <summary>
        /// Subscribes a subscriber for the specified publisher/
        /// subscription ID.
        /// </summary>
        /// <param name="clientData">Client data to be stored in this session.</param>
        /// <param name="responseHandler">
        /// An object handling responses to this session.
        /// </param>
        /// <param name="subscription">Subscription to subscribe to.</param>
        /// <param name="subscriberIndex">Index of the subscriber.</param>
        /// <returns>The subscription session.</returns>
        internal ISubscribeSession Subscribe(
            object clientData,
            ISubscribeResponseHandler responseHandler,
            Subscription subscription,
            int subscriberIndex)
        {
            // Only the upper bound is checked here; a negative index goes to GetSubscriber
            // unchecked. Unlike Unsubscribe, this method does not check _disposed first.
            if (subscriberIndex >= subscription.SubscriberCount)
                ArgumentExceptionHelper.ThrowOutOfRange(nameof(subscriberIndex), subscriberIndex, "Subscriber index must specify an existing subscriber.");

            var destination = subscription.GetSubscriber(subscriberIndex).Participant;
            var service = new ServiceSession(
                SessionManager,
                destination,
                responseHandler,
                clientData);
            var packet = new ServicePacket(
                GroupManager.AdapterStation,
                destination,
                destination.SourcePort,
                Port.Dsp,
                TriaLinkEndpointType.One,
                true,
                service,
                subscription,
                subscriberIndex,
                true);

            try
            {
                Send(packet);
            }
            catch (FifoException e)
            {
                service.Deactivate();
                throw new TriaLinkException("Could not send a subscribe subscription message.", e);
            }
            return service;
        }

        /// <summary>
        /// Unsubscribes a subscriber for the specified publisher/
        /// subscription ID.
        /// </summary>
        /// <param name="clientData">Client data to be stored in this session.</param>
        /// <param name="responseHandler">
        /// An object handling responses to this session.
        /// </param>
        /// <param name="subscription">Subscription to unsubscribe from.</param>
        /// <param name="subscriberIndex">Index of the subscriber.</param>
        /// <returns>The subscription session.</returns>
        internal ISubscribeSession Unsubscribe(
            object clientData,
            ISubscribeResponseHandler responseHandler,
            Subscription subscription,
            int subscriberIndex)
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(TriaLinkProtocol));

            if (subscriberIndex >= subscription.SubscriberCount)
                ArgumentExceptionHelper.ThrowOutOfRange(nameof(subscriberIndex), subscriberIndex, "Subscriber index must be less than the number of subscribers.");

            var destination = subscription.GetSubscriber(subscriberIndex).Participant;
            var service = new ServiceSession(
                SessionManager,
                destination,
                responseHandler,
                clientData);
            var packet = new ServicePacket(
                GroupManager.AdapterStation,
                destination,
                destination.SourcePort,
                Port.Dsp,
                TriaLinkEndpointType.One,
                true,
                service,
                subscription,
                subscriberIndex,
                false);

            try
            {
                Send(packet);
            }
            catch (FifoException e)
            {
                service.Deactivate();
                throw new TriaLinkException("Could not send a unsubscribe subscription message.", e);
            }
            return service;
        }

        /// <summary>
        /// Publishes the specified subscription ID by the specified
        /// publisher to all subscribers.
        /// </summary>
        /// <param name="clientData">Client data to be stored in this session.</param>
        /// <param name="responseHandler">
        /// An object handling responses to this session.
        /// </param>
        /// <param name="subscription">Subscription to subscribe to.</param>
        /// <returns>The subscription session.</returns>
        internal IPublishSession Publish(object clientData, IPublishResponseHandler responseHandler, Subscription subscription)
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(TriaLinkProtocol));

            var destination = subscription.Publisher.Participant;
            var service = new ServiceSession(
                SessionManager,
                destination,
                responseHandler,
                clientData);
            var packet = new ServicePacket(
                GroupManager.AdapterStation,
                destination,
                destination.SourcePort,
                Port.Dsp,
                TriaLinkEndpointType.One,
                true,
                service,
                subscription,
                true);

            try
            {
                Send(packet);
            }
            catch (FifoException e)
            {
                service.Deactivate();
                throw new TriaLinkException("Could not send a publish subscription message.", e);
            }
            return service;
        }

        /// <summary>
        /// Unpublishes the specified subscription.
        /// </summary>
        /// <param name="clientData">Client data to be stored in this session.</param>
        /// <param name="responseHandler">
        /// An object handling responses to this session.
        /// </param>
        /// <param name="subscription">Subscription to unpublish.</param>
        /// <returns>The subscription session.</returns>
        internal IPublishSession Unpublish(object clientData, IPublishResponseHandler responseHandler, Subscription subscription)
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(TriaLinkProtocol));

            var destination = subscription.Publisher.Participant;
            var service = new ServiceSession(
                SessionManager,
                destination,
                responseHandler,
                clientData);
            var packet = new ServicePacket(
                GroupManager.AdapterStation,
                destination,
                destination.SourcePort,
                Port.Dsp,
                TriaLinkEndpointType.One,
                true,
                service,
                subscription,
                false);

            try
            {
                Send(packet);
            }
            catch (FifoException e)
            {
                service.Deactivate();
                throw new TriaLinkException("Could not send an unpublish subscription message.", e);
            }
            return service;
        }

        /// <summary>
        /// Enables and disables a subscription on the specified destination.
        /// </summary>
        /// <param name="clientData">Client data to be stored in this session.</param>
        /// <param name="responseHandler">
        /// An object handling responses to this session.
        /// </param>
        /// <param name="subscription">
        /// Subscription to enable/disable.
        /// </param>
        /// <param name="publishCommand">
        /// True to enable the subscription, false to disable.
        /// </param>
        /// <returns>The subscription session.</returns>
        internal IEnableSubscriptionSession EnableSubscription(
            object clientData,
            IEnableSubscriptionResponseHandler responseHandler,
            Subscription subscription,
            PublicationCommand publishCommand,
            uint triggerRegisterOffset,
            TriggerDataType triggerDataType,
            TamValue32 triggerLevel)
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(TriaLinkProtocol));

            var destination = subscription.Publisher.Participant;
            var service = new ServiceSession(
                SessionManager,
                destination,
                responseHandler,
                clientData);
            var packet = new ServicePacket(
                GroupManager.AdapterStation,
                destination,
                destination.SourcePort,
                Port.Dsp,
                TriaLinkEndpointType.One,
                true,
                service,
                subscription.Id,
                publishCommand,
                triggerRegisterOffset,
                triggerDataType,
                triggerLevel);

            try
            {
                Send(packet);
            }
            catch (FifoException e)
            {
                service.Deactivate();
                throw new TriaLinkException("Could not send an enable/disable subscription message.", e);
            }
            return service;
        }

        /// <summary>
        /// Reads the identifications of the specified Tria-Link station.
        /// </summary>
        /// <param name="clientData">Client data to be stored in this session.</param>
        /// <param name="responseHandler">
        /// An object handling responses to this session.
        /// </param>
        /// <param name="destination">Destination of this session.</param>
        /// <returns>The identifications session.</returns>
        internal IIdentificationSession ReadIdentifications(
            object clientData,
            IIdentificationResponseHandler responseHandler,
            IAddressee destination)
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(TriaLinkProtocol));
            if (destination == null)
                throw new ArgumentNullException(nameof(destination));
            if (!ReferenceEquals(destination.GroupManager, GroupManager))
            {
                throw new ArgumentException(
                    "Destination addressee must belong to this Tria-Link.",
                    nameof(destination));
            }
            var service = new ServiceSession(
                SessionManager,
                destination,
                responseHandler,
                clientData);
            var packet = new ServicePacket(
                GroupManager.AdapterStation,
                destination,
                Port.PciUsb,
                Port.Dsp,
                TriaLinkEndpointType.One,
                true,
                service);

            try
            {
                Send(packet);
            }
            catch (FifoException e)
            {
                service.Deactivate();
                throw new TriaLinkException("Could not send a read identification message.", e);
            }
            return service;
        }

        /// <summary>
        /// Deletes the specified Tria-Link station's firmware image file in RAM.
        /// </summary>
        /// <param name="clientData">Client data to be stored in this session.</param>
        /// <param name="responseHandler">
        /// An object handling responses to this session.
        /// </param>
        /// <param name="destination">Destination of this session.</param>
        /// <param name="addressedFirmware">Index of the firmware to address, most have to use 0xFF which stands for whatever is there.</param>
        /// <param name="imageByteSize">Content length of image in bytes. Null if there.</param>
        /// <returns>The delete firmware image session.</returns>
        internal IFirmwareStatusSession DeleteFirmware(
            object clientData,
            IFirmwareStatusResponseHandler responseHandler,
            ITriaLinkStation destination,
            int addressedFirmware,
            uint imageByteSize)
        {
            return ControlFirmware(clientData, responseHandler, destination,
                true, false, false, addressedFirmware, imageByteSize);
        }

        /// <summary>
        /// Reads the firmware activation status of the specified Tria-Link station.
        /// </summary>
        /// <param name="clientData">Client data to be stored in this session.</param>
        /// <param name="responseHandler">
        /// An object handling responses to this session.
        /// </param>
        /// <param name="destination">Destination of this session.</param>
        /// <param name="addressedFirmware">Index of the firmware to address, use DriveRegisters.DriveInformation.AddressedFirmware from drive registers.</param>
        /// <returns>The firmware activation session.</returns>
        internal IFirmwareStatusSession ReadFirmwareActivationStatus(
            object clientData,
            IFirmwareStatusResponseHandler responseHandler,
            ITriaLinkStation destination,
            int addressedFirmware)
        {
            // Reading the activation status sends the enable flag as true with delete and verify
            // false, and an image size of 0.
            return ControlFirmware(clientData, responseHandler, destination, false, true, false,
                addressedFirmware, 0);
        }

        /// <summary>
        /// Enables or disables the specified Tria-Link station's firmware image file.
        /// </summary>
        /// <param name="clientData">Client data to be stored in this session.</param>
        /// <param name="responseHandler">
        /// An object handling responses to this session.
        /// </param>
        /// <param name="destination">Destination of this session.</param>
        /// <param name="enable">True to enable, false to disable.</param>
        /// <param name="addressedFirmware">Index of the firmware to address, most have to use 0xFF which stands for whatever is there.</param>
        /// <returns>The enable firmware session.</returns>
        internal IFirmwareStatusSession EnableFirmware(
            object clientData,
            IFirmwareStatusResponseHandler responseHandler,
            ITriaLinkStation destination,
            bool enable,
            int addressedFirmware)
        {
            // The enable flag is passed for both the enable and verify arguments, so enabling
            // always verifies and disabling never does.
            return ControlFirmware(clientData, responseHandler, destination, false, enable, enable,
                addressedFirmware, 0);
        }

        /// <summary>
        /// Writes a range of the specified Tria-Link station's firmware image file.
        /// </summary>
        /// <param name="clientData">Client data to be stored in this session.</param>
        /// <param name="responseHandler">
        /// An object handling responses to this session.
        /// </param>
        /// <param name="destination">The destination device to which the firmware should be transferred.</param>
        /// <param name="rangeOffset">The offset of the firmware range.</param>
        /// <param name="range">The firmware range to be written to the station.</param>
        /// <param name="addressedFirmware">Index of the firmware to address, most have to use 0xFF which stands for whatever is there.</param>
        /// <returns>The write firmware range session.</returns>
        internal IFirmwareRangeSession WriteFirmwareRange(
            object clientData,
            IFirmwareRangeResponseHandler responseHandler,
            ITriaLinkStation destination,
            uint rangeOffset,
            byte[] range,
            int addressedFirmware)
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(TriaLinkProtocol));
            if (destination == null)
                throw new ArgumentNullException(nameof(destination));

            if (range == null)
                throw new ArgumentNullException(nameof(range));

            if (!ReferenceEquals(destination.GroupManager, GroupManager))
            {
                throw new ArgumentException(
                    "Destination station must belong to this Tria-Link.",
                    nameof(destination));
            }

            // The offset must fit in 24 bits, 0 to 0xFFFFFF. For example, 0x1000000 is rejected
            // because masking it with 0xFFFFFF changes its value.
            if (rangeOffset != (rangeOffset & 0xFFFFFF))
            {
                ArgumentExceptionHelper.ThrowOutOfRange(
                    nameof(rangeOffset), rangeOffset,
                    $"Range offset must not be greater than 0x{0xFFFFFF:X}.");
            }

            // A firmware range must hold 1 to 20 bytes.
            if ((range.Length < MinimumFirmwareRangeLength) ||
                (range.Length > MaximumFirmwareRangeLength))
            {
                ArgumentExceptionHelper.ThrowOutOfRange(
                    nameof(range), range.Length,
                    $"The range length must be between 0x{MinimumFirmwareRangeLength:X} and 0x{MaximumFirmwareRangeLength:X}.");
            }

            var service = new ServiceSession(
                SessionManager,
                destination,
                responseHandler,
                clientData);
            var packet = new ServicePacket(
                GroupManager.AdapterStation,
                destination,
                destination.SourcePort,
                Port.Dsp,
                TriaLinkEndpointType.One,
                true,
                service,
                rangeOffset,
                range,
                addressedFirmware);

            try
            {
                Send(packet);
            }
            catch (FifoException e)
            {
                service.Deactivate();
                throw new TriaLinkException("Could not send a write firmware range message.", e);
            }
            return service;
        }

        /// <summary>
        /// Deactivates all startup parameters of specified Tria-Link station.
        /// </summary>
        /// <param name="clientData">Client data to be stored in this session.</param>
        /// <param name="responseHandler">
        /// An object handling responses to this session.
        /// </param>
        /// <param name="destination">The destination device.</param>
        /// <returns>The session to deactivate all startup settings.</returns>
        public IStartupControlSession DeactivateStartupSettings(
            object clientData,
            IStartupControlResponseHandler responseHandler,
            ITriaLinkStation destination)
        {
            return ControlStartup(clientData, responseHandler, destination, true, false, false,
                false, StartupSettings.CreateDeactivatedSettings());
        }

        /// <summary>
        /// Activates the startup parameters of specified Tria-Link station.
        /// </summary>
        /// <param name="clientData">Client data to be stored in this session.</param>
        /// <param name="responseHandler">
        /// An object handling responses to this session.
        /// </param>
        /// <param name="destination">The destination device.</param>
        /// <param name="startupSettings">Startup settings of a station.</param>
        /// <returns>The session to activate the startup settings.</returns>
        public IStartupControlSession ActivateStartupSettings(
            object clientData,
            IStartupControlResponseHandler responseHandler,
            ITriaLinkStation destination,
            StartupSettings startupSettings)
        {
            // Activation sets the delete and store flags together and always requests the name
            // transfer.
            return ControlStartup(clientData, responseHandler, destination, true, true, false, true,
                startupSettings);
        }

        /// <summary>
        /// Reads the complete startup parameters of the specified Tria-Link station.
        /// </summary>
        /// <param name="clientData">Client data to be stored in this session.</param>
        /// <param name="responseHandler">
        /// An object handling responses to this session.
        /// </param>
        /// <param name="destination">The destination device.</param>
        /// <param name="nameTransfer">name tranfer</param>
        /// <returns>The session for reading the startup settings.</returns>
        public IStartupControlSession ReadStartupSettings(
            object clientData,
            IStartupControlResponseHandler responseHandler,
            ITriaLinkStation destination,
            bool nameTransfer)
        {
            return ControlStartup(clientData, responseHandler, destination, false, true, false,
                nameTransfer, new StartupSettings());
        }

        /// <summary>
        /// Reads the complete startup parameters of the specified Tria-Link station but suppresses axis name transfer.
        /// </summary>
        /// <param name="clientData">Client data to be stored in this session.</param>
        /// <param name="responseHandler">
        /// An object handling responses to this session.
        /// </param>
        /// <param name="destination">The destination device.</param>
        /// <returns>The session for reading the startup settings.</returns>
        public IStartupControlSession ReadStartupSettings(
            object clientData,
            IStartupControlResponseHandler responseHandler,
            ITriaLinkStation destination)
        {
            return ReadStartupSettings(clientData, responseHandler, destination, false);
        }

        /// <summary>
        /// Loads the drive parameters of the specified Tria-Link station.
        /// </summary>
        /// <param name="clientData">Client data to be stored in this session.</param>
        /// <param name="responseHandler">
        /// An object handling responses to this session.
        /// </param>
        /// <param name="destination">The destination device.</param>
        /// <returns>The session to load the startup parameters.</returns>
        public IStartupControlSession LoadStartupParameters(
            object clientData,
            IStartupControlResponseHandler responseHandler,
            ITriaLinkStation destination)
        {
            return ControlStartup(clientData, responseHandler, destination, false, false, true,
                true, new StartupSettings());
        }

        /// <summary>
        /// This path does not check the destination or the disposed state. A null session is
        /// returned when no response is expected.
        /// </summary>
        internal IAddressControlSession ControlAddress(
            object clientData,
            IAddressControlResponseHandler responseHandler,
            IAddressee destination,
            bool expectResponse, AddressControlCommand command,
            uint hardwareId, UniqueDeviceId uniqueDeviceId,
            byte address, SubBus subordinateBus)
        {
            var service = expectResponse
                ? new ServiceSession(SessionManager, destination, responseHandler, clientData)
                : null;
            var packet = new ServicePacket(
                GroupManager.AdapterStation,
                destination,
                Port.PciUsb,
                Port.Dsp,
                TriaLinkEndpointType.One,
                expectResponse,
                service,
                command,
                hardwareId,
                uniqueDeviceId,
                address,
                subordinateBus);

            try
            {
                Send(packet);
            }
            catch (FifoException e)
            {
                service?.Deactivate();
                throw new TriaLinkException("Could not send a control address message.", e);
            }
            return service;
        }

        /// <summary>
        /// Gets all members of the Tria-Link by returning a <see cref="T:TriaLinkStation[]"/> of them.
        /// </summary>
        /// <returns>An array with all stations in it.</returns>
        public TriaLinkStation[] GetStations()
        {
            return GroupManager.GetTriaLinkStations();
        }

        #endregion service

        #region boot

        /// <summary>
        /// Resets the Tria-Link.
        /// </summary>
        public void ResetTriaLink()
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(TriaLinkProtocol));

            BootManager.ResetTriaLink();
        }

        /// <summary>
        /// Boots the Tria-Link using the specified boot mode.
        /// </summary>
        /// <param name="bootMode">The boot mode.</param>
        /// <returns>The result of the boot manager.</returns>
        public int Boot(TriaLinkBootMode bootMode)
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(TriaLinkProtocol));

            var result = BootManager.Boot(bootMode);
            // After every boot, the pipe server follows the software observer setting. The
            // IsPipeServer setter ignores this on a pipe client.
            IsPipeServer = Melbenex.Properties.Settings.Instance.SoftwareObserver;
            return result;
        }

        /// <inheritdoc />
        Melbenex.TriaLink.Adapter.TriaLinkRole ITriaLinkBootProtocol.AdapterRole
        {
            get { return AdapterRole; }
        }

        /// <inheritdoc />
        IGroupManager ITriaLinkBootProtocol.GroupManager
        {
            get { return GroupManager; }
        }

        /// <inheritdoc />
        ISessionManager ITriaLinkBootProtocol.SessionManager
        {
            get { return SessionManager; }
        }

        /// <inheritdoc />
        ISubscriptionManager ITriaLinkBootProtocol.SubscriptionManager
        {
            get { return SubscriptionManager; }
        }

        /// <inheritdoc />
        ITriaLink ITriaLinkBootProtocol.Link
        {
            get { return Link; }
        }

        /// <inheritdoc />
        void ITriaLinkBootProtocol.RestartStations()
        {
            ControlDrive(
                null,
                null,
                GroupManager.BroadcastGroup,
                false,
                DriveControlCommands.Restart,
                DriveStopCommand.None,
                MotorBaseConfiguration.NoMotorOneAxis,
                BridgePowerSwitch.Off);
            // This pause gives the broadcast restart, which is sent without a response, time to
            // take effect before the stations are polled.
            Thread.Sleep(100);
            var stations = GroupManager.GetTriaLinkStations();

            foreach (var station in stations)
            {
                var sw = Stopwatch.StartNew();

                // Each station is pinged in a tight loop until it answers or until RestartTimeout
                // plus DefaultTimeout has passed; with DefaultTimeout = 500 that is 20.5 s per
                // station. The time limit applies to each station separately, not to the ring as a
                // whole.
                do
                {
                    // Spin-waiting is actually intended, we 
                    // wait for next Ping result
                    // ReSharper disable once EmptyEmbeddedStatement
                } while (!station.Ping() && (sw.Elapsed < RestartTimeout + TimeSpan.FromMilliseconds(DefaultTimeout)));

                // The loop may have ended on the time limit, so one final ping decides whether the
                // station counts as restarted.
                if (!station.Ping())
                {
                    throw new Adapter.TriaLinkAdapterException(
                        "Station " + station.Address + " no longer responds after restart.");
                }
            }
        }

        /// <inheritdoc />
        void ITriaLinkBootProtocol.ResetEndpoints()
        {
            // Both endpoints are detached before the adapter reset and attached again afterwards.
            // If the reset throws, the endpoints stay detached.
            _endpoint1.Detach();
            DetachEndpoint2();

            try
            {
                Link.Adapter.Reset();
            }
            catch (Adapter.TriaLinkAdapterException e)
            {
                throw new TriaLinkException("Could not reset the endpoints.", e);
            }

            _endpoint1.Attach();
            AttachEndpoint2();
        }

        /// <inheritdoc />
        IAddressControlSession ITriaLinkBootProtocol.ControlAddress(
            object clientData,
            IAddressControlResponseHandler responseHandler,
            IAddressee destination,
            bool expectResponse,
            AddressControlCommand command,
            uint hardwareId,
            UniqueDeviceId uniqueDeviceId,
            byte address,
            SubBus subordinateBus)
        {
            return ControlAddress(
                clientData,
                responseHandler,
                destination,
                expectResponse,
                command,
                hardwareId,
                uniqueDeviceId,
                address,
                subordinateBus);
        }

        /// <inheritdoc />
        ISession ITriaLinkBootProtocol.PingSelf()
        {
            // The adapter pings itself with a status packet that expects no response. The returned
            // session is what shows whether the packet came back around the ring.
            var station = GroupManager.AdapterStation;
            var session = new StatusSession(SessionManager, station, null, null);
            var packet = new StatusPacket(
                station,
                station,
                Port.PciUsb,
                Port.PciUsb,
                TriaLinkEndpointType.One,
                false,
                session);

            try
            {
                Send(packet);
            }
            catch (FifoException e)
            {
                session.Deactivate();
                throw new TriaLinkException("Could not determine whether the ring is closed.", e);
            }
            return session;
        }

        /// <inheritdoc />
        void ITriaLinkBootProtocol.UpdateTime(EtherCatTime time)
        {
            var station = GroupManager.AdapterStation;
            var source = new TriaLinkEndPoint(station.Address, station.SourcePort, TriaLinkEndpointType.One);
            var broadcast = new TriaLinkEndPoint(GroupManager.BroadcastGroup.Address, Port.Dsp, TriaLinkEndpointType.One);
            var adapter = Link.Adapter;
            // The adapter's current time is added only when the adapter supports time; otherwise
            // only the given EtherCAT time is broadcast.
            var packet = adapter.SupportsTime
                ? new TimeUpdatePacket(source, broadcast, time, adapter.CurrentTime)
                : new TimeUpdatePacket(source, broadcast, time);
            Send(packet);
        }
        #endregion boot

        #region identifications

        /// <inheritdoc />
        IIdentificationSession ITriaLinkBootProtocol.ReadIdentifications(
            object clientData,
            IIdentificationResponseHandler responseHandler,
            IAddressee destination)
        {
            return ReadIdentifications(clientData, responseHandler, destination);
        }
        #endregion identifications

        #region URI

        /// <summary>
        /// Reads up to four registers of the specified destination.
        /// </summary>
        /// <param name="clientData">Client data to be stored in this session.</param>
        /// <param name="responseHandler">
        /// An object handling responses to this session.
        /// </param>
        /// <param name="destination">Destination of this session.</param>
        /// <param name="registerOffset0">Offset of the first register.</param>
        /// <param name="registerOffset1">Offset of the second register.</param>
        /// <param name="registerOffset2">Offset of the third register.</param>
        /// <param name="registerOffset3">Offset of the fourth register.</param>
        /// <returns>The register session.</returns>
        public IRegisterSession ReadRegisters(
            object clientData,
            IRegisterResponseHandler responseHandler,
            IAddressee destination,
            ushort registerOffset0, ushort registerOffset1, ushort registerOffset2, ushort registerOffset3)
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(TriaLinkProtocol));

            if (destination == null)
                throw new ArgumentNullException(nameof(destination));
            if (!ReferenceEquals(destination.GroupManager, GroupManager))
            {
                throw new ArgumentException(
                    "Destination addressee must belong to this Tria-Link.",
                    nameof(destination));
            }

            var service = new ServiceSession(SessionManager, destination, responseHandler, clientData);
            var packet = new ServicePacket(
                GroupManager.AdapterStation,
                destination,
                Port.PciUsb,
                Port.Dsp,
                TriaLinkEndpointType.One,
                true,
                service, registerOffset0, registerOffset1, registerOffset2, registerOffset3);
            try
            {
                Send(packet);
            }
            catch (FifoException e)
            {
                service.Deactivate();
                throw new TriaLinkException("Could not send a read registers message.", e);
            }
            return service;
        }

        /// <summary>
        /// Writes up to four registers of the specified destination.
        /// </summary>
        /// <param name="clientData">Client data to be stored in this session.</param>
        /// <param name="responseHandler">
        /// An object handling responses to this session.
        /// </param>
        /// <param name="destination">Destination of this session.</param>
        /// <param name="registerOffset0">Offset of the first register.</param>
        /// <param name="registerOffset1">Offset of the second register.</param>
        /// <param name="registerOffset2">Offset of the third register.</param>
        /// <param name="registerOffset3">Offset of the fourth register.</param>
        /// <param name="registerValue0">Value of the first register.</param>
        /// <param name="registerValue1">Value of the second register.</param>
        /// <param name="registerValue2">Value of the third register.</param>
        /// <param name="registerValue3">Value of the fourth register.</param>
        /// <returns>The register session.</returns>
        public IRegisterSession WriteRegisters(
            object clientData,
            IRegisterResponseHandler responseHandler,
            IAddressee destination,
            ushort registerOffset0, ushort registerOffset1, ushort registerOffset2, ushort registerOffset3,
            TamValue32 registerValue0, TamValue32 registerValue1, TamValue32 registerValue2, TamValue32 registerValue3)
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(TriaLinkProtocol));

            if (destination == null)
                throw new ArgumentNullException(nameof(destination));
            if (!ReferenceEquals(destination.GroupManager, GroupManager))
            {
                throw new ArgumentException(
                    "Destination addressee must belong to this Tria-Link.",
                    nameof(destination));
            }

            var service = new ServiceSession(SessionManager, destination, responseHandler, clientData);
            var packet = new ServicePacket(
                GroupManager.AdapterStation,
                destination,
                Port.PciUsb,
                Port.Dsp,
                TriaLinkEndpointType.One,
                true,
                service, registerOffset0, registerOffset1, registerOffset2, registerOffset3,
                registerValue0, registerValue1, registerValue2, registerValue3);
            try
            {
                Send(packet);
            }
            catch (FifoException e)
            {
                service.Deactivate();
                throw new TriaLinkException("Could not send a write registers message.", e);
            }
            return service;
        }

        /// <summary>
        /// Reads a range of registers of the specified destination.
        /// </summary>
        /// <param name="clientData">Client data to be stored in this session.</param>
        /// <param name="responseHandler">
        /// An object handling responses to this session.
        /// </param>
        /// <param name="destination">Destination of this session.</param>
        /// <param name="registerRangeOffset">Offset of the register range.</param>
        /// <param name="rangeLength">Length of the register range.</param>
        /// <returns>The register range session.</returns>
        public IRegisterRangeSession ReadRegisterRange(
            object clientData,
            IRegisterRangeResponseHandler responseHandler,
            IAddressee destination,
            uint registerRangeOffset,
            RegisterRangeLength rangeLength)
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(TriaLinkProtocol));

            if (destination == null)
                throw new ArgumentNullException(nameof(destination));
            if (!ReferenceEquals(destination.GroupManager, GroupManager))
            {
                throw new ArgumentException(
                    "Destination addressee must belong to this Tria-Link.",
                    nameof(destination));
            }

            var service = new ServiceSession(SessionManager, destination, responseHandler, clientData);
            var packet = new ServicePacket(
                GroupManager.AdapterStation,
                destination,
                Port.PciUsb,
                Port.Dsp,
                TriaLinkEndpointType.One,
                true,
                service, rangeLength, registerRangeOffset);
            try
            {
                Send(packet);
            }
            catch (FifoException e)
            {
                service.Deactivate();
                throw new TriaLinkException("Could not send a read register range message.", e);
            }
            return service;
        }

        /// <summary>
        /// Writes a range of registers of the specified destination.
        /// </summary>
        /// <param name="clientData">Client data to be stored in this session.</param>
        /// <param name="responseHandler">
        /// An object handling responses to this session.
        /// </param>
        /// <param name="destination">Destination of this session.</param>
        /// <param name="registerRangeOffset">Offset of the register range.</param>
        /// <param name="registerRangeValues">Values to write.</param>
        /// <returns>The register range session.</returns>
        public IRegisterRangeSession WriteRegisterRange(
            object clientData,
            IRegisterRangeResponseHandler responseHandler,
            IAddressee destination,
            uint registerRangeOffset,
            params TamValue32[] registerRangeValues)
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(TriaLinkProtocol));

            if (destination == null)
                throw new ArgumentNullException(nameof(destination));
            if (!ReferenceEquals(destination.GroupManager, GroupManager))
            {
                throw new ArgumentException(
                    "Destination addressee must belong to this Tria-Link.",
                    nameof(destination));
            }

            var service = new ServiceSession(SessionManager, destination, responseHandler, clientData);
            var packet = new ServicePacket(
                GroupManager.AdapterStation,
                destination,
                Port.PciUsb,
                Port.Dsp,
                TriaLinkEndpointType.One,
                true,
                service, registerRangeOffset, registerRangeValues);
            try
            {
                Send(packet);
            }
            catch (FifoException e)
            {
                service.Deactivate();
                throw new TriaLinkException("Could not send a write register range message.", e);
            }
            return service;
        }

        /// <inheritdoc />
        IUriReadSession ITriaLinkBootProtocol.ReadUris(
            IAddressee destination,
            uint index0, uint index1, uint index2, uint index3, uint index4, uint index5)
        {
            return ReadUris(destination, index0, index1, index2, index3, index4, index5);
        }

        internal IUriReadSession ReadUris(IAddressee destination, uint index0, uint index1, uint index2, uint index3, uint index4, uint index5)
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(TriaLinkProtocol));

            if (destination == null)
                throw new ArgumentNullException(nameof(destination));
            if (!ReferenceEquals(destination.GroupManager, GroupManager))
            {
                throw new ArgumentException(
                    "Destination addressee must belong to this Tria-Link.",
                    nameof(destination));
            }

            // URI sessions take no handler or client data, so the reply is only available through
            // the returned session.
            var service = new ServiceSession(
                SessionManager,
                destination,
                null, null);
            var packet = new ServicePacket(
                GroupManager.AdapterStation,
                destination,
                Port.PciUsb,
                Port.Dsp,
                TriaLinkEndpointType.One,
                true,
                service, index0, index1, index2, index3, index4, index5);
            try
            {
                Send(packet);
            }
            catch (FifoException e)
            {
                service.Deactivate();
                throw new TriaLinkException("Could not send a read registers message.", e);
            }
            return service;
        }

        internal IUriWriteSession WriteUris(IAddressee destination, uint index0, uint index1, uint index2, TamValue32 value0, TamValue32 value1, TamValue32 value2)
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(TriaLinkProtocol));

            if (destination == null)
                throw new ArgumentNullException(nameof(destination));
            if (!ReferenceEquals(destination.GroupManager, GroupManager))
            {
                throw new ArgumentException(
                    "Destination addressee must belong to this Tria-Link.",
                    nameof(destination));
            }

            var service = new ServiceSession(
                SessionManager,
                destination,
                null, null);
            var packet = new ServicePacket(
                (ITriaLinkStation)GroupManager.AdapterStation,
                destination,
                Port.PciUsb,
                Port.Dsp,
                TriaLinkEndpointType.One,
                true,
                service, index0, index1, index2, value0, value1, value2);
            try
            {
                Send(packet);
            }
            catch (FifoException e)
            {
                service.Deactivate();
                throw new TriaLinkException("Could not send a write registers message.", e);
            }
            return service;
        }
        #endregion registers

        #region drive control

        /// <summary>
        /// Sends a drive control command to the specified drive using the specified data.
        /// </summary>
        /// <param name="clientData">Client data to be stored in this session.</param>
        /// <param name="responseHandler">
        /// An object handling responses to this session.
        /// </param>
        /// <param name="destination">Destination of this session.</param>
        /// <param name="expectResponse">
        /// True to indicate that a response is expected.
        /// </param>
        /// <param name="commands">Drive control commands.</param>
        /// <param name="driveStopCommand">Drive control stop commands.</param>
        /// <param name="motorBaseConfiguration">
        /// New motor base configuration.
        /// </param>
        /// <param name="powerSwitch">Power switch.</param>
        /// <returns>The drive control session.</returns>
        public IDriveControlSession ControlDrive(
            object clientData,
            IDriveControlResponseHandler responseHandler,
            IAddressee destination,
            bool expectResponse,
            DriveControlCommands commands,
            DriveStopCommand driveStopCommand,
            MotorBaseConfiguration motorBaseConfiguration,
            BridgePowerSwitch powerSwitch)
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(TriaLinkProtocol));
            if (destination == null)
                throw new ArgumentNullException(nameof(destination));
            if (!ReferenceEquals(destination.GroupManager, GroupManager))
            {
                throw new ArgumentException(
                    "Destination addressee must belong to this Tria-Link.",
                    nameof(destination));
            }
            var session = expectResponse
                ? new ServiceSession(SessionManager, destination, responseHandler, clientData)
                : null;
            var packet = new ServicePacket(
                GroupManager.AdapterStation,
                destination,
                Port.PciUsb,
                Port.Dsp,
                TriaLinkEndpointType.One,
                expectResponse,
                session,
                commands,
                driveStopCommand,
                motorBaseConfiguration,
                powerSwitch);

            try
            {
                Send(packet);
            }
            catch (FifoException e)
            {
                session?.Deactivate();
                throw new TriaLinkException("Could not send a control drive message.", e);
            }
            return session;
        }

        #endregion drive control

        #region axis control

        /// <summary>
        /// Controls the axes.
        /// </summary>
        /// <param name="clientData">Client data to be stored in this session.</param>
        /// <param name="responseHandler">
        /// An object handling responses to this session.
        /// </param>
        /// <param name="destination">Destination of this session.</param>
        /// <param name="axisNumbers">Axes.</param>
        /// <param name="control">Axis control commands.</param>
        /// <returns>The axis control session.</returns>
        public IAxisControlSession ControlAxis(object clientData, IAxisControlResponseHandler responseHandler, IAddressee destination, AxisNumbers axisNumbers, AxisControlCommands control)
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(TriaLinkProtocol));
            if (destination == null)
                throw new ArgumentNullException(nameof(destination));
            if (!ReferenceEquals(destination.GroupManager, GroupManager))
            {
                throw new ArgumentException(
                    "Destination addressee must belong to this Tria-Link.",
                    nameof(destination));
            }
            var session = new ServiceSession(SessionManager, destination, responseHandler, clientData);
            var packet = new ServicePacket(
                GroupManager.AdapterStation,
                destination,
                Port.PciUsb,
                Port.Dsp,
                TriaLinkEndpointType.One,
                true,
                session,
                axisNumbers,
                control);

            try
            {
                Send(packet);
            }
            catch (FifoException e)
            {
                session.Deactivate();
                throw new TriaLinkException("Could not send a control axis message.", e);
            }
            return session;
        }
        #endregion axis control

        #region Tama control

        /// <summary>
        /// Controls Tama operation using the specified data.
        /// </summary>
        /// <param name="clientData">Client data to be stored in this session.</param>
        /// <param name="responseHandler">
        /// An object handling responses to this session.
        /// </param>
        /// <param name="destination">Destination of this session.</param>
        /// <param name="commands">Control commands.</param>
        /// <param name="isochronousVMCommand">
        /// Bits access isochronous V/A machine commands.
        /// </param>
        /// <param name="asynchronousVMCommand">
        /// Bits access asynchronous V/A machine commands.
        /// </param>
        /// <param name="codeRangeLength">
        /// Defines the range of Vamos code which can be programmed
        /// through register writes in special programming mode.
        /// </param>
        /// <returns>The Tama control session.</returns>
        public ITamaControlSession ControlTama(
            object clientData,
            IDriveControlResponseHandler responseHandler,
            IAddressee destination,
            TamaControlCommands commands,
            TamaVMCommand isochronousVMCommand,
            TamaVMCommand asynchronousVMCommand,
            ushort codeRangeLength)
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(TriaLinkProtocol));
            if (destination == null)
                throw new ArgumentNullException(nameof(destination));
            if (!ReferenceEquals(destination.GroupManager, GroupManager))
            {
                throw new ArgumentException(
                    "Destination addressee must belong to this Tria-Link.",
                    nameof(destination));
            }
            var service = new ServiceSession(SessionManager, destination, responseHandler, clientData);
            var packet = new ServicePacket(
                GroupManager.AdapterStation,
                destination,
                Port.PciUsb,
                Port.Dsp,
                TriaLinkEndpointType.One,
                true,
                service,
                commands,
                isochronousVMCommand,
                asynchronousVMCommand,
                codeRangeLength);

            try
            {
                Send(packet);
            }
            catch (FifoException e)
            {
                service.Deactivate();
                throw new TriaLinkException("Could not send a control Tama message.", e);
            }
            return service;
        }

        #endregion Tama control

        #region path planner

        /// <summary>
        /// Sends a move command to specified axis.
        /// </summary>
        /// <param name="clientData">Client data to be stored in this session.</param>
        /// <param name="responseHandler">
        /// An object handling responses to this session.
        /// </param>
        /// <param name="destination">Destination of this session.</param>
        /// <param name="axisNumber">Axis.</param>
        /// <param name="command">Motion command.</param>
        /// <param name="direction">Motion direction.</param>
        /// <param name="limitTorque">True to limit torque.</param>
        /// <param name="moveValue1">Position or delta.</param>
        /// <param name="moveValue2">Target position.</param>
        /// <param name="velocity">Velocity.</param>
        /// <param name="acceleration">Acceleration.</param>
        /// <param name="useDoubleLayout">True for double layout,
        /// false for single layout.</param>
        /// <returns>The move session.</returns>
        public IMoveSession SendMoveCommand(
            object clientData,
            IMoveCommandResponseHandler responseHandler,
            IAddressee destination, AxisNumbers axisNumber,
            PathPlannerCommand command, PathPlannerDirection direction, bool limitTorque,
            TamValue32 moveValue1, TamValue32 moveValue2,
            float velocity, float acceleration,
            bool useDoubleLayout)
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(TriaLinkProtocol));

            if (destination == null)
                throw new ArgumentNullException(nameof(destination));
            if (!ReferenceEquals(destination.GroupManager, GroupManager))
            {
                throw new ArgumentException(
                    "Destination addressee must belong to this Tria-Link.",
                    nameof(destination));
            }

            var service = new ServiceSession(
                SessionManager,
                destination,
                responseHandler,
                clientData);
            // The double layout sends the move values as full 32-bit values with velocity first.
            // The single layout converts them with AsSingle and puts velocity after them, so the
            // argument order differs between the two layouts.
            ServicePacket packet;
            if (useDoubleLayout)
            {
                packet = new ServicePacket(GroupManager.AdapterStation, destination,
                    Port.PciUsb,
                    Port.Dsp,
                    TriaLinkEndpointType.One,
                    true,
                    service,
                    axisNumber, command, direction, limitTorque,
                    velocity, moveValue1, moveValue2, acceleration);
            }
            else
            {
                ITriaLinkStation station = GroupManager.AdapterStation;
                packet = new ServicePacket(station,
                    destination,
                    Port.PciUsb,
                    Port.Dsp,
                    TriaLinkEndpointType.One,
                    true,
                    service,
                    axisNumber, command, direction, limitTorque,
                    moveValue1.AsSingle, moveValue2.AsSingle, velocity, acceleration);
            }

            try
            {
                Send(packet);
            }
            catch (FifoException e)
            {
                service.Deactivate();
                throw new TriaLinkException("Could not send a move command message.", e);
            }
            return service;
        }

        /// <summary>
        /// Sends a send test signal command to specified axis.
        /// </summary>
        /// <param name="clientData">Client data to be stored in this session.</param>
        /// <param name="responseHandler">
        /// An object handling responses to this session.
        /// </param>
        /// <param name="destination">Destination of this session.</param>
        /// <param name="axisNumber">Axis.</param>
        /// <param name="testSignalCommand">Test signal command type.</param>
        /// <param name="frequency">Test signal frequency.</param>
        /// <param name="amplitude">Test signal amplitude.</param>
        /// <param name="frameSize">Test signal frame size.</param>
        /// <param name="waitSize">Frame wait size.</param>
        /// <returns>The session.</returns>
        public ITestSignalSession SendTestSignalCommand(
            object clientData,
            IServiceResponseHandler responseHandler,
            IAddressee destination, AxisNumbers axisNumber,
            CurrentControllerTestSignalCommand testSignalCommand,
            float frequency, float amplitude,
            ushort frameSize, ushort waitSize)
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(TriaLinkProtocol));

            if (destination == null)
                throw new ArgumentNullException(nameof(destination));
            if (!ReferenceEquals(destination.GroupManager, GroupManager))
            {
                throw new ArgumentException(
                    "Destination addressee must belong to this Tria-Link.",
                    nameof(destination));
            }

            var service = new ServiceSession(SessionManager, destination, responseHandler, clientData);
            var packet = new ServicePacket(
                GroupManager.AdapterStation,
                destination,
                Port.PciUsb,
                Port.Dsp,
                TriaLinkEndpointType.One,
                true,
                service,
                axisNumber, testSignalCommand, frequency, amplitude, frameSize, waitSize);

            try
            {
                Send(packet);
            }
            catch (FifoException e)
            {
                service.Deactivate();
                throw new TriaLinkException("Could not send a send test signal message.", e);
            }
            return service;
        }

        /// <summary>
        /// Sends a move command to specified axis.
        /// </summary>
        /// <param name="clientData">Client data to be stored in this session.</param>
        /// <param name="responseHandler">
        /// An object handling responses to this session.
        /// </param>
        /// <param name="destination">Destination of this session.</param>
        /// <param name="axisNumber">Axis.</param>
        /// <param name="command">Motion command.</param>
        /// <param name="direction">Motion direction.</param>
        /// <param name="limitTorque">True to limit torque.</param>
        /// <param name="moveValue1">Position or delta.</param>
        /// <param name="moveValue2">Target position.</param>
        /// <param name="velocity">Velocity.</param>
        /// <param name="acceleration">Acceleration.</param>
        /// <returns>The session.</returns>
        [Obsolete("Use the overload taking an additional parameter usePathPlannerRequest.", false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public IMoveSession SendMoveCommand(
            object clientData,
            IMoveCommandResponseHandler responseHandler,
            IAddressee destination, AxisNumbers axisNumber,
            PathPlannerCommand command, PathPlannerDirection direction, bool limitTorque,
            float moveValue1, float moveValue2,
            float velocity, float acceleration)
        {
            // The float overload wraps its values with FromSingle and always uses the single
            // layout.
            return SendMoveCommand(clientData, responseHandler,
                destination, axisNumber,
                command, direction, limitTorque,
                TamValue32.FromSingle(moveValue1), TamValue32.FromSingle(moveValue2),
                velocity, acceleration, false);
        }

        /// <summary>
        /// Sends a move command to specified axis.
        /// </summary>
        /// <param name="clientData">Client data to be stored in this session.</param>
        /// <param name="responseHandler">
        /// An object handling responses to this session.
        /// </param>
        /// <param name="destination">Destination of this session.</param>
        /// <param name="axisNumber">Axis.</param>
        /// <param name="command">Motion command.</param>
        /// <param name="direction">Motion direction.</param>
        /// <param name="moveValue1">Position or delta.</param>
        /// <param name="moveValue2">Target position.</param>
        /// <param name="velocity">Velocity.</param>
        /// <param name="acceleration">Acceleration.</param>
        /// <returns>The session.</returns>
        [Obsolete("Use the overload taking an additional parameter limitTorque.", false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public IMoveSession SendMoveCommand(
            object clientData,
            IMoveCommandResponseHandler responseHandler,
            IAddressee destination, AxisNumbers axisNumber,
            PathPlannerCommand command, PathPlannerDirection direction,
            float moveValue1, float moveValue2,
            float velocity, float acceleration)
        {
            return SendMoveCommand(clientData, responseHandler,
                destination, axisNumber,
                command, direction, false,
                moveValue1, moveValue2,
                velocity, acceleration);
        }
        #endregion path planner

        #region check sum
        /// <summary>
        /// Calculates the check sum of a register range.
        /// </summary>
        /// <param name="clientData">Client data to be stored in this session.</param>
        /// <param name="responseHandler">
        /// An object handling responses to this session.
        /// </param>
        /// <param name="destination">
        /// Destination of this session.
        /// </param>
        /// <param name="checksumRangeOffset">Checksum range offset.</param>
        /// <param name="checksumRangeLength">Checksum range length.</param>
        /// <returns>The checksum session.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete(ChecksumDeprecation, true)]
        public IChecksumSession GetRegisterRangeChecksum(
            object clientData,
            IRegisterRangeResponseHandler responseHandler,
            IAddressee destination,
            ushort checksumRangeOffset,
            ushort checksumRangeLength)
        {
            throw new NotSupportedException("This function is now obsolete. " + ChecksumDeprecation);
        }
        #endregion check sum

        #region statistics control

        /// <summary>
        /// Gets the IPTunneling instance which the protocol offers.
        /// </summary>
        internal IPTunneling IPTunnelingProtocol { get; }

        /// <summary>
        /// Controls the statistics.
        /// </summary>
        /// <param name="address">Destination of this session.</param>
        /// <param name="isGet">True to enable statistics,
        /// false to disable statistics.</param>
        /// <param name="statisticSelector">Statistics selection criteria.</param>
        /// <param name="reset">True to reset statistics.</param>
        /// <param name="subordinateBus">Transfer bus</param>
        /// <returns>The status session.</returns>
        public IControlStatisticsSession ControlStatistics(
            IAddressee address,
            bool isGet,
            StatisticSelector statisticSelector,
            bool reset, SubBus subordinateBus)
        {
            // Like ControlAddress, this method does not validate the destination or the disposed
            // state. No response handler is attached, so results can only be read from the
            // session.
            var service = isGet
                ? new ServiceSession(SessionManager, address, null, null)
                : null;
            var packet = new ServicePacket(
                GroupManager.AdapterStation,
                address,
                Port.PciUsb,
                Port.Dsp,
                TriaLinkEndpointType.One,
                isGet,
                service,
                statisticSelector, reset, subordinateBus);

            try
            {
                Send(packet);
            }
            catch (FifoException e)
            {
                service?.Deactivate();
                throw new TriaLinkException("Could not send a control statistics message.", e);
            }
            return service;
        }

        #endregion statistics control

        private PipeServer PipeServer => _pipeServer.IsValueCreated ? _pipeServer.Value : null;

        internal bool IsPipeClient => Link.Adapter is PipeClient;

        /// <summary>
        /// The completed task is returned when no server is enabled, so callers never wait for a
        /// client that cannot connect.
        /// </summary>
        internal Task WaitForPipeClientDisconnectAsync()
        {
            return IsPipeServer
                ? _pipeServer.Value.WaitForClientDisconnectAsync()
                : Task.CompletedTask;
        }

        #region periphery

        /// <summary>
        /// Reads the hardware ID of a drive.
        /// </summary>
        /// <param name="clientData">Client data to be stored in this session.</param>
        /// <param name="responseHandler">
        /// An object handling responses to this session.
        /// </param>
        /// <param name="destination">Destination of this session.</param>
        /// <returns>The periphery status session.</returns>
        internal IStatusSession ReadHardwareId(object clientData, IStatusResponseHandler responseHandler, ITriaLinkStation destination)
        {
            // Periphery device 7 is used for all of the identification register reads.
            return ReadPeripheryRegister(clientData, responseHandler,
                destination, 7, HwidRegisterAddress);
        }

        /// <summary>
        /// Reads the hardware revision ID of a drive.
        /// </summary>
        /// <param name="clientData">Client data to be stored in this session.</param>
        /// <param name="responseHandler">
        /// An object handling responses to this session.
        /// </param>
        /// <param name="destination">Destination of this session.</param>
        /// <returns>The periphery status session.</returns>
        internal IStatusSession ReadHardwareRevisionId(object clientData, IStatusResponseHandler responseHandler, ITriaLinkStation destination)
        {
            return ReadPeripheryRegister(clientData, responseHandler,
                destination, 7, HridRegisterAddress);
        }

        /// <summary>
        /// Reads the hardware serial number of a drive.
        /// </summary>
        /// <param name="clientData">Client data to be stored in this session.</param>
        /// <param name="responseHandler">
        /// An object handling responses to this session.
        /// </param>
        /// <param name="destination">Destination of this session.</param>
        /// <returns>The periphery status session.</returns>
        internal IStatusSession ReadHardwareSerialNumber(object clientData, IStatusResponseHandler responseHandler, ITriaLinkStation destination)
        {
            return ReadPeripheryRegister(clientData, responseHandler,
                destination, 7, HwsnRegisterAddress);
        }

        /// <summary>
        /// Reads the FPGA firmware ID of a drive.
        /// </summary>
        /// <param name="clientData">Client data to be stored in this session.</param>
        /// <param name="responseHandler">
        /// An object handling responses to this session.
        /// </param>
        /// <param name="destination">Destination of this session.</param>
        /// <returns>The periphery status session.</returns>
        internal IStatusSession ReadFpgaFirmwareId(object clientData, IStatusResponseHandler responseHandler, ITriaLinkStation destination)
        {
            return ReadPeripheryRegister(clientData, responseHandler,
                destination, 7, FfidRegisterAddress);
        }

        /// <summary>
        /// Reads the peripheral layout ID of a drive.
        /// </summary>
        /// <param name="clientData">Client data to be stored in this session.</param>
        /// <param name="responseHandler">
        /// An object handling responses to this session.
        /// </param>
        /// <param name="destination">Destination of this session.</param>
        /// <returns>The periphery status session.</returns>
        internal IStatusSession ReadPeripheralLayoutId(object clientData, IStatusResponseHandler responseHandler, ITriaLinkStation destination)
        {
            return ReadPeripheryRegister(clientData, responseHandler,
                destination, 7, PlidRegisterAddress);
        }

        /// <summary>
        /// Reads a periphery register of the specified station.
        /// </summary>
        /// <param name="clientData">Client data to be stored in this session.</param>
        /// <param name="responseHandler">
        /// An object handling responses to this session.
        /// </param>
        /// <param name="destination">Destination of this session.</param>
        /// <param name="peripheryDeviceAddress">Address of the periphery device.</param>
        /// <param name="peripheryRegisterAddress">Address of the periphery register.</param>
        /// <returns>The periphery status session.</returns>
        public IStatusSession ReadPeripheryRegister(
            object clientData,
            IStatusResponseHandler responseHandler,
            ITriaLinkStation destination,
            byte peripheryDeviceAddress,
            uint peripheryRegisterAddress)
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(TriaLinkProtocol));
            if (destination == null)
                throw new ArgumentNullException(nameof(destination));
            if (!ReferenceEquals(destination.GroupManager, GroupManager))
            {
                throw new ArgumentException(
                    "Station must belong to this Tria-Link.",
                    nameof(destination));
            }

            var service = new StatusSession(SessionManager, destination, responseHandler, clientData);
            var packet = new StatusPacket(
                GroupManager.AdapterStation,
                destination,
                destination.SourcePort,
                Port.StatusControl,
                TriaLinkEndpointType.One,
                true,
                service,
                peripheryDeviceAddress,
                peripheryRegisterAddress);

            try
            {
                Send(packet);
            }
            catch (FifoException e)
            {
                service.Deactivate();
                throw new TriaLinkException("Could not send a read periphery message.", e);
            }
            return service;
        }

        /// <summary>
        /// Writes a periphery register of the specified station.
        /// </summary>
        /// <param name="clientData">Client data to be stored in this session.</param>
        /// <param name="responseHandler">
        /// An object handling responses to this session.
        /// </param>
        /// <param name="destination">Destination of this session.</param>
        /// <param name="peripheryDeviceAddress">Address of the periphery device.</param>
        /// <param name="peripheryRegisterAddress">Address of the periphery register.</param>
        /// <param name="peripheryData">Value to write.</param>
        /// <returns>The periphery status session.</returns>
        public IStatusSession WritePeripheryRegister(
            object clientData,
            IStatusResponseHandler responseHandler,
            ITriaLinkStation destination,
            byte peripheryDeviceAddress,
            uint peripheryRegisterAddress,
            TamValue32 peripheryData)
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(TriaLinkProtocol));
            if (destination == null)
                throw new ArgumentNullException(nameof(destination));
            if (!ReferenceEquals(destination.GroupManager, GroupManager))
            {
                throw new ArgumentException(
                    "Station must belong to this Tria-Link.",
                    nameof(destination));
            }

            var service = new StatusSession(SessionManager, destination, responseHandler, clientData);
            var packet = new StatusPacket(
                GroupManager.AdapterStation,
                destination,
                destination.SourcePort,
                Port.StatusControl,
                TriaLinkEndpointType.One,
                true,
                service,
                peripheryDeviceAddress,
                peripheryRegisterAddress,
                peripheryData);

            try
            {
                Send(packet);
            }
            catch (FifoException e)
            {
                service.Deactivate();
                throw new TriaLinkException("Could not send a write periphery register message.", e);
            }
            return service;
        }
        #endregion

        #region status

        /// <summary>
        /// Reads the status of the adapter station.
        /// </summary>
        /// <param name="clientData">Client data to be stored in this session.</param>
        /// <param name="responseHandler">
        /// An object handling responses to this session.
        /// </param>
        /// <returns>The status session.</returns>
        public IStatusSession ReadStatus(object clientData, IStatusResponseHandler responseHandler)
        {
            return ReadStatus(clientData, responseHandler, GroupManager.AdapterStation);
        }

        /// <summary>
        /// Reads the status of the specified destination.
        /// </summary>
        /// <param name="clientData">Client data to be stored in this session.</param>
        /// <param name="responseHandler">
        /// An object handling responses to this session.
        /// </param>
        /// <param name="destination">Destination of this session.</param>
        /// <returns>The status session.</returns>
        public IStatusSession ReadStatus(object clientData, IStatusResponseHandler responseHandler, IAddressee destination)
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(TriaLinkProtocol));
            if (destination == null)
                throw new ArgumentNullException(nameof(destination));
            if (!ReferenceEquals(destination.GroupManager, GroupManager))
            {
                throw new ArgumentException(
                    "Station must belong to this Tria-Link.",
                    nameof(destination));
            }

            var service = new StatusSession(SessionManager, destination, responseHandler, clientData);
            var packet = new StatusPacket(
                GroupManager.AdapterStation,
                destination,
                destination.SourcePort,
                Port.StatusControl,
                TriaLinkEndpointType.One,
                true,
                service);

            try
            {
                Send(packet);
            }
            catch (FifoException e)
            {
                service.Deactivate();
                throw new TriaLinkException("Could not send a read status message.", e);
            }
            return service;
        }

        internal IStatusSession WriteStatus(
            bool expectResponse,
            IAddressee destination,
            StatusPacket.TxWord2Masks controlCommand,
            ITriaLinkStation stationAddressee)
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(TriaLinkProtocol));
            if (destination == null)
                throw new ArgumentNullException(nameof(destination));
            if (!ReferenceEquals(destination.GroupManager, GroupManager))
            {
                throw new ArgumentException(
                    "Station must belong to this Tria-Link.",
                    nameof(destination));
            }

            var service = expectResponse
                ? new StatusSession(SessionManager, destination, null, null)
                : null;
            // Every status write also clears the CRC error flag, whatever command the caller
            // passed, so an existing CRC error never persists after a write.
            controlCommand |= StatusPacket.TxWord2Masks.ClearCrcError;
            var packet = new StatusPacket(
                GroupManager.AdapterStation,
                destination,
                destination.SourcePort,
                Port.StatusControl,
                TriaLinkEndpointType.One,
                expectResponse,
                service,
                controlCommand,
                stationAddressee,
                null,
                null,
                null);

            try
            {
                Send(packet);
            }
            catch (FifoException e)
            {
                service?.Deactivate();
                throw new TriaLinkException("Could not send a write status message.", e);
            }
            return service;
        }

        /// <inheritdoc />
        IStatusSession ITriaLinkBootProtocol.WriteStatus(
            bool expectResponse,
            IAddressee destination,
            StatusPacket.TxWord2Masks controlCommand,
            ITriaLinkStation stationAddressee)
        {
            return WriteStatus(expectResponse, destination, controlCommand, stationAddressee);
        }
        #endregion status

        internal TriaLinkOrderingBias GetOrderingBias(TriaLinkEndpointType endPoint)
        {
            // Endpoint two is optional, so a request for it falls back to endpoint one when the
            // adapter never created a second endpoint; the rest of the protocol never has to check
            // for null.
            var endpoint = endPoint == TriaLinkEndpointType.One ? _endpoint1 : _endpoint2 ?? _endpoint1;
            return endpoint.RxFifo.OrderingBias;
        }

        internal bool TxPipe(TamValue32[] rxPacket)
        {
            bool result;

            // A pipe client reports false and forwards nothing. Otherwise the packet is forwarded
            // only when a server exists, yet true is returned either way.
            if (IsPipeClient)
            {
                result = false;
            }
            else
            {
                result = true;
                PipeServer?.Transmit(rxPacket);
            }
            return result;
        }

        internal void ControlGroups(
            object clientData,
            IStatusResponseHandler responseHandler,
            bool assign,
            ITriaLinkStation destination,
            params GroupMembership[] groups)
        {
            if (groups == null)
                throw new ArgumentNullException(nameof(groups));

            if (destination == null)
                throw new ArgumentNullException(nameof(destination));

            // Every non-null membership must refer to the destination station itself, otherwise
            // the packet would assign groups to one station while being sent to another.
            for (var i = 0; i < groups.Length; i++)
            {
                if (groups[i] != null && !ReferenceEquals(destination, groups[i].Station))
                {
                    throw new ArgumentException(
                        "All group memberships must specify the given station.",
                        nameof(groups));
                }
            }

            var control = StatusPacket.TxWord2Masks.None;
            StatusPacket.TxWord2Masks[] masks;

            if (assign)
            {
                masks = new[]
                {
                    StatusPacket.TxWord2Masks.SetStationAddress,
                    StatusPacket.TxWord2Masks.SetGroupAddress1,
                    StatusPacket.TxWord2Masks.SetGroupAddress2,
                    StatusPacket.TxWord2Masks.SetGroupAddress3,
                };
            }
            else
            {
                masks = new[]
                {
                    StatusPacket.TxWord2Masks.ClearStationAddress,
                    StatusPacket.TxWord2Masks.ClearGroupAddress1,
                    StatusPacket.TxWord2Masks.ClearGroupAddress2,
                    StatusPacket.TxWord2Masks.ClearGroupAddress3,
                };
            }

            // Slot 0 holds the station address and slots 1 to 3 hold group addresses 1 to 3, so a
            // GroupIndex maps straight onto a slot and onto the matching entry in masks.
            var membership = new Addressee[4];

            foreach (var group in groups)
            {
                // Null entries and memberships that are not owned are skipped, so they add no
                // control bits and leave their slot null in the packet.
                if (group == null || group.Ownership != GroupOwnership.Owned)
                    continue;

                // There are four slots, so the valid indexes are 0 to 3. Index 4 or above is
                // rejected before it can touch the masks array.
                if (group.GroupIndex >= membership.Length)
                {
                    throw new ArgumentException(
                        "All group indexes must be less than " + membership.Length + ".",
                        nameof(groups));
                }

                // Two memberships with the same index would overwrite each other's slot, so
                // duplicates are rejected rather than silently dropping one of them.
                if (membership[group.GroupIndex] != null)
                {
                    throw new ArgumentException(
                        "All group indexes must be distinct.",
                        nameof(groups));
                }
                membership[group.GroupIndex] = group.Group;
                control |= masks[group.GroupIndex];
            }

            // The "as" cast yields null for a group in slot 0, and ReferenceEquals then fails
            // against the non-null group, which raises the error. An empty slot 0 passes, because
            // both sides are null.
            var station = membership[0] as ITriaLinkStation;

            if (!ReferenceEquals(station, membership[0]))
            {
                throw new ArgumentException(
                    "The membership for the first group index must specify a station, " +
                    "not a group.", nameof(groups));
            }

            var service = new StatusSession(SessionManager, destination, responseHandler, clientData);
            var packet = new StatusPacket(
                GroupManager.AdapterStation,
                destination,
                destination.SourcePort,
                Port.StatusControl,
                TriaLinkEndpointType.One,
                true,
                service,
                control,
                station,
                membership[1],
                membership[2],
                membership[3]);

            try
            {
                Send(packet);
            }
            catch (FifoException e)
            {
                service.Deactivate();
                throw new TriaLinkException("Could not send a control group message.", e);
            }
            // This method blocks until the response arrives or the session gives up, then
            // deactivates the session itself, because the caller gets no session back.
            var success = service.WaitResponse();
            service.Deactivate();

            try
            {
                if (success)
                {
                    // A cleared group address is checked against the broadcast group, so a cleared
                    // slot is expected to read back as broadcast. A set address must read back as
                    // the same group object that was sent.
                    var broadcastGroup = GroupManager.BroadcastGroup;
                    var g1 = service.StatusResponse.GetGroup1(GroupManager);

                    if (packet.SetGroup1Address && !ReferenceEquals(packet.GetGroup1(GroupManager), g1))
                        throw new TriaLinkException("Group address 1 not correctly set.");

                    if (packet.ClearGroup1Address && !ReferenceEquals(broadcastGroup, g1))
                        throw new TriaLinkException("Group address 1 not correctly cleared.");

                    var g2 = service.StatusResponse.GetGroup2(GroupManager);

                    if (packet.SetGroup2Address && !ReferenceEquals(packet.GetGroup2(GroupManager), g2))
                        throw new TriaLinkException("Group address 2 not correctly set.");

                    if (packet.ClearGroup2Address && !ReferenceEquals(broadcastGroup, g2))
                        throw new TriaLinkException("Group address 2 not correctly cleared.");

                    var g3 = service.StatusResponse.GetGroup3(GroupManager);

                    if (packet.SetGroup3Address && !ReferenceEquals(packet.GetGroup3(GroupManager), g3))
                        throw new TriaLinkException("Group address 3 not correctly set.");

                    if (packet.ClearGroup3Address && !ReferenceEquals(broadcastGroup, g3))
                        throw new TriaLinkException("Group address 3 not correctly cleared.");

                    // The session has already been deactivated at this point, so the result is
                    // left as ClientObject for anyone who still holds a reference to the session.
                    service.ClientObject = success;
                }
                else
                    throw new TriaLinkException("A communication timeout occurred.");
            }
            catch (TriaLinkException e)
            {
                // A verification failure and a timeout both come out as one exception that names
                // the operation, assign or remove, with the cause kept as the inner exception.
                throw new TriaLinkException("The Tria-Link station failed to " +
                    (assign ? "assign" : "remove") + " the groups.", e);
            }
        }
    }
}
