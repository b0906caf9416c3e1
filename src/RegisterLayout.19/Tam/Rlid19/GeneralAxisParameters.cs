using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using Melbenex.Tam.Registers;


namespace Melbenex.Tam.Rlid19
{
    [GeneratedCode("RegistersToCsharp.xsl", "37655")]
    public sealed class GeneralAxisParameters
        : RegisterComposite
    {
        private GeneralAxisParameters shadow;

        private GeneralAxisParameters(
            RegisterComposite parent, GeneralAxisParameters shadow,
            UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags
        )
            : base(
                parent, offset, access, browsableState, name, unit, description, tags
            ) {
            var shadowNeeded = shadow != null;
            this.shadow = shadowNeeded ? shadow : this;


            TamRegister<LogSeverityLevel> logSeverityLevel = shadowNeeded ? shadow.LogSeverityLevel : null;
            this.AddTamRegister(
                logSeverityLevel,
                shadowNeeded,
                access & RegisterAccess.ReadWrite,
                EditorBrowsableState.Always,
                "LogSeverityLevel",
                "-",
                "Select the log severity: How many log entries should be generated"
            );

            TamRegister<Int32> options = shadowNeeded ? shadow.Options : null;
            var options_2 = this.AddTamRegister(
                options,
                shadowNeeded,
                access & RegisterAccess.ReadWrite,
                EditorBrowsableState.Always,
                "Options",
                "-",
                "Debug options. For internal use only!"
            );
            if (options_2 != null) {
                options_2.Converter = new HexRegisterValueConverter(options_2);
            }

            TamRegister<Single> optionFloat0 = shadowNeeded ? shadow.OptionFloat0 : null;
            this.AddTamRegister(
                optionFloat0,
                shadowNeeded,
                access & RegisterAccess.ReadWrite,
                EditorBrowsableState.Always,
                "OptionFloat0",
                "-",
                "float variable 0 for internal use"
            );

            TamRegister<Single> pad = shadowNeeded ? shadow.Pad : null;
            var pad_2 = this.AddTamRegister(
                pad,
                shadowNeeded,
                access & RegisterAccess.None,
                EditorBrowsableState.Always,
                "Pad",
                "-",
                "pad"
            );

        }

        internal static GeneralAxisParameters CreateGeneralAxisParameters(
            RegisterComposite parent, GeneralAxisParameters shadow, bool needsShadow,
            UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags
        ) {
            if (shadow == null & needsShadow) {
                shadow = new GeneralAxisParameters(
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
            return new GeneralAxisParameters(
                parent, shadow, offset, access,
                browsableState, name, unit, description, tags
            );
        }

        /// <summary>
        /// Select the log severity: How many log entries should be generated
        /// </summary>
        [Browsable(false)]
        [Description("Select the log severity: How many log entries should be generated")]
        public TamRegister<LogSeverityLevel> LogSeverityLevel {
            get {
                IRegisterComponent result;
                TryGetNode("LogSeverityLevel", out result);
                return result as TamRegister<LogSeverityLevel>;
            }
        }

        /// <summary>
        /// Debug options. For internal use only!
        /// </summary>
        [Browsable(false)]
        [Description("Debug options. For internal use only!")]
        public TamRegister<Int32> Options {
            get {
                IRegisterComponent result;
                TryGetNode("Options", out result);
                return result as TamRegister<Int32>;
            }
        }

        /// <summary>
        /// float variable 0 for internal use
        /// </summary>
        [Browsable(false)]
        [Description("float variable 0 for internal use")]
        public TamRegister<Single> OptionFloat0 {
            get {
                IRegisterComponent result;
                TryGetNode("OptionFloat0", out result);
                return result as TamRegister<Single>;
            }
        }

        /// <summary>
        /// pad
        /// </summary>
        private TamRegister<Single> Pad {
            get {
                IRegisterComponent result;
                TryGetNode("Pad", out result);
                return result as TamRegister<Single>;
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
