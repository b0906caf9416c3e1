/*
 * Declares two register composites, one for homing parameters and one for current controller
 * parameters. Each lays out its child registers and nested composites in its constructor and
 * exposes them through getters that look a child up by name. Each type is built only through its
 * static Create method. When a shadow is needed and none is given, that method first builds a
 * read-only shadow instance at the requested offset and then places the real instance directly
 * after it. The real instance hands the shadow's child of the same name to every child it adds, so
 * the whole subtree is paired with a shadow subtree. ShadowOffset and IsCommittable both read the
 * shadow field, which points back to the instance itself when there is no separate shadow.
 */
namespace Melbenex.Tam.Rlid19 {
    using System;
    using System.ComponentModel;
    using Melbenex.Tam.Registers;

    /// <summary>
    /// Composite of homing parameters.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
    public sealed class HomingParameter : RegisterComposite {
        
        /// <summary>
        /// Holds the paired shadow instance, or this instance itself when none was given. It is set
        /// once in the constructor and is never null afterwards, so ShadowOffset and IsCommittable
        /// can read it without a check.
        /// </summary>
        private HomingParameter shadow;
        
        /// <summary>
        /// Reached only through CreateHomingParameter. Each child gets the shadow's child of the
        /// same name plus hasShadow as its needs-shadow flag. When this instance is itself a
        /// shadow, every such argument is null and the flag is false, so the shadow subtree is
        /// built without shadows of its own.
        /// </summary>
        private HomingParameter(
                    RegisterComposite parent, 
                    HomingParameter shadow, 
                    uint offset, 
                    RegisterAccess access, 
                    EditorBrowsableState browsableState, 
                    string name, 
                    string unit, 
                    string description, 
                    params RegisterTagAttribute[] tags) : 
                base(parent, offset, access, browsableState, name, unit, description, tags) {

            // hasShadow must be taken from the parameter before the field is set: once assigned,
            // the field is never null and can no longer tell a real instance from a self-shadowed
            // one.
            var hasShadow = shadow != null;
            this.shadow = hasShadow ? shadow : this;
            
            // Masking with ReadWrite keeps only the access bits the composite itself holds. For a
            // shadow, built with only the Read bit, this register is read-only too.
            this.AddTamRegister(
                        hasShadow ? shadow.Method : default(TamRegister<HomingMethod>), 
                        hasShadow, 
                        access & RegisterAccess.ReadWrite, 
                        EditorBrowsableState.Always, 
                        "Method", 
                        "-", 
                        "The homing method selector");
            // Pad is masked to the Read bit whatever the composite's access is, so it never
            // carries the write bit. Its getter is private, and the constructor reads it on the
            // shadow.
            this.AddTamRegister(
                        hasShadow ? shadow.Pad : default(TamRegister<Int32>), 
                        hasShadow, 
                        access & RegisterAccess.Read, 
                        EditorBrowsableState.Always, 
                        "Pad", 
                        "-", 
                        "Use the absolute position from a digital encoder");
            // Nested composites are made by their own factory, which is given this composite as
            // parent. For the real instance, the shadow argument is the shadow's own
            // FirstSearchMove and needsShadow is true. For a shadow, both are null and false.
            // ComponentOffset is read at this moment, after Method and Pad were added, so keep the
            // order of the Add calls when editing.
            this.AddComponent(
                        HomingSearchParameter.CreateHomingSearchParameter(
                                    this, 
                                    hasShadow ? shadow.FirstSearchMove : default(HomingSearchParameter), 
                                    hasShadow, 
                                    this.ComponentOffset, 
                                    access & RegisterAccess.ReadWrite, 
                                    EditorBrowsableState.Always, 
                                    "FirstSearchMove", 
                                    "-", 
                                    "Move 1"));
            // Paired with the shadow's RelocateMove in the same way as FirstSearchMove, and placed
            // from ComponentOffset as read after the first search move was added.
            this.AddComponent(
                        HomingMoveParameter.CreateHomingMoveParameter(
                                    this, 
                                    hasShadow ? shadow.RelocateMove : default(HomingMoveParameter), 
                                    hasShadow, 
                                    this.ComponentOffset, 
                                    access & RegisterAccess.ReadWrite, 
                                    EditorBrowsableState.Always, 
                                    "RelocateMove", 
                                    "-", 
                                    "Move 2"));
            // Shares the HomingSearchParameter type with FirstSearchMove. The two are told apart
            // only by their names, which the getters below must match exactly.
            this.AddComponent(
                        HomingSearchParameter.CreateHomingSearchParameter(
                                    this, 
                                    hasShadow ? shadow.SecondSearchMove : default(HomingSearchParameter), 
                                    hasShadow, 
                                    this.ComponentOffset, 
                                    access & RegisterAccess.ReadWrite, 
                                    EditorBrowsableState.Always, 
                                    "SecondSearchMove", 
                                    "-", 
                                    "Move 3"));
            // Last nested composite; the two registers after it are added once all four moves are
            // in place.
            this.AddComponent(
                        HomingMoveHomeParameter.CreateHomingMoveHomeParameter(
                                    this, 
                                    hasShadow ? shadow.MoveToHomePosition : default(HomingMoveHomeParameter), 
                                    hasShadow, 
                                    this.ComponentOffset, 
                                    access & RegisterAccess.ReadWrite, 
                                    EditorBrowsableState.Always, 
                                    "MoveToHomePosition", 
                                    "-", 
                                    "Move 4"));
            // CurrentLimit and Pad2 are read-only, like Pad, and reachable only through private
            // getters. The constructor still needs those getters so it can pass the shadow's
            // matching register.
            this.AddTamRegister(
                        hasShadow ? shadow.CurrentLimit : default(TamRegister<Single>), 
                        hasShadow, 
                        access & RegisterAccess.Read, 
                        EditorBrowsableState.Always, 
                        "CurrentLimit", 
                        "-", 
                        "Move 4");
            // Pad2 is the last child added, so it follows CurrentLimit in the order of this
            // constructor.
            this.AddTamRegister(
                        hasShadow ? shadow.Pad2 : default(TamRegister<Single>), 
                        hasShadow, 
                        access & RegisterAccess.Read, 
                        EditorBrowsableState.Always, 
                        "Pad2", 
                        "-", 
                        "Move 4");
        }

