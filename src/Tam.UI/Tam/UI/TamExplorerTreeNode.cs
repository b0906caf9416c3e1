using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Melbenex.Tam.Registers;
using Melbenex.Tam.UI.Native;

namespace Melbenex.Tam.UI {

	/// <summary>
	/// Provides a specialized <see cref="TreeNode"/> for nodes in a <see cref="TamExplorer"/>.
	/// In addtion it suports serialization for drag and drop.
	/// </summary>
	[Serializable]
	public sealed class TamExplorerTreeNode : TreeNode, IDisposable {
		/// <summary>
		/// TextField is read through reflection so Text can write the label without calling
		/// TreeNode.Text's setter; if the field is not found it is null and the setter falls back
		/// to base.Text.
		/// </summary>
		private static readonly FieldInfo TextField = typeof(TreeNode).GetField(TextFieldName, BindingFlags.Instance | BindingFlags.NonPublic);
		private const string TextFieldName = "text";

		/// <summary>
		/// Initializes a new instance of the <see cref="TamExplorerTreeNode"/> class.
		/// </summary>
		public TamExplorerTreeNode() { }

		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		/// <param name="serializationInfo">The serialization info.</param>
		/// <param name="context">The streaming context.</param>
		private TamExplorerTreeNode(SerializationInfo serializationInfo, StreamingContext context) : base(serializationInfo, context) { }

		#region IDisposable implementation

