using System;

namespace Melbenex.Tam.Registers {
	partial class RegisterComposite : ITamNodeComposite<IRegisterParent, IRegisterComponent> {
		void OnNodesChanging(IRegisterComponent changed, NodesChange changing) =>
			NodesChanging?.Invoke(this, new NodesChangingEventArgs(changed.Offset, changing, changed));

		void OnNodesChanged(IRegisterComponent changed, NodesChange change) =>
			NodesChanged?.Invoke(this, new NodesChangedEventArgs(changed.Offset, change));

		/// <summary> Occurs before the children of this composite change. </summary>
		public event EventHandler<NodesChangingEventArgs> NodesChanging;

		/// <summary> Occurs after the children of this composite changed. </summary>
		public event EventHandler<NodesChangedEventArgs> NodesChanged;

		/// <summary>
		/// Children use the composite's address string as their base, which is null unless a
		/// subclass overrides it.
		/// </summary>
		string ITamNodeComposite.ChildrenBaseAddress => AddressString;
	}
}