        /// <summary>
        /// Builds a HomingParameter, optionally preceded by a shadow. If a shadow is passed in, it
        /// is used as given and offset is not moved, whatever needsShadow says. If shadow is null
        /// and needsShadow is false, the result is its own shadow and is not committable.
        /// </summary>
        internal static HomingParameter CreateHomingParameter(
                    RegisterComposite parent, 
                    HomingParameter shadow, 
                    Boolean needsShadow, 
                    uint offset, 
                    RegisterAccess access, 
                    EditorBrowsableState browsableState, 
                    string name, 
                    string unit, 
                    string description, 
                    params RegisterTagAttribute[] tags) {
            if (shadow == null && needsShadow) {
                // The shadow is built with a null shadow of its own, so it references itself and
                // is never committable. Its access keeps only the Read bit of the requested
                // access.
                shadow = new HomingParameter(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                // The real instance starts right after the shadow. Example: called with offset 64
                // and a shadow whose SingleSize is 48, the shadow sits at 64 and the real instance
                // at 112, so the result's ShadowOffset returns 64.
                offset += shadow.SingleSize;
            }
            // Only the real instance is returned. The shadow it may have built here is reached
            // afterwards through the private field, by ShadowOffset and by the children paired in
            // the constructor.
            return new HomingParameter(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        
        /// <summary>
        /// The homing method selector
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("The homing method selector")]
        public TamRegister<HomingMethod> Method {
            // Looks the child up by the name passed to AddTamRegister in the constructor. The
            // boolean from TryGetNode is ignored, and a node of another type becomes null through
            // the as cast.
            get {
                IRegisterComponent value;
                this.TryGetNode("Method", out value);
                return value as TamRegister<HomingMethod>;
            }
        }
        
        /// <summary>
        /// Private, yet the constructor reads it on another instance, which the language allows
        /// because the shadow is also a HomingParameter.
        /// </summary>
        private TamRegister<Int32> Pad {
            get {
                IRegisterComponent value;
                this.TryGetNode("Pad", out value);
                return value as TamRegister<Int32>;
            }
        }
        
        /// <summary>
        /// Move 1
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("Move 1")]
        public HomingSearchParameter FirstSearchMove {
            // The key must equal the name given in the AddComponent call. The compiler cannot
            // catch a mismatch between the two strings.
            get {
                IRegisterComponent value;
                this.TryGetNode("FirstSearchMove", out value);
                return value as HomingSearchParameter;
            }
        }
        
        /// <summary>
        /// Move 2
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("Move 2")]
        public HomingMoveParameter RelocateMove {
            // Same lookup pattern; the as cast yields null if the node under this name is not a
            // HomingMoveParameter.
            get {
                IRegisterComponent value;
                this.TryGetNode("RelocateMove", out value);
                return value as HomingMoveParameter;
            }
        }
        
