using Melbenex.Acquisitions;

namespace Melbenex.Tam.Acquisitions {
	/// <summary>
	/// Represents a TAM acquisition that keeps recording up to a time limit, so that it can be
	/// continued by further calls to <see cref="IAcquisition.Acquire"/>.
	/// </summary>
	public interface IProlongingTamAcquisition : ITamAcquisition, IProlongingAcquisition<ITamVariable> {
	}
}
