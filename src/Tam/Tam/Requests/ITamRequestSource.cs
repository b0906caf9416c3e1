namespace Melbenex.Tam.Requests {

	/// <summary>
	/// A node that issues TAM requests: the host's link, a station or a Tama virtual machine.
	/// The source is part of the <see cref="TamRequestIdentification"/> of a request.
	/// </summary>
	public interface ITamRequestSource { }
}
