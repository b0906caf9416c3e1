using Melbenex.TriaLink;

namespace Melbenex.Acquisitions {
	/// <summary>
	/// The trigger condition of a scope trigger.
	/// </summary>
	/// <remarks>
	/// The conditions a device can publish on share the value of their <see cref="PublicationCommand"/>, so a
	/// slope converts to that command and configuration files keep the command names (Off, BelowLevel,
	/// RaisingEdge, AnyEdgeEvent), which parse back as the aliases below. The order of the equal values is chosen
	/// so that Enum.ToString gives the command name (checked under Mono), which the trigger menu of the scope
	/// compares with its item tags.
	/// </remarks>
	internal enum Slope {
		/// <summary>No trigger: all data passes.</summary>
		Default = (int)PublicationCommand.Off,
		/// <summary>No trigger chosen yet; the same as <see cref="Default"/>.</summary>
		NotSpecified = Default,
		/// <summary>The publication command name of <see cref="Default"/>.</summary>
		Off = Default,

		/// <summary>Fires when the signal falls to or below the level.</summary>
		Falling = (int)PublicationCommand.BelowLevel,
		/// <summary>The publication command name of <see cref="Falling"/>.</summary>
		BelowLevel = Falling,

		/// <summary>Fires when the signal rises to or above the level.</summary>
		Raising = (int)PublicationCommand.RaisingEdge,
		/// <summary>The publication command name of <see cref="Raising"/>.</summary>
		RaisingEdge = Raising,

		/// <summary>The publication command name of <see cref="Any"/>.</summary>
		AnyEdgeEvent = (int)PublicationCommand.AnyEdgeEvent,
		/// <summary>Fires when the signal reaches or crosses the level from either side.</summary>
		Any = AnyEdgeEvent,

		/// <summary>Fires when the signal arrives at the level.</summary>
		Equal = (int)PublicationCommand.Placeholder100kHz + 1,
		/// <summary>Fires when the signal leaves the level.</summary>
		NotEqual,
		/// <summary>A value-change condition that no publication command expresses.</summary>
		ValueChange1,
		/// <summary>A second value-change condition that no publication command expresses.</summary>
		ValueChange2,
	}
}
