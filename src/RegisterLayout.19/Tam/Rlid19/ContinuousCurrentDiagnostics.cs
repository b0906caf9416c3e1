using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Melbenex.Tam;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid19 {
    /// <summary>
    /// A group of diagnosis values.</summary>
    [GeneratedCode("RegistersToCsharp.xsl", "41676")]
    [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces", Justification = "Matching type name is intended when using RCP protocol")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code")]
    public sealed class ContinuousCurrentDiagnostics : RegisterComposite {

        #region Properties

        /// <summary>
        /// Gets MotorMax.</summary>
        [Browsable(false)]
        [Description("The maximum of signals below. Reset using General.Commands.ResetDiagnostics [0..1]")]
        public ITamReadonlyRegister<float> MotorMax {
            get {
                this.TryGetNode("MotorMax", out IRegisterComponent component);
                return component as ITamReadonlyRegister<float>;
            }
        }

        /// <summary>
        /// Gets DriveMax.</summary>
        [Browsable(false)]
        [Description("The maximum of signals below. Reset using General.Commands.ResetDiagnostics [0..1]")]
        public ITamReadonlyRegister<float> DriveMax {
            get {
                this.TryGetNode("DriveMax", out IRegisterComponent component);
                return component as ITamReadonlyRegister<float>;
            }
        }

        /// <summary>
        /// Gets MotorU.</summary>
        [Browsable(false)]
        [Description("The relative continuous current load of motor phase U based on the motor time constant. 1.0 generates a continuous current error [0..1]")]
        public ITamReadonlyRegister<float> MotorU {
            get {
                this.TryGetNode("MotorU", out IRegisterComponent component);
                return component as ITamReadonlyRegister<float>;
            }
        }

        /// <summary>
        /// Gets MotorV.</summary>
        [Browsable(false)]
        [Description("The relative continuous current load of motor phase V based on the motor time constant. 1.0 generates a continuous current error [0..1]")]
        public ITamReadonlyRegister<float> MotorV {
            get {
                this.TryGetNode("MotorV", out IRegisterComponent component);
                return component as ITamReadonlyRegister<float>;
            }
        }

        /// <summary>
        /// Gets MotorW.</summary>
        [Browsable(false)]
        [Description("The relative continuous current load of motor phase W based on the motor time constant. 1.0 generates a continuous current error [0..1]")]
        public ITamReadonlyRegister<float> MotorW {
            get {
                this.TryGetNode("MotorW", out IRegisterComponent component);
                return component as ITamReadonlyRegister<float>;
            }
        }

        /// <summary>
        /// Gets DriveU.</summary>
        [Browsable(false)]
        [Description("The relative continuous current load of motor phase U based on the drive time constant. 1.0 generates a continuous current error [0..1]")]
        public ITamReadonlyRegister<float> DriveU {
            get {
                this.TryGetNode("DriveU", out IRegisterComponent component);
                return component as ITamReadonlyRegister<float>;
            }
        }

        /// <summary>
        /// Gets DriveV.</summary>
        [Browsable(false)]
        [Description("The relative continuous current load of motor phase V based on the drive time constant. 1.0 generates a continuous current error [0..1]")]
        public ITamReadonlyRegister<float> DriveV {
            get {
                this.TryGetNode("DriveV", out IRegisterComponent component);
                return component as ITamReadonlyRegister<float>;
            }
        }

        /// <summary>
        /// Gets DriveW.</summary>
        [Browsable(false)]
        [Description("The relative continuous current load of motor phase W based on the drive time constant. 1.0 generates a continuous current error [0..1]")]
        public ITamReadonlyRegister<float> DriveW {
            get {
                this.TryGetNode("DriveW", out IRegisterComponent component);
                return component as ITamReadonlyRegister<float>;
            }
        }
        #endregion

        // ReSharper disable UnusedParameter.Local
        #region Constructors
        ContinuousCurrentDiagnostics shadow;

        ContinuousCurrentDiagnostics(RegisterComposite parent, ContinuousCurrentDiagnostics shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
            IsRecord = true;
            var isShadow = shadow != null;
            this.shadow = isShadow ? shadow : this;
            var motorMax =  AddTamReadonlyRegister(isShadow ? shadow.MotorMax : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "MotorMax", "0..1", "The maximum of signals below. Reset using General.Commands.ResetDiagnostics");
            var driveMax =  AddTamReadonlyRegister(isShadow ? shadow.DriveMax : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "DriveMax", "0..1", "The maximum of signals below. Reset using General.Commands.ResetDiagnostics");
            var motorU =  AddTamReadonlyRegister(isShadow ? shadow.MotorU : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "MotorU", "0..1", "The relative continuous current load of motor phase U based on the motor time constant. 1.0 generates a continuous current error");
            var motorV =  AddTamReadonlyRegister(isShadow ? shadow.MotorV : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "MotorV", "0..1", "The relative continuous current load of motor phase V based on the motor time constant. 1.0 generates a continuous current error");
            var motorW =  AddTamReadonlyRegister(isShadow ? shadow.MotorW : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "MotorW", "0..1", "The relative continuous current load of motor phase W based on the motor time constant. 1.0 generates a continuous current error");
            var driveU =  AddTamReadonlyRegister(isShadow ? shadow.DriveU : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "DriveU", "0..1", "The relative continuous current load of motor phase U based on the drive time constant. 1.0 generates a continuous current error");
            var driveV =  AddTamReadonlyRegister(isShadow ? shadow.DriveV : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "DriveV", "0..1", "The relative continuous current load of motor phase V based on the drive time constant. 1.0 generates a continuous current error");
            var driveW =  AddTamReadonlyRegister(isShadow ? shadow.DriveW : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "DriveW", "0..1", "The relative continuous current load of motor phase W based on the drive time constant. 1.0 generates a continuous current error");
        }

        internal static ContinuousCurrentDiagnostics CreateContinuousCurrentDiagnostics(RegisterComposite parent, ContinuousCurrentDiagnostics shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
            if (shadow == null && needsShadow) {
                shadow = new ContinuousCurrentDiagnostics(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
                offset += shadow.SingleSize;
            }

            return new ContinuousCurrentDiagnostics(parent, shadow, offset, access, browsableState, name, unit, description, tags);
        }

        #endregion

        #region ShadowOffset

        /// <summary>
        /// Gets the offset of the shadow.</summary>
        public override uint ShadowOffset => ((IRegisterComponent)shadow).Offset;

        #endregion

        #region IsCommittable

        /// <summary>
        /// Gets a value indicating whether the register is committable.</summary>
        public override bool IsCommittable => !ReferenceEquals(this, shadow);

        #endregion

    }

}
