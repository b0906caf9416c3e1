using System;
using System.ComponentModel;

using Melbenex.Diagnostics;
using Melbenex.TriaLink.Adapter;
using Melbenex.TriaLink;
using Melbenex.Tam.Configuration;
using Melbenex.Firmware;
using Melbenex.Configuration;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using System.Security.Permissions;
using System.Security;

namespace Melbenex.Tam
{
    /// <summary>
    /// Abstract base for a tree node wrapping one Tria-Link adapter, with TamLink children for its
    /// links.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "As designed.")]
    public abstract class TamAdapter : TamNodeComposite<TamSystem, TamLink>
    {
        private const String ReferralFlashArea = "Attempt to cast this instance to IFlashArea.";
        private const String ReferralProductInfo = "Attempt to cast this instance to IProduct, and access its ProductInfo property.";
        private const String ReferralProductSerialNumber = "Attempt to cast this instance to IProduct, and access its SerialNumber property.";
        private const string ReferralFullAdapter = "Attempt to cast this instance to TamFullAdapter.";
        private const String ReferralPeripheryLayoutOwner = "Attempt to cast this instance to IPeripheryLayoutOwner.";

        /// <summary>
        /// Initializes a new instance of the <see cref="TamAdapter"/>.
        /// </summary>
        protected TamAdapter(TamSystem parent, ITriaLinkAdapter triaLinkAdapter, TriaLinkRole role) :
            base(parent, triaLinkAdapter?.Name, EditorBrowsableState.Always, triaLinkAdapter?.Name is null)
        {
            // The null check comes after the base call, which already received
            // triaLinkAdapter?.Name, so a null adapter still reaches this throw.
            TriaLinkAdapter = triaLinkAdapter ?? throw new ArgumentNullException(nameof(triaLinkAdapter));
            // Simulation is detected only by the adapter's runtime type name starting with
            // "Simulated", using an ordinal comparison.
            IsSimulated = triaLinkAdapter.GetType().Name.StartsWith("Simulated", StringComparison.Ordinal);

            // The delegate must be assigned before ResetCore, which locks on it; a null lock
            // object would throw.
            _resetInvoker = Reset;
            ResetCore(role);
        }

        internal static TamAdapter Create(TamSystem parent, ITriaLinkAdapter triaLinkAdapter, TriaLinkRole role, out TamException warning)
        {
            if (triaLinkAdapter == null)
                throw new ArgumentNullException(nameof(triaLinkAdapter));
            // Network adapters never produce a warning; every other adapter becomes a
            // TamFullAdapter, which may report one.
            if (TriaLinkAdapterFactory.IsNetworkAdapter(triaLinkAdapter))
            {
                var networkAdapter = new NetworkAdapter(parent, triaLinkAdapter);
                warning = null;
                return networkAdapter;
            }
            else
            {
                return new TamFullAdapter(parent, triaLinkAdapter, role, out warning);
            }
        }

        /// <summary>
        /// Gets the role of this adapter.
        /// </summary>
        public abstract TriaLinkRole Role { get; }

        /// <summary>
        /// Indicates whether this adapter is a network adapter.
        /// </summary>
        internal bool IsNetworkAdapter => this is NetworkAdapter;

        /// <summary>
        /// See <see cref="IDisposable.Dispose"/>.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeCore();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Disposing.
        /// </summary>
        private void DisposeCore()
        {
            if (!_disposed)
            {
                _disposed = true;
                TamLink[] links;
                // Links are copied under the root lock so the node list can change while each link
                // is being disposed.
                lock (this.NavigateToRoot())
                    links = Links.ToArray();
                foreach (var tamLink in links)
                {
                    tamLink.Dispose();
                }

                var triaLinkAdapter = TriaLinkAdapter;
                // An adapter that is hosted is left alive, so only adapters not hosted are
                // disposed here.
                if (!triaLinkAdapter.IsHosted)
                    triaLinkAdapter.Dispose();
            }
        }

        /// <summary>
        /// The Tria-Link adapter this instance is associated to.
        /// </summary>
        internal ITriaLinkAdapter TriaLinkAdapter { get; }

        /// <summary>
        /// The system.
        /// </summary>
        [Browsable(false)]
        public TamSystem System => ParentNode;

