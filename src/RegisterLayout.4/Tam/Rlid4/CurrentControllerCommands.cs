namespace Melbenex.Tam.Rlid4 {
	using System;
	using System.ComponentModel;
	using Melbenex.TriaLink;
	using Melbenex.Tam.Registers;
	using TC = System.ComponentModel;
	using CG = System.CodeDom.Compiler;

    /// <summary>current controller command registers</summary>
    [CG.GeneratedCode("RegistersToCsharp.xsl", "24974")]
    public sealed class CurrentControllerCommands: RegisterComposite {
        private CurrentControllerCommands shadow;
        private CurrentControllerCommands(
            RegisterComposite parent, 
            CurrentControllerCommands shadow, 
            UInt32 offset, 
            RegisterAccess access, 
            EditorBrowsableState browsableState,
            String name,
            String unit,
            String description
            , params RegisterTagAttribute[] tags
        ): base(
            parent,
            offset,
            access,
            browsableState,
            name, 
            unit, 
            description
            , tags
	    ) {
            var isImplementing = shadow != null;
            this.shadow = isImplementing ? shadow : this;
            var v1 = base.AddTamRegister<Boolean>(isImplementing ? shadow.CommitParameter : null, isImplementing, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always,
                "CommitParameter", "-",
                "Commit prepared parameters and calc internal parameters (commitGroup=CurrentController)"
                , new RegisterTagAttribute("CommitSwitch", "CurrentController")
            );
            var v2 = CurrentControllerTestSignalCommands.CreateCurrentControllerTestSignalCommands(
                this, 
                isImplementing ? shadow.TestSignal : null, 
                isImplementing, 
                base.ComponentOffset, 
                access & RegisterAccess.ReadWrite, 
                EditorBrowsableState.Always,
                "TestSignal", "-",
                "Testsignal generator commands"
            );
            base.AddComponent(v2);
        }

        internal static CurrentControllerCommands CreateCurrentControllerCommands(
            RegisterComposite parent, 
            CurrentControllerCommands shadow, 
            Boolean needsShadow, 
            UInt32 offset, 
            RegisterAccess access, 
            EditorBrowsableState browsableState, 
            String name, 
            String unit, 
            String description
            , params RegisterTagAttribute[] tags
        ) {
            if ((shadow == null) & needsShadow) {
                shadow = new CurrentControllerCommands(
                    parent,
                    null,
                    offset, 
                    access & RegisterAccess.Read, 
                    browsableState, 
                    name, 
                    unit, 
                    "<Shadow>"
                    , tags
                );
                offset += shadow.SingleSize;
            }
            var result = new CurrentControllerCommands(
                parent,
                shadow, 
                offset, 
                access, 
                browsableState, 
                name, 
                unit,
                description
                , tags 
            );
            return result;
        }

        /// <summary>Commit prepared parameters and calc internal parameters (commitGroup=CurrentController)</summary>
        [TC::Browsable(false), TC::Description("Commit prepared parameters and calc internal parameters (commitGroup=CurrentController)")]
        public TamRegister<Boolean> CommitParameter {
            get { return this[0] as TamRegister<Boolean>; }
        }
        /// <summary>Testsignal generator commands</summary>
        [TC::Browsable(false), TC::Description("Testsignal generator commands")]
        public CurrentControllerTestSignalCommands TestSignal {
            get { return this[1] as CurrentControllerTestSignalCommands; }
        }
        /// <inheritdoc/>
        public override uint ShadowOffset {
            get { return ((IRegisterComponent)shadow).Offset; }
        }
        /// <inheritdoc/>
        public override Boolean IsCommittable {
            get { return this != shadow; }
        }
    }
}
