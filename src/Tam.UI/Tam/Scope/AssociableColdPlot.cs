/*
 * Binds a cold plot to a register in the TAM tree of the scope control that hosts its graph. Add
 * builds the plot and registers it with the graph, and GetSource looks up the variable's absolute
 * address in the tree on each call; IsAssociated is true whenever that lookup returns a register.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using JetBrains.Annotations;
using NationalInstruments;
using NationalInstruments.UI.WindowsForms;
using Melbenex.Acquisitions;
using Melbenex.ComponentModel;
using Melbenex.Tam.Registers;
using Melbenex.Tam.UI;

namespace Melbenex.Tam.Scope {

	/// <summary>A cold plot that has a reference to its counterpart in the TAM tree (if any).</summary>
	internal sealed class AssociableColdPlot : ColdPlot {
		private readonly ITamTree? _tree;

		private AssociableColdPlot(Graph owner, IVariable<double> variable, IVariable<double>? timeBar)
		: base(owner, variable, timeBar) {
			// The tree is captured once; if the graph's owner has no ScopeControl parent or no
			// detail pages, it stays null and GetSource always returns null.
			_tree = (owner.Owner.Parent as ScopeControl)?.DetailPages?.TamTree;
		}

		public static AssociableColdPlot Add(Graph owner, IVariable<double> variable, IVariable<double>? timeBar) {
			var result = new AssociableColdPlot(owner, variable, timeBar);
			owner.AddPlot(result);
			return result;
		}

		[Category("Appearance")]
		[Description("Name of the data source.")]
		[DisplayName("Name of the Target")]
		public string TargetName {
			get {
				return Identity.TargetName;
			}
			set {
				Identity.TargetName = value;
			}
		}

		protected internal override ITamReadonlyRegister? GetSource() {
			var sourceAddress = Variable.Info.Address;
			// Missing or relative addresses cannot be resolved against the tree root, so they give
			// null without a lookup.
			if (sourceAddress == null || !sourceAddress.IsAbsoluteUri || _tree == null)
				return null;
			var rootNode = _tree.RootNode;
			try {
				return rootNode.FindTamNode(sourceAddress) as ITamReadonlyRegister;
			} catch (ArgumentException) {
				return null;
			}
		}

		internal override bool IsAssociated => GetSource() != null;

	}
}
