using Melbenex.Collections;
using Melbenex.TriaLink.Adapter;
using System.Linq;
using System.Net.NetworkInformation;

namespace Melbenex.Tam {
    /// <summary>A network adapter with limited functionality.</summary>
    /// <design>
    /// Network adapters must be rediscovered or invalidated explicitly. They need
    /// not be reset.
    /// </design>
    internal sealed class NetworkAdapter : TamAdapter {

        /// <summary>
        /// Always passes the unspecified role, which matches the fixed Role override below.
        /// </summary>
        internal NetworkAdapter(TamSystem parent, ITriaLinkAdapter triaLinkAdapter)
            : base(parent, triaLinkAdapter, TriaLinkRole.Unspecified) {
        }

        /// <summary>
        /// Gets the status of the TriaLink NIC.
        /// </summary>
        /// <value>
        /// A <see cref="OperationalStatus"/> value indicating the current
        /// operational status.
        /// </value>
        [Melbenex.Configuration.NonAdvancedAttribute]
        [System.ComponentModel.Category("Monitoring")]
        [System.ComponentModel.Description("The operational status of this NIC.")]
        public OperationalStatus Status {
            get {
                // Looks up the cached NIC again by Id on every read, because the cached object's
                // status can go stale; a NIC that has gone, or a site that is not a network
                // interface, gives Unknown.
                if (TriaLinkAdapter.Site is IAdapterSite site &&
                    site.Foundation is NetworkInterface cachedNic &&
                    NetworkInterface.GetAllNetworkInterfaces().
                        FirstOrDefault(nic => nic.Id == cachedNic.Id) is NetworkInterface current)
                    return current.OperationalStatus;
                else
                    return OperationalStatus.Unknown;
            }
        }

        /// <summary>
        /// Gets a value indicating whether Tria-Link is enabled on this NIC.
        /// </summary>
        /// <value><em>true</em> unless the adapter's role is <see cref="TriaLinkRole.Untouched"/>.</value>
        [System.ComponentModel.Browsable(false)]
        public bool Enabled =>
            !(TriaLinkAdapter.Role == TriaLinkRole.Untouched);

        /// <summary>
        /// Enables Tria-Link on this NIC.
        /// </summary>
        public void Enable() {
            // Reset with no argument restores the default role; it is skipped when already
            // enabled, so an enabled NIC is not rebooted needlessly.
            if (!Enabled)
                Reset();
        }

        /// <summary>
        /// Disables Tria-Link on this NIC.
        /// </summary>
        public void Disable() {
            // Untouched is the role that Enabled treats as disabled, so resetting into it is what
            // turns Tria-Link off.
            if (Enabled)
                Reset(TriaLinkRole.Untouched);
        }

        /// <summary>Gets the current role.</summary>
        /// <value><see cref="TriaLinkRole.Unspecified"/>.</value>
        [System.ComponentModel.Browsable(false)]
        public override TriaLinkRole Role => TriaLinkRole.Unspecified;

        /// <summary>A short description of the current item.</summary>
        /// <value>A name for use in a compact display.</value>
        [System.ComponentModel.Browsable(true)]
        [Melbenex.Configuration.NonAdvancedAttribute]
        [System.ComponentModel.Category("Identification")]
        [System.ComponentModel.Description("The description of the NIC.")]
        [System.ComponentModel.DisplayName("Description")]
        public override string ShortDescription => base.ShortDescription;

        /// <summary>Gets a value indicating whether the user can edit the current object's name.</summary>
        /// <value><em>false</em>.</value>
        public override bool CanEditName => false;

        /// <summary>Gets the image to be used in a tree control.</summary>
        /// <value>An instance of <see cref="TamNodeImage"/>.</value>
        public override TamNodeImage PredefinedImage => TamNodeImage.TamNetworkAdapter;
    }
}
