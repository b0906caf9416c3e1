namespace Melbenex.Tam.Rlid18
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using Melbenex.Tam;
    using Melbenex.Tam.Registers;
    using Melbenex.Tam.Registers.Esi;
    

    [GeneratedCode("RegistersToCsharp.xsl", "37655")]
    [RegisterLayoutAttribute(0x12, 0xB0B0)]
    public sealed class Register : RegisterComposite, IEsiProvider
    {
        private static EtherCATDict _esiMap;

        /// <summary>
        /// Reference to the shadow object.
        /// </summary>
        private Register shadow;

        /// <summary>
        /// This identifies the register layout.
        /// It is the same value as the RegisterLayoutAttribute.
        /// </summary>
        public const uint RegisterLayoutId = 18;

        public const uint NumberOfEncoders = 4;

        public const uint CODE_SIZE = 10000;

        public const uint MaximumNumberOfSubscriptions = 16;

        public const uint MaximumValuesPerTransportMsg = 6;

        public const uint MaximumValuesPerSubscription = 5;

        public const uint NumberOfCalculationUnits = 8;

        public const uint NumberOfWordsInTransportMsg = 6;

        public const uint HighSpeedSubscriptionBufferSize = 320;

        public const uint NumberOfAnalogInputHighPass = 4;

        public const uint NumberOfLocalbusParameters = 8;

        public const uint NumberOfApplicationVarInt = 8;

        public const uint NumberOfApplicationVarFloat = 32;

        public const uint NumberOfApplicationVarDouble = 8;

        public const uint NumberOfApplicationParInt = 16;

        public const uint NumberOfApplicationParFloat = 256;

        public const uint NumberOfApplicationParDouble = 8;
        
        /// <summary>
        /// Creates an instance of the <see name="Register" />.
        /// </summary>
        /// <param name="device">Device serving this instance.</param>
        internal Register(ITamDevice device, IEsiProvider esiProvider)
            : base(device, 0x0, RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Register", "", "Register layout", new RegisterTagAttribute[0])
        {
            lock (typeof(Register))
                if (_esiMap == null)
                    _esiMap = EtherCATDict.Load(RegisterLayoutId, esiProvider);
            
            var needsShadow = shadow != null;
            shadow = needsShadow ? shadow : this;
            var access = RegisterAccess.ReadWrite;
            
            var general = Rlid18.General.CreateGeneral(this, needsShadow ? shadow.General : null, needsShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "General", "-", "General registers used for the whole drive", new RegisterTagAttribute[0]);
            AddComponent(general);
            var encoders = Rlid18.Encoders.CreateEncoders(this, needsShadow ? shadow.Encoders : null, needsShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Encoders", "-", "All Encoders", new RegisterTagAttribute[0]);
            AddComponent(encoders);
            var analogInputs = Rlid18.AnalogInputs.CreateAnalogInputs(this, needsShadow ? shadow.AnalogInputs : null, needsShadow, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "AnalogInputs", "-", "Option Module Analog Input Voltage [V]", new RegisterTagAttribute[0]);
            AddComponent(analogInputs);
            var analogInputsHS = Rlid18.AnalogInputsHS.CreateAnalogInputsHS(this, needsShadow ? shadow.AnalogInputsHS : null, needsShadow, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "AnalogInputsHS", "-", "Option Module 5MHz Analog Input Signal [V]", new RegisterTagAttribute[0]);
            AddComponent(analogInputsHS);
            var digital = DigitalConnectors.CreateDigitalConnectors(this, needsShadow ? shadow.Digital : null, needsShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Digital", "-", "Digital Input Output Connectors", new RegisterTagAttribute[0]);
            AddComponent(digital);
            var application = Rlid18.Application.CreateApplication(this, needsShadow ? shadow.Application : null, needsShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Application", "-", "Application Specific ", new RegisterTagAttribute[0]);
            AddComponent(application);
        }

        #region Nodes

        [Browsable(false)]
        [Description("General registers used for the whole drive")]
        public General General
        {
            get
            {
                IRegisterComponent temp0;
                TryGetNode("General", out temp0);
                return temp0 as General;
            }
        }

        [Browsable(false)]
        [Description("All Encoders")]
        public Encoders Encoders
        {
            get
            {
                IRegisterComponent temp1;
                TryGetNode("Encoders", out temp1);
                return temp1 as Encoders;
            }
        }

        [Browsable(false)]
        [Description("Option Module Analog Input Voltage [V]")]
        public AnalogInputs AnalogInputs
        {
            get
            {
                IRegisterComponent temp2;
                TryGetNode("AnalogInputs", out temp2);
                return temp2 as AnalogInputs;
            }
        }

        [Browsable(false)]
        [Description("Option Module 5MHz Analog Input Signal [V]")]
        public AnalogInputsHS AnalogInputsHS
        {
            get
            {
                IRegisterComponent temp3;
                TryGetNode("AnalogInputsHS", out temp3);
                return temp3 as AnalogInputsHS;
            }
        }

        [Browsable(false)]
        [Description("Digital Input Output Connectors")]
        public DigitalConnectors Digital
        {
            get
            {
                IRegisterComponent temp4;
                TryGetNode("Digital", out temp4);
                return temp4 as DigitalConnectors;
            }
        }

        [Browsable(false)]
        [Description("Application Specific ")]
        public Application Application
        {
            get
            {
                IRegisterComponent temp5;
                TryGetNode("Application", out temp5);
                return temp5 as Application;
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

        EtherCATDict IEsiProvider.GetEsi()
        {
            return _esiMap;
        }
    }
}
