using System;
using System.ComponentModel;
using System.Drawing;
using Melbenex.Configuration;

namespace Melbenex.Tam.Registers
{
	partial class RegisterComponent
	{
		/// <summary>
		/// Gets the SI unit of this <see cref="RegisterComponent"/>.
		/// </summary>
		/// <value>Physical unit the value of this register is represented in.</value>
		[Category("Characteristics"), Description("The physical unit of the register."), DefaultValue(DefaultUnit), NonAdvanced]
		public string Unit {
			get {
				// The converter's unit text is used when it has one. Otherwise the lazily loaded
				// unit is used.
				var unit = (Converter?.RegisterUnit is null) ? (string)_lazyUnit.Value : Converter.RegisterUnit.ToString();
				return unit;
			}
		}
		
		/// <summary>
		/// Gets the description of this register.
		/// </summary>
		/// <value>The description of this register.</value>
		[Category("Characteristics")]
		[Description("The description of the register.")]
		[NonAdvanced]
		public string Description {
			get; private set;
		}

		/// <summary>
		/// Gets the padding of this <see cref="RegisterComponent"/>.
		/// </summary>
		[Category("Characteristics")]
		[Description("The padding used to properly align this register, in bytes.")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual uint Padding => 0;

		/// <summary>
		/// Gets the predefined image for <see cref="Melbenex.Acquisitions.NodeSelectionForm"/> usage.
		/// </summary>
		[Browsable(false)]
		public virtual TamNodeImage PredefinedImage => TamNodeImage.TreeNode;

		/// <summary>
		/// Gets the custom image for <see cref="Melbenex.Acquisitions.NodeSelectionForm"/> usage.
		/// </summary>
		/// <value>The custom image of the device.</value>
		[Browsable(false)]
		public Image CustomImage { get; }

		/// <summary>
		/// Gets the browsable state of a register.
		/// </summary>
		[Browsable(true)]
		public EditorBrowsableState BrowsableState { get; private set; }

		#region ITreeNode<TDevice>

		/// <summary>
		/// Gets the tag associated by the application with this rgister.
		/// </summary>
		[Browsable(false)]
		public object Tag { get; set; }
		#endregion // ITreeNode<IDevice> Members

		#region INode<T> Members
		/// <summary>
		/// Gets the display name of this object.
		/// </summary>
		/// <value>The display name of this object.</value>
		[Category("Appearance"), Description("The display name of the register.")] 
		public virtual string DisplayName => Name;
		#endregion // INode<T> Members
	}
}
