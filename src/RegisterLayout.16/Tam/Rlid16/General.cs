using System.CodeDom.Compiler;
using System.ComponentModel;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid16
{
    /// <summary>
    /// General always existing parameters, commands and signals for the whole drive. 
    /// </summary>
    [GeneratedCode("RegistersToCsharp.xsl", "24974")]
    public sealed class General : RegisterComposite
    {
        // Shadowing of another instance of General.
        private General shadow;

        private General(RegisterComposite parent, General shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
            : base(parent, offset, access, browsableState, name, unit, description, tags)
        {
            bool needsClone = shadow != null;
            this.shadow = needsClone ? shadow : this;

            var InvalidAddress = AddTamRegister(needsClone?shadow.InvalidAddress:null, needsClone, access & RegisterAccess.None, EditorBrowsableState.Always, "InvalidAddress", "1", "This register entry is reserved for invalid operations");
            var Subscriptions = Rlid16.Subscriptions.CreateSubscriptions(this, needsClone?shadow.Subscriptions:null, needsClone, this.ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Subscriptions", "-", "Subscription parameters for the drive");
            AddComponent(Subscriptions);
            var Parameters = GeneralParameters.CreateGeneralParameters(this, needsClone?shadow.Parameters:null, true, this.ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Parameters", "-", "General parameters for drive", new RegisterTagAttribute("commitGroup", "General"));
            AddComponent(Parameters);
            var Commands = GeneralCommands.CreateGeneralCommands(this, needsClone?shadow.Commands:null, needsClone, this.ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Commands", "-", "General commands for the drive");
            AddComponent(Commands);
            var Signals = GeneralSignals.CreateGeneralSignals(this, needsClone?shadow.Signals:null, needsClone, this.ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Signals", "-", "General signals in the drive");
            AddComponent(Signals);

        }

        internal static General CreateGeneral(RegisterComposite parent, General shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
        {
            if (shadow == null && needsShadow) {
                shadow = new General(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }
            return new General(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }

        ///<summary>This register entry is reserved for invalid operations</summary>
        private TamRegister<int> InvalidAddress => this[0] as TamRegister<int>;
        ///<summary>Subscription parameters for the drive</summary>
        [Browsable(false)]
        [Description("Subscription parameters for the drive")]
        public Subscriptions Subscriptions => this[1] as Subscriptions;
        ///<summary>General parameters for drive</summary>
        [Browsable(false)]
        [Description("General parameters for drive")]
        public GeneralParameters Parameters => this[2] as GeneralParameters;
        ///<summary>General commands for the drive</summary>
        [Browsable(false)]
        [Description("General commands for the drive")]
        public GeneralCommands Commands => this[3] as GeneralCommands;
        ///<summary>General signals in the drive</summary>
        [Browsable(false)]
        [Description("General signals in the drive")]
        public GeneralSignals Signals => this[4] as GeneralSignals;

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
