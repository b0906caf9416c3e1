namespace Melbenex.Tam.Rlid19 {
  using System;
  using System.CodeDom.Compiler;
  using System.Diagnostics.CodeAnalysis;
  using Melbenex.Tam.Registers;

  [GeneratedCode("RegistersToCsharp.xsl", "37655"), SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "RID", Justification = "Easier to read")]
public sealed class InformationEncoder : RegisterComposite {
    private InformationEncoder shadow;

    private InformationEncoder(RegisterComposite parent, InformationEncoder shadow, uint offset, RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
        : base(parent, offset, access, browsableState, name, unit, description, tags) {
      var needsShadow = shadow != null;
      this.shadow = needsShadow ? shadow : this;

      {
        var register = AddTamArray<int>(needsShadow ? shadow.Name : null, needsShadow, 4, access & RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "Name", "-", "The name of the encoder");
        if (register != null) {
          register.Converter = new Utf8StringRegisterValueConverter(register);
          register.ElementConverterFactory = element => { return new HexRegisterValueConverter(element); };
        }
      }
      {
        var register = AddTamRegister<bool>(needsShadow ? shadow.LinearEncoder : null, needsShadow, access & RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "LinearEncoder", "-", "Is this a linear encoder?");
      }
      {
        var register = AddTamRegister<float>(needsShadow ? shadow.PitchOrCount : null, needsShadow, access & RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "PitchOrCount", "m or 1", "The encoder pitch in \"m per count\" or \"counts per rotation\", where one count covers four quadrants");
      }
      {
        var register = AddTamRegister<float>(needsShadow ? shadow.MagneticPeriod : null, needsShadow, access & RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "MagneticPeriod", "u", "The magnetic period of a linear encoder");
      }
      {
        var register = AddTamRegister<float>(needsShadow ? shadow.GearFactor : null, needsShadow, access & RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "GearFactor", "u/rad", "The ratio between load position and encoder position");
      }
    }

    internal static InformationEncoder CreateInformationEncoder(RegisterComposite parent, InformationEncoder shadow, bool needsShadow, uint offset, RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
      if (shadow == null && needsShadow) {
        shadow = new InformationEncoder(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new InformationEncoder(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }

    /// <summary>
    /// The name of the encoder
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("The name of the encoder")]
    public TamArray<int> Name {
      get {
        IRegisterComponent register;
        TryGetNode(@"Name", out register);
        return register as TamArray<int>;
      }
    }
    /// <summary>
    /// Is this a linear encoder?
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("Is this a linear encoder?")]
    public TamRegister<bool> LinearEncoder {
      get {
        IRegisterComponent register;
        TryGetNode(@"LinearEncoder", out register);
        return register as TamRegister<bool>;
      }
    }
    /// <summary>
    /// The encoder pitch in "m per count" or "counts per rotation", where one count covers four quadrants [m or 1]
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("The encoder pitch in \"m per count\" or \"counts per rotation\", where one count covers four quadrants [m or 1]")]
    public TamRegister<float> PitchOrCount {
      get {
        IRegisterComponent register;
        TryGetNode(@"PitchOrCount", out register);
        return register as TamRegister<float>;
      }
    }
    /// <summary>
    /// The magnetic period of a linear encoder [u]
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("The magnetic period of a linear encoder [u]")]
    public TamRegister<float> MagneticPeriod {
      get {
        IRegisterComponent register;
        TryGetNode(@"MagneticPeriod", out register);
        return register as TamRegister<float>;
      }
    }
    /// <summary>
    /// The ratio between load position and encoder position [u/rad]
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("The ratio between load position and encoder position [u/rad]")]
    public TamRegister<float> GearFactor {
      get {
        IRegisterComponent register;
        TryGetNode(@"GearFactor", out register);
        return register as TamRegister<float>;
      }
    }

    /// <summary>
    /// Gets the shadow offset in bytes.
    /// </summary>
    public override uint ShadowOffset {
      get {
        IRegisterComponent sd = shadow;
        return sd.Offset;
      }
    }

    /// <summary>
    /// Does this register composite allow writes?
    /// </summary>
    public override bool IsCommittable {
      get {
        return this != shadow;
      }
    }

  }
}
