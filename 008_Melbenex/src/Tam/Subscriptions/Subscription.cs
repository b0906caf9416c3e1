using System;
using System.Collections.Generic;
using System.Linq;

using Melbenex.Exceptions;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Schedules;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Configuration;
using Melbenex.TriaLink.Messages;
using Melbenex.TriaLink.Sessions;
using Melbenex.TriaLink.Subscriptions;

namespace Melbenex.Tam.Subscriptions
{
    /// <summary>
    /// A <see cref="Subscription"/> consists of a <see cref="IPublisher"/> -
    /// typically a TAM device or an axis - and one or multiple <see
    /// cref="ISubscriber"/>, typically a TAM axis.
    /// </summary>
    /// <remarks>
    /// This is an abstraction of <see
    /// cref="Melbenex.TriaLink.Subscriptions.Subscription"/>, which cannot be
    /// inherited. The sole purpose of this class is to offer SubscribeEvent
    /// functionality in such a way that the class that performs the
    /// subscription is represented by an interface, too.
    /// </remarks>
    class Subscription : ISubscription
    {
        /// <summary>
        /// Set by Subscribe and cleared by Unsubscribe, so Dispose unsubscribes only a subscription
        /// that is still registered.
        /// </summary>
        protected bool _registered;

        #region IDisposable

        public void Dispose() => Dispose(true);

        protected virtual void Dispose(bool disposing)
        {
            // Non-short-circuit '&' evaluates TriaLinkSubscription.IsDisposed even when not
            // registered, so the link subscription must exist before Dispose is called.
            if (disposing & _registered & !TriaLinkSubscription.IsDisposed)
            {
                Unsubscribe();
            }
        }
        #endregion

        internal Melbenex.TriaLink.Subscriptions.Subscription TriaLinkSubscription { get; private set; }

        // Update checks as easy as possible: Add new generations at the end of the expression, so the last argument only requires a last ||Generation
        internal static bool DeviceSupportsLocalClock(ITamDevice device) => device.IsIo1();

        /// <summary>
        /// Only storage subscriptions from IO1 devices use the local-time endpoint; every other
        /// purpose or device uses the default endpoint.
        /// </summary>
        internal static TriaLinkEndpointType ChooseEndpoint(SubscriptionPurpose purpose, IPublisher publisher)
           => purpose == SubscriptionPurpose.Storage
                && publisher.Device.IsIo1() ? TriaLinkEndpointType.LocalTime : TriaLinkEndpointType.Default;

        /// <summary>
        /// Returns true or throws; it never returns false, so callers treat any result as success.
        /// The exception is marked non-fatal.
        /// </summary>
        internal static bool DeviceRunsWithLocalClock(ITamDevice device) => device.GetSubscriptionOptions().IsLocalClockEnabled ? true :
            throw new SubscriptionException(device.ToString() + " is running with global clock mode. Switch it to local clock mode to run it with local clock.")
            {
                IsFatal = false
            };

        /// <summary>
        /// Checks only devices that support a local clock, collects one outcome per device and
        /// rethrows any failure as a non-fatal SubscriptionException.
        /// </summary>
        internal static void ForbidOrWarnLocalClock(IEnumerable<ITamDevice> devices)
        {
            try
            {
                var faults = from device in devices
                             where DeviceSupportsLocalClock(device)
                             select RuntimeExceptions.EvaluateFaulted((flags, exceptions) => DeviceRunsWithLocalClock(device));
                RuntimeExceptions.ThrowAny(faults);
            }
            catch (SubscriptionException ex)
            {
                // ThrowAny may raise an exception whose flag differs, so the flag is forced again
                // before rethrowing.
                ex.IsFatal = false;
                throw;
            }
        }

        /// <summary>Subscribes to the publisher.</summary>
        protected void Subscribe()
        {
            // The flag is set only after Subscribe returns, so a failed subscribe leaves the
            // subscription unregistered for Dispose.
            TriaLinkSubscription.Subscribe();
            _registered = true;
        }

        #region ISubscriptionBase

