namespace Melbenex.Tam.Rlid17 {
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using Melbenex.Tam;
    using Melbenex.TriaLink;
    using Melbenex.Tam.Registers;
    [GeneratedCode(@"RegistersToCsharp.xsl", @"24974")]
    public sealed class PositionControllerCommands : Melbenex.Tam.Registers.RegisterComposite {

        private PositionControllerCommands shadow;

        private PositionControllerCommands(Melbenex.Tam.Registers.RegisterComposite parent, PositionControllerCommands shadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags) :
                base(parent, offset, access, browsableState, name, unit, description, tags) {
            {
                bool hasShadow = shadow != null;
                this.shadow = hasShadow ? shadow : this;
                Melbenex.Tam.Registers.TamRegister<bool> registerCommitParameter = base.AddTamRegister<bool>(hasShadow ? (Melbenex.Tam.Registers.ITamRegister<bool>) shadow.CommitParameter : null, hasShadow, (access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite), System.ComponentModel.EditorBrowsableState.Always, @"CommitParameter", @"-", @"Commit prepared parameters and calc internal parameters (commitGroup=PositionController)", new Melbenex.Tam.Registers.RegisterTagAttribute(@"CommitSwitch", @"PositionController"));
                Melbenex.Tam.Registers.TamRegister<int> registerPad = base.AddTamRegister<int>(hasShadow ? (Melbenex.Tam.Registers.ITamRegister<int>) shadow.Pad : null, hasShadow, (access & Melbenex.Tam.Registers.RegisterAccess.None), System.ComponentModel.EditorBrowsableState.Always, @"Pad", @"-", @"Make the enclosing struct divisable by 8", new Melbenex.Tam.Registers.RegisterTagAttribute[0]);
            }
        }

        [Browsable(false)]
        [Description(@"Commit prepared parameters and calc internal parameters (commitGroup=PositionController)")]
        public Melbenex.Tam.Registers.TamRegister<bool> CommitParameter {
            get {
                return this[((int)(0))] as TamRegister<bool>;
            }
        }

        private Melbenex.Tam.Registers.TamRegister<int> Pad {
            get {
                return this[((int)(1))] as TamRegister<int>;
            }
        }

        internal static PositionControllerCommands CreatePositionControllerCommands(Melbenex.Tam.Registers.RegisterComposite parent, PositionControllerCommands shadow, bool needsShadow, uint offset, Melbenex.Tam.Registers.RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
            if ((shadow == null) && needsShadow) {
                shadow = new PositionControllerCommands(parent, null, offset, (access & Melbenex.Tam.Registers.RegisterAccess.Read), browsableState, name, unit, @"<Shadow>", tags);
                offset = (offset + shadow.SingleSize);
            }
            return new PositionControllerCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }

        public override uint ShadowOffset {
            get {
                return ((Melbenex.Tam.Registers.IRegisterComponent)this.shadow).Offset;
            }
        }

        /// <summary>
        /// Gets whether values of the receiver may be altered effectless;
        /// for example deferred.
        /// </summary>
        public override bool IsCommittable {
            get {
                bool hasShadow = this.shadow != this;
                return hasShadow;
            }
        }
    }
}
