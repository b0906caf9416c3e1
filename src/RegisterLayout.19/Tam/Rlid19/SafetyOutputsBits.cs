using System.CodeDom.Compiler;
using System.ComponentModel;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid19 {
    /// <summary>Primary Bitfield which represents the safety outputs, grouped into on (1) flag</summary>
    [GeneratedCode("RegistersToCsharp.xsl", "41676")]
    public sealed class SafetyOutputsBits : TamReadonlyBitField {
        #region Construction
        private SafetyOutputsBits(
              RegisterComposite parent
            , SafetyOutputsBits shadow
            , uint offset
            , RegisterAccess access
            , EditorBrowsableState browsableState
            , string name
            , string unit
            , string description
            , params RegisterTagAttribute[] tags
        ) : base(parent, offset, access, browsableState, name, unit, description, tags) {
            var hasShadow = shadow != null;
            this.shadow = hasShadow ? shadow : this;
            AddTamReadonlyRegister((hasShadow) ? shadow.Status1 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Status1", "-", "Status output 1");
            AddTamReadonlyRegister((hasShadow) ? shadow.Status2 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Status2", "-", "Status output 2");
            AddTamReadonlyRegister((hasShadow) ? shadow.Status3 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Status3", "-", "Status output 3");
            AddTamReadonlyRegister((hasShadow) ? shadow.Status4 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Status4", "-", "Status output 4");
            AddTamReadonlyRegister((hasShadow) ? shadow.Status5 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Status5", "-", "Status output 5");
            AddTamReadonlyRegister((hasShadow) ? shadow.Status6 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Status6", "-", "Status output 6");
            AddTamReadonlyArray((hasShadow) ? shadow.Pad : null, hasShadow, 10, access & RegisterAccess.Read, EditorBrowsableState.Never, "Pad", "-", "Padding");
            AddTamReadonlyRegister((hasShadow) ? shadow.Out1_Axis0 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Out1_Axis0", "-", "Safe output 1; Axis 0");
            AddTamReadonlyRegister((hasShadow) ? shadow.Out2_Axis0 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Out2_Axis0", "-", "Safe output 2; Axis 0");
            AddTamReadonlyRegister((hasShadow) ? shadow.Out1_Axis1 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Out1_Axis1", "-", "Safe output 1; Axis 1");
            AddTamReadonlyRegister((hasShadow) ? shadow.Out2_Axis1 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Out2_Axis1", "-", "Safe output 2; Axis 1");
        }
        internal static SafetyOutputsBits CreateSafetyOutputsBits(
              RegisterComposite parent
            , SafetyOutputsBits shadow
            , bool needsShadow
            , uint offset
            , RegisterAccess access
            , EditorBrowsableState browsableState
            , string name
            , string unit
            , string description
            , params RegisterTagAttribute[] tags
        ) {
            if (shadow == null && needsShadow) {
                shadow = new SafetyOutputsBits(
                      parent
                    , null
                    , offset
                    , access & RegisterAccess.Read
                    , browsableState
                    , name
                    , unit
                    , "<Shadow>"
                    , tags
                );
                offset += ((RegisterComponent)shadow).SingleSize;
            }
            return new SafetyOutputsBits(
                  parent
                , shadow
                , offset
                , access
                , browsableState
                , name
                , unit
                , description
                , tags
            );
        }
        #endregion
        #region Fields
        [Browsable(false), Description("Status output 1")]
        public ITamReadonlyRegister<bool> Status1 {
            get { ((IRegisterComposite)this).TryGetNode("Status1", out IRegisterComponent @this); return @this as ITamReadonlyRegister<bool>; }
        }
        [Browsable(false), Description("Status output 2")]
        public ITamReadonlyRegister<bool> Status2 {
            get { ((IRegisterComposite)this).TryGetNode("Status2", out IRegisterComponent @this); return @this as ITamReadonlyRegister<bool>; }
        }
        [Browsable(false), Description("Status output 3")]
        public ITamReadonlyRegister<bool> Status3 {
            get { ((IRegisterComposite)this).TryGetNode("Status3", out IRegisterComponent @this); return @this as ITamReadonlyRegister<bool>; }
        }
        [Browsable(false), Description("Status output 4")]
        public ITamReadonlyRegister<bool> Status4 {
            get { ((IRegisterComposite)this).TryGetNode("Status4", out IRegisterComponent @this); return @this as ITamReadonlyRegister<bool>; }
        }
        [Browsable(false), Description("Status output 5")]
        public ITamReadonlyRegister<bool> Status5 {
            get { ((IRegisterComposite)this).TryGetNode("Status5", out IRegisterComponent @this); return @this as ITamReadonlyRegister<bool>; }
        }
        [Browsable(false), Description("Status output 6")]
        public ITamReadonlyRegister<bool> Status6 {
            get { ((IRegisterComposite)this).TryGetNode("Status6", out IRegisterComponent @this); return @this as ITamReadonlyRegister<bool>; }
        }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Description("Padding")]
        public ITamReadonlyRegister<uint> Pad {
            get { ((IRegisterComposite)this).TryGetNode("Pad", out IRegisterComponent @this); return @this as ITamReadonlyRegister<uint>; }
        }
        [Browsable(false), Description("Safe output 1; Axis 0")]
        public ITamReadonlyRegister<bool> Out1_Axis0 {
            get { ((IRegisterComposite)this).TryGetNode("Out1_Axis0", out IRegisterComponent @this); return @this as ITamReadonlyRegister<bool>; }
        }
        [Browsable(false), Description("Safe output 2; Axis 0")]
        public ITamReadonlyRegister<bool> Out2_Axis0 {
            get { ((IRegisterComposite)this).TryGetNode("Out2_Axis0", out IRegisterComponent @this); return @this as ITamReadonlyRegister<bool>; }
        }
        [Browsable(false), Description("Safe output 1; Axis 1")]
        public ITamReadonlyRegister<bool> Out1_Axis1 {
            get { ((IRegisterComposite)this).TryGetNode("Out1_Axis1", out IRegisterComponent @this); return @this as ITamReadonlyRegister<bool>; }
        }
        [Browsable(false), Description("Safe output 2; Axis 1")]
        public ITamReadonlyRegister<bool> Out2_Axis1 {
            get { ((IRegisterComposite)this).TryGetNode("Out2_Axis1", out IRegisterComponent @this); return @this as ITamReadonlyRegister<bool>; }
        }
        private SafetyOutputsBits shadow;
        /// <inheritdoc/>
        public override uint ShadowOffset { get { return ((IRegisterComponent)shadow).Offset; } }
        #endregion
    }
}