        /// <summary>
        /// Shortcut to the TriaLink.
        /// </summary>
        [Browsable(false)]
        public TamLink Link => Nodes.FirstOrDefault();

        /// <summary>
        /// The Tria-Links.
        /// </summary>
        [Browsable(false)]
        public IReadOnlyList<TamLink> Links => Nodes;

        /// <summary>
        /// Indicates whether this adapter is simulated.
        /// </summary>
        [Description("Whether this adapter communicates with a simulated instance rather than with hardware.")]
        [DisplayName("Simulated")]
        [Category("Behavior")]
        public bool IsSimulated { get; }

        /// <summary>
        /// Gets the site.
        /// </summary>
        [Category("Identification")]
        [Description("Where this adapter is located.")]
        [Melbenex.Configuration.NonAdvanced]
        public Object Site => TriaLinkAdapter.Site;

        /// <summary>
        /// Gets the physical layer the adapter is on.
        /// </summary>
        [Browsable(false)]
        public Object PhysicalLayer => TriaLinkAdapter.PhysicalLayer;

        /// <summary>
        /// See <see cref="IDescribable.ShortDescription"/>.
        /// </summary>
        public override String ShortDescription => TriaLinkAdapter.Description;

        #region Resetting

        /// <summary>
        /// Occurs after the adapter has been reset.
        /// </summary>
        public event EventHandler<ResetCompletedEventArgs> ResetCompleted;
        
        /// <summary>
        /// Occurs when the adapter is about to be reset.
        /// </summary>
        public event EventHandler<ResettingEventArgs> Resetting;
        
        /// <summary>
        /// Resets the adapter.
        /// </summary>
        public void Reset(TriaLinkRole role)
        {
            // Handlers can set Cancel; a cancelled reset skips the hardware but still raises
            // ResetCompleted, carrying a TamException.
            var resettingEventArgs = new ResettingEventArgs(this, role);
            RaiseResettingEvent(resettingEventArgs);
            if (!resettingEventArgs.Cancel)
            {
                ResetCore(role);
            }
            else
            {
                RaiseResetCompletedEvent(new ResetCompletedEventArgs(this, role, new TamException("Resetting canceled.")));
            }
        }

        /// <summary>
        /// Resets the adapter asynchronously.
        /// </summary>
        public IAsyncResult BeginReset(TriaLinkRole role, AsyncCallback requestCallback, Object state)
        {
            // Runs Reset on a thread-pool thread through delegate BeginInvoke; EndReset must be
            // called to observe exceptions.
            return _resetInvoker.BeginInvoke(role, requestCallback, state);
        }

        /// <summary>
        /// Resets the adapter with an unknown role.
        /// </summary>
        public void Reset()
        {
            Reset(TriaLinkRole.Unknown);
        }

        /// <summary>
        /// Resets the adapter asynchronously.
        /// </summary>
        public IAsyncResult BeginReset(AsyncCallback requestCallback, Object state)
        {
            return BeginReset(TriaLinkRole.Unknown, requestCallback, state);
        }

        /// <summary>
        /// Ends an asynchronous adapter reset.
        /// </summary>
        public void EndReset(IAsyncResult result)
        {
            _resetInvoker.EndInvoke(result);
        }

        private readonly Action<TriaLinkRole> _resetInvoker;
        
        private void RaiseResettingEvent(ResettingEventArgs args)
        {
            Resetting?.Invoke(this, args);
        }

        private void RaiseResetCompletedEvent(ResetCompletedEventArgs args)
        {
            ResetCompleted?.Invoke(this, args);
        }

