using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Melbenex.Tam;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Subscriptions;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Adapter.Simulation;
using Xunit;
using static Melbenex.Tests.SimulatedSystem;

namespace Melbenex.Tests {
	/// <summary>Subscriptions to registers of the shipped simulated drive: the drive publishes, the client receives.</summary>
	public class SubscriptionTests {
		internal static void WaitFor(Func<bool> condition) {
			for (var i = 0; i < 250 && !condition(); i++) {
				Thread.Sleep(20);
			}
			Assert.True(condition());
		}

		[Fact]
		public void SubscribedTimeCounterArrivesOnceEveryLinkTick() {
			using (var topology = new TamTopology(null)) {
				var drive = Boot(topology);
				var time = Find<ITamReadonlyRegister<uint>>(drive.Register, "Timestamp");
				var publisher = new Publisher(time);
				using (var subscription = drive.Station.Link.SubscriptionManager.Subscribe(publisher)) {
					subscription.Enable();
					WaitFor(() => subscription.PacketSender.AvailableCount >= 20);
					subscription.Disable(true);

					var index = publisher.GetValueIndex(time);
					var values = subscription.PacketSender.Dequeue(20).Select(packet => packet[index].AsUInt32).ToArray();
					// The drive counts its time register up by one each link tick and publishes it every tick.
					Assert.Equal(Enumerable.Range(0, 20).Select(i => values[0] + (uint)i), values);
				}
			}
		}

		/// <summary>Event tracking, as the device state observer subscribes: a packet for each change of the trigger register.</summary>
		[Fact]
		public void EventSubscriptionPublishesEachWrittenChangeOnce() {
			using (var topology = new TamTopology(null)) {
				var drive = Boot(topology);
				var velocity = Find<ITamRegister<float>>(drive.Axes[0].Register, "AxisParameters.PathPlannerVelocityMaximum");
				var publisher = new Publisher(velocity);
				using (var subscription = drive.Station.Link.SubscriptionManager.SubscribeEvent(publisher)) {
					subscription.Enable(PublicationCommand.AnyEdgeEvent, velocity, (TamValue32)0f);
					var written = new[] { 1.5f, 2.5f };
					for (var i = 0; i < written.Length; i++) {
						velocity.Write(written[i]);
						((IRegisterComponent)velocity).Commit();
						WaitFor(() => subscription.PacketSender.AvailableCount > i);
					}
					// The simulated link runs its ticks in bursts of 100 ms: a further packet would be there by now.
					Thread.Sleep(150);

					var index = publisher.GetValueIndex(velocity);
					Assert.Equal(written, subscription.PacketSender.Dequeue(10).Select(packet => packet[index].AsSingle));
				}
			}
		}

		/// <summary>Drive to drive: a subscriber skips a published value with a null destination, and the values after it still reach their registers.</summary>
		[Fact]
		public void SubscriberWithASkippedValueReceivesTheValuesAfterIt() {
			using (var topology = new TamTopology(null)) {
				var drive = Boot(topology);
				var floats = ((Melbenex.Tam.Rlid17.Register)drive.Register).Application.Variables.Floats;
				floats[0].Write(10f);
				floats[2].Write(12f);
				floats[4].Write(14f);
				using (var subscription = drive.Station.Link.SubscriptionManager.Subscribe(new Publisher(floats[0], floats[2], floats[4]), new Subscriber(null, floats[1], null, floats[3]))) {
					subscription.Enable();
					WaitFor(() => floats[1].Read() == 10f && floats[3].Read() == 14f);
					subscription.Unsubscribe();
				}
			}
		}

		/// <summary>An event subscription still held when its topology is disposed can be disposed afterwards.</summary>
		[Fact]
		public void EventSubscriptionDisposedAfterItsTopologyDisposesWithoutFailure() {
			ISubscription subscription;
			using (var topology = new TamTopology(null)) {
				var drive = Boot(topology);
				subscription = drive.Station.Link.SubscriptionManager.SubscribeEvent(new Publisher(Find<ITamReadonlyRegister<uint>>(drive.Register, "Timestamp")));
			}
			subscription.Dispose();
			Assert.Equal(SubscriptionState.Disposed, subscription.State);
		}

		/// <summary>A boot replaces the stations, so it unsubscribes and disposes what the link's manager holds.</summary>
		[Fact]
		public void RebootDisposesTheSubscriptionsOfTheLink() {
			using (var topology = new TamTopology(null)) {
				var drive = Boot(topology);
				var manager = drive.Station.Link.SubscriptionManager;
				var time = Find<ITamReadonlyRegister<uint>>(drive.Register, "Timestamp");
				var enabled = manager.Subscribe(new Publisher(time));
				enabled.Enable();
				var subscribed = manager.SubscribeEvent(new Publisher(time));

				topology.Systems.Single().Boot(TriaLinkBootMode.Initialize, true);

				Assert.Equal(SubscriptionState.Disposed, enabled.State);
				Assert.Equal(SubscriptionState.Disposed, subscribed.State);
				Assert.Empty(manager.Subscriptions);
			}
		}
	}
}
