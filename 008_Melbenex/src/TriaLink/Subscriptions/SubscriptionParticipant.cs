using System;
using System.ComponentModel;
using Melbenex.TriaLink.Groups;

namespace Melbenex.TriaLink.Subscriptions {
	/// <summary>
	/// Describes a data subscription's endpoint.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public abstract class SubscriptionParticipant {

		/// <exclude/>
		protected internal TriaLinkStation Participant { get; }

		/// <summary>Convenience getter</summary>
		internal int RegisterCount => Participant.Registers.Count;

		/// <summary>
		/// Returns the offset of all registers subscribed in this subscription port.
		/// </summary>
		/// <returns>subscribed register offsets</returns>
		public uint[] GetRegisterOffsets() {

			// Copies the offsets in the participant's register order.
			var result=new UInt32[Participant.Registers.Count];
			for(var i=0; i<Participant.Registers.Count; i++) {
				result[i]=Participant.Registers[i].Offset;
			}
			return result;
		}

	}

}
