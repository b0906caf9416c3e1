/*
 * Simulates a device's subscription handling. It answers reset, publish, subscribe and enable
 * requests by editing publication and subscription slots, and on each tick it publishes data and
 * delivers received packets. The constructor builds one slot object per child of the composites
 * tagged as the publication and subscription roots, and all slot settings live in device
 * registers. The publish and subscribe requests either reuse the slot that matches both id and
 * owner, claim the first free slot (Id 0), or release a slot; Enable sets a publication's trigger
 * and activation command. Publish(Timestamp) runs each publication's state machine and adds
 * packets to the device's isochronous buffer, and Read writes buffered packets into the registers
 * of matching subscriptions and then empties the buffer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink.Packets;
using Melbenex.TriaLink.Subscriptions;

namespace Melbenex.TriaLink.Adapter.Simulation
{
    internal class SubscriptionMechanism
    {
        /// <summary>
        /// A value change must exceed the configured epsilon by more than this tolerance before an
        /// AnyEdge command triggers, which absorbs float rounding at the boundary.
        /// </summary>
        public const float RangeEpsilon = 0.000001f;
        private readonly SimulatedTriaLinkDeviceStation _device;
        /// <summary>
        /// Both slot arrays are sized once from the register layout and never resized. They are
        /// empty when the layout has no tagged root.
        /// </summary>
        private readonly SimulatedPublication[] _publications;
        private readonly SimulatedSubscription[] _subscriptions;

        public SubscriptionMechanism(SimulatedTriaLinkDeviceStation device)
        {
            if (device == null)
                throw new ArgumentNullException(nameof(device));
            // The layout must exist before construction, because the slots are discovered from it.
            if (device.RegisterLayout == null)
                throw new ArgumentException("Expect the register layout to be instantiated.", nameof(device));

            _device = device;

            var results = new List<IRegisterComponent>();

            // Only the first tagged root is used, and each of its children becomes one publication
            // slot, in order.
            device.RegisterLayout.FindTaggedComponents("InternalTags.Publication", "Root", results);
            if (results.Count > 0)
            {
                var root = results[0] as RegisterComposite;
                Debug.Assert(root != null);
                _publications = new SimulatedPublication[root.Count];
                for (var i = 0; i < _publications.Length; i++)
                    _publications[i] = new SimulatedPublication(device, root[i] as RegisterComposite);
            }
            else
            {
                // With no tagged root there are no slots, so every publish request ends with no
                // free slot and the tick loop has nothing to do.
                _publications = new SimulatedPublication[0];
            }
            // The list is reused for the subscription search. It must be emptied first, or
            // results[0] would still be the publication root.
            results.Clear();

            device.RegisterLayout.FindTaggedComponents("InternalTags.Subscription", "Root", results);
            if (results.Count > 0)
            {
                var root = results[0] as RegisterComposite;
                Debug.Assert(root != null);
                _subscriptions = new SimulatedSubscription[root.Count];
                for (var i = 0; i < _subscriptions.Length; i++)
                    _subscriptions[i] = new SimulatedSubscription(device, root[i] as RegisterComposite);
            }
            else
            {
                _subscriptions = new SimulatedSubscription[0];
            }
        }

        internal IResetSubscriptionsResponse Reset(IResetSubscriptionsRequest request)
        {
            var requestor = request.Source;
            var resetPublications = request.ResetPublications;
            var resetSubscriptions = request.ResetSubscriptions;
            // The request carries omit flags. They are inverted here, so own and foreign say which
            // slots may be cleared.
            bool own = !request.OmitOwn;
            bool foreign = !request.OmitForeign;

            for (var i = 0; i < _publications.Length; i++)
            {
                var publication = _publications[i];
                var equal = requestor == publication.OwnerAddress;
                // A slot owned by the requestor is cleared when own is set. A slot owned by
                // another station is cleared only when foreign is set and the request comes from
                // 0xFE. For example, requestor 0x03 with slot owner 0x05 and foreign allowed does
                // not clear the slot, because 0x03 is not 0xFE.
                var execute = (equal && own) || (!equal && foreign && requestor == 0xFE);
                // Clearing sets Activation to Off and zeroes the id, the owner and every register
                // offset. Id 0 is what the publish request looks for as a free slot.
                if (resetPublications && execute)
                {
                    publication.Activation = PublicationCommand.Off;
                    publication.Id = 0;
                    publication.OwnerAddress = 0;
                    for (var j = 0; j < publication.RegisterOffsetCount; j++)
                        publication.SetRegisterOffset(j, 0);
                }
            }
            for (var i = 0; i < _subscriptions.Length; i++)
            {
                var subscription = _subscriptions[i];
                var equal = requestor == subscription.OwnerAddress;
                var execute = (equal && own) || (!equal && foreign && requestor == 0xFE);
                if (resetSubscriptions && execute)
                {
                    // Subscriptions have no activation command, so zeroing the id, timestamp
                    // offset, owner and offsets is enough to free the slot.
                    subscription.Id = 0;
                    subscription.TimestampOffset = 0;
                    subscription.OwnerAddress = 0;
                    for (var j = 0; j < subscription.RegisterOffsetCount; j++)
                        subscription.SetRegisterOffset(j, 0);
                }
            }

            // The response echoes the requested flags, turning own and foreign back into omit
            // flags. It is built even when no slot matched.
            return request.CreateResponse(_device.StationAddress, Port.Dsp, resetPublications, resetSubscriptions, !own, !foreign);
        }

        internal IPublishResponse Publish(IPublishRequest request)
        {
            var subscriptionId = request.SubscriptionId;
            var publisher = request.Source;
            var destination = request.SubscriptionDestinationAddress;

            // Analysis starts as NoFreeFound. It then becomes FreeFound (a slot to configure),
            // MakeFree (a slot to release) or InvalidRequest; if it is still NoFreeFound at the
            // end, the method returns null.
            var analysis = Analysis.NoFreeFound;
            SimulatedPublication publication = null;
            // Id 0 marks a free slot, so a request with id 0 is treated as invalid.
            if (subscriptionId > 0)
            {
                for (var i = 0; i < _publications.Length; i++)
                {
                    publication = _publications[i];
                    // A slot matches only when both the id and the owner agree. A destination of 0
                    // on a matching slot asks for that slot to be released.
                    if (subscriptionId == publication.Id && publisher == publication.OwnerAddress)
                    {
                        analysis = destination == 0 ? Analysis.MakeFree : Analysis.FreeFound;
                        break;
                    }
                }
                // When no slot matches, a release request (destination 0) has nothing to release
                // and is invalid. Otherwise the first slot with Id 0 is claimed.
                if (analysis == Analysis.NoFreeFound)
                {
                    if (destination == 0x00)
                    {
                        analysis = Analysis.InvalidRequest;
                    }
                    else
                    {
                        // If no slot is free, the loop leaves publication on the last slot, but
                        // neither case of the switch below touches it.
                        for (var i = 0; i < _publications.Length; i++)
                        {
                            publication = _publications[i];
                            if (publication.Id == 0)
                            {
                                analysis = Analysis.FreeFound;
                                break;
                            }
                        }
                    }
                }
                switch (analysis)
                {
                    case Analysis.FreeFound:
                        // Activation is set to Off, so a later tick brings the slot back to
                        // Disabled. The slot then stays idle until an Enable request sets another
                        // command.
                        publication.Activation = PublicationCommand.Off;
                        publication.OwnerAddress = publisher;
                        publication.Id = subscriptionId;
                        publication.DestinationAddress = destination;
                        publication.DestinationPort = request.SubscriptionDestinationPort;
                        publication.Highspeed = request.Speed == SubscriptionSpeed.Fast;
                        publication.EndpointType = request.DestinationEndpoint;
                        // A downsampling of 0 is stored as 1 because the tick takes the cycle
                        // count modulo this value. A request of 0 therefore publishes on every
                        // communication cycle.
                        publication.Downsampling = request.Downsampling > 0 ? request.Downsampling : (ushort)1;
                        // The trigger settings are cleared here; Enable is what sets them.
                        publication.TriggerLevelOrEpsilon = 0;
                        publication.TriggerSignalOffset = 0;
                        publication.TriggerSignalDataType = 0;
                        // if there are too many offsets, just clip the array. Ignore the rest.
                        // NOTE if there are too few offsets, then the subscription will start publishing junk.
                        if (publication.Highspeed)
                        {
                            // A highspeed slot carries a single signal. Only the first requested
                            // offset is kept, and every other offset slot is zeroed.
                            publication.SetRegisterOffset(0, request.GetPublishRegisterOffsets()[0]);
                            for (var i = 1; i < publication.RegisterOffsetCount; i++)
                                publication.SetRegisterOffset(i, 0);
                        }
                        else // lowspeed
                        {
                            // Lowspeed copies min(slot size, request size) offsets. For example, 8
                            // slots and 3 offsets sets slots 0 to 2 and leaves slots 3 to 7 with
                            // whatever they held before.
                            var offsets = request.GetPublishRegisterOffsets();
                            var count = Math.Min(publication.RegisterOffsetCount, offsets.Length);
                            for (var i = 0; i < count; i++)
                                publication.SetRegisterOffset(i, offsets[i]);
                        }
                        break;

                    case Analysis.MakeFree:
                        // Releasing works like the reset path: Activation Off, id and owner 0, and
                        // all offsets 0.
                        publication.Activation = PublicationCommand.Off;
                        publication.Id = 0;
                        publication.OwnerAddress = 0;
                        for (var i = 0; i < publication.RegisterOffsetCount; i++)
                            publication.SetRegisterOffset(i, 0);
                        break;
                }
            }
            else
            {
                analysis = Analysis.InvalidRequest;
            }

            IPublishResponse result;
            switch (analysis)
            {
                case Analysis.FreeFound:
                case Analysis.MakeFree:
                    // The response reports the slot as stored, read back from the registers. This
                    // means clipping, zeroing and the downsampling substitution are all visible to
                    // the requestor. After MakeFree it reports id 0.
                    var readBackOffsets = new uint[publication.RegisterOffsetCount];
                    for (int i = 0; i < readBackOffsets.Length; i++)
                        readBackOffsets[i] = publication.GetRegisterOffset(i);
                    result = request.CreateResponse(_device.StationAddress, Port.Dsp, publication.Id, publication.DestinationAddress, publication.DestinationPort,
                        publication.EndpointType, publication.Highspeed ? SubscriptionSpeed.Fast : SubscriptionSpeed.Regular,
                        publication.Downsampling, readBackOffsets);
                    break;

                case Analysis.InvalidRequest:
                    // An invalid request gets a zeroed response with fixed default values and no
                    // offsets.
                    result = request.CreateResponse(_device.StationAddress, Port.Dsp, 0, 0, Port.None, TriaLinkEndpointType.One, SubscriptionSpeed.Regular, 0);
                    break;

                default:
                    // When no slot was free the result is null, and the caller has to handle that.
                    result = null;
                    break;
            }
            return result;
        }

        internal ISubscribeResponse Subscribe(ISubscribeRequest request)
        {
            var subscriptionId = request.SubscriptionId;
            var subscriber = request.Source;
            var offsets = request.GetSubscribeRegisterOffsets();
            // The first requested offset decides the action: 0 means release, and anything else
            // means configure.
            var signalOffset = offsets[0];

            var analysis = Analysis.NoFreeFound;
            SimulatedSubscription subscription = null;
            if (subscriptionId > 0)
            {
                for (var i = 0; i < _subscriptions.Length; i++)
                {
                    subscription = _subscriptions[i];
                    if (subscriptionId == subscription.Id && subscriber == subscription.OwnerAddress)
                    {
                        // Matching works as in the publish request, except that the release marker
                        // is a zero first offset instead of a zero destination.
                        analysis = signalOffset == 0 ? Analysis.MakeFree : Analysis.FreeFound;
                        break;
                    }
                }
                if (analysis == Analysis.NoFreeFound)
                {
                    if (signalOffset == 0)
                    {
                        analysis = Analysis.InvalidRequest;
                    }
                    else
                    {
                        // The first slot with Id 0 is claimed. If none is free, analysis stays
                        // NoFreeFound.
                        for (var i = 0; i < _subscriptions.Length; i++)
                        {
                            subscription = _subscriptions[i];
                            if (subscription.Id == 0)
                            {
                                analysis = Analysis.FreeFound;
                                break;
                            }
                        }
                    }
                }
                switch (analysis)
                {
                    case Analysis.FreeFound:
                        subscription.Id = subscriptionId;
                        subscription.OwnerAddress = subscriber;
                        subscription.TimestampOffset = request.SubscribeTimestampRegisterOffset;
                        // if there are too many offsets, just clip the array. Ignore the rest.
                        // NOTE if there are too few offsets, then the subscription will receive junk.
                        var count = Math.Min(subscription.RegisterOffsetCount, offsets.Length);
                        for (var i = 0; i < count; i++)
                            subscription.SetRegisterOffset(i, offsets[i]);
                        break;

                    case Analysis.MakeFree:
                        // Releasing zeroes the id, owner, timestamp offset and all register
                        // offsets.
                        subscription.Id = 0;
                        subscription.OwnerAddress = 0;
                        subscription.TimestampOffset = 0;
                        for (var i = 0; i < subscription.RegisterOffsetCount; i++)
                            subscription.SetRegisterOffset(i, 0);
                        break;
                }
            }
            else
            {
                analysis = Analysis.InvalidRequest;
            }

            ISubscribeResponse result;
            switch (analysis)
            {
                case Analysis.FreeFound:
                case Analysis.MakeFree:
                    // Writes into the request's array, so the response carries only as many
                    // offsets as were requested; if the request has more offsets than the slot,
                    // the offsets past RegisterOffsetCount are reported as 0.
                    for (int i = 0; i < offsets.Length; i++)
                        offsets[i] = i < subscription.RegisterOffsetCount ? subscription.GetRegisterOffset(i) : 0;
                    // The response carries the request's own array, now overwritten with the
                    // offsets the slot actually stores.
                    result = request.CreateResponse(_device.StationAddress, Port.Dsp,
                        subscription.Id, subscription.TimestampOffset, offsets);
                    break;

                case Analysis.InvalidRequest:
                    // An invalid request is answered with id 0, timestamp 0 and an empty offset
                    // list.
                    result = request.CreateResponse(_device.StationAddress, Port.Dsp, 0, 0, new uint[0]);
                    break;

                default:
                    // When no slot was free the response is null.
                    result = null;
                    break;
            }

            return result;
        }

        internal IEnableSubscriptionResponse Enable(IEnableSubscriptionRequest request)
        {
            var subscriptionId = request.SubscriptionId;
            var subscriber = request.Source;
            var enablingState = request.EnablingState;
            var triggerDataType = request.TriggerDataType;

            // Id 0 can never match, since free slots have Id 0. Such a request is answered
            // directly with id 0 and zero trigger values.
            if (subscriptionId > 0)
            {
                bool success = false;
                int triggerLevel = 0;
                uint triggerRegister = 0;
                // The loop does not break, so every slot with a matching id and owner receives the
                // same settings. The publish request reuses a matching slot before it claims a
                // free one.
                for (int i = 0; i < _publications.Length; i++)
                {
                    var publication = _publications[i];
                    if (subscriptionId == publication.Id && subscriber == publication.OwnerAddress)
                    {
                        // TriggerLevel is cast to int and stored as raw bits. For Float triggers,
                        // TriggerLevelAsSingle converts it back when the tick makes its
                        // comparison.
                        triggerLevel = (int)request.TriggerLevel;
                        triggerRegister = request.TriggerRegisterOffset;
                        publication.TriggerLevelOrEpsilon = triggerLevel;
                        publication.TriggerSignalOffset = triggerRegister;
                        // Setting Activation is enough; the next tick moves the state machine. Off stops the slot at
                        // once, as a drive's tick would before the next request comes: a new enable arriving before the
                        // next simulated tick would otherwise find the slot still publishing and skip its trigger.
                        if (enablingState == PublicationCommand.Off)
                            publication.State = PublishState.Disabled;
                        // Activation is the register the tick reads. Any command other than Off
                        // starts the slot on the next tick, as long as its id and destination
                        // address are nonzero.
                        publication.Activation = enablingState;
                        publication.TriggerSignalDataType = triggerDataType;
                        success = true;
                    }
                }
                // When no slot matched, the response reports id 0 and zero trigger values but
                // still echoes the requested state and data type.
                if (!success)
                {
                    subscriptionId = 0;
                    triggerLevel = 0;
                    triggerRegister = 0;
                }
                return request.CreateResponse(_device.StationAddress, Port.Dsp, subscriptionId, enablingState, triggerRegister, triggerDataType, triggerLevel);
            }
            else
            {
                subscriptionId = 0;
            }
            return request.CreateResponse(_device.StationAddress, Port.Dsp, subscriptionId, enablingState, 0, triggerDataType, 0);
        }

        internal void Reset()
        {
            // Only the in-memory tick state of the publications is cleared. Subscriptions and all
            // register contents are left unchanged.
            foreach (var publication in _publications)
                publication.Reset();
        }

        public void Publish(Timestamp actualTick)
        {
            // CommunicationToTickRatio turns ticks into communication cycles before each slot's
            // own downsampling is applied.
            var downsampling = _device.CommunicationToTickRatio;
            for (int i = 0; i < _publications.Length; i++)
            {
                var publication = _publications[i];
                var destination = publication.DestinationAddress;
                var id = publication.Id;

                // Each slot advances one step per call: Disabled, then Enabling for highspeed
                // slots, then Publishing or WaitForTrigger. Off sends the slot back to Disabled
                // from every other state.
                switch (publication.State)
                {
                    case PublishState.Disabled:
                        switch (publication.Activation)
                        {
                            case PublicationCommand.Off:
                                break;

                            case PublicationCommand.Unconditional:
                                // A slot starts only when both its id and destination address are
                                // nonzero. Otherwise it stays Disabled and Activation is checked
                                // again on each tick.
                                if (id > 0 && destination > 0)
                                {
                                    if (publication.Highspeed)
                                        publication.State = PublishState.Enabling;
                                    else
                                        publication.State = PublishState.Publishing;
                                }
                                break;

                            default:
                                // This branch covers every triggered command. The current signal
                                // is sampled here, so edges are measured from this tick onward and
                                // not against the reset value 0.
                                if (id > 0 && destination > 0)
                                {
                                    if (publication.Highspeed)
                                        publication.State = PublishState.Enabling;
                                    else
                                        publication.State = PublishState.WaitForTrigger;
                                    publication.OldTriggerSignal = publication.TriggerSignalAsSingle;
                                }
                                break;
                        }
                        break;

                    // Highspeed slots spend one extra tick here before following the command.
                    case PublishState.Enabling:
                        switch (publication.Activation)
                        {
                            case PublicationCommand.Off:
                                publication.State = PublishState.Disabled;
                                break;

                            case PublicationCommand.Unconditional:
                                publication.State = PublishState.Publishing;
                                break;

                            default:
                                publication.State = PublishState.WaitForTrigger;
                                break;
                        }
                        break;

                    case PublishState.WaitForTrigger:
                        // Signal and level are read fresh on every tick, so a new trigger type or
                        // level set through Enable takes effect on the next tick.
                        var triggerSignal = publication.TriggerSignalAsSingle;
                        var triggerLevel = publication.TriggerLevelAsSingle;
                        switch (publication.Activation)
                        {
                            case PublicationCommand.Off:
                                publication.State = PublishState.Disabled;
                                break;

                            case PublicationCommand.Unconditional:
                                publication.State = PublishState.Publishing;
                                break;

                            case PublicationCommand.AboveLevel:
                                if (triggerSignal > triggerLevel)
                                    publication.State = PublishState.Publishing;
                                break;

                            case PublicationCommand.BelowLevel:
                                if (triggerSignal < triggerLevel)
                                    publication.State = PublishState.Publishing;
                                break;

                            case PublicationCommand.RaisingEdge:
                                // A rising edge needs the previous sample at or below the level
                                // and the current sample above it. With level 5, a previous sample
                                // of 4 and a current one of 6 triggers; a previous 6 and a current
                                // 7 does not.
                                if (triggerLevel >= publication.OldTriggerSignal && triggerSignal > triggerLevel)
                                    publication.State = PublishState.Publishing;
                                break;

                            case PublicationCommand.FallingEdge:
                                // A falling edge is the mirror case: the previous sample at or
                                // above the level and the current sample below it.
                                if (triggerLevel <= publication.OldTriggerSignal && triggerSignal < triggerLevel)
                                    publication.State = PublishState.Publishing;
                                break;

                            case PublicationCommand.AnyEdge:
                            case PublicationCommand.AnyEdgeEvent:
                                // Here the level register acts as an epsilon, and a change larger
                                // than |level| plus RangeEpsilon triggers. With epsilon 0.5, going
                                // from 1.0 to 1.6 gives 0.6, which is greater than 0.500001, so it
                                // triggers.
                                var difference = Math.Abs(triggerSignal - publication.OldTriggerSignal);
                                var epsilon = Math.Abs(triggerLevel);
                                if (difference > epsilon + RangeEpsilon)
                                {
                                    switch (publication.Activation)
                                    {
                                        case PublicationCommand.AnyEdge:
                                            publication.State = PublishState.Publishing;
                                            break;

                                        case PublicationCommand.AnyEdgeEvent:
                                            // The event variant sends exactly one packet. The send
                                            // code below then returns the slot to WaitForTrigger.
                                            publication.State = PublishState.PublishingEvent;
                                            break;
                                    }
                                }
                                break;
                        }
                        // The sample is stored on every tick in this state, so edge tests always
                        // compare consecutive ticks.
                        publication.OldTriggerSignal = triggerSignal;
                        break;

                    // Edge commands have no case here. Once an edge has triggered, the slot keeps
                    // publishing until Activation becomes Off, or becomes a level command whose
                    // condition fails.
                    case PublishState.Publishing:
                        triggerSignal = publication.TriggerSignalAsSingle;
                        triggerLevel = publication.TriggerLevelAsSingle;
                        switch (publication.Activation)
                        {
                            case PublicationCommand.Off:
                                publication.State = PublishState.Disabled;
                                break;

                            case PublicationCommand.Unconditional:
                                break;

                            case PublicationCommand.AboveLevel:
                                // Level commands leave Publishing as soon as their condition stops
                                // holding, and WaitForTrigger arms them again.
                                if (triggerSignal <= triggerLevel)
                                    publication.State = PublishState.WaitForTrigger;
                                break;

                            case PublicationCommand.BelowLevel:
                                if (triggerSignal >= triggerLevel)
                                    publication.State = PublishState.WaitForTrigger;
                                break;
                        }
                        break;

                    case PublishState.PublishingEvent:
                        switch (publication.Activation)
                        {
                            case PublicationCommand.Off:
                                publication.State = PublishState.Disabled;
                                break;
                        }
                        break;
                }

                // Events are sent on the tick they trigger. Continuous data is sent only when
                // (tick / ratio) is a multiple of Downsampling. With ratio 2 and Downsampling 3,
                // ticks 0, 1, 6, 7, 12 and 13 send, because integer division maps both ticks of
                // each pair to the same cycle.
                var sendEvent = publication.State == PublishState.PublishingEvent;
                var sendContinuous = publication.State == PublishState.Publishing &&
                    (((TamValue32)actualTick).AsInt32 / downsampling % publication.Downsampling) == 0;

                if (sendEvent || sendContinuous)
                {
                    // Each packet holds exactly one value per offset slot. Offsets of 0 leave
                    // their value at the default.
                    var values = new TamValue32[publication.RegisterOffsetCount];
                    if (publication.Highspeed) // one signal from the first register offset with downsampling
                    {
                        // Highspeed fills every element by reading the first offset's register
                        // once per element.
                        var offset = publication.GetRegisterOffset(0);
                        for (int j = 0; j < values.Length; j++)
                            if (offset > 0)
                                values[j] = _device.ReadRegister(offset);
                    }
                    else
                    {
                        for (int j = 0; j < publication.RegisterOffsetCount; j++)
                        {
                            var offset = publication.GetRegisterOffset(j);
                            if (offset > 0)
                                values[j] = _device.ReadRegister(offset);
                        }
                    }
                    // The packet carries the owner and id so that Read can match it to a
                    // subscription. It is addressed with the destination read at the start of this
                    // iteration.
                    _device.IsochronousBuffer.Add(new IsochronousPacket(_device.StationAddress, destination, publication.DestinationPort,
                        publication.EndpointType, publication.OwnerAddress, id, actualTick, values));
                    // After an event packet is sent, the slot returns to WaitForTrigger to wait
                    // for the next trigger.
                    if (sendEvent)
                        publication.State = PublishState.WaitForTrigger;
                }
            }
        }

        public void Read()
        {
            // Every buffered packet is delivered, including those this device has just added in
            // Publish, and each goes to the first subscription with its id.
            foreach (var packet in _device.IsochronousBuffer)
            {
                var id = packet.SubscriptionId;
                if (id > 0)
                {
                    var found = false;
                    SimulatedSubscription subscription = null;
                    for (int j = 0; j < _subscriptions.Length; j++)
                    {
                        subscription = _subscriptions[j];
                        var owner = packet.OwnerAddress;
                        // A packet owner of 0 matches any subscription with that id. Otherwise the
                        // packet owner and the subscription owner must be equal.
                        if (id == subscription.Id && (owner == 0 || owner == subscription.OwnerAddress))
                        {
                            found = true;
                            break;
                        }
                    }
                    if (found)
                    {
                        var timestampOffset = subscription.TimestampOffset;
                        // A timestamp offset of 0 means no timestamp register is written.
                        if (timestampOffset > 0)
                            _device.WriteRegister(timestampOffset, (TamValue32)packet.Timestamp);
                        for (int j = 0; j < subscription.RegisterOffsetCount; j++)
                        {
                            var offset = subscription.GetRegisterOffset(j);
                            // Value j is written to the subscription's j-th offset, and offsets of
                            // 0 are skipped.
                            if (offset > 0)
                                _device.WriteRegister(offset, packet.GetValue(j));
                        }
                    }
                }
            }
            // The buffer is emptied after each delivery pass, so packets that no subscription
            // matched are dropped.
            _device.IsochronousBuffer.Clear();
        }

        /// <summary>
        /// NoFreeFound serves both as the starting value and as the result when no slot was free.
        /// </summary>
        private enum Analysis { FreeFound, MakeFree, NoFreeFound, InvalidRequest }
    }
}
