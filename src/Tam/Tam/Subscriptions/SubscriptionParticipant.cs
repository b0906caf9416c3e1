using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Security.Permissions;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.Subscriptions;

namespace Melbenex.Tam.Subscriptions {
  /// <summary>
  /// A participant of register subscriptions. Only registers on one single
  /// TAM station can be subscriped at a time.
  /// </summary>
  public abstract class SubscriptionParticipant : ReadOnlyCollection<ISubscribable>, ISubscriptionParticipant {

    /// <summary>
    /// Maximum number of (virtual) subscribables that must fit into
    /// one TriaLink packet (see specification 2008-03-07).
    /// </summary>
    public const uint MaxSubscriptionValues = 5;

    // invariants:
    // - no more than two parts per subscribable, (size 8)
    // - all parts form the least number of registers required for their size
    // - all subscribables are local subscribables on the same TAM module.
    // - no more than 5 values per packet (see specification 2008-03-07)
    // - at least one virtual subscribable (one physical subscribable with one physical part)
    /// <exception cref="ArgumentNullException"/>
    /// <exception cref="ArgumentException"/>
    protected SubscriptionParticipant(bool shrinkFloat40, params ISubscribable[] subscribables)
      : base(CheckedSubscribables(shrinkFloat40, subscribables)) {

      // Counts every slot of the list, null ones included, so the index in the error messages
      // matches the caller's array position.
      var physicalIndex = 0;
      // Sum of 32-bit words over all subscribables; a 4-byte register adds 1 and an 8-byte one
      // adds 2, so two 8-byte and one 4-byte register give 5. A null entry (a subscriber's skipped
      // value) keeps its word too, so the values after it keep their places.
      ushort registerCount = 0;
      foreach (var subscribable in this) {
        if (subscribable != null) {
          // Runs after Float40 values were wrapped, so a shrunken Float40 counts as one word
          // instead of two.
          registerCount += (ushort)(subscribable.Size / sizeof(uint));
          // The first non-null subscribable fixes the station; every later one is compared against
          // it.
          if (Station == null) {
            Station = subscribable.Station;
            if (Station == null) { 
              throw new ArgumentException(
                $"The subscription register at index {physicalIndex} must belong " +
                "to a local TAM station",
                nameof(subscribables));
            }
          }
          else if (Station != subscribable.Station) {
            // Stations are compared by reference, so two distinct station objects are rejected
            // even if they describe the same device.
            throw new ArgumentException(
              $"The subscription register at index {physicalIndex} must belong to " +
              "the same TAM station as other subscription registers",
              nameof(subscribables));
          }
        } else {
          registerCount++;
        }
        physicalIndex++;
      }

      // The limit applies to words, not to subscribables: five 4-byte registers fit, but three
      // 8-byte ones (6 words) do not.
      if (registerCount > MaxSubscriptionValues) {
        throw new ArgumentException($"No more than {MaxSubscriptionValues} subscription registers allowed", nameof(subscribables));
      }

      // Station stays null only when the array is empty or holds nothing but nulls, since a
      // non-null subscribable without a station already threw above.
      if (Station == null) {
        throw new ArgumentException("At least one subscription register must be provided", nameof(subscribables));
      }
      // Set only after all checks pass, so a constructed participant always has 1 to 5 words.
      Length = registerCount;
    }

    /// <summary>
    /// Runs inside the base constructor call, before the collection exists, so the null check and
    /// the Float40 wrapping must happen here.
    /// </summary>
    private static ISubscribable[] CheckedSubscribables(bool shrinkFloat40, ISubscribable[] subscribables) {
      if (subscribables == null) {
        throw new ArgumentNullException(nameof(subscribables));
      }

      // ToArray builds a new array; the caller's array is left as it was and null entries keep
      // their positions.
      return subscribables
        .Select(
        subscribable => {
          // Null entries and all other value types pass through unchanged; only Float40 is
          // wrapped, and only when shrinking is requested.
          if (!shrinkFloat40 || subscribable == null || subscribable.ValueType != typeof(Float40)) {
            return subscribable;
          }
          var result = new ShrunkenFloat40Subscribable(subscribable);
          return result;
        })
        .ToArray();
    }

    internal TriaLinkStation TriaLinkStation => Station.TriaLinkStation;

