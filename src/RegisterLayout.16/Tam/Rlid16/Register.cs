using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid16
{
    /// <summary>
    /// RLID 16 containing signals et al for two axes.
    /// </summary>
    [RegisterLayout(Register.RegisterLayoutId, 10476)]
    [GeneratedCode("RegistersToCsharp.xsl", "24974")]
    public sealed class Register : RegisterComposite
    {
        /// <summary>
        /// Id of the register layout.
        /// </summary>
        public const UInt32 RegisterLayoutId = 16;

        // Shadowing of another instance of Register.
        private Register shadow;
        /// <summary>
        /// Indicates the maximum number of axes on this drive type.
        /// </summary>
        public const int MaximumNumberOfAxesOnThisDriveType = 2;

        /// <summary>
        /// No description.
        /// </summary>
        public const int CODE_SIZE = 2000;

        /// <summary>
        /// No description.
        /// </summary>
        public const int MaximumNumberOfSubscriptions = 4;

        /// <summary>
        /// No description.
        /// </summary>
        public const int MaximumValuesPerSubscription = 5;

        /// <summary>
        /// No description.
        /// </summary>
        public const int HighSpeedSubscriptionBufferSize = 20;

        /// <summary>
        /// Number of biquad filters in the system.
        /// </summary>
        public const int NumberOfBiquadFilters = 5;

        // container constructor
        internal Register(ITamDevice device)
            : base(device, 0, RegisterAccess.ReadWrite, EditorBrowsableState.Always, nameof(Register), String.Empty, "Register layout")
        {
            bool needsClone = shadow != null;
            this.shadow = needsClone ? shadow : this;

            RegisterAccess access = RegisterAccess.ReadWrite;
            var General = Rlid16.General.CreateGeneral(this, needsClone ? shadow.General : null, needsClone, this.ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "General", "-", "General registers used for the whole drive");
            AddComponent(General);
            var Axes = AxisArray.CreateAxisArray(this, needsClone ? shadow.Axes : null, needsClone, this.ComponentOffset, 2, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Axes", "-", "Array of axis registers", new RegisterTagAttribute("Axes", null, RegisterTagInheritance.None));
            AddComponent(Axes);
            var Tama = Rlid16.Tama.CreateTama(this, needsClone ? shadow.Tama : null, needsClone, this.ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Tama", "-", "Tama area (Tama control and memory for Tama object code) " + "");
            AddComponent(Tama);
            var Sentinel = AddTamReadonlyRegister(needsClone ? shadow.Sentinel : null, needsClone, access & RegisterAccess.Read, EditorBrowsableState.Never, "Sentinel", "-", "Used for fool-proof register-layout check. Always contains the value 0x4c617374 (\"Last\")", new RegisterTagAttribute("__sentinel", null));
            if (Sentinel != null) {
                Sentinel.Converter = new HexRegisterValueConverter(Sentinel);
            }
        }


        ///<summary>General registers used for the whole drive</summary>
        [Browsable(false)]
        [Description("General registers used for the whole drive")]
        public General General => this[0] as General;
        ///<summary>Array of axis registers</summary>
        [Browsable(false)]
        [Description("Array of axis registers")]
        public AxisArray Axes => this[1] as AxisArray;
        ///<summary>Tama area (Tama control and memory for Tama object code) </summary>
        [Browsable(false)]
        [Description("Tama area (Tama control and memory for Tama object code) ")]
        public Tama Tama => this[2] as Tama;
        ///<summary>Used for fool-proof register-layout check. Always contains the value 0x4c617374 ("Last")</summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Description("Used for fool-proof register-layout check. Always contains the value 0x4c617374 (\"Last\")")]
        public TamReadonlyRegister<int> Sentinel => this[3] as TamReadonlyRegister<int>;

        /// <summary>
        /// Delivers offset of shadow copy.
        /// </summary>
        public override uint ShadowOffset => shadow.Offset;

        /// <summary>
        /// Indicates that commit is allowed on this registers.
        /// </summary>
        public override bool IsCommittable => this != shadow;
    }
}
