/*
 * Internal half of TriaLinkProtocol: accessors for the managers and the link, and one-line
 * wrappers. The wrappers pass subscription, identification, firmware and startup requests to
 * SessionManager factory methods and return the new session unchanged. The SessionManager,
 * SubscriptionManager and Link accessors run ThrowIfDisposed before returning their field. Because
 * every wrapper goes through SessionManager, each wrapper gets that check too; BootManager and
 * GroupManager return their fields directly. The pipe fields at the end are read by Dispose and
 * TxPipe in the other part of the class.
 */
using System;
using System.IO;
using Melbenex.Diagnostics;
using Melbenex.TriaLink.Adapter;
using Melbenex.TriaLink.Adapter.Pipes;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.IPTunnel;
using Melbenex.TriaLink.Packets;
using Melbenex.TriaLink.Sessions;
using Melbenex.TriaLink.Subscriptions;

namespace Melbenex.TriaLink
{
	// TriaLinkProtocol that is not for public use.
	partial class TriaLinkProtocol
	{
		#region public internals

		/// <inheritdoc cref="Sessions.SessionManager"/>
		internal SessionManager SessionManager
		{
			get
			{
				// This check runs on every session factory call in the class, because each wrapper
				// reads the manager through this property.
				ThrowIfDisposed();
				return this.sessionManager;
			}
		}

		/// <inheritdoc cref="Subscriptions.SubscriptionManager"/>
		internal SubscriptionManager SubscriptionManager
		{
			get
			{
				ThrowIfDisposed();
				return this.subscriptionManager;
			}
		}

		/// <inheritdoc cref="TriaLink.BootManager"/>
		internal BootManager BootManager => bootManager;

		/// <inheritdoc cref="ITriaLink"/>
		internal ITriaLink Link
		{
			get
			{
				ThrowIfDisposed();
				return this.link;
			}
		}

		/// <inheritdoc cref="ITriaLink.Role"/>
		internal TriaLinkRole AdapterRole
		{
			get
			{
				// Goes through Link, so the disposal check applies here too, unlike the explicit
				// interface version, which reads the field.
				return Link.Role;
			}
		}

		/// <inheritdoc cref="Groups.GroupManager"/>
		public GroupManager GroupManager { get => groupManager; }

		/// <summary>
		/// Gets the tick time of the protocol.
		/// </summary>
		public double TickTime => SessionManager.TickTime;

		#endregion

		#region internals

		#region sessions

		#region subscriptions

		internal IResetSubscriptionsSession ResetSubscriptions(object clientData, IResetSubscriptionsResponseHandler responseHandler,
			IAddressee destination, bool expectResponse, bool doResetPublications, bool doResetSubscriptions,
			bool omitOwn, bool omitForeign)
		{
			return SessionManager.CreateResetSubscriptionsSession(clientData, responseHandler, destination, expectResponse,
				doResetPublications, doResetSubscriptions, omitOwn, omitForeign);
		}

		/// <exclude/>
		internal ISubscribeSession Subscribe(object clientData, ISubscribeResponseHandler responseHandler, Subscription subscription, int subscriberIndex)
		{
			// Subscribe and Unsubscribe reach the same factory and differ only in the subscribe
			// flag. Subscription calls Subscribe with subscriber index 0.
			return SessionManager.CreateSubscribeSession(clientData, responseHandler, subscription, subscriberIndex, subscribe: true);
		}

		/// <exclude/>
		internal ISubscribeSession Unsubscribe(object clientData, ISubscribeResponseHandler responseHandler, Subscription subscription, int subscriberIndex)
		{
			return SessionManager.CreateSubscribeSession(clientData, responseHandler, subscription, subscriberIndex, subscribe: false);
		}

		internal IPublishSession Publish(object clientData, IPublishResponseHandler responseHandler, Subscription subscription)
		{
			// Publication is paired the same way: the creation path of Subscription calls Publish,
			// and Subscription.Unsubscribe calls Unpublish.
			return SessionManager.CreatePublishSession(clientData, responseHandler, subscription, subscribe: true);
		}

		internal IPublishSession Unpublish(object clientData, IPublishResponseHandler responseHandler, Subscription subscription)
		{
			return SessionManager.CreatePublishSession(clientData, responseHandler, subscription, subscribe: false);
		}

		/// <exclude/>
		internal IEnableSubscriptionSession EnableSubscription(object clientData, IEnableSubscriptionResponseHandler responseHandler, Subscription subscription, PublicationCommand publishCommand, UInt32 triggerRegisterOffset, TriggerDataType triggerDataType, TamValue32 triggerLevel)
		{
			// Trigger arguments go through unchanged; Subscription.Enable() defaults them to
			// offset 0, NoTrigger and Constant0.
			return SessionManager.CreateEnableSubscriptionSession(clientData, responseHandler, subscription, publishCommand, triggerRegisterOffset, triggerDataType, triggerLevel);
		}

