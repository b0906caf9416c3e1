namespace Melbenex.TriaLink.Groups
{
    using Melbenex.TriaLink.Adapter;
    using Melbenex.Configuration;
    using Melbenex.Tam;
    using System;
    using System.ComponentModel;
    using System.Net.NetworkInformation;

    /// <summary>
    /// The role is read by casting the node's Tag, so Tag must always hold a TriaLinkRole value;
    /// Enabled is true for any role other than None.
    /// </summary>
    sealed class NetworkAdapter : TamAdapter
    {
        #region Type conversion

        /// <summary>
        /// Gets the operational status of this NIC.
        /// </summary>
        [NonAdvancedAttribute]
        [Category("Monitoring")]
        [Description("The operational status of this NIC.")]
        public OperationalStatus Status => Nic == null ? OperationalStatus.Unknown : Nic.OperationalStatus;

        /// <summary>
        /// Gets a value indicating whether this NIC is enabled.
        /// </summary>
        [Browsable(false)]
        public bool Enabled => Role != TriaLinkRole.None;

        #endregion

        #region Protocol state changes

        ///<summary>
        /// Enables this NIC as TriaLink adapter.
        ///</summary>
        public void Enable() => SetToRole(TriaLinkRole.Adapter);

        ///<summary>
        /// Disables this NIC as TriaLink adapter.
        ///</summary>
        public void Disable() => SetToRole(TriaLinkRole.None);

        #endregion

        /// <summary>
        /// Gets the role of this NIC.
        /// </summary>
        [Browsable(false)]
        public override TriaLinkRole Role =>
                // We don't switch Gen2 off dynamically.
                (TriaLinkRole)Tag;

        /// <summary>
        /// Gets a text describing special characteristics of this adapter.
        /// </summary>
        [Browsable(true)]
        [NonAdvancedAttribute]
        [DisplayName("Description")]
        [Category("Identification")]
        [Description("The description of the NIC.")]
        public override string ShortDescription => Nic == null ? Description : Nic.Description;

        /// <summary>
        /// Gets a value indicating whether the name may be changed.
        /// </summary>
        public override bool CanEditName => false;

        /// <summary>
        /// Gets the image used in the tree view control.
        /// </summary>
        public override TamNodeImage PredefinedImage => TamNodeImage.Adapter;
    }
}
