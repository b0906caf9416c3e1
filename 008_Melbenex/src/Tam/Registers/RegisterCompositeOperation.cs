using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Melbenex.Configuration;
using Melbenex.Tam.Configuration;

namespace Melbenex.Tam.Registers {
	partial class RegisterComposite {
		#region Overrides

		/// <summary> Since this component is a composite, it checks whether one of the contained children is persistent. </summary>
		[Description("Indicates if at least one of the contained children is persistent.")]
		public override bool IsPersistent {
			get {
				// Direct register children and nested composites are considered.
				return Nodes.Any(child => (child is ITamRegister register && register.IsPersistent)
					|| (child is RegisterComposite composite && composite.IsPersistent));
			}
		}

		/// <summary>
		/// Finds register components having the key-value-association passed in.
		/// </summary>
		public override void FindTaggedComponents(object key, object value, ICollection<IRegisterComponent> foundComponents) {
			if(foundComponents == null) {
				throw new ArgumentNullException(nameof(foundComponents));
			}
			base.FindTaggedComponents(key, value, foundComponents);
			// Leaves are searched after the composite itself. Nested composites' own tags are not
			// searched.
			foreach(IRegisterComponent leaf in LeafIterator()) {
				leaf.FindTaggedComponents(key, value, foundComponents);
			}
		}

		/// <summary> Sets all registers to default values. </summary>
		public override void Revert() {
			// Children are not evaluated first, so unloaded lazy children are not reverted.
			foreach(var rc in registerComponents) {
				rc.Revert();
			}
		}

		#endregion

		#region Serialization

		/// <summary>
		/// Gets a object containing the current state of this RegisterComposite instance.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public sealed override object CreateConfiguration(TamSerializer serializer) {
			if(serializer == null) {
				throw new ArgumentNullException(nameof(serializer));
			}
			// Assumes the serializer creates a RegisterCompositeConfiguration for composites;
			// otherwise the cast throws.
			var configuration = (RegisterCompositeConfiguration)base.CreateConfiguration(serializer);
			configuration.Children = new RegisterConfiguration[registerComponents.Count];
			for(var i = 0; i < registerComponents.Count; i++) {
				// Each child must yield a RegisterConfiguration, or the cast throws.
				configuration.Children[i] = (RegisterConfiguration)((RegisterComponent)registerComponents[i]).CreateConfiguration(serializer);
			}
			return configuration;
		}

		#endregion // Serialization

		/// <summary>
		/// Defines whether grand children of an array are independent of each others.
		/// </summary>
		[Browsable(false)]
		public bool IsAxisSpecific { get; protected set; }

		/// <summary>
		/// Gets the ordinal image for <see cref="Melbenex.Acquisitions.NodeSelectionForm"/> usage.
		/// </summary>
		[Browsable(false)]
		public override TamNodeImage PredefinedImage {
			get {
				if(base.PredefinedImage == TamNodeImage.TreeNode) { // might already be override using reflection or customImg.
					// A composite with a unit is shown as a register node.
					return string.IsNullOrEmpty(Unit) ? TamNodeImage.TreeNode : TamNodeImage.RegisterNode;
				}
				return base.PredefinedImage;
			}
		}
	}
}
