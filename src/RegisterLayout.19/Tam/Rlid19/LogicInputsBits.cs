using System.CodeDom.Compiler;
using System.ComponentModel;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid19 {
    /// <summary>Primary Bitfield which represents the logical input signals, grouped into on (1) flag</summary>
    [GeneratedCode("RegistersToCsharp.xsl", "41676")]
    public sealed class LogicInputsBits : TamReadonlyBitField {
        #region Construction
        private LogicInputsBits(
              RegisterComposite parent
            , LogicInputsBits shadow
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
            AddTamReadonlyRegister((hasShadow) ? shadow.LogIn1 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "LogIn1", "-", "Logic input 1");
            AddTamReadonlyRegister((hasShadow) ? shadow.LogIn2 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "LogIn2", "-", "Logic input 2");
            AddTamReadonlyRegister((hasShadow) ? shadow.LogIn3 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "LogIn3", "-", "Logic input 3");
            AddTamReadonlyRegister((hasShadow) ? shadow.LogIn4 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "LogIn4", "-", "Logic input 4");
            AddTamReadonlyRegister((hasShadow) ? shadow.LogIn5 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "LogIn5", "-", "Logic input 5");
            AddTamReadonlyRegister((hasShadow) ? shadow.LogIn6 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "LogIn6", "-", "Logic input 6");
            AddTamReadonlyRegister((hasShadow) ? shadow.LogIn7 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "LogIn7", "-", "Logic input 7");
            AddTamReadonlyRegister((hasShadow) ? shadow.LogIn8 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "LogIn8", "-", "Logic input 8");
        }
        internal static LogicInputsBits CreateLogicInputsBits(
              RegisterComposite parent
            , LogicInputsBits shadow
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
                shadow = new LogicInputsBits(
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
            return new LogicInputsBits(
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
        [Browsable(false), Description("Logic input 1")]
        public ITamReadonlyRegister<bool> LogIn1 {
            get { ((IRegisterComposite)this).TryGetNode("LogIn1", out IRegisterComponent @this); return @this as ITamReadonlyRegister<bool>; }
        }
        [Browsable(false), Description("Logic input 2")]
        public ITamReadonlyRegister<bool> LogIn2 {
            get { ((IRegisterComposite)this).TryGetNode("LogIn2", out IRegisterComponent @this); return @this as ITamReadonlyRegister<bool>; }
        }
        [Browsable(false), Description("Logic input 3")]
        public ITamReadonlyRegister<bool> LogIn3 {
            get { ((IRegisterComposite)this).TryGetNode("LogIn3", out IRegisterComponent @this); return @this as ITamReadonlyRegister<bool>; }
        }
        [Browsable(false), Description("Logic input 4")]
        public ITamReadonlyRegister<bool> LogIn4 {
            get { ((IRegisterComposite)this).TryGetNode("LogIn4", out IRegisterComponent @this); return @this as ITamReadonlyRegister<bool>; }
        }
        [Browsable(false), Description("Logic input 5")]
        public ITamReadonlyRegister<bool> LogIn5 {
            get { ((IRegisterComposite)this).TryGetNode("LogIn5", out IRegisterComponent @this); return @this as ITamReadonlyRegister<bool>; }
        }
        [Browsable(false), Description("Logic input 6")]
        public ITamReadonlyRegister<bool> LogIn6 {
            get { ((IRegisterComposite)this).TryGetNode("LogIn6", out IRegisterComponent @this); return @this as ITamReadonlyRegister<bool>; }
        }
        [Browsable(false), Description("Logic input 7")]
        public ITamReadonlyRegister<bool> LogIn7 {
            get { ((IRegisterComposite)this).TryGetNode("LogIn7", out IRegisterComponent @this); return @this as ITamReadonlyRegister<bool>; }
        }
        [Browsable(false), Description("Logic input 8")]
        public ITamReadonlyRegister<bool> LogIn8 {
            get { ((IRegisterComposite)this).TryGetNode("LogIn8", out IRegisterComponent @this); return @this as ITamReadonlyRegister<bool>; }
        }
        private LogicInputsBits shadow;
        /// <inheritdoc/>
        public override uint ShadowOffset { get { return ((IRegisterComponent)shadow).Offset; } }
        #endregion
    }
}
