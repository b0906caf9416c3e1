using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Linq;
using Melbenex.Tam.Registers;


namespace Melbenex.Tam.Rlid19
{
    /// <summary>
    /// Limit switch parameters.
    /// </summary>
    [GeneratedCode("RegistersToCsharp.xsl", "37655")]
    public sealed class LimitSwitchParameter
        : RegisterComposite
    {
        private LimitSwitchParameter shadow;

        private LimitSwitchParameter(
            RegisterComposite parent, LimitSwitchParameter shadow,
            UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags
        )
            : base(
                parent, offset, access, browsableState, name, unit, description, tags
            ) {
            this.IsRecord = true;
            var shadowNeeded = shadow != null;
            this.shadow = shadowNeeded ? shadow : this;


            TamRegister<DigitalInputSource> sourceA = shadowNeeded ? shadow.SourceA : null;
            this.AddTamRegister(
                sourceA,
                shadowNeeded,
                access & RegisterAccess.ReadWrite,
                EditorBrowsableState.Always,
                "SourceA",
                "-",
                "Limit switch A selection"
            );

            TamRegister<DigitalInputSource> sourceB = shadowNeeded ? shadow.SourceB : null;
            this.AddTamRegister(
                sourceB,
                shadowNeeded,
                access & RegisterAccess.ReadWrite,
                EditorBrowsableState.Always,
                "SourceB",
                "-",
                "Limit switch B selection"
            );

            TamRegister<LimitSwitchSelector> selectorPositive = shadowNeeded ? shadow.SelectorPositive : null;
            this.AddTamRegister(
                selectorPositive,
                shadowNeeded,
                access & RegisterAccess.ReadWrite,
                EditorBrowsableState.Always,
                "SelectorPositive",
                "-",
                "Positive limit switch selection"
            );

            TamRegister<LimitSwitchSelector> selectorNegative = shadowNeeded ? shadow.SelectorNegative : null;
            this.AddTamRegister(
                selectorNegative,
                shadowNeeded,
                access & RegisterAccess.ReadWrite,
                EditorBrowsableState.Always,
                "SelectorNegative",
                "-",
                "Negative limit switch selection"
            );

        }

        internal static LimitSwitchParameter CreateLimitSwitchParameter(
            RegisterComposite parent, LimitSwitchParameter shadow, bool needsShadow,
            UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags
        ) {
            if (shadow == null & needsShadow) {
                shadow = new LimitSwitchParameter(
                    parent, null, offset,
                    // the shadow is read-only
                    access & RegisterAccess.Read,
                    browsableState,
                    name,
                    unit,
                    "<Shadow>",
                    tags
                );
                offset = (uint)((uint)offset + (shadow.SingleSize));
            }
            return new LimitSwitchParameter(
                parent, shadow, offset, access,
                browsableState, name, unit, description, tags
            );
        }

        /// <summary>
        /// Limit switch A selection
        /// </summary>
        [Browsable(false)]
        [Description("Limit switch A selection [-]")]
        public TamRegister<DigitalInputSource> SourceA {
            get {
                IRegisterComponent result;
                TryGetNode("SourceA", out result);
                return result as TamRegister<DigitalInputSource>;
            }
        }

        /// <summary>
        /// Limit switch B selection
        /// </summary>
        [Browsable(false)]
        [Description("Limit switch B selection [-]")]
        public TamRegister<DigitalInputSource> SourceB {
            get {
                IRegisterComponent result;
                TryGetNode("SourceB", out result);
                return result as TamRegister<DigitalInputSource>;
            }
        }

        /// <summary>
        /// Positive limit switch selection
        /// </summary>
        [Browsable(false)]
        [Description("Positive limit switch selection [-]")]
        public TamRegister<LimitSwitchSelector> SelectorPositive {
            get {
                IRegisterComponent result;
                TryGetNode("SelectorPositive", out result);
                return result as TamRegister<LimitSwitchSelector>;
            }
        }

        /// <summary>
        /// Negative limit switch selection
        /// </summary>
        [Browsable(false)]
        [Description("Negative limit switch selection [-]")]
        public TamRegister<LimitSwitchSelector> SelectorNegative {
            get {
                IRegisterComponent result;
                TryGetNode("SelectorNegative", out result);
                return result as TamRegister<LimitSwitchSelector>;
            }
        }

        /// <summary>
        /// Specifies the offset of the shadow structure relative to its root node.
        /// </summary>
        public override UInt32 ShadowOffset {
            get {
                var result = shadow.Offset;
                return result;
            }
        }

        /// <summary>
        /// Determines whether this instance can commit its values.
        /// </summary>
        public override bool IsCommittable {
            get {
                return (this != shadow);
            }
        }
    }
}
