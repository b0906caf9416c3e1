namespace Melbenex.Tam
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using Melbenex.Configuration;
    using Melbenex.Firmware;
    using Melbenex.Tam.Configuration;
    using Melbenex.Tam.Firmware;
    using Melbenex.TriaLink;
    using Melbenex.Tam.Periphery;

    /// <summary>
    /// Represents a secondary device of a station, wrapping an updatable peripheral device.
    /// </summary>
    public class TamSecondaryDevice : ITamNode, ITamFlashArea, IFlashArea
    {
        /// <summary>
        /// Fixed at construction. It is used as the flash area position and in the short
        /// description.
        /// </summary>
        readonly string category;
        /// <summary>
        /// Created lazily on first access to FirmwareDownloader, and released by Dispose.
        /// </summary>
        FirmwareDownloader? firmwareDownloader;
        EventHandler? nameChanged;
        object? tag;
        string name;

        internal TamSecondaryDevice(string name, string category, IUpdatablePeripheryDevice device)
        {
            this.name = name;
            this.category = category;
            Device = device;
        }

        /// <summary>
        /// Creates a secondary device wrapping a given peripheral device.
        /// </summary>
        /// <param name="name">The display name of the device.</param>
        /// <param name="category">The category of the device.</param>
        /// <param name="device">The peripheral device.</param>
        /// <returns>The new secondary device.</returns>
        internal static TamSecondaryDevice Create(string name, string category, IUpdatablePeripheryDevice device) =>
            new TamSecondaryDevice(name, category, device);

        /// <summary>
        /// Releases the firmware downloader of this device.
        /// </summary>
        public void Dispose()
        {
            (firmwareDownloader as IDisposable)?.Dispose();
            // Cleared so that a later access creates a fresh downloader instead of returning the
            // disposed one.
            firmwareDownloader = null;
        }

        /// <summary>
        /// Text of the firmware release taken from the wrapped device.
        /// </summary>
        internal virtual string Revision => FirmwareInfo.Release.ToString();

        /// <summary>
        /// Taken from the product info revision, unlike TamDevice, which decodes its major revision
        /// from the flash area register.
        /// </summary>
        internal virtual ushort MajorRevision => Device.ProductInfo.Revision;

        internal int SortOrder => Device.SortOrder;

        /// <summary>
        /// Gets the wrapped peripheral device.
        /// </summary>
        [Browsable(false)]
        public IUpdatablePeripheryDevice Device { get; }

        /// <summary>
        /// Gets the firmware image activated on the device.
        /// </summary>
        [Category("Behavior")]
        [Description("The identification of the active firmware image actually activated on the device.")]
        [DisplayName("Active Firmware")]
        [NonAdvanced]
        public virtual FirmwareLocation ActiveFirmware => Device.ActiveFirmware;

        /// <summary>
        /// Creates the firmware downloader of this device.
        /// </summary>
        /// <returns>The firmware downloader.</returns>
        protected virtual FirmwareDownloader CreateFirmwareDownloader() => Device.CreateFirmwareDownloader();

        /// <summary>
        /// Gets the firmware identification.
        /// </summary>
        [Category("Behavior")]
        [DisplayName("Firmware")]
        public FirmwareInfo FirmwareInfo => Device.FirmwareInfo;

        /// <summary>
        /// Gets the firmware downloader required to update the device's flash area.
        /// </summary>
        [Browsable(false)]
        public FirmwareDownloader FirmwareDownloader => firmwareDownloader ??= CreateFirmwareDownloader();

        string IFlashArea.FlashName => "Firmware";

        string IFlashArea.Position => category;

        ushort IFlashArea.MajorRevision => MajorRevision;

        /// <summary>
        /// Reachability is decided by the wrapped peripheral device, not by this station.
        /// </summary>
        bool IFlashArea.Ping() => Device.Ping();

        ProductInfo ITamFlashArea.ProductInfo => Device.ProductInfo;

        /// <summary>
        /// Gets the station containing this device.
        /// </summary>
        [Browsable(false)]
        public TamStation ParentNode => Device.Station;

        /// <summary>
        /// Explicit accessors so the handler list is kept in nameChanged, which Name raises.
        /// </summary>
        event EventHandler ITamNode.NameChanged
        {
            add { nameChanged += value; }
            remove { nameChanged -= value; }
        }

        /// <summary>
        /// Gets a value indicating whether the name can be edited.
        /// </summary>
        [Browsable(false)]
        public bool CanEditName => false;

        /// <summary>
        /// Gets or sets the display name of the device.
        /// </summary>
        [Category("Identification")]
        [Description("The display name of the device.")]
        [ReadOnly(true)]
        [NonAdvanced]
        public string Name
        {
            get => name;
            set
            {
                // Setting the same name again raises no event.
                if (name == value) return;
                name = value;
                nameChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Example: name "A", category "B" on station "S" gives "A (B) @ S".
        /// </summary>
        string ITamNode.ShortDescription => Name + " (" + category + ") @ " + ParentNode.DisplayName;

        string ITamNode.ShortDescriptionOrName => ((ITamNode)this).ShortDescription;

        string ITamNode.DisplayName => Name;

        /// <summary>
        /// Gets the address of this device.
        /// </summary>
        [Browsable(false)]
        public Uri Address => new Uri(ParentNode.ChildrenBaseAddress + "/" + Uri.EscapeDataString(Name));

        ITamNodeComposite ITamNode.ParentNode => ParentNode;

        /// <summary>
        /// Matches only its own address; a secondary device has no children to search.
        /// </summary>
        ITamNode? ITamNode.FindTamNode(Uri address) => address == Address ? this : null;

        /// <summary>
        /// Secondary devices cannot be loaded or saved on their own.
        /// </summary>
        void ITamNode.Load(string path) => throw new NotSupportedException();

        void ITamNode.Save(string path) => throw new NotSupportedException();

        /// <summary>
        /// Returns null, so secondary devices add nothing to a serialized configuration.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        object? ITamNode.CreateConfiguration(TamSerializer serializer) => null;

        /// <summary>
        /// Gets the predefined image of this device.
        /// </summary>
        [Browsable(false)]
        public TamNodeImage PredefinedImage => ParentNode.PredefinedImage;

        /// <summary>
        /// No custom image; the predefined image falls back to the parent station's.
        /// </summary>
        Image? ITamNode.CustomImage => null;

        /// <summary>
        /// Gets the browsable state of this device.
        /// </summary>
        [Browsable(false)]
        public virtual EditorBrowsableState BrowsableState => EditorBrowsableState.Always;

        object? ITamNode.Tag
        {
            get => tag;
            set => tag = value;
        }
    }

    public sealed partial class TamStation
    {
        /// <summary>
        /// A <see cref="IFirmwareRelease"/> for deferred evaluation of the firmware information.
        /// </summary>
        sealed class PostponedFirmwareRelease : IFirmwareRelease {
            readonly Lazy<FirmwareInfo> firmwareInfo;

            public PostponedFirmwareRelease(Func<FirmwareInfo> getFirmwareInfo) {
                // The firmware info is not fetched until the release is first compared, formatted
                // or expanded.
                firmwareInfo = new Lazy<FirmwareInfo>(getFirmwareInfo);
            }

            FirmwareInfo FirmwareInfo => firmwareInfo.Value;

            #region IComparable<IFirmwareRelease> members

            /// <summary>
            /// Compares through the wrapped release; the first call triggers the lazy load.
            /// </summary>
            int IComparable<IFirmwareRelease>.CompareTo(IFirmwareRelease other)
                => FirmwareInfo.Release.CompareTo(other);

            bool IEquatable<IFirmwareRelease>.Equals(IFirmwareRelease other)
                => FirmwareInfo.Release.Equals(other);

            #endregion

            #region IFormattable members

            public string ToString(string format, IFormatProvider formatProvider) {
                if (string.IsNullOrEmpty(format))
                    return ToString();
                // If the format equals the display name, ignoring case, the display name is
                // returned; otherwise the format is applied to the release.
                return format.ToUpperInvariant() == FirmwareInfo.DisplayName.ToUpperInvariant() ? FirmwareInfo.DisplayName : FirmwareInfo.Release.ToString(format, formatProvider);
            }

            #endregion

            public override string ToString() => FirmwareInfo.Release.ToString();

            sealed class PostponedFirmwareReleaseConverter : ExpandableObjectConverter
            {
                public override bool GetPropertiesSupported(ITypeDescriptorContext context) => true;
                public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
                {
                    var firmwareRelease = value as PostponedFirmwareRelease;
                    // Expands the properties of the firmware info instead of those of the wrapper;
                    // any other value passes through unchanged.
                    return base.GetProperties(context, firmwareRelease != null ? firmwareRelease.FirmwareInfo : value, attributes);
                }
            }
        }
    }
}
