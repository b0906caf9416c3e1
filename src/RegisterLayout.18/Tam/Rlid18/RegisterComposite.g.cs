namespace Melbenex.Tam.Rlid18
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using Melbenex.Tam;
    using Melbenex.Tam.Registers;
    using Melbenex.Tam.Registers.Esi;

    [GeneratedCode("RegistersToCsharp.xsl", "37655")]
    public sealed class Encoders : RegisterComposite
    {
        /// <summary>
        /// Reference to the shadow object.
        /// </summary>
        private Encoders shadow;

        private Encoders(RegisterComposite parent, Encoders shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            : base(parent, offset, access, browsableState, name, unit, description, tags)
        {
            var needsShadow = shadow != null;
            this.shadow = needsShadow ? shadow : this;
            var childEnc1 = Encoder.CreateEncoder(this, needsShadow ? shadow.Enc1 : null, needsShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Enc1", "-", "Analog Encoder 1", new RegisterTagAttribute[0]);
            AddComponent(childEnc1);
            var childEnc2 = Encoder.CreateEncoder(this, needsShadow ? shadow.Enc2 : null, needsShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Enc2", "-", "Analog Encoder 2", new RegisterTagAttribute[0]);
            AddComponent(childEnc2);
            var childEnc3 = Encoder.CreateEncoder(this, needsShadow ? shadow.Enc3 : null, needsShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Enc3", "-", "Analog Encoder 3", new RegisterTagAttribute[0]);
            AddComponent(childEnc3);
            var childEnc4 = Encoder.CreateEncoder(this, needsShadow ? shadow.Enc4 : null, needsShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Enc4", "-", "Analog Encoder 4", new RegisterTagAttribute[0]);
            AddComponent(childEnc4);
        }
        
        internal static Encoders CreateEncoders(RegisterComposite parent, Encoders shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
        {
            if (needsShadow && shadow == null)
            {
                shadow = new Encoders(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new Encoders(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }

        #region Nodes

        [Browsable(false)]
        [Description("Analog Encoder 1")]
        public Encoder Enc1
        {
            get
            {
                IRegisterComponent temp0;
                TryGetNode("Enc1", out temp0);
                return temp0 as Encoder;
            }
        }

        [Browsable(false)]
        [Description("Analog Encoder 2")]
        public Encoder Enc2
        {
            get
            {
                IRegisterComponent temp1;
                TryGetNode("Enc2", out temp1);
                return temp1 as Encoder;
            }
        }

        [Browsable(false)]
        [Description("Analog Encoder 3")]
        public Encoder Enc3
        {
            get
            {
                IRegisterComponent temp2;
                TryGetNode("Enc3", out temp2);
                return temp2 as Encoder;
            }
        }

        [Browsable(false)]
        [Description("Analog Encoder 4")]
        public Encoder Enc4
        {
            get
            {
                IRegisterComponent temp3;
                TryGetNode("Enc4", out temp3);
                return temp3 as Encoder;
            }
        }
        #endregion

        /// <summary>
        /// Gets the offset of the shadow component (in bytes).
        /// </summary>
        /// <value>Byte count or <c>0</c> if there is no shadow.</value>
        public override uint ShadowOffset
        {
            get { return shadow.Offset; }
        }

        public override bool IsCommittable
        {
            get { return this != shadow; }
        }
    }

    [GeneratedCode("RegistersToCsharp.xsl", "37655")]
    public sealed class AnalogInputs : RegisterComposite
    {
        /// <summary>
        /// Reference to the shadow object.
        /// </summary>
        private AnalogInputs shadow;

        private AnalogInputs(RegisterComposite parent, AnalogInputs shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            : base(parent, offset, access, browsableState, name, unit, description, tags)
        {
            var needsShadow = shadow != null;
            this.shadow = needsShadow ? shadow : this;
            var childAI1 = AddTamReadonlyRegister<float>(needsShadow ? shadow.AI1 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "AI1", "V", "Analog Inputs 80kHz Channel 1 [V]", new RegisterTagAttribute[0]);
            var childAI2 = AddTamReadonlyRegister<float>(needsShadow ? shadow.AI2 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "AI2", "V", "Analog Inputs 80kHz Channel 2 [V]", new RegisterTagAttribute[0]);
            var childAI3 = AddTamReadonlyRegister<float>(needsShadow ? shadow.AI3 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "AI3", "V", "Analog Inputs 80kHz Channel 3 [V]", new RegisterTagAttribute[0]);
            var childAI4 = AddTamReadonlyRegister<float>(needsShadow ? shadow.AI4 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "AI4", "V", "Analog Inputs 80kHz Channel 4 [V]", new RegisterTagAttribute[0]);
            var childAI5 = AddTamReadonlyRegister<float>(needsShadow ? shadow.AI5 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "AI5", "V", "Analog Inputs 80kHz Channel 5 [V]", new RegisterTagAttribute[0]);
            var childAI6 = AddTamReadonlyRegister<float>(needsShadow ? shadow.AI6 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "AI6", "V", "Analog Inputs 80kHz Channel 6 [V]", new RegisterTagAttribute[0]);
            var childAI7 = AddTamReadonlyRegister<float>(needsShadow ? shadow.AI7 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "AI7", "V", "Analog Inputs 80kHz Channel 7 [V]", new RegisterTagAttribute[0]);
            var childAI8 = AddTamReadonlyRegister<float>(needsShadow ? shadow.AI8 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "AI8", "V", "Analog Inputs 80kHz Channel 8 [V]", new RegisterTagAttribute[0]);
            var childRaw = AddTamReadonlyArray<int>(needsShadow ? shadow.Raw : null, needsShadow, 8, access & RegisterAccess.Read, EditorBrowsableState.Always, "Raw", "hex", "Analog Input slow Channels raw data of the 8 channels. Upper int16_t newest data. Lower int16_t data is 5us delayed. ", new RegisterTagAttribute[0]);
            if (childRaw != null)
            {
                childRaw.ElementConverterFactory = element => new HexRegisterValueConverter(element);
            }
        }
        
        internal static AnalogInputs CreateAnalogInputs(RegisterComposite parent, AnalogInputs shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
        {
            if (needsShadow && shadow == null)
            {
                shadow = new AnalogInputs(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new AnalogInputs(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }

        #region Nodes

        [Browsable(false)]
        [Description("Analog Inputs 80kHz Channel 1 [V] [V]")]
        public TamReadonlyRegister<float> AI1
        {
            get
            {
                IRegisterComponent temp0;
                TryGetNode("AI1", out temp0);
                return temp0 as TamReadonlyRegister<float>;
            }
        }

        [Browsable(false)]
        [Description("Analog Inputs 80kHz Channel 2 [V] [V]")]
        public TamReadonlyRegister<float> AI2
        {
            get
            {
                IRegisterComponent temp1;
                TryGetNode("AI2", out temp1);
                return temp1 as TamReadonlyRegister<float>;
            }
        }

        [Browsable(false)]
        [Description("Analog Inputs 80kHz Channel 3 [V] [V]")]
        public TamReadonlyRegister<float> AI3
        {
            get
            {
                IRegisterComponent temp2;
                TryGetNode("AI3", out temp2);
                return temp2 as TamReadonlyRegister<float>;
            }
        }

        [Browsable(false)]
        [Description("Analog Inputs 80kHz Channel 4 [V] [V]")]
        public TamReadonlyRegister<float> AI4
        {
            get
            {
                IRegisterComponent temp3;
                TryGetNode("AI4", out temp3);
                return temp3 as TamReadonlyRegister<float>;
            }
        }

        [Browsable(false)]
        [Description("Analog Inputs 80kHz Channel 5 [V] [V]")]
        public TamReadonlyRegister<float> AI5
        {
            get
            {
                IRegisterComponent temp4;
                TryGetNode("AI5", out temp4);
                return temp4 as TamReadonlyRegister<float>;
            }
        }

        [Browsable(false)]
        [Description("Analog Inputs 80kHz Channel 6 [V] [V]")]
        public TamReadonlyRegister<float> AI6
        {
            get
            {
                IRegisterComponent temp5;
                TryGetNode("AI6", out temp5);
                return temp5 as TamReadonlyRegister<float>;
            }
        }

        [Browsable(false)]
        [Description("Analog Inputs 80kHz Channel 7 [V] [V]")]
        public TamReadonlyRegister<float> AI7
        {
            get
            {
                IRegisterComponent temp6;
                TryGetNode("AI7", out temp6);
                return temp6 as TamReadonlyRegister<float>;
            }
        }

        [Browsable(false)]
        [Description("Analog Inputs 80kHz Channel 8 [V] [V]")]
        public TamReadonlyRegister<float> AI8
        {
            get
            {
                IRegisterComponent temp7;
                TryGetNode("AI8", out temp7);
                return temp7 as TamReadonlyRegister<float>;
            }
        }

        [Browsable(false)]
        [Description("Analog Input slow Channels raw data of the 8 channels. Upper int16_t newest data. Lower int16_t data is 5us delayed.  [hex]")]
        public TamReadonlyArray<int> Raw
        {
            get
            {
                IRegisterComponent temp8;
                TryGetNode("Raw", out temp8);
                return temp8 as TamReadonlyArray<int>;
            }
        }
        #endregion

        /// <summary>
        /// Gets the offset of the shadow component (in bytes).
        /// </summary>
        /// <value>Byte count or <c>0</c> if there is no shadow.</value>
        public override uint ShadowOffset
        {
            get { return shadow.Offset; }
        }

        public override bool IsCommittable
        {
            get { return this != shadow; }
        }
    }

    [GeneratedCode("RegistersToCsharp.xsl", "37655")]
    public sealed class AnalogInputsHS : RegisterComposite
    {
        /// <summary>
        /// Reference to the shadow object.
        /// </summary>
        private AnalogInputsHS shadow;

        private AnalogInputsHS(RegisterComposite parent, AnalogInputsHS shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            : base(parent, offset, access, browsableState, name, unit, description, tags)
        {
            var needsShadow = shadow != null;
            this.shadow = needsShadow ? shadow : this;
            var childAIHS1 = AddTamReadonlyRegister<float>(needsShadow ? shadow.AIHS1 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "AIHS1", "V", "Analog Input 5MHz channel 1 [V]", new RegisterTagAttribute[0]);
            var childAIHS2 = AddTamReadonlyRegister<float>(needsShadow ? shadow.AIHS2 : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "AIHS2", "V", "Analog Input 5MHz channel 2 [V]", new RegisterTagAttribute[0]);
            var childRawHS1 = AddTamReadonlyArray<int>(needsShadow ? shadow.RawHS1 : null, needsShadow, 8, access & RegisterAccess.Read, EditorBrowsableState.Always, "RawHS1", "hex", "Analog Input 5MHz Channel HS1 raw data. 16 samples of int16_t each. Newest sample is in higher 16 bits of index7", new RegisterTagAttribute[0]);
            if (childRawHS1 != null)
            {
                childRawHS1.ElementConverterFactory = element => new HexRegisterValueConverter(element);
            }
            var childRawHS2 = AddTamReadonlyArray<int>(needsShadow ? shadow.RawHS2 : null, needsShadow, 8, access & RegisterAccess.Read, EditorBrowsableState.Always, "RawHS2", "hex", "Analog Input 5MHz Channel HS2 raw data. 16 samples of int16_t each. Newest sample is in higher 16 bits of index7.", new RegisterTagAttribute[0]);
            if (childRawHS2 != null)
            {
                childRawHS2.ElementConverterFactory = element => new HexRegisterValueConverter(element);
            }
        }
        
        internal static AnalogInputsHS CreateAnalogInputsHS(RegisterComposite parent, AnalogInputsHS shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
        {
            if (needsShadow && shadow == null)
            {
                shadow = new AnalogInputsHS(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new AnalogInputsHS(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }

        #region Nodes

        [Browsable(false)]
        [Description("Analog Input 5MHz channel 1 [V] [V]")]
        public TamReadonlyRegister<float> AIHS1
        {
            get
            {
                IRegisterComponent temp0;
                TryGetNode("AIHS1", out temp0);
                return temp0 as TamReadonlyRegister<float>;
            }
        }

        [Browsable(false)]
        [Description("Analog Input 5MHz channel 2 [V] [V]")]
        public TamReadonlyRegister<float> AIHS2
        {
            get
            {
                IRegisterComponent temp1;
                TryGetNode("AIHS2", out temp1);
                return temp1 as TamReadonlyRegister<float>;
            }
        }

        [Browsable(false)]
        [Description("Analog Input 5MHz Channel HS1 raw data. 16 samples of int16_t each. Newest sample is in higher 16 bits of index7 [hex]")]
        public TamReadonlyArray<int> RawHS1
        {
            get
            {
                IRegisterComponent temp2;
                TryGetNode("RawHS1", out temp2);
                return temp2 as TamReadonlyArray<int>;
            }
        }

        [Browsable(false)]
        [Description("Analog Input 5MHz Channel HS2 raw data. 16 samples of int16_t each. Newest sample is in higher 16 bits of index7 [hex]")]
        public TamReadonlyArray<int> RawHS2
        {
            get
            {
                IRegisterComponent temp3;
                TryGetNode("RawHS2", out temp3);
                return temp3 as TamReadonlyArray<int>;
            }
        }
        #endregion

        /// <summary>
        /// Gets the offset of the shadow component (in bytes).
        /// </summary>
        /// <value>Byte count or <c>0</c> if there is no shadow.</value>
        public override uint ShadowOffset
        {
            get { return shadow.Offset; }
        }

        public override bool IsCommittable
        {
            get { return this != shadow; }
        }
    }
}