		/// <summary>
		/// Called if this node is no longer used.
		/// </summary>
		public void Dispose() {
			// The flags are captured first because the child loop and SetModified below can change
			// them before they are tested again.
			bool modified = _isItselfModified;
			bool branchModified = _areNodesModified;
			if (!modified && !branchModified) {
				Remove();
			}
			if (Nodes.Count > 0) {
				// The children are copied first because each child's Dispose can remove it from
				// Nodes, which would break a direct foreach over the live collection.
				var nodes = new System.Collections.ArrayList(Nodes);
				foreach (IDisposable node in nodes) {
					node.Dispose();
				}
			}
			if (modified) {
				// Clearing the own flag first sends FromChild(false) to the parent, so the
				// ancestors' marks are recomputed before the node leaves the tree.
				SetModified(false, TreeNodeModificationChange.Itself);
				Remove();
			} else if (branchModified) {
				Remove();
			}
			var tamNode = Tag;
			if (tamNode != null) {
				// The back link is cleared only while it still points here, so a node that has
				// moved to another tree node keeps its link.
				if (tamNode.Tag == this) {
					tamNode.Tag = null;
				}
				tamNode.NameChanged -= OnNodeNameChanged;
			}
			base.Tag = null;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets a value indicating whether this node has recursively the state expanded.
		/// </summary>
		/// <value><see langword="true"/> if this instance is recursively expanded; otherwise, <see langword="false"/>.</value>
		public bool IsRecursivelyExpanded {
			get {
				return _isRecursivelyExpanded;
			}
			internal set {
				if (_isRecursivelyExpanded != value) {
					_isRecursivelyExpanded = value;
					foreach (TamExplorerTreeNode node in Nodes) {
						// A child stays recursively expanded only if it is itself expanded;
						// setting false clears the whole branch.
						node.IsRecursivelyExpanded = value && node.IsExpanded;
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="ITamNode"/> for which this node is created.
		/// </summary>
		/// <value>The TAM node.</value>
		public new ITamNode Tag {
			get {
				return base.Tag as ITamNode;
			}
			set {
				// Changing the tag moves both the back link and the NameChanged subscription, so
				// the old node never keeps pointing at or raising events into this tree node.
				if (value != base.Tag) {
					ITamNode old = base.Tag as ITamNode;
					if (old != null) {
						old.NameChanged -= OnNodeNameChanged;
						old.Tag = null;
					}
					base.Tag = value;
					if (value != null) {
						value.Tag = this;
						value.NameChanged += OnNodeNameChanged;
					}
					SetLabelText();
				}
			}
		}

		/// <summary>
		/// Gets or sets the text associated with this node.
		/// </summary>
		/// <value>The text.</value>
		public new string Text {
			get {
				var registerComponent = base.Tag as IRegisterComponent;
				if (registerComponent == null) {
					return base.Text;
				} else {
					return registerComponent.DisplayName;
				}
			}
			set {
				if (TextField != null) {
					TextField.SetValue(this, value);
					if (TreeView != null) {
						// Handle must be ensured!
						_ = Handle;
						var item = new TreeViewItem(this, value);
						NativeMethods.TreeView_SetItem(TreeView, ref item);
					}
				} else {
					base.Text = value;
				}
			}
		}

		/// <summary>
		/// Indicates whether this node has at least one modified node in the branch including this node.
		/// </summary>
		/// <value>True if something has been modified in the branch.</value>
		public bool IsModified { get { return _areNodesModified || _isItselfModified; } }

		#endregion // Public Properties

		#region Implementation

		/// <summary>
		/// Sets the label of this node to the display name of the associated TamNode and marks it
		/// if there is at least one modified node in this node's branch.
		/// </summary>
		private void SetLabelText() {
			ITamNode node = Tag;
			if (node == null) {
				Text = string.Empty;
				return;
			}
			string name = node.DisplayName;
			if (IsModified) {
				StateImageKey = "ModifyMark";
			} else {
				StateImageKey = string.Empty;
			}
			Text = name;
		}

		#region Serialization

		internal static TamExplorerTreeNode Deserialize(DragEventArgs dragArgs, Func<Uri, ITamNode> tamNodeProvider) {
			TamExplorerTreeNode tamNode = dragArgs.Data.GetData(typeof(TamExplorerTreeNode).FullName) as TamExplorerTreeNode;
			// A node without a tag cannot be used, so the drop text is tried next as an absolute
			// URI and resolved to the tree node attached to the matching TAM node.
			if (tamNode?.Tag == null) {
				string uriString = (string)dragArgs.Data.GetData(DataFormats.Text);
				if (uriString != null) {
					if (Uri.TryCreate(uriString, UriKind.Absolute, out Uri uri)) {
						tamNode = tamNodeProvider(uri)?.Tag as TamExplorerTreeNode;
					} else {
						tamNode = null;
					}
				} else {
					tamNode = null;
				}
			}
			return tamNode;
		}

		internal static TamExplorerTreeNode Deserialize(DragEventArgs dragArgs, ITamNode reference) {
			return Deserialize(dragArgs, uri => {
				try {
					return reference.FindTamNode(uri);
				} catch (ArgumentException) {
					return null;
				}
			});
		}

		#endregion // Serialization

		internal void SortWithinParent() {

			// Ordering is by ordinal comparison of names, and every sibling's Tag must be an
			// ITamNode, or the casts below throw.
			string myName = Tag.Name;

			// Move this node up as long the predecessor is greater than me.
			bool beginUpdate = false;
			bool isSelected = IsSelected;
			TreeNode afterRemoval;
			// Each step swaps this node with one neighbour; for siblings "A", "C", "D" and this
			// node renamed to "B" after "D", it moves up past "D" and then "C" and stops after
			// "A".
			while (PrevNode != null && string.CompareOrdinal(((ITamNode)PrevNode.Tag).Name, myName) > 0) {
				if (!beginUpdate) {
					beginUpdate = true;
					// BeginUpdate is called only when a move happens, and EndUpdate is called just
					// in that case, so the two calls stay paired.
					TreeView.BeginUpdate();
				}
				afterRemoval = PrevNode;
				Remove();
				afterRemoval.Parent.Nodes.Insert(afterRemoval.Index, this);
			}

			// Move this node down as long the successor is smaller than me.
			while (NextNode != null && string.CompareOrdinal(((ITamNode)NextNode.Tag).Name, myName) < 0) {
				if (!beginUpdate) {
					beginUpdate = true;
					TreeView.BeginUpdate();
				}
				afterRemoval = NextNode;
				Remove();
				afterRemoval.Parent.Nodes.Insert(afterRemoval.Index + 1, this);
			}

			// Finalize.
			if (beginUpdate) {
				if (isSelected) {
					// Removing and re-inserting the node drops the selection, so it is restored
					// here.
					TreeView.SelectedNode = this;
				}
				TreeView.EndUpdate();
			}
		}

		internal void OnNodeNameChanged(object sender, EventArgs e) {
			if (TreeView?.InvokeRequired ?? false) {
				// Name changes can arrive off the UI thread; the handler re-posts itself to the
				// tree view's thread before touching the node.
				TreeView.BeginInvoke(new EventHandler<EventArgs>(OnNodeNameChanged), sender, e);
				return;
			}
			SetLabelText();
			if (sender is TamStation) {
				SortWithinParent();
			}
		}

		#endregion // Implementation

		#region Modified state

		/// <summary>
		/// Indicates whether at least one descending node is modified.
		/// </summary>
		private bool _areNodesModified;

		/// <summary>
		/// Indicates whether this node itself is modified.
		/// </summary>
		private bool _isItselfModified;

		/// <summary>
		/// Indicates whether this node is recursively expanded.
		/// </summary>
		private bool _isRecursivelyExpanded;

		/// <summary>
		/// Accepts all pending modifications.
		/// </summary>
		public void CommitOrRevert() {
			SetModified(false, TreeNodeModificationChange.CompletelyOff);
		}

		/// <summary>
		/// Sets the modification state of this node and propagates it within the branch.
		/// </summary>
		/// <param name="value">The new modification state.</param>
		/// <param name="mode">Determines which part of the branch is affected.</param>
		public void SetModified(bool value, TreeNodeModificationChange mode) {
			bool repaint = false;
			switch (mode) {
				case TreeNodeModificationChange.Itself:
					if (value != _isItselfModified) {
						_isItselfModified = value;
						// Ancestors already marked because of other children need no update when
						// this node's own flag changes.
						if (!_areNodesModified && Parent != null) {
							((TamExplorerTreeNode)Parent).SetModified(value, TreeNodeModificationChange.FromChild);
						}
						repaint = true;
					}
					break;
				case TreeNodeModificationChange.CompletelyOff:
					if (IsModified != value) {
						if (value) {
							// CompletelyOff only turns marks off; asking it to turn them on
							// throws.
							throw new ArgumentException("False expected with mode CompletelyOff.", nameof(value));
						}
						_isItselfModified = false;
						if (_areNodesModified) {
							foreach (TamExplorerTreeNode node in Nodes) {
								node.SetModified(false, TreeNodeModificationChange.OffRecursiveDown);
							}
							_areNodesModified = false;
						}
						if (Parent != null) {
							((TamExplorerTreeNode)Parent).SetModified(value, TreeNodeModificationChange.FromChild);
						}
						repaint = true;
					}
					break;
				case TreeNodeModificationChange.OffRecursiveDown:
					if (IsModified != value) {
						if (value) {
							throw new ArgumentException("Parent navigation expected when modify is true.", nameof(mode));
						}
						_isItselfModified = false;
						if (_areNodesModified) {
							foreach (TamExplorerTreeNode node in Nodes) {
								node.SetModified(false, TreeNodeModificationChange.OffRecursiveDown);
							}
							_areNodesModified = false;
						}
						repaint = true;
					}
					break;
				case TreeNodeModificationChange.FromChild:
					if (_areNodesModified != value) {
						repaint = true;
						if (value) {
							_areNodesModified = value;
							if (Parent != null) {
								((TamExplorerTreeNode)Parent).SetModified(value, TreeNodeModificationChange.FromChild);
							}
						} else {
							foreach (TamExplorerTreeNode node in Nodes) {
								// The parent's branch mark is cleared only when no child is still
								// modified; otherwise repaint stays false and the mark remains.
								repaint &= !node.IsModified;
							}
							if (repaint) {
								_areNodesModified = false;
								if (!_isItselfModified && Parent != null) {
									((TamExplorerTreeNode)Parent).SetModified(false, TreeNodeModificationChange.FromChild);
								}
							}
						}
					}
					break;
			}
			if (repaint) {
				SetLabelText();
			}
		}

		#endregion
	}
}
