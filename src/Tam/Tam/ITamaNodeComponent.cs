namespace Melbenex.Tam {
	/// <summary>
	/// Marks a node that is a part of a <see cref="TamaNode"/>, such as its virtual machines.
	/// </summary>
	public interface ITamaNodeComponent {
	}
}
