namespace Melbenex.Tam.Registers {
    /// <summary>
    /// A node that can hold register components: a TAM device holding its register layout, or a
    /// register composite holding its nested components.
    /// </summary>
    public interface IRegisterParent : ITamNodeComposite {
    }
}