        public ISubscriptionManager Manager { get; private set; }

        public bool Enabled => TriaLinkSubscription.Enabled;

        public SubscriptionState State => TriaLinkSubscription.State;

        public PublicationCommand TriggerCondition => TriaLinkSubscription.TriggerCondition;

        public ISubscribable Trigger => TriaLinkSubscription.Trigger;

        public TamValue32 TriggerLevel => TriaLinkSubscription.TriggerLevel;

        /// <summary>
        /// Sets the subscription to trigger immediately.
        /// </summary>
        /// <remarks>
        /// Calling this method equals calling <see cref="Enable(PublicationCommand, ISubscribable, TamValue32)"/> using the <see
        /// cref="PublicationCommand.Executed"/> states as triggering conditions
        /// of default trigger in order to trigger immediately.
        /// </remarks>
        public Timestamp Enable() => Enable(PublicationCommand.Executed, null, new TamValue32());

        /// <summary>
        /// Sets the subscription to trigger as specified.
        /// </summary>
        /// <param name="triggerCondition">In which states to publish packets.</param>
        /// <param name="trigger">The trigger to use for synchronization with the device; with <c>null</c> for default trigger.</param>
        /// <param name="triggerLevel">The value of the trigger to use for synchronization with the device.</param>
        public virtual Timestamp Enable(PublicationCommand triggerCondition, ISubscribable trigger, TamValue32 triggerLevel)
            => TriaLinkSubscription.Enable(triggerCondition, trigger, triggerLevel);

        /// <summary>
        /// Stops normal operation of the subscription.
        /// </summary>
        public virtual Timestamp Disable() => TriaLinkSubscription.Disable();

        /// <summary>
        /// Unregisters the subscription so that its
        /// resources can either be disposed or reclaimed by garbage
        /// collection.
        /// </summary>
        public virtual void Unsubscribe()
        {
            // Enabled and Error states are disabled before unregistering; Initial and Disabled
            // need nothing, and any other state is unreachable.
            switch (State)
            {
                case SubscriptionState.Initial:
                    break;
                case SubscriptionState.Error:
                case SubscriptionState.Enabled:
                    Disable();
                    break;
                case SubscriptionState.Disabled:
                    break;
                default:
                    throw Assert.CodeUnreachable();
            }
            ((SubscriptionManager)Manager).Unregister(this);
            _registered = false;
        }
        #endregion ISubscriptionBase

        #region ISubscription
        /// <summary>Gets the publisher.</summary>
        public IPublisher Publisher { get; private set; }

        public SubscriptionPurpose Purpose { get; private set; }

        /// <summary>
        /// Builds the wrapper first, then the link subscription; with doRegister false the caller
        /// must call Subscribe itself.
        /// </summary>
        internal static Subscription Create(SubscriptionManager manager, bool doRegister, SubscriptionPurpose purpose, IPublisher publisher, params Subscriber[] subscribers)
        {
            var paSubscriber = new Subscription()
            {
                Publisher = publisher,
                Purpose = purpose,
                Manager = manager,
                Subscribers = subscribers.Cast<ISubscriber>().ToList(),
            };
            // The endpoint depends on purpose and device, so storage subscriptions on IO1 read
            // local time.
            var localPublisher = publisher.ToLinkPublisher(manager.Link, ChooseEndpoint(purpose, publisher));
            var localSubscribers = Array.ConvertAll(subscribers, s => s.ToLinkSubscriber(manager.Link));
            paSubscriber.TriaLinkSubscription = new Melbenex.TriaLink.Subscriptions.Subscription(manager.LinkSubscriptionManager, localPublisher, localSubscribers);
            if (doRegister)
            {
                paSubscriber.Subscribe();
            }

            return paSubscriber;
        }

        public IList<ISubscriber> Subscribers { get; private set; }

        /// <summary>
        /// Enable dates need firmware interface generation 3 or later.
        /// </summary>
        public bool IsEnableDateSupported => Publisher.Device.Firmware.InterfaceGeneration >= 3;
        #endregion ISubscription
    }
}
