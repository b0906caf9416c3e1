namespace Melbenex.Tam.Rlid19
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using Registers;

    /// <summary>
    /// Contains the motor positions and velocities sent to the safety module.
    /// </summary>
    [GeneratedCode("RegistersToCsharp.xsl", "41676")]
    public sealed class FunctionalSafetySignals : RegisterComposite
    {
        FunctionalSafetySignals shadow;

        FunctionalSafetySignals(RegisterComposite parent, FunctionalSafetySignals shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            : base(parent, offset, access, browsableState, name, unit, description, tags)
        {
            IsRecord = true;
            var needsShadow = !(shadow is null);
            this.shadow = needsShadow ? shadow : this;
            var subRegisterAccess = access & RegisterAccess.Read;

            {
                var component = LogicInputsBits.CreateLogicInputsBits(this, needsShadow ? shadow.LogicInputs : null, needsShadow, ComponentOffset, subRegisterAccess, EditorBrowsableState.Always, "LogicInputs", "", "Safety logic inputs bits");
                AddComponent(component);
                if (!(component is null))
                    component.Converter = new LogicInputsConverter(component);
            }

            {
                var component = SafetyOutputsBits.CreateSafetyOutputsBits(this, needsShadow ? shadow.Outputs : null, needsShadow, ComponentOffset, subRegisterAccess, EditorBrowsableState.Always, "Outputs", "", "Safety safe and status outputs states");
                AddComponent(component);
                if (!(component is null))
                    component.Converter = new SafetyOutputsConverter(component);
            }

            {
                var component = SafeFunctionBits.CreateSafeFunctionBits(this, needsShadow ? shadow.SafeFunRunningState : null, needsShadow, ComponentOffset, subRegisterAccess, EditorBrowsableState.Always, "SafeFunRunningState", "", "Safety safe functions running state bits");
                AddComponent(component);
                if (!(component is null))
                    component.Converter = new SafeFunctionsConverter(component);
            }

            {
                var component = SafeFunctionBits.CreateSafeFunctionBits(this, needsShadow ? shadow.SafeFunSafeActionState : null, needsShadow, ComponentOffset, subRegisterAccess, EditorBrowsableState.Always, "SafeFunSafeActionState", "", "Safety safe functions safe action state bits");
                AddComponent(component);
                if (!(component is null))
                    component.Converter = new SafeFunctionsConverter(component);
            }

            {
                var component = SafeFunctionBits.CreateSafeFunctionBits(this, needsShadow ? shadow.SafeFunErrorActionState : null, needsShadow, ComponentOffset, subRegisterAccess, EditorBrowsableState.Always, "SafeFunErrorActionState", "", "Safety safe functions error action state bits");
                AddComponent(component);
                if (!(component is null))
                    component.Converter = new SafeFunctionsConverter(component);
            }

            AddTamReadonlyRegister<float>(needsShadow ? shadow.PhaseCurrentU_Axis01 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PhaseCurrentU_Axis01", "A", "Phase current U A:Axis0 B:Axis1 measured within safety monitor");
            AddTamReadonlyRegister<float>(needsShadow ? shadow.PhaseCurrentV_Axis01 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PhaseCurrentV_Axis01", "A", "Phase current V A:Axis0 B:Axis1 measured within safety monitor");
            AddTamReadonlyRegister<float>(needsShadow ? shadow.PhaseCurrentW_Axis01 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PhaseCurrentW_Axis01", "A", "Phase current W A:Axis0 B:Axis1 measured within safety monitor");
            AddTamReadonlyRegister<int>(needsShadow ? shadow.PositionStdAxis0 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PositionStdAxis0", "inc", "Position Encoder Std Axis0 measured within safety monitor");
            AddTamReadonlyRegister<int>(needsShadow ? shadow.VelocityStdAxis0 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "VelocityStdAxis0", "inc/s", "Velocity Encoder Std Axis0 measured within safety monitor");
            AddTamReadonlyRegister<int>(needsShadow ? shadow.PositionStd2Axis0 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PositionStd2Axis0", "inc", "Position Encoder Std 2 Axis0 measured within safety monitor");
            AddTamReadonlyRegister<int>(needsShadow ? shadow.VelocityStd2Axis0 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "VelocityStd2Axis0", "inc/s", "Velocity Encoder Std 2 Axis0 measured within safety monitor");
            AddTamReadonlyRegister<int>(needsShadow ? shadow.PositionStdAxis1 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PositionStdAxis1", "inc", "Position Encoder Std Axis1 measured within safety monitor");
            AddTamReadonlyRegister<int>(needsShadow ? shadow.VelocityStdAxis1 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "VelocityStdAxis1", "inc/s", "Velocity Encoder Std Axis1 measured within safety monitor");
            AddTamReadonlyRegister<int>(needsShadow ? shadow.PositionStd2Axis1 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PositionStd2Axis1", "inc", "Position Encoder Std 2 Axis1 measured within safety monitor");
            AddTamReadonlyRegister<int>(needsShadow ? shadow.VelocityStd2Axis1 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "VelocityStd2Axis1", "inc/s", "Velocity Encoder Std 2 Axis1 measured within safety monitor");

            {
                var register = AddTamReadonlyRegister<int>(needsShadow ? shadow.Pad17 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Never, "Pad17", "1", "Placeholder for a additional safety module signal");
            }


            {
                var register = AddTamReadonlyRegister<int>(needsShadow ? shadow.Pad18 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Never, "Pad18", "1", "Placeholder for a additional safety module signal");
            }


            {
                var register = AddTamReadonlyRegister<int>(needsShadow ? shadow.Pad19 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Never, "Pad19", "1", "Placeholder for a additional safety module signal");
            }


            {
                var register = AddTamReadonlyRegister<int>(needsShadow ? shadow.Pad20 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Never, "Pad20", "1", "Placeholder for a additional safety module signal");
            }

        }

        /// <summary>
        /// Creates a new FunctionalSafetySignals.
        /// </summary>
        internal static FunctionalSafetySignals CreateFunctionalSafetySignals(RegisterComposite parent, FunctionalSafetySignals shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
        {
            // determine shadow
            if (shadow is null && needsShadow)
            {
                shadow = new FunctionalSafetySignals(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }

            // create register
            return new FunctionalSafetySignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }


        /// <summary>
        /// Gets Safety logic inputs bits.
        /// </summary>
        [Browsable(false)]
        [Description("Safety logic inputs bits [] You can retrieve the value of the whole bit field or individual bits.")]
        public LogicInputsBits LogicInputs
        {
            [SuppressMessage("Globalization", "CA1303:Do not pass literals as localized parameters", Justification = "property name is not localized")]
            get
            {
                this.TryGetNode("LogicInputs", out var component);
                return component as LogicInputsBits;
            }
        }

        /// <summary>
        /// Gets Safety safe and status outputs states.
        /// </summary>
        [Browsable(false)]
        [Description("Safety safe and status outputs states [] You can retrieve the value of the whole bit field or individual bits.")]
        public SafetyOutputsBits Outputs
        {
            [SuppressMessage("Globalization", "CA1303:Do not pass literals as localized parameters", Justification = "property name is not localized")]
            get
            {
                this.TryGetNode("Outputs", out var component);
                return component as SafetyOutputsBits;
            }
        }

        /// <summary>
        /// Gets Safety safe functions running state bits.
        /// </summary>
        [Browsable(false)]
        [Description("Safety safe functions running state bits [] You can retrieve the value of the whole bit field or individual bits.")]
        public SafeFunctionBits SafeFunRunningState
        {
            [SuppressMessage("Globalization", "CA1303:Do not pass literals as localized parameters", Justification = "property name is not localized")]
            get
            {
                this.TryGetNode("SafeFunRunningState", out var component);
                return component as SafeFunctionBits;
            }
        }

        /// <summary>
        /// Gets Safety safe functions safe action state bits.
        /// </summary>
        [Browsable(false)]
        [Description("Safety safe functions safe action state bits [] You can retrieve the value of the whole bit field or individual bits.")]
        public SafeFunctionBits SafeFunSafeActionState
        {
            [SuppressMessage("Globalization", "CA1303:Do not pass literals as localized parameters", Justification = "property name is not localized")]
            get
            {
                this.TryGetNode("SafeFunSafeActionState", out var component);
                return component as SafeFunctionBits;
            }
        }

        /// <summary>
        /// Gets Safety safe functions error action state bits.
        /// </summary>
        [Browsable(false)]
        [Description("Safety safe functions error action state bits [] You can retrieve the value of the whole bit field or individual bits.")]
        public SafeFunctionBits SafeFunErrorActionState
        {
            [SuppressMessage("Globalization", "CA1303:Do not pass literals as localized parameters", Justification = "property name is not localized")]
            get
            {
                this.TryGetNode("SafeFunErrorActionState", out var component);
                return component as SafeFunctionBits;
            }
        }

        /// <summary>
        /// Gets Phase current U A:Axis0 B:Axis1 measured within safety monitor.
        /// </summary>
        [Browsable(false)]
        [Description("Phase current U A:Axis0 B:Axis1 measured within safety monitor [A]")]
        public ITamReadonlyRegister<float> PhaseCurrentU_Axis01
        {
            [SuppressMessage("Globalization", "CA1303:Do not pass literals as localized parameters", Justification = "property name is not localized")]
            get
            {
                this.TryGetNode("PhaseCurrentU_Axis01", out var component);
                return component as ITamReadonlyRegister<float>;
            }
        }

        /// <summary>
        /// Gets Phase current V A:Axis0 B:Axis1 measured within safety monitor.
        /// </summary>
        [Browsable(false)]
        [Description("Phase current V A:Axis0 B:Axis1 measured within safety monitor [A]")]
        public ITamReadonlyRegister<float> PhaseCurrentV_Axis01
        {
            [SuppressMessage("Globalization", "CA1303:Do not pass literals as localized parameters", Justification = "property name is not localized")]
            get
            {
                this.TryGetNode("PhaseCurrentV_Axis01", out var component);
                return component as ITamReadonlyRegister<float>;
            }
        }

        /// <summary>
        /// Gets Phase current W A:Axis0 B:Axis1 measured within safety monitor.
        /// </summary>
        [Browsable(false)]
        [Description("Phase current W A:Axis0 B:Axis1 measured within safety monitor [A]")]
        public ITamReadonlyRegister<float> PhaseCurrentW_Axis01
        {
            [SuppressMessage("Globalization", "CA1303:Do not pass literals as localized parameters", Justification = "property name is not localized")]
            get
            {
                this.TryGetNode("PhaseCurrentW_Axis01", out var component);
                return component as ITamReadonlyRegister<float>;
            }
        }

        /// <summary>
        /// Gets Position Encoder Std Axis0 measured within safety monitor.
        /// </summary>
        [Browsable(false)]
        [Description("Position Encoder Std Axis0 measured within safety monitor [inc]")]
        public ITamReadonlyRegister<int> PositionStdAxis0
        {
            [SuppressMessage("Globalization", "CA1303:Do not pass literals as localized parameters", Justification = "property name is not localized")]
            get
            {
                this.TryGetNode("PositionStdAxis0", out var component);
                return component as ITamReadonlyRegister<int>;
            }
        }

        /// <summary>
        /// Gets Velocity Encoder Std Axis0 measured within safety monitor.
        /// </summary>
        [Browsable(false)]
        [Description("Velocity Encoder Std Axis0 measured within safety monitor [inc/s]")]
        public ITamReadonlyRegister<int> VelocityStdAxis0
        {
            [SuppressMessage("Globalization", "CA1303:Do not pass literals as localized parameters", Justification = "property name is not localized")]
            get
            {
                this.TryGetNode("VelocityStdAxis0", out var component);
                return component as ITamReadonlyRegister<int>;
            }
        }

        /// <summary>
        /// Gets Position Encoder Std 2 Axis0 measured within safety monitor.
        /// </summary>
        [Browsable(false)]
        [Description("Position Encoder Std 2 Axis0 measured within safety monitor [inc]")]
        public ITamReadonlyRegister<int> PositionStd2Axis0
        {
            [SuppressMessage("Globalization", "CA1303:Do not pass literals as localized parameters", Justification = "property name is not localized")]
            get
            {
                this.TryGetNode("PositionStd2Axis0", out var component);
                return component as ITamReadonlyRegister<int>;
            }
        }

        /// <summary>
        /// Gets Velocity Encoder Std 2 Axis0 measured within safety monitor.
        /// </summary>
        [Browsable(false)]
        [Description("Velocity Encoder Std 2 Axis0 measured within safety monitor [inc/s]")]
        public ITamReadonlyRegister<int> VelocityStd2Axis0
        {
            [SuppressMessage("Globalization", "CA1303:Do not pass literals as localized parameters", Justification = "property name is not localized")]
            get
            {
                this.TryGetNode("VelocityStd2Axis0", out var component);
                return component as ITamReadonlyRegister<int>;
            }
        }

        /// <summary>
        /// Gets Position Encoder Std Axis1 measured within safety monitor.
        /// </summary>
        [Browsable(false)]
        [Description("Position Encoder Std Axis1 measured within safety monitor [inc]")]
        public ITamReadonlyRegister<int> PositionStdAxis1
        {
            [SuppressMessage("Globalization", "CA1303:Do not pass literals as localized parameters", Justification = "property name is not localized")]
            get
            {
                this.TryGetNode("PositionStdAxis1", out var component);
                return component as ITamReadonlyRegister<int>;
            }
        }

        /// <summary>
        /// Gets Velocity Encoder Std Axis1 measured within safety monitor.
        /// </summary>
        [Browsable(false)]
        [Description("Velocity Encoder Std Axis1 measured within safety monitor [inc/s]")]
        public ITamReadonlyRegister<int> VelocityStdAxis1
        {
            [SuppressMessage("Globalization", "CA1303:Do not pass literals as localized parameters", Justification = "property name is not localized")]
            get
            {
                this.TryGetNode("VelocityStdAxis1", out var component);
                return component as ITamReadonlyRegister<int>;
            }
        }

        /// <summary>
        /// Gets Position Encoder Std 2 Axis1 measured within safety monitor.
        /// </summary>
        [Browsable(false)]
        [Description("Position Encoder Std 2 Axis1 measured within safety monitor [inc]")]
        public ITamReadonlyRegister<int> PositionStd2Axis1
        {
            [SuppressMessage("Globalization", "CA1303:Do not pass literals as localized parameters", Justification = "property name is not localized")]
            get
            {
                this.TryGetNode("PositionStd2Axis1", out var component);
                return component as ITamReadonlyRegister<int>;
            }
        }

        /// <summary>
        /// Gets Velocity Encoder Std 2 Axis1 measured within safety monitor.
        /// </summary>
        [Browsable(false)]
        [Description("Velocity Encoder Std 2 Axis1 measured within safety monitor [inc/s]")]
        public ITamReadonlyRegister<int> VelocityStd2Axis1
        {
            [SuppressMessage("Globalization", "CA1303:Do not pass literals as localized parameters", Justification = "property name is not localized")]
            get
            {
                this.TryGetNode("VelocityStd2Axis1", out var component);
                return component as ITamReadonlyRegister<int>;
            }
        }

        /// <summary>
        /// Gets Placeholder for a additional safety module signal.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Description("Placeholder for a additional safety module signal [1]")]
        public ITamReadonlyRegister<int> Pad17
        {
            [SuppressMessage("Globalization", "CA1303:Do not pass literals as localized parameters", Justification = "property name is not localized")]
            get
            {
                this.TryGetNode("Pad17", out var component);
                return component as ITamReadonlyRegister<int>;
            }
        }

        /// <summary>
        /// Gets Placeholder for a additional safety module signal.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Description("Placeholder for a additional safety module signal [1]")]
        public ITamReadonlyRegister<int> Pad18
        {
            [SuppressMessage("Globalization", "CA1303:Do not pass literals as localized parameters", Justification = "property name is not localized")]
            get
            {
                this.TryGetNode("Pad18", out var component);
                return component as ITamReadonlyRegister<int>;
            }
        }

        /// <summary>
        /// Gets Placeholder for a additional safety module signal.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Description("Placeholder for a additional safety module signal [1]")]
        public ITamReadonlyRegister<int> Pad19
        {
            [SuppressMessage("Globalization", "CA1303:Do not pass literals as localized parameters", Justification = "property name is not localized")]
            get
            {
                this.TryGetNode("Pad19", out var component);
                return component as ITamReadonlyRegister<int>;
            }
        }

        /// <summary>
        /// Gets Placeholder for a additional safety module signal.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Description("Placeholder for a additional safety module signal [1]")]
        public ITamReadonlyRegister<int> Pad20
        {
            [SuppressMessage("Globalization", "CA1303:Do not pass literals as localized parameters", Justification = "property name is not localized")]
            get
            {
                this.TryGetNode("Pad20", out var component);
                return component as ITamReadonlyRegister<int>;
            }
        }

        /// <inheritdoc/>
        public override uint ShadowOffset
        {
            get
            {
                IRegisterComponent shadow = this.shadow;
                return shadow.Offset;
            }
        }

        /// <inheritdoc/>
        public override bool IsCommittable => this != shadow;
    }
}
