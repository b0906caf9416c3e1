namespace Melbenex.Tam.Rlid19 {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using Melbenex.Tam.Registers;

    [GeneratedCode("RegistersToCsharp.xsl", "37655"), StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto, Pack=4)]
    public sealed class CurrentControllerOutput : RegisterComposite {
      private CurrentControllerOutput shadow;
      private CurrentControllerOutput(
         RegisterComposite parent,
         CurrentControllerOutput shadow,
         uint offset,
         RegisterAccess access,
         EditorBrowsableState browsableState,
         string name,
         string unit,
         string description, params RegisterTagAttribute[] tags)
         : base(parent, offset, access, browsableState, name, unit, description, tags) {

         this.shadow = shadow != null ? shadow : this;
           AddTamReadonlyRegister(
              shadow != null ? shadow.FeedForwardVoltage : null, shadow != null,
              access & RegisterAccess.Read, EditorBrowsableState.Always,
              "FeedForwardVoltage",
              "V",
              "Voltage based on feed forward data of the position controller");
           AddTamReadonlyRegister(
              shadow != null ? shadow.DesiredCurrentD : null, shadow != null,
              access & RegisterAccess.Read, EditorBrowsableState.Always,
              "DesiredCurrentD",
              "A",
              "Desired current iD");
           AddTamReadonlyRegister(
              shadow != null ? shadow.ActualCurrentD : null, shadow != null,
              access & RegisterAccess.Read, EditorBrowsableState.Always,
              "ActualCurrentD",
              "A",
              "Actual current of the iD controller",
new RegisterTagAttribute("AxisSignals.CurrentControllerActualCurrentD"));
           AddTamReadonlyRegister(
              shadow != null ? shadow.CurrentErrorD : null, shadow != null,
              access & RegisterAccess.Read, EditorBrowsableState.Always,
              "CurrentErrorD",
              "A",
              "Current error of the iD controller");
           AddTamReadonlyRegister(
              shadow != null ? shadow.DesiredVoltageD : null, shadow != null,
              access & RegisterAccess.Read, EditorBrowsableState.Always,
              "DesiredVoltageD",
              "V",
              "Control output voltage uD",
new RegisterTagAttribute("AxisSignals.CurrentControllerOutputVoltageD"));
           AddTamReadonlyRegister(
              shadow != null ? shadow.DesiredCurrentQ : null, shadow != null,
              access & RegisterAccess.Read, EditorBrowsableState.Always,
              "DesiredCurrentQ",
              "A",
              "Desired current iQ");
           AddTamReadonlyRegister(
              shadow != null ? shadow.ActualCurrentQ : null, shadow != null,
              access & RegisterAccess.Read, EditorBrowsableState.Always,
              "ActualCurrentQ",
              "A",
              "Actual current of the iQ controller",
new RegisterTagAttribute("AxisSignals.CurrentControllerActualCurrentQ"));
           AddTamReadonlyRegister(
              shadow != null ? shadow.CurrentErrorQ : null, shadow != null,
              access & RegisterAccess.Read, EditorBrowsableState.Always,
              "CurrentErrorQ",
              "A",
              "Current error of the iQ controller",
new RegisterTagAttribute("AxisSignals.CurrentControllerErrorQ"));
           AddTamReadonlyRegister(
              shadow != null ? shadow.ControllerOutputQWithoutTestSignal : null, shadow != null,
              access & RegisterAccess.Read, EditorBrowsableState.Never,
              "ControllerOutputQWithoutTestSignal",
              "V",
              "PI-Controller output voltage iQ",
new RegisterTagAttribute("CurrentControllerOutputQ"));
           AddTamReadonlyRegister(
              shadow != null ? shadow.DesiredVoltageQ : null, shadow != null,
              access & RegisterAccess.Read, EditorBrowsableState.Always,
              "DesiredVoltageQ",
              "V",
              "Control output voltage uQ",
new RegisterTagAttribute("AxisSignals.CurrentControllerOutputVoltageQ"));
           DesiredRatio desiredRatio = DesiredRatio.CreateDesiredRatio(
              this, shadow == null ?  null : shadow.DesiredRatio, shadow != null, this.ComponentOffset,
                access & RegisterAccess.Read, EditorBrowsableState.Always,
                "DesiredRatio",
                "1",
                "The desired output ratios: R=radius, Alpha/Beta/M=Rotating, UVW=Phases");
           AddComponent(desiredRatio);
           PhaseMembers pwmRatio = PhaseMembers.CreatePhaseMembers(
              this, shadow == null ?  null : shadow.PwmRatio, shadow != null, this.ComponentOffset,
                access & RegisterAccess.Read, EditorBrowsableState.Always,
                "PwmRatio",
                "1",
                "PWM/SVM output phases");
           AddComponent(pwmRatio);
           ThreeLevel threeLevel = ThreeLevel.CreateThreeLevel(
              this, shadow == null ?  null : shadow.ThreeLevel, shadow != null, this.ComponentOffset,
                access & RegisterAccess.Read, EditorBrowsableState.Always,
                "ThreeLevel",
                "1",
                "Three level signals");
           AddComponent(threeLevel);
           ActualCurrent actualCurrent = ActualCurrent.CreateActualCurrent(
              this, shadow == null ?  null : shadow.ActualCurrent, shadow != null, this.ComponentOffset,
                access & RegisterAccess.Read, EditorBrowsableState.Always,
                "ActualCurrent",
                "A",
                "Actual current of motor phases");
           AddComponent(actualCurrent);
           ActualCurrentDetail actualCurrentDetail = ActualCurrentDetail.CreateActualCurrentDetail(
              this, shadow == null ?  null : shadow.ActualCurrentDetail, shadow != null, this.ComponentOffset,
                access & RegisterAccess.Read, EditorBrowsableState.Always,
                "ActualCurrentDetail",
                "A",
                "Actual current details for high current products");
           AddComponent(actualCurrentDetail);
           AddTamReadonlyRegister(
              shadow != null ? shadow.ActualCurrentSquare : null, shadow != null,
              access & RegisterAccess.Read, EditorBrowsableState.Always,
              "ActualCurrentSquare",
              "A²",
              "Actual current squared");
           AddTamReadonlyRegister(
              shadow != null ? shadow.PowerConsumption : null, shadow != null,
              access & RegisterAccess.Read, EditorBrowsableState.Always,
              "PowerConsumption",
              "W",
              "Actual power consumption");
           AddTamRegister(
              shadow != null ? shadow.Pad2 : null, shadow != null,
              access & RegisterAccess.ReadWrite, EditorBrowsableState.Always,
              "Pad2",
              "-",
              "padding");
           AddTamReadonlyRegister(
              shadow != null ? shadow.DrivePeakCurrentLimit : null, shadow != null,
              access & RegisterAccess.Read, EditorBrowsableState.Always,
              "DrivePeakCurrentLimit",
              "A",
              "Drive peak current limit (Is_Vector)");
           PhaseMembers continuousCurrentSquaredMotor = PhaseMembers.CreatePhaseMembers(
              this, shadow == null ?  null : shadow.ContinuousCurrentSquaredMotor, shadow != null, this.ComponentOffset,
                access & RegisterAccess.Read, EditorBrowsableState.Always,
                "ContinuousCurrentSquaredMotor",
                "A²",
                "Current square filtered by motor time constant");
           AddComponent(continuousCurrentSquaredMotor);
           PhaseMembers continuousCurrentSquaredDrive = PhaseMembers.CreatePhaseMembers(
              this, shadow == null ?  null : shadow.ContinuousCurrentSquaredDrive, shadow != null, this.ComponentOffset,
                access & RegisterAccess.Read, EditorBrowsableState.Always,
                "ContinuousCurrentSquaredDrive",
                "A²",
                "Current square filtered by drive time constant");
           AddComponent(continuousCurrentSquaredDrive);
           SensorlessSignals sensorless = SensorlessSignals.CreateSensorlessSignals(
              this, shadow == null ?  null : shadow.Sensorless, shadow != null, this.ComponentOffset,
                access & RegisterAccess.Read, EditorBrowsableState.Always,
                "Sensorless",
                "-",
                "Signals of the sensor less controller");
           AddComponent(sensorless);
           AddTamReadonlyRegister(
              shadow != null ? shadow.DriveContinuousCurrentLimit : null, shadow != null,
              access & RegisterAccess.Read, EditorBrowsableState.Always,
              "DriveContinuousCurrentLimit",
              "A",
              "Drive continuous current limit (Is_Vector)");
           AddTamReadonlyRegister(
              shadow != null ? shadow.DriveCurrentSquareTime : null, shadow != null,
              access & RegisterAccess.Read, EditorBrowsableState.Always,
              "DriveCurrentSquareTime",
              "s",
              "Drive I2t supervision time constant");
           AddTamRegister(
              shadow != null ? shadow.Enabled : null, shadow != null,
              access & RegisterAccess.ReadWrite, EditorBrowsableState.Always,
              "Enabled",
              "-",
              "Indicates enabled state");
           AddTamRegister(
              shadow != null ? shadow.Pad : null, shadow != null,
              access & RegisterAccess.ReadWrite, EditorBrowsableState.Always,
              "Pad",
              "-",
              "Indicates error state",
new RegisterTagAttribute("ControllerError", "Current"));
      }
      internal static CurrentControllerOutput CreateCurrentControllerOutput(
         RegisterComposite parent,
         CurrentControllerOutput shadow,
         bool needsShadow,
         uint offset,
         RegisterAccess access,
         EditorBrowsableState browsableState,
         string name,
         string unit,
         string description, params RegisterTagAttribute[] tags) {

         if (shadow == null && needsShadow) {
            shadow = new CurrentControllerOutput(
               parent,
               null,
               offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
            offset += shadow.SingleSize;
         }
         return new CurrentControllerOutput(
            parent,
            shadow,
            offset, access, browsableState, name, unit, description, tags);
      }
      [Description("Voltage based on feed forward data of the position controller [V]"), Browsable(false)]
      public TamReadonlyRegister<float> FeedForwardVoltage {
        get {
          IRegisterComponent component;
          TryGetNode("FeedForwardVoltage", out component);
          return component as TamReadonlyRegister<float>;
        }
      }
      [Description("Desired current iD [A]"), Browsable(false)]
      public TamReadonlyRegister<float> DesiredCurrentD {
        get {
          IRegisterComponent component;
          TryGetNode("DesiredCurrentD", out component);
          return component as TamReadonlyRegister<float>;
        }
      }
      [Description("Current error of the iD controller [A]"), Browsable(false)]
      public TamReadonlyRegister<float> CurrentErrorD {
        get {
          IRegisterComponent component;
          TryGetNode("CurrentErrorD", out component);
          return component as TamReadonlyRegister<float>;
        }
      }
      [Description("Control output voltage uD [V]"), Browsable(false)]
      public TamReadonlyRegister<float> DesiredVoltageD {
        get {
          IRegisterComponent component;
          TryGetNode("DesiredVoltageD", out component);
          return component as TamReadonlyRegister<float>;
        }
      }
      [Description("Desired current iQ [A]"), Browsable(false)]
      public TamReadonlyRegister<float> DesiredCurrentQ {
        get {
          IRegisterComponent component;
          TryGetNode("DesiredCurrentQ", out component);
          return component as TamReadonlyRegister<float>;
        }
      }
      [Description("Current error of the iQ controller [A]"), Browsable(false)]
      public TamReadonlyRegister<float> CurrentErrorQ {
        get {
          IRegisterComponent component;
          TryGetNode("CurrentErrorQ", out component);
          return component as TamReadonlyRegister<float>;
        }
      }
      [Description("PI-Controller output voltage iQ [V]"), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
      public TamReadonlyRegister<float> ControllerOutputQWithoutTestSignal {
        get {
          IRegisterComponent component;
          TryGetNode("ControllerOutputQWithoutTestSignal", out component);
          return component as TamReadonlyRegister<float>;
        }
      }
      [Description("Control output voltage uQ [V]"), Browsable(false)]
      public TamReadonlyRegister<float> DesiredVoltageQ {
        get {
          IRegisterComponent component;
          TryGetNode("DesiredVoltageQ", out component);
          return component as TamReadonlyRegister<float>;
        }
      }
      [Description("The desired output ratios: R=radius, Alpha/Beta/M=Rotating, UVW=Phases [1]"), Browsable(false)]
      public DesiredRatio DesiredRatio {
        get {
          IRegisterComponent component;
          TryGetNode("DesiredRatio", out component);
          return component as DesiredRatio;
        }
      }
      [Description("PWM/SVM output phases [1]"), Browsable(false)]
      public PhaseMembers PwmRatio {
        get {
          IRegisterComponent component;
          TryGetNode("PwmRatio", out component);
          return component as PhaseMembers;
        }
      }
      [Description("Three level signals [1]"), Browsable(false)]
      public ThreeLevel ThreeLevel {
        get {
          IRegisterComponent component;
          TryGetNode("ThreeLevel", out component);
          return component as ThreeLevel;
        }
      }
      [Description("Actual current of motor phases [A]"), Browsable(false)]
      public ActualCurrent ActualCurrent {
        get {
          IRegisterComponent component;
          TryGetNode("ActualCurrent", out component);
          return component as ActualCurrent;
        }
      }
      [Description("Actual current details for high current products [A]"), Browsable(false)]
      public ActualCurrentDetail ActualCurrentDetail {
        get {
          IRegisterComponent component;
          TryGetNode("ActualCurrentDetail", out component);
          return component as ActualCurrentDetail;
        }
      }
      [Description("Actual current squared [A²]"), Browsable(false)]
      public TamReadonlyRegister<float> ActualCurrentSquare {
        get {
          IRegisterComponent component;
          TryGetNode("ActualCurrentSquare", out component);
          return component as TamReadonlyRegister<float>;
        }
      }
      [Description("Actual power consumption [W]"), Browsable(false)]
      public TamReadonlyRegister<float> PowerConsumption {
        get {
          IRegisterComponent component;
          TryGetNode("PowerConsumption", out component);
          return component as TamReadonlyRegister<float>;
        }
      }
      private TamRegister<int> Pad2 {
        get {
          IRegisterComponent component;
          TryGetNode("Pad2", out component);
          return component as TamRegister<int>;
        }
      }
      [Description("Drive peak current limit (Is_Vector) [A]"), Browsable(false)]
      public TamReadonlyRegister<float> DrivePeakCurrentLimit {
        get {
          IRegisterComponent component;
          TryGetNode("DrivePeakCurrentLimit", out component);
          return component as TamReadonlyRegister<float>;
        }
      }
      [Description("Current square filtered by motor time constant [A²]"), Browsable(false)]
      public PhaseMembers ContinuousCurrentSquaredMotor {
        get {
          IRegisterComponent component;
          TryGetNode("ContinuousCurrentSquaredMotor", out component);
          return component as PhaseMembers;
        }
      }
      [Description("Current square filtered by drive time constant [A²]"), Browsable(false)]
      public PhaseMembers ContinuousCurrentSquaredDrive {
        get {
          IRegisterComponent component;
          TryGetNode("ContinuousCurrentSquaredDrive", out component);
          return component as PhaseMembers;
        }
      }
      [Description("Signals of the sensor less controller"), Browsable(false)]
      public SensorlessSignals Sensorless {
        get {
          IRegisterComponent component;
          TryGetNode("Sensorless", out component);
          return component as SensorlessSignals;
        }
      }
      [Description("Drive continuous current limit (Is_Vector) [A]"), Browsable(false)]
      public TamReadonlyRegister<float> DriveContinuousCurrentLimit {
        get {
          IRegisterComponent component;
          TryGetNode("DriveContinuousCurrentLimit", out component);
          return component as TamReadonlyRegister<float>;
        }
      }
      [Description("Drive I2t supervision time constant [s]"), Browsable(false)]
      public TamReadonlyRegister<float> DriveCurrentSquareTime {
        get {
          IRegisterComponent component;
          TryGetNode("DriveCurrentSquareTime", out component);
          return component as TamReadonlyRegister<float>;
        }
      }
      private TamRegister<bool> Enabled {
        get {
          IRegisterComponent component;
          TryGetNode("Enabled", out component);
          return component as TamRegister<bool>;
        }
      }
      private TamRegister<bool> Pad {
        get {
          IRegisterComponent component;
          TryGetNode("Pad", out component);
          return component as TamRegister<bool>;
        }
      }
      [Description("Actual current of the iD controller [A]"), Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use actualCurrent.D instead.")]
      public TamReadonlyRegister<float> ActualCurrentD {
        get {
          IRegisterComponent component;
          TryGetNode("ActualCurrentD", out component);
          return component as TamReadonlyRegister<float>;
        }
      }
      [Description("Actual current of the iQ controller [A]"), Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use actualCurrent.Q instead.")]
      public TamReadonlyRegister<float> ActualCurrentQ {
        get {
          IRegisterComponent component;
          TryGetNode("ActualCurrentQ", out component);
          return component as TamReadonlyRegister<float>;
        }
      }
            /// <inheritdoc />
            public override uint ShadowOffset {
               get { return ((IRegisterComponent)shadow).Offset; }
            }
            /// <inheritdoc />
            public override bool IsCommittable { get { return !ReferenceEquals(this, shadow); } }
    }
}
