using System.Collections.Generic;

namespace Melbenex.TriaLink.Groups
{
	/// <summary>
	/// Represents a collection of Tria-Link stations a command may refer to.
	/// </summary>
	/// <remarks>
	/// Implementations can comprise only the anonymous broadcast address or a limited or any unlimited
	/// numbers of Tria-Link station addresses. In the latter case, it simplifies the <see cref="ITriaLinkStation"/>
	/// plumbing. User interfaces might directly support pointing a command a certain station. <br/>
	/// The collection nature of an <see cref="IAddressee"/> implementation should support convenient practical
	/// applications.
	/// </remarks>
	public interface IAddressee : IEnumerable<ITriaLinkStation>
	{
		/// <summary>
		/// Retrieves the Tria-Link address of this <see cref="IAddressee"/>.
		/// </summary>
		/// <remarks>
		/// For implementations with only one associated station, this address matches
		/// the station address. For all other implementations this value is the broadcast address.
		/// </remarks>
		byte Address { get; }

		/// <summary>The <see cref="IGroupManager"/> that manages this <see cref="IAddressee"/>.</summary>
		IGroupManager GroupManager { get; }

		/// <summary>The Tria-Link port this <see cref="IAddressee"/> stands for.</summary>
		Port SourcePort { get; }

		/// <summary>
		/// Releases a particular claim, probably initiated by an <see cref="ISession"/> implementation.
		/// </summary>
		/// <param name="claimant">A session needing exclusive access.</param>
		/// <remarks>This method enables a certain degree of transparency for simple and comfortable programming.</remarks>
		void ReleaseClaim(object claimant);
	}

	/// <summary>
	/// Enumerates the modes of <see cref="IAddressee"/> instances, most probably associated with a group of
	/// <see cref="ITriaLinkStation"/>s.
	/// </summary>
	public enum GroupOwnership
	{
		/// <summary>
		/// The associated station participates in another group with higher priority.
		/// </summary>
		Observed,

		/// <summary>
		/// The associated station is outside every other group or in a group of lower priority.
		/// </summary>
		Owned
	}
}