    /// <summary>
    /// Returns the number of <see cref="UInt32"/> required for the virtual subscribables.
    /// </summary>
    internal ushort Length { get; }

    /// <summary>
    /// Gets the TAM station that all subscribables belong to.
    /// </summary>
    public TamStation Station { get; }

    /// <summary>
    /// Gets the TriaLink link that all subscribables belong to.
    /// </summary>
    public TamLink Link => Station.Link;

    /// <summary> The property is implicitly handled by
    /// wrapping the <see cref="ISubscribable"/> instances having <see cref="ValueType"/>=<see cref="Float40"/>.
    /// </summary>
    [Obsolete("The property is implicitly handled by wrapping the ISubscribable instances having ValueType=Float40.", true), EditorBrowsable(EditorBrowsableState.Never)]
    bool ISubscriptionParticipant.AlwaysUseSingleWord => false;

    /// <summary>
    /// Stands in for a Float40 register: same station and address as the master, but reported as a
    /// single 4-byte float so only the first word is transferred.
    /// </summary>
    private sealed class ShrunkenFloat40Subscribable:IDependentSubscribable {
      public ShrunkenFloat40Subscribable(ISubscribable master) {
        Master = master;
      }
      public TamStation Station => Master.Station;
      public uint Offset => Master.Offset;
      public uint Size => sizeof(float);
      public Type ValueType => typeof(float);
      public ISubscribable Master { get; }
    }
  }

  /// <summary>
  /// The exception that is thrown when an exception occured while handling subscriptions.
  /// </summary>
  [Serializable]
  public class SubscriptionException : TamException {
    /// <summary>
    /// Initializes a new instance of the <see cref="SubscriptionException" /> class
    /// with serialized data.
    /// </summary>
    /// <param name="info">The serialization info.</param>
    /// <param name="context">The streaming context.</param>
    protected SubscriptionException(
      System.Runtime.Serialization.SerializationInfo info,
      System.Runtime.Serialization.StreamingContext context)
      : base(info, context) {
    }

    /// <summary>
    /// When overridden in a derived class, sets the <see cref="System.Runtime.Serialization.SerializationInfo" />
    /// with information about the exception.
    /// </summary>
    /// <param name="info">The serialization info.</param>
    /// <param name="context">The streaming context.</param>
    [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
    public override void GetObjectData(
      System.Runtime.Serialization.SerializationInfo info,
      System.Runtime.Serialization.StreamingContext context) {
      base.GetObjectData(info, context);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SubscriptionException" /> class.
    /// </summary>
    public SubscriptionException() { }

    /// <summary>
    /// Initializes a new instance of the <see cref="SubscriptionException" /> class
    /// with a specified error message.
    /// </summary>
    /// <param name="message">An error message.</param>
    public SubscriptionException(string message) : base(message) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="SubscriptionException" /> class
    /// with a specified error message and a reference to the inner exception that is
    /// the cause of this exception.
    /// </summary>
    /// <param name="message">An error message.</param>
    /// <param name="innerException">An exception that is the cause, or is set to a null reference.</param>
    public SubscriptionException(string message, Exception innerException) : base(message, innerException) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="SubscriptionException" /> class.
    /// </summary>
    /// <param name="manager">The <see cref="ISubscriptionManager" /> instance.</param>
    public SubscriptionException(ISubscriptionManager manager) {
      Manager = manager;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SubscriptionException" /> class
    /// with a specified	error message.
    /// </summary>
    /// <param name="manager">The <see cref="ISubscriptionManager" /> instance.</param>
    /// <param name="message">An error message.</param>
    public SubscriptionException(ISubscriptionManager manager, string message) : base(message) {
      Manager = manager;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SubscriptionException" /> class
    /// with a specified	error message and a reference to the inner exception that is
    /// the cause of this exception.
    /// </summary>
    /// <param name="manager">The <see cref="ISubscriptionManager" /> instance.</param>
    /// <param name="message">An error message.</param>
    /// <param name="innerException">An exception that is the cause, or is set to a null reference.	</param>
    public SubscriptionException(ISubscriptionManager manager, string message, Exception innerException)
      : base(message, innerException) {
      Manager = manager;
    }
    
    /// <summary>
    /// Gets the <see cref="ISubscriptionManager" /> instance.
    /// </summary>
    public ISubscriptionManager Manager { get; set; }
  }
}
