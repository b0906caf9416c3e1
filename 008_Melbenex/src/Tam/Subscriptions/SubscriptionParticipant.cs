using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Melbenex.Configuration;
using Melbenex.Firmware;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Groups;

namespace Melbenex.Tam.Subscriptions {

    /// <summary>
    /// Base class for subscribable objects exposed by <see cref="SubscribableObject"/> instances.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Only a few triagnet dependent types are used.")]
    public abstract partial class SubscriptionParticipant : ReadOnlyCollection<ISubscribable>, ISubscriptionParticipant {

        /// <summary>
        /// Keeps track of this instance's own size in master station's subscription pool.
        /// </summary>
        ushort length;

        /// <summary>
        /// Triagnet-Station instance this subscription participant is attached to.
        /// </summary>
        internal TriaLinkStation TriaLinkStation { get; }

        /// <summary>
        /// Implicates the length of this subscribable object.
        /// </summary>
        internal ushort Length => length;

        #region ISubscriptionParticipant

        /// <summary>
        /// Returns the device this interface is instantiated by.
        /// </summary>
        /// <remarks>May be expensive. Consider using <see cref="TriaLinkStation"/> if performance really matters.</remarks>
        public TamStation Station => TriaLinkStation.Component<TamStation>();

        /// <summary>
        /// Returns the link a node of this subscription participant is attached to.
        /// </summary>
        public TamLink Link => Station.Link;

        [Obsolete("The property is implicitly handled by wrapping the ISubscribable instances having ValueType=Float40.", true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool ISubscriptionParticipant.AlwaysUseSingleWord {
            // Read through the interface only; it reports whether single-word usage is selected.
            get { return unifWordUsage == UnifWordUsage.Single; }
        }

        /// <summary>
        /// Presents a Float40 master with the same station and offset but the size of a Float24
        /// value.
        /// </summary>
        sealed class ShrunkenFloat40Subscribable : IDependentSubscribable {
            public TamStation Station => Master.Station;
            public uint Offset => Master.Offset;
            public uint Size => (uint)SubscribableFormatDatabase.GetDataSize(ValueType);
            public Type ValueType => FormattedType.Float24;
            public ISubscribable Master { get; }

            public ShrunkenFloat40Subscribable(ISubscribable master) {
                Master = master;
            }
        }
        #endregion ISubscriptionParticipant
    }
}
