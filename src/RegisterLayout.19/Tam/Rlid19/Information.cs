using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Linq;
using Melbenex.Tam.Registers;


namespace Melbenex.Tam.Rlid19
{
    [GeneratedCode("RegistersToCsharp.xsl", "37655")]
    public sealed class Information
        : RegisterComposite
    {
        private Information shadow;

        private Information(
            RegisterComposite parent, Information shadow,
            UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags
        )
            : base(
                parent, offset, access, browsableState, name, unit, description, tags
            ) {
            var shadowNeeded = shadow != null;
            this.shadow = shadowNeeded ? shadow : this;


            TamArray<Int32> axisName = shadowNeeded ? shadow.AxisName : null;
            var axisName_2 = this.AddTamArray(
axisName,
            shadowNeeded,
                4,
                access & RegisterAccess.ReadWrite,
                EditorBrowsableState.Always,
                "AxisName",
                "-",
                "The name of this axis"
            );
            if (axisName_2 != null) {
                axisName_2.Converter = new Utf8StringRegisterValueConverter(axisName_2);
                axisName_2.ElementConverterFactory = (element) => new HexRegisterValueConverter(element);
            }

            TamRegister<Int32> pad1 = shadowNeeded ? shadow.Pad1 : null;
            var pad1_2 = this.AddTamRegister(
                pad1,
                shadowNeeded,
                access & RegisterAccess.None,
                EditorBrowsableState.Always,
                "Pad1",
                "-",
                "The unit of the encoder at the load side"
            );

            TamRegister<Int32> pad2 = shadowNeeded ? shadow.Pad2 : null;
            var pad2_2 = this.AddTamRegister(
                pad2,
                shadowNeeded,
                access & RegisterAccess.None,
                EditorBrowsableState.Always,
                "Pad2",
                "-",
                "Make the enclosing struct dividable by 8"
            );

            TamArray<Int32> motorName = shadowNeeded ? shadow.MotorName : null;
            var motorName_2 = this.AddTamArray(
motorName,
            shadowNeeded,
                4,
                access & RegisterAccess.ReadWrite,
                EditorBrowsableState.Always,
                "MotorName",
                "-",
                "The name of the motor"
            );
            if (motorName_2 != null) {
                motorName_2.Converter = new Utf8StringRegisterValueConverter(motorName_2);
                motorName_2.ElementConverterFactory = (element) => new HexRegisterValueConverter(element);
            }

            TamRegister<Int32> polePairs = shadowNeeded ? shadow.PolePairs : null;
            this.AddTamRegister(
                polePairs,
                shadowNeeded,
                access & RegisterAccess.ReadWrite,
                EditorBrowsableState.Always,
                "PolePairs",
                "1",
                ""
            );

            TamRegister<Single> resistance = shadowNeeded ? shadow.Resistance : null;
            this.AddTamRegister(
                resistance,
                shadowNeeded,
                access & RegisterAccess.ReadWrite,
                EditorBrowsableState.Always,
                "Resistance",
                "Ω 1-1",
                "The resistance measured between two phases"
            );

            TamRegister<Single> inductance = shadowNeeded ? shadow.Inductance : null;
            this.AddTamRegister(
                inductance,
                shadowNeeded,
                access & RegisterAccess.ReadWrite,
                EditorBrowsableState.Always,
                "Inductance",
                "H 1-1",
                "The inductance measured between two phases"
            );

            TamRegister<Single> voltageConstant = shadowNeeded ? shadow.VoltageConstant : null;
            this.AddTamRegister(
                voltageConstant,
                shadowNeeded,
                access & RegisterAccess.ReadWrite,
                EditorBrowsableState.Always,
                "VoltageConstant",
                "V 1-1 rms per m/s or per rpm",
                ""
            );

            TamRegister<Single> forceConstant = shadowNeeded ? shadow.ForceConstant : null;
            this.AddTamRegister(
                forceConstant,
                shadowNeeded,
                access & RegisterAccess.ReadWrite,
                EditorBrowsableState.Always,
                "ForceConstant",
                "N per A rms or Nm per Arms",
                ""
            );

            TamRegister<Single> velocityMax = shadowNeeded ? shadow.VelocityMax : null;
            this.AddTamRegister(
                velocityMax,
                shadowNeeded,
                access & RegisterAccess.ReadWrite,
                EditorBrowsableState.Always,
                "VelocityMax",
                "m/s or rpm",
                "The maximum velocity"
            );

            TamRegister<Single> continuousCurrent = shadowNeeded ? shadow.ContinuousCurrent : null;
            this.AddTamRegister(
                continuousCurrent,
                shadowNeeded,
                access & RegisterAccess.ReadWrite,
                EditorBrowsableState.Always,
                "ContinuousCurrent",
                "A",
                "The nominal current"
            );

            TamRegister<Single> maximumCurrent = shadowNeeded ? shadow.MaximumCurrent : null;
            this.AddTamRegister(
                maximumCurrent,
                shadowNeeded,
                access & RegisterAccess.ReadWrite,
                EditorBrowsableState.Always,
                "MaximumCurrent",
                "A",
                ""
            );

            var encoders = shadowNeeded ? shadow.Encoders : null;
            this.AddComponent(
                InformationEncoderArray.CreateInformationEncoderArray(this,
encoders,
shadowNeeded,
                    this.ComponentOffset,
                    2,
                    access & RegisterAccess.ReadWrite,
                    EditorBrowsableState.Always,
                    "Encoders",
                    "-",
                    "The name of the encoder"
                )
            );

            TamRegister<Single> pad3 = shadowNeeded ? shadow.Pad3 : null;
            var pad3_2 = this.AddTamRegister(
                pad3,
                shadowNeeded,
                access & RegisterAccess.None,
                EditorBrowsableState.Always,
                "Pad3",
                "-",
                ""
            );

            TamRegister<Single> pad4 = shadowNeeded ? shadow.Pad4 : null;
            var pad4_2 = this.AddTamRegister(
                pad4,
                shadowNeeded,
                access & RegisterAccess.None,
                EditorBrowsableState.Always,
                "Pad4",
                "-",
                ""
            );

        }

        internal static Information CreateInformation(
            RegisterComposite parent, Information shadow, bool needsShadow,
            UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags
        ) {
            if (shadow == null & needsShadow) {
                shadow = new Information(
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
            return new Information(
                parent, shadow, offset, access,
                browsableState, name, unit, description, tags
            );
        }

        /// <summary>
        /// The name of this axis
        /// </summary>
        [Browsable(false)]
        [Description("The name of this axis")]
        public TamArray<Int32> AxisName {
            get {
                IRegisterComponent result;
                TryGetNode("AxisName", out result);
                return result as TamArray<Int32>;
            }
        }

        /// <summary>
        /// The unit of the encoder at the load side
        /// </summary>
        private TamRegister<Int32> Pad1 {
            get {
                IRegisterComponent result;
                TryGetNode("Pad1", out result);
                return result as TamRegister<Int32>;
            }
        }

        /// <summary>
        /// Make the enclosing struct dividable by 8
        /// </summary>
        private TamRegister<Int32> Pad2 {
            get {
                IRegisterComponent result;
                TryGetNode("Pad2", out result);
                return result as TamRegister<Int32>;
            }
        }

        /// <summary>
        /// The name of the motor
        /// </summary>
        [Browsable(false)]
        [Description("The name of the motor")]
        public TamArray<Int32> MotorName {
            get {
                IRegisterComponent result;
                TryGetNode("MotorName", out result);
                return result as TamArray<Int32>;
            }
        }

        [Browsable(false)]
        [Description(" [1]")]
        public TamRegister<Int32> PolePairs {
            get {
                IRegisterComponent result;
                TryGetNode("PolePairs", out result);
                return result as TamRegister<Int32>;
            }
        }

        /// <summary>
        /// The resistance measured between two phases
        /// </summary>
        [Browsable(false)]
        [Description("The resistance measured between two phases [Ω 1-1]")]
        public TamRegister<Single> Resistance {
            get {
                IRegisterComponent result;
                TryGetNode("Resistance", out result);
                return result as TamRegister<Single>;
            }
        }

        /// <summary>
        /// The inductance measured between two phases
        /// </summary>
        [Browsable(false)]
        [Description("The inductance measured between two phases [H 1-1]")]
        public TamRegister<Single> Inductance {
            get {
                IRegisterComponent result;
                TryGetNode("Inductance", out result);
                return result as TamRegister<Single>;
            }
        }

        [Browsable(false)]
        [Description(" [V 1-1 rms per m/s or per rpm]")]
        public TamRegister<Single> VoltageConstant {
            get {
                IRegisterComponent result;
                TryGetNode("VoltageConstant", out result);
                return result as TamRegister<Single>;
            }
        }

        [Browsable(false)]
        [Description(" [N per A rms or Nm per Arms]")]
        public TamRegister<Single> ForceConstant {
            get {
                IRegisterComponent result;
                TryGetNode("ForceConstant", out result);
                return result as TamRegister<Single>;
            }
        }

        /// <summary>
        /// The maximum velocity
        /// </summary>
        [Browsable(false)]
        [Description("The maximum velocity [m/s or rpm]")]
        public TamRegister<Single> VelocityMax {
            get {
                IRegisterComponent result;
                TryGetNode("VelocityMax", out result);
                return result as TamRegister<Single>;
            }
        }

        /// <summary>
        /// The nominal current
        /// </summary>
        [Browsable(false)]
        [Description("The nominal current [A]")]
        public TamRegister<Single> ContinuousCurrent {
            get {
                IRegisterComponent result;
                TryGetNode("ContinuousCurrent", out result);
                return result as TamRegister<Single>;
            }
        }

        [Browsable(false)]
        [Description(" [A]")]
        public TamRegister<Single> MaximumCurrent {
            get {
                IRegisterComponent result;
                TryGetNode("MaximumCurrent", out result);
                return result as TamRegister<Single>;
            }
        }

        /// <summary>
        /// The name of the encoder
        /// </summary>
        [Browsable(false)]
        [Description("The name of the encoder")]
        public InformationEncoderArray Encoders {
            get {
                IRegisterComponent result;
                TryGetNode("Encoders", out result);
                return result as InformationEncoderArray;
            }
        }

        private TamRegister<Single> Pad3 {
            get {
                IRegisterComponent result;
                TryGetNode("Pad3", out result);
                return result as TamRegister<Single>;
            }
        }

        private TamRegister<Single> Pad4 {
            get {
                IRegisterComponent result;
                TryGetNode("Pad4", out result);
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