        /// <summary>
        /// Move 3
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("Move 3")]
        public HomingSearchParameter SecondSearchMove {
            // Returns the third move by name, even though its type is the same as
            // FirstSearchMove's.
            get {
                IRegisterComponent value;
                this.TryGetNode("SecondSearchMove", out value);
                return value as HomingSearchParameter;
            }
        }
        
        /// <summary>
        /// Move 4
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("Move 4")]
        public HomingMoveHomeParameter MoveToHomePosition {
            // Same lookup pattern, keyed by the name of the fourth nested composite.
            get {
                IRegisterComponent value;
                this.TryGetNode("MoveToHomePosition", out value);
                return value as HomingMoveHomeParameter;
            }
        }
        
        /// <summary>
        /// Private so it stays out of the public surface; the constructor still reads it on the
        /// shadow.
        /// </summary>
        private TamRegister<Single> CurrentLimit {
            get {
                IRegisterComponent value;
                this.TryGetNode("CurrentLimit", out value);
                return value as TamRegister<Single>;
            }
        }
        
        /// <summary>
        /// Same as CurrentLimit: private, read-only, used only for shadow pairing in the
        /// constructor.
        /// </summary>
        private TamRegister<Single> Pad2 {
            get {
                IRegisterComponent value;
                this.TryGetNode("Pad2", out value);
                return value as TamRegister<Single>;
            }
        }
        
        /// <summary>
        /// Returns the shadow's offset, read through the IRegisterComponent interface. With no
        /// separate shadow the field points to this instance, so its own Offset comes back.
        /// </summary>
        public override UInt32 ShadowOffset {
            get {
                IRegisterComponent s = this.shadow;
                return s.Offset;
            }
        }
		
		/// <summary>
		/// Compares references: true only for an instance built with a distinct shadow. A shadow,
		/// or an instance made without one, points to itself and returns false.
		/// </summary>
		public override Boolean IsCommittable {
			get { return this != this.shadow; }
		}
    }

    /// <summary>
    /// Composite of current controller parameters.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
    public sealed class CurrentControllerParameter : RegisterComposite {
        
        /// <summary>
        /// Same role as in HomingParameter: the paired shadow, or this instance when there is none,
        /// never null after the constructor.
        /// </summary>
        private CurrentControllerParameter shadow;
        
        /// <summary>
        /// Reached only through CreateCurrentControllerParameter. Children are added in a fixed
        /// order, each paired with the shadow's child of the same name. A shadow instance passes
        /// null and false, so it gets no shadows below it.
        /// </summary>
        private CurrentControllerParameter(
                    RegisterComposite parent, 
                    CurrentControllerParameter shadow, 
                    uint offset, 
                    RegisterAccess access, 
                    EditorBrowsableState browsableState, 
                    string name, 
                    string unit, 
                    string description, 
                    params RegisterTagAttribute[] tags) : 
                base(parent, offset, access, browsableState, name, unit, description, tags) {

            // Read from the parameter before the field is assigned, for the same reason as in
            // HomingParameter.
            var hasShadow = shadow != null;
            this.shadow = hasShadow ? shadow : this;
            
            // The register type is an enum-typed TamRegister, masked to the composite's read and
            // write bits like the other plain registers.
            this.AddTamRegister(
                        hasShadow ? shadow.PwmFrequency : default(TamRegister<PwmFrequencyType>), 
                        hasShadow, 
                        access & RegisterAccess.ReadWrite, 
                        EditorBrowsableState.Always, 
                        "PwmFrequency", 
                        "-", 
                        "Specifies the PWM Frequency");
            // Carries two tags, one for each of the D and Q channels, since this single register
            // serves both.
            this.AddTamRegister(
                        hasShadow ? shadow.Kr : default(TamRegister<Single>), 
                        hasShadow, 
                        access & RegisterAccess.ReadWrite, 
                        EditorBrowsableState.Always, 
                        "Kr", 
                        "V/A", 
                        "Gain of the current PI controller channel D and Q", 
                        new RegisterTagAttribute("AxisParameters.CurrentControllerKrD"), 
                        new RegisterTagAttribute("AxisParameters.CurrentControllerKrQ"));
            this.AddTamRegister(
                        hasShadow ? shadow.Tn : default(TamRegister<Single>), 
                        hasShadow, 
                        access & RegisterAccess.ReadWrite, 
                        EditorBrowsableState.Always, 
                        "Tn", 
                        "s", 
                        "Integrator time constant of current PI controller channel D and Q", 
                        new RegisterTagAttribute("AxisParameters.CurrentControllerTnD"), 
                        new RegisterTagAttribute("AxisParameters.CurrentControllerTnQ"));
            // Still added as a child and given both channel tags, even though its getter is marked
            // Obsolete and hidden from the editor. That keeps the node present for lookup and
            // shadow pairing.
            this.AddTamRegister(
                        hasShadow ? shadow.CurrentErrorLimit : default(TamRegister<Single>), 
                        hasShadow, 
                        access & RegisterAccess.ReadWrite, 
                        EditorBrowsableState.Always, 
                        "CurrentErrorLimit", 
                        "A", 
                        "Error Limit (desiredCurrent-actualCurrent) of current PI controller channel D and Q. Not considered by current firmware.", 
                        new RegisterTagAttribute("AxisParameters.CurrentControllerErrorLimitD"), 
                        new RegisterTagAttribute("AxisParameters.CurrentControllerErrorLimitQ"));
            // Has no tags, unlike the gain and time constant above, although its description also
            // names both channels.
            this.AddTamRegister(
                        hasShadow ? shadow.IntegratorOutputLimit : default(TamRegister<Single>), 
                        hasShadow, 
                        access & RegisterAccess.ReadWrite, 
                        EditorBrowsableState.Always, 
                        "IntegratorOutputLimit", 
                        "V", 
                        "Error Limit of integrator output (anti windup) of current PI controller channel D and Q");
            // Read-only and reachable only through a private getter, like the padding registers.
            // The constructor reads that getter on the shadow.
            this.AddTamRegister(
                        hasShadow ? shadow.NonLinearityCompensation : default(TamRegister<Int32>), 
                        hasShadow, 
                        access & RegisterAccess.Read, 
                        EditorBrowsableState.Always, 
                        "NonLinearityCompensation", 
                        "-", 
                        "Make the enclosing struct dividable by 8");
            // Keeps read-write access even though its getter is marked Obsolete and hidden from
            // the editor.
            this.AddTamRegister(
                        hasShadow ? shadow.ModulationMethod : default(TamRegister<VectorModulationType>), 
                        hasShadow, 
                        access & RegisterAccess.ReadWrite, 
                        EditorBrowsableState.Always, 
                        "ModulationMethod", 
                        "-", 
                        "Modulation method for SpaceVectorModulation and PulseWidthModulation. No longer considered by newer firmware");
            this.AddTamRegister(
                        hasShadow ? shadow.R : default(TamRegister<Single>), 
                        hasShadow, 
                        access & RegisterAccess.ReadWrite, 
                        EditorBrowsableState.Always, 
                        "R", 
                        "Ω", 
                        "FeedForward of the resistance");
            this.AddTamRegister(
                        hasShadow ? shadow.L : default(TamRegister<Single>), 
                        hasShadow, 
                        access & RegisterAccess.ReadWrite, 
                        EditorBrowsableState.Always, 
                        "L", 
                        "H", 
                        "FeedForward of the inductance");
            // Tagged SubjectToGearRatio with the value Inverse. The two sensorless velocity
            // registers below carry the same tag with Proportional instead.
            this.AddTamRegister(
                        hasShadow ? shadow.Kt : default(TamRegister<Single>), 
                        hasShadow, 
                        access & RegisterAccess.ReadWrite, 
                        EditorBrowsableState.Always, 
                        "Kt", 
                        "Vs/[L]", 
                        "FeedForward of the motor kt", 
                        new RegisterTagAttribute("SubjectToGearRatio", "Inverse"));
            // Masked to the Read bit whatever the composite's access is, so this padding register
            // never carries the write bit.
            this.AddTamRegister(
                        hasShadow ? shadow.Pad : default(TamRegister<Single>), 
                        hasShadow, 
                        access & RegisterAccess.Read, 
                        EditorBrowsableState.Always, 
                        "Pad", 
                        "V", 
                        "Make the enclosing struct dividable by 8");
            this.AddTamRegister(
                        hasShadow ? shadow.FeedForwardLimit : default(TamRegister<Single>), 
                        hasShadow, 
                        access & RegisterAccess.ReadWrite, 
                        EditorBrowsableState.Always, 
                        "FeedForwardLimit", 
                        "V", 
                        "Limit the feedforward path");
            // The only nested composite here. ComponentOffset is read after the twelve registers
            // above were added, and the four registers below are added after it.
            this.AddComponent(
                        BiquadFilter.CreateBiquadFilter(
                                    this, 
                                    hasShadow ? shadow.FeedForwardFilter : default(BiquadFilter), 
                                    hasShadow, 
                                    this.ComponentOffset, 
                                    access & RegisterAccess.ReadWrite, 
                                    EditorBrowsableState.Always, 
                                    "FeedForwardFilter", 
                                    "-", 
                                    "Biquad filter in the currentController feedForward path"));
            // Tagged Proportional for SubjectToGearRatio, unlike Kt, which is tagged Inverse.
            this.AddTamRegister(
                        hasShadow ? shadow.SensorlessTransitionStartVelocity : default(TamRegister<Single>), 
                        hasShadow, 
                        access & RegisterAccess.ReadWrite, 
                        EditorBrowsableState.Always, 
                        "SensorlessTransitionStartVelocity", 
                        "[L]/s", 
                        "The velocity above which the position is taken from the sensorless controller in sensorless mode. Use zero to remain in synchronous mode. Use encoder type sensorless to enable this feature", 
                        new RegisterTagAttribute("SubjectToGearRatio", "Proportional"));
            this.AddTamRegister(
                        hasShadow ? shadow.SensorlessTransitionEndVelocity : default(TamRegister<Single>), 
                        hasShadow, 
                        access & RegisterAccess.ReadWrite, 
                        EditorBrowsableState.Always, 
                        "SensorlessTransitionEndVelocity", 
                        "[L]/s", 
                        "The velocity at which Id is ramped down to zero in sensorless mode. Use zero to avoid ramping down. Use encoder type sensorless to enable this feature", 
                        new RegisterTagAttribute("SubjectToGearRatio", "Proportional"));
            this.AddTamRegister(
                        hasShadow ? shadow.SensorlessBandpassDamping : default(TamRegister<Single>), 
                        hasShadow, 
                        access & RegisterAccess.ReadWrite, 
                        EditorBrowsableState.Always, 
                        "SensorlessBandpassDamping", 
                        "1", 
                        "Damping of the band pass filter used for the calculation of the sensorless position");
            // Last child added. It carries a single tag, although its description names both the D
            // and Q channels.
            this.AddTamRegister(
                        hasShadow ? shadow.OutputLimit : default(TamRegister<Single>), 
                        hasShadow, 
                        access & RegisterAccess.ReadWrite, 
                        EditorBrowsableState.Always, 
                        "OutputLimit", 
                        "V", 
                        "Limitation of the current controller output channel D and Q", 
                        new RegisterTagAttribute("AxisParameters.CurrentControllerOutputLimit"));
        }

        /// <summary>
        /// Same rules as CreateHomingParameter. A given shadow is used as is. A missing one is
        /// built only when needsShadow is true, and the real instance then starts at offset plus
        /// the shadow's SingleSize.
        /// </summary>
        internal static CurrentControllerParameter CreateCurrentControllerParameter(
                    RegisterComposite parent, 
                    CurrentControllerParameter shadow, 
                    Boolean needsShadow, 
                    uint offset, 
                    RegisterAccess access, 
                    EditorBrowsableState browsableState, 
                    string name, 
                    string unit, 
                    string description, 
                    params RegisterTagAttribute[] tags) {
            if (shadow == null && needsShadow) {
                // The shadow gets a null shadow, so it references itself and is not committable.
                // Its access keeps only the Read bit.
                shadow = new CurrentControllerParameter(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                // The offset moves past the shadow, so the real instance is laid out right after
                // it, and its ShadowOffset returns the original offset.
                offset += shadow.SingleSize;
            }
            // Returns only the real instance; the shadow built above is held in its private field.
            return new CurrentControllerParameter(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }
        
        /// <summary>
        /// Specifies the PWM Frequency
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("Specifies the PWM Frequency")]
        public TamRegister<PwmFrequencyType> PwmFrequency {
            // The key must match the name passed to AddTamRegister. A node of another type becomes
            // null through the as cast.
            get {
                IRegisterComponent value;
                this.TryGetNode("PwmFrequency", out value);
                return value as TamRegister<PwmFrequencyType>;
            }
        }
        
        /// <summary>
        /// Gain of the current PI controller channel D and Q
        /// [V/A]
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("Gain of the current PI controller channel D and Q [V/A]")]
        public TamRegister<Single> Kr {
            // Returns the single register shared by both channels; the channel tags sit on the
            // register, not on this getter.
            get {
                IRegisterComponent value;
                this.TryGetNode("Kr", out value);
                return value as TamRegister<Single>;
            }
        }
        
        /// <summary>
        /// Integrator time constant of current PI controller channel D and Q
        /// [s]
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("Integrator time constant of current PI controller channel D and Q [s]")]
        public TamRegister<Single> Tn {
            // Same lookup pattern; the TryGetNode result is ignored.
            get {
                IRegisterComponent value;
                this.TryGetNode("Tn", out value);
                return value as TamRegister<Single>;
            }
        }
        
        /// <summary>
        /// Error Limit of integrator output (anti windup) of current PI controller channel D and Q
        /// [V]
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("Error Limit of integrator output (anti windup) of current PI controller channel D and Q [V]")]
        public TamRegister<Single> IntegratorOutputLimit {
            // Same lookup pattern, keyed by the name used for the anti-windup register.
            get {
                IRegisterComponent value;
                this.TryGetNode("IntegratorOutputLimit", out value);
                return value as TamRegister<Single>;
            }
        }
        
        /// <summary>
        /// Private, yet read on the shadow instance by the constructor, which the language allows
        /// within the same class.
        /// </summary>
        private TamRegister<Int32> NonLinearityCompensation {
            get {
                IRegisterComponent value;
                this.TryGetNode("NonLinearityCompensation", out value);
                return value as TamRegister<Int32>;
            }
        }
        
        /// <summary>
        /// FeedForward of the resistance
        /// [Ω]
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("FeedForward of the resistance [Ω]")]
        public TamRegister<Single> R {
            // Same lookup pattern; the getter's name and the key string must be kept in step by
            // hand.
            get {
                IRegisterComponent value;
                this.TryGetNode("R", out value);
                return value as TamRegister<Single>;
            }
        }
        
        /// <summary>
        /// FeedForward of the inductance
        /// [H]
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("FeedForward of the inductance [H]")]
        public TamRegister<Single> L {
            // Same lookup pattern, returning the inductance register.
            get {
                IRegisterComponent value;
                this.TryGetNode("L", out value);
                return value as TamRegister<Single>;
            }
        }
        
        /// <summary>
        /// FeedForward of the motor kt
        /// [Vs/[L]]
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("FeedForward of the motor kt [Vs/[L]]")]
        public TamRegister<Single> Kt {
            // Returns the register carrying the Inverse gear-ratio tag.
            get {
                IRegisterComponent value;
                this.TryGetNode("Kt", out value);
                return value as TamRegister<Single>;
            }
        }
        
        /// <summary>
        /// Exists only so the constructor can pair the shadow's padding register; not exposed
        /// publicly.
        /// </summary>
        private TamRegister<Single> Pad {
            get {
                IRegisterComponent value;
                this.TryGetNode("Pad", out value);
                return value as TamRegister<Single>;
            }
        }
        
        /// <summary>
        /// Limit the feedforward path
        /// [V]
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("Limit the feedforward path [V]")]
        public TamRegister<Single> FeedForwardLimit {
            // Same lookup pattern, keyed by FeedForwardLimit.
            get {
                IRegisterComponent value;
                this.TryGetNode("FeedForwardLimit", out value);
                return value as TamRegister<Single>;
            }
        }
        
        /// <summary>
        /// Biquad filter in the currentController feedForward path
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("Biquad filter in the currentController feedForward path")]
        public BiquadFilter FeedForwardFilter {
            // Returns the nested composite; null through the as cast if the node under this name
            // is not a BiquadFilter.
            get {
                IRegisterComponent value;
                this.TryGetNode("FeedForwardFilter", out value);
                return value as BiquadFilter;
            }
        }
        
        /// <summary>
        /// The velocity above which the position is taken from the
        /// sensorless controller in sensorless mode. Use zero to
        /// remain in synchronous mode. Use encoder type sensorless
        /// to enable this feature
        /// [[L]/s]
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("The velocity above which the position is taken from the sensorless controller in sensorless mode. Use zero to remain in synchronous mode. Use encoder type sensorless to enable this feature [[L]/s]")]
        public TamRegister<Single> SensorlessTransitionStartVelocity {
            // Same lookup pattern, returning the first sensorless velocity register.
            get {
                IRegisterComponent value;
                this.TryGetNode("SensorlessTransitionStartVelocity", out value);
                return value as TamRegister<Single>;
            }
        }
        
        /// <summary>
        /// The velocity at which Id is ramped down to zero in sensorless
        /// mode. Use zero to avoid ramping down. Use encoder type
        /// sensorless to enable this feature
        /// [[L]/s]
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("The velocity at which Id is ramped down to zero in sensorless mode. Use zero to avoid ramping down. Use encoder type sensorless to enable this feature [[L]/s]")]
        public TamRegister<Single> SensorlessTransitionEndVelocity {
            // Same lookup pattern, keyed by the end-velocity name.
            get {
                IRegisterComponent value;
                this.TryGetNode("SensorlessTransitionEndVelocity", out value);
                return value as TamRegister<Single>;
            }
        }
        
        /// <summary>
        /// Damping of the band pass filter used for the calculation of
        /// the sensorless position
        /// [1]
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("Damping of the band pass filter used for the calculation of the sensorless position [1]")]
        public TamRegister<Single> SensorlessBandpassDamping {
            // Same lookup pattern, returning the damping register.
            get {
                IRegisterComponent value;
                this.TryGetNode("SensorlessBandpassDamping", out value);
                return value as TamRegister<Single>;
            }
        }
        
        /// <summary>
        /// Limitation of the current controller output channel D and Q
        /// [V]
        /// </summary>
        [BrowsableAttribute(false)]
        [DescriptionAttribute("Limitation of the current controller output channel D and Q [V]")]
        public TamRegister<Single> OutputLimit {
            // Same lookup pattern for the last child added in the constructor.
            get {
                IRegisterComponent value;
                this.TryGetNode("OutputLimit", out value);
                return value as TamRegister<Single>;
            }
        }
        
        /// <summary>
        /// Error Limit (desiredCurrent-actualCurrent) of current PI controller channel D and Q. Not considered by current firmware.
        /// [A]
        /// </summary>
        [ObsoleteAttribute("Not currently considered by the firmware.")]
        [BrowsableAttribute(false)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [DescriptionAttribute("Error Limit (desiredCurrent-actualCurrent) of current PI controller channel D and Q. Not considered by current firmware [A]")]
        public TamRegister<Single> CurrentErrorLimit {
            // Still returns the live register even though the getter is marked Obsolete and hidden
            // from the editor.
            get {
                IRegisterComponent value;
                this.TryGetNode("CurrentErrorLimit", out value);
                return value as TamRegister<Single>;
            }
        }
        
        /// <summary>
        /// Modulation method for SpaceVectorModulation and PulseWidthModulation. No longer considered by newer firmware
        /// </summary>
        [ObsoleteAttribute("No longer considered by newer firmware.")]
        [BrowsableAttribute(false)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [DescriptionAttribute("Modulation method for SpaceVectorModulation and PulseWidthModulation. No longer considered by newer firmware")]
        public TamRegister<VectorModulationType> ModulationMethod {
            // Same as CurrentErrorLimit: obsolete and hidden, but the node it looks up is still
            // created by the constructor.
            get {
                IRegisterComponent value;
                this.TryGetNode("ModulationMethod", out value);
                return value as TamRegister<VectorModulationType>;
            }
        }
        
        /// <summary>
        /// Returns the shadow's offset, or this instance's own offset when the field points to
        /// itself.
        /// </summary>
        public override UInt32 ShadowOffset {
            get {
                IRegisterComponent s = this.shadow;
                return s.Offset;
            }
        }
		
		/// <summary>
		/// False for a shadow and for an instance made without one, since both reference
		/// themselves; true only when a distinct shadow was paired.
		/// </summary>
		public override Boolean IsCommittable {
			get { return this != this.shadow; }
		}
    }
}
