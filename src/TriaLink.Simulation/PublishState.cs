/*
 * Names five publish states, Disabled being the zero default value.
 */
namespace Melbenex.TriaLink.Adapter.Simulation {
	enum PublishState {
		Disabled = 0,
		Enabling = 1,
		WaitForTrigger = 2,
		Publishing = 3,
		PublishingEvent = 4,
	}
}
