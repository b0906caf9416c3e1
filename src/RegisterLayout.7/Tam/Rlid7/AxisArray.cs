namespace Melbenex.Tam.Rlid7 {
	using Melbenex.Tam;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;
	using System.CodeDom.Compiler;
	using System.ComponentModel;

    /// <summary>
    /// <para>Composite to hold <c>Axis</c> array.</para>
    /// </summary>
    [GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class AxisArray : RegisterComposite {

        private AxisArray _shadow;

        /// <summary>Constructor.</summary>
        private AxisArray(RegisterComposite parent, AxisArray shadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            : base(parent, offset, access, browsableState, name, unit, description, tags) {
            var containsShadow = shadow != null;
            _shadow = containsShadow ? shadow : this;

            for (var i = 0; i < length; i++) {
                var subregister = Axis.CreateAxis(this, containsShadow ? shadow[i] : null, containsShadow, ComponentOffset, access, browsableState, name + "[" + i + "]", unit, description);
                AddComponent(subregister);
            }
        }

        internal static AxisArray CreateAxisArray(
            RegisterComposite parent,
            AxisArray shadow,
            bool needsShadow,
            uint offset,
            int length,
            RegisterAccess access,
            EditorBrowsableState browsableState,
            string name,
            string unit,
            string description,
            params RegisterTagAttribute[] tags) {

            if (shadow == null && needsShadow) {
                shadow = new AxisArray(parent, null, offset, length, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += ((RegisterComponent)shadow).SingleSize;
            }
            return new AxisArray(parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
        }
        /// <summary>The number of elements in the array.</summary>
        /// <value>The number of elemente in the array.</value>
        /// <remarks>This property ist duplicated in order to be visible in TAM.</remarks>
        [Category("Register"), Description("The number of elements in the register array")]
        public new int Length {
            get { return base.Count; }
        }

        /// <summary>Determines whether the composite is an array.</summary>
        /// <value><see langword="true"/> if the composite is an array;
        ///   otherwise, <see langword="false"/>.</value>
        public override bool IsArray {
            get { return true; }
        }

        /// <summary>Gets the offset of the read-only shadow/mirror.</summary>
        /// <value>The offset of the shadow/mirror.</value>
        /// <seealso cref="IsCommittable"/>
        public override uint ShadowOffset {
            get { return ((IRegisterComponent)_shadow).Offset; }
        }

        /// <summary>
        /// Determines whether this register component can be committed.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if the instance is committable;
        /// otherwise, <see langword="false"/>.
        /// </value>
        /// <seealso cref="ShadowOffset"/>
        public override bool IsCommittable {
            get { return (this != _shadow); }
        }

        /// <summary>Gets the specified item.</summary>
        /// <param name="index">The index.</param>
        /// <returns>The <c>Axis</c> at given <paramref name="index"></paramref>.</returns>
        public new Axis this[int index]
        {
            get {return base[index] as Axis;}
        }

        /// <summary>
        /// Determines which Image is used in TAM
        /// </summary>
        [Browsable(false)]
        public override TamNodeImage PredefinedImage
        {
            get
            {
                return TamNodeImage.RegisterComponentArray;
            }
        }
    }
}
