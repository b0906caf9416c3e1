namespace Melbenex.Tam.Registers.Esi {
	/// <summary>
	/// Indicates that a device provides access to its ESI information.
	/// </summary>
	public interface IEsiProvider {
		/// <summary>
		/// Gets the ESI information of a TAM device.
		/// </summary>
		/// <returns>The read ESI.<br/>
		/// This value cannot be null. Empty ESI will be represented by an empty root node with no subnodes.</returns>
		EtherCATDict GetEsi();
	}
}