		#endregion

		#region identifications

		/// <exclude/>
		internal IIdentificationSession ReadIdentifications(object clientData, IIdentificationResponseHandler responseHandler, IAddressee destination)
		{
			return SessionManager.CreateIdentificationSession(clientData, responseHandler, destination);
		}

		#endregion

		#region firmware control

		/// <exclude/>
		internal IFirmwareStatusSession DeleteFirmware(object clientData, IFirmwareStatusResponseHandler responseHandler, ITriaLinkStation destination, int addressedFirmware, UInt32 imageByteSize)
		{
			// The firmware wrappers pass the addressedFirmware index through as given; no range is
			// checked here.
			return SessionManager.CreateDeleteFirmwareSession(clientData, responseHandler, destination, addressedFirmware, imageByteSize);
		}

		/// <exclude/>
		internal IFirmwareStatusSession ReadFirmwareActivationStatus(object clientData, IFirmwareStatusResponseHandler responseHandler, ITriaLinkStation destination, int addressedFirmware)
		{
			return SessionManager.CreateReadStartupFirmwareActivationSession(clientData, responseHandler, destination, addressedFirmware);
		}

		/// <exclude/>
		internal IFirmwareStatusSession EnableFirmware(object clientData, IFirmwareStatusResponseHandler responseHandler, ITriaLinkStation destination, bool enable, int addressedFirmware)
		{
			return SessionManager.CreateWriteStartupFirmwareActivationSession(clientData, responseHandler, destination, enable, addressedFirmware);
		}

		/// <exclude/>
		internal IFirmwareRangeSession WriteFirmwareRange(
			object clientData, IFirmwareRangeResponseHandler responseHandler, ITriaLinkStation destination, uint rangeOffset, byte[] range, int addressedFirmware)
		{
			return SessionManager.CreateFirmwareRangeSession(clientData, responseHandler, destination, rangeOffset, range, addressedFirmware);
		}

		#endregion

		#region flash and power cycle

		/// <exclude/>
		public IStartupControlSession DeactivateStartupSettings(object clientData, IStartupControlResponseHandler responseHandler, ITriaLinkStation destination)
		{
			// Both masks are ORed into one 32-bit control value, which is handed to an overwrite
			// session, so the activation bit and its write bit travel together.
			UInt32 controlValue=(UInt32)(StartupPacket.ControlMasks.StartupSettingActivation|StartupPacket.ControlMasks.StartupSettingActivationWrite);

			return SessionManager.CreateOverwriteStartupControlSession(clientData, responseHandler, destination, controlValue);
		}

		/// <exclude/>
		public IStartupControlSession ActivateStartupSettings(object clientData, IStartupControlResponseHandler responseHandler, ITriaLinkStation destination, StartupSettings startupSettings)
		{
			return SessionManager.CreateActivateStartupControlSession(clientData, responseHandler, destination, startupSettings);
		}

		/// <exclude/>
		public IStartupControlSession ReadStartupSettings(object clientData, IStartupControlResponseHandler responseHandler, ITriaLinkStation destination, bool nameTransfer)
		{
			// The overload without nameTransfer calls a separate factory overload instead of
			// passing a default flag.
			return SessionManager.CreateReadStartupControlSession(clientData, responseHandler, destination, nameTransfer);
		}

		/// <exclude/>
		public IStartupControlSession ReadStartupSettings(object clientData, IStartupControlResponseHandler responseHandler, ITriaLinkStation destination)
		{
			return SessionManager.CreateReadStartupControlSession(clientData, responseHandler, destination);
		}

		/// <exclude/>
		public IStartupControlSession LoadStartupParameters(object clientData, IStartupControlResponseHandler responseHandler, ITriaLinkStation destination)
		{
			return SessionManager.CreateLoadStartupControlSession(clientData, responseHandler, destination);
		}

		#endregion

		#endregion

		#endregion

		#region Legacy pipe tunneling

		/// <summary>
		/// Dispose waits for this server's termination before clearing the tunnelling state;
		/// WaitForPipeClientDisconnectAsync also reads it.
		/// </summary>
		PipeServer PipeServerThread { get; set; }

		/// <summary>
		/// Dispose treats pipeStreamIn as the marker: when it is set, both streams are disposed, so
		/// the two are expected to be set together.
		/// </summary>
		Stream pipeStreamIn, pipeStreamOut;

		IPTunneling ipTunnelingProtocol;

		#endregion
	}
}