        private void ResetCore(TriaLinkRole role)
        {
            TamException exception = null;
            try
            {
                // Serializes resets of this adapter across synchronous and asynchronous callers.
                lock (_resetInvoker)
                {
                    OnBeforeReset();
                    try
                    {
                        TriaLinkAdapter.Reset(role);
                        // Returning from the try still runs the finally, so links are synchronized
                        // after both a successful and a failed reset.
                        return;
                    }
                    catch (TriaLinkAdapterException ex)
                    {
                        exception = new TamException("Failed to reset the Tria-Link adapter.", ex);
                        throw exception;
                    }
                    finally
                    {
                        foreach (var link in TriaLinkAdapter.Links)
                        {
                            // A TamLink is created only for adapter links that no existing child
                            // wraps, so repeated resets do not duplicate links.
                            if (Nodes.All(tamLink => tamLink.Protocol.Link != link))
                            {
                                TamLink tamLink;
                                try
                                {
                                    tamLink = new TamLink(this, link);
                                }
                                catch (TamException ex)
                                {
                                    // The first failure is recorded and rethrown; once an
                                    // exception is set, later link failures are swallowed so the
                                    // original stays the reported error.
                                    if (exception == null)
                                    {
                                        exception = ex;
                                        throw;
                                    }
                                    tamLink = null;
                                }
                                if (tamLink != null)
                                {
                                    try
                                    {
                                        AddChild(tamLink);
                                    }
                                    catch (TamException ex)
                                    {
                                        // A link that could not be added is disposed so it does
                                        // not leak outside the tree.
                                        tamLink.Dispose();
                                        if (exception == null)
                                        {
                                            exception = ex;
                                            throw;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // ResetCompleted always fires, with null on success or the first recorded
                // exception, including in the constructor call.
                RaiseResetCompletedEvent(new ResetCompletedEventArgs(this, role, exception));
            }
        }

        /// <summary>
        /// Notifies derived classes about an upcoming adapter reset.
        /// </summary>
        protected virtual void OnBeforeReset()
        {
        }

        #endregion // Resetting

        /// <summary>
        /// Creates <see cref="Configuration.TamAdapterConfiguration"/>.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public sealed override Object CreateConfiguration(TamSerializer serializer)
        {
            return new Configuration.TamAdapterConfiguration(null, this, serializer);
        }

        /// <summary>
        /// Gets the TriaLink hardware identifier of this adapter.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete(ReferralProductInfo, true)]
        public UInt32 HardwareId => throw new NotSupportedException("This function is now obsolete. " + ReferralProductInfo);

        /// <summary>
        /// Gets a more detailed description of the TriaLink hardware identifier of this adapter.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete(ReferralProductInfo, true)]
        public HardwareIdentification HardwareIdDetails => throw new NotSupportedException("This function is now obsolete. " + ReferralProductInfo);

        /// <summary>
        /// Gets the hardware revision.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete(ReferralProductInfo, true)]
        public UInt16 HardwareRevision => throw new NotSupportedException("This function is now obsolete. " + ReferralProductInfo);

        /// <summary>
        /// Gets the identifier that identifies the specific firmware.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete(ReferralProductInfo, true)]
        public UInt32 FirmwareId => throw new NotSupportedException("This function is now obsolete. " + ReferralProductInfo);

        /// <summary>
        /// Gets the unique device id.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete(ReferralProductSerialNumber, true)]
        public UniqueDeviceId HardwareSerialNumber => throw new NotSupportedException("This function is now obsolete. " + ReferralProductSerialNumber);

        /// <summary>
        /// Gets the value indicating whether the role of the adapter may be changed.
        /// </summary>
        [Obsolete(ReferralFullAdapter)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Boolean CanChangeRole => TriaLinkAdapter.CanChangeRole;

        /// <summary>
        /// Gets the description of the firmware.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete(ReferralFlashArea)]
        public FirmwareInfo FirmwareInfo => throw new NotSupportedException("This function is now obsolete. " + ReferralFlashArea);

        /// <summary>
        /// Gets hardware product info of the device, most importantly the hardware ID of the device.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete(ReferralProductInfo)]
        public FirmwareUnit ProductInfo => throw new NotSupportedException("This function is now obsolete. " + ReferralProductInfo);

        /// <summary>
        /// Gets the id of the object library used in the periphery.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete(ReferralPeripheryLayoutOwner, true)]
        public UInt32 PeripheryLayoutId => throw new NotSupportedException("This function is now obsolete. " + ReferralPeripheryLayoutOwner);

        /// <summary>
        /// Gets the layout of the available peripherals.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete(ReferralPeripheryLayoutOwner, true)]
        public Periphery.PeripheryLayout Periphery => throw new NotSupportedException("This function is now obsolete. " + ReferralPeripheryLayoutOwner);

        [SuppressMessage("Microsoft.Reliability", "CA2006:UseSafeHandleToEncapsulateNativeResources", Justification = "Not a handle. False positive.")]
        private bool _disposed;
    }
}
