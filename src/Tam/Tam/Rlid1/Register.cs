#pragma warning disable 1591
namespace Melbenex.Tam.Rlid1 {
  using System.Diagnostics.CodeAnalysis;

  [System.CodeDom.Compiler.GeneratedCode("RegistersToCsharp.xsl", "37655")]
  [Melbenex.Tam.Registers.RegisterLayout(1u, 4480u)]
  internal sealed class Register : Melbenex.Tam.Registers.RegisterComposite, Melbenex.Tam.Registers.Esi.IEsiProvider {
    private static Melbenex.Tam.Registers.Esi.EtherCATDict _esiMap;
    private Register shadow;
    public const uint MaximumNumberOfAxes = (uint)(2);
    public const uint CODE_SIZE = (uint)(1000);
    internal Register(Melbenex.Tam.ITamDevice device, Melbenex.Tam.Registers.Esi.IEsiProvider esiProvider)
      : base(device, 0u, Melbenex.Tam.Registers.RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "Register", string.Empty, "Register layout", System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>()) {
      lock (typeof(Register)) {
        if (_esiMap == null) {
          _esiMap = Melbenex.Tam.Registers.Esi.EtherCATDict.Load(1u, esiProvider);
        }
      }
      bool hasShadow = shadow != null;
      shadow = hasShadow ? shadow : this;
      const Melbenex.Tam.Registers.RegisterAccess access = Melbenex.Tam.Registers.RegisterAccess.ReadWrite;
      General general = Melbenex.Tam.Rlid1.General.CreateGeneral(this, hasShadow ? shadow.General : null, hasShadow, ComponentOffset, access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "General", "-", "General registers used for the whole drive", System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>());
      AddComponent(general);
      AxisArray axes = AxisArray.CreateAxisArray(this, hasShadow ? shadow.Axes : null, hasShadow, ComponentOffset, Melbenex.Tam.Rlid1.Register.MaximumNumberOfAxes, access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "Axes", "-", "Array of axis registers", System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>());
      AddComponent(axes);
      Application application = Melbenex.Tam.Rlid1.Application.CreateApplication(this, hasShadow ? shadow.Application : null, hasShadow, ComponentOffset, access & Melbenex.Tam.Registers.RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "Application", "-", "Application Specific ", System.Array.Empty<Melbenex.Tam.Registers.RegisterTagAttribute>());
      AddComponent(application);
    }
    /// <summary>
    /// General registers used for the whole drive
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(false)]
    [System.ComponentModel.DescriptionAttribute(@"General registers used for the whole drive")]
    public General General {
      get {
        Melbenex.Tam.Registers.IRegisterComponent result;
        TryGetNode("General", out result);
        return result as General;
      }
    }

    /// <summary>
    /// Array of axis registers
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(false)]
    [System.ComponentModel.DescriptionAttribute(@"Array of axis registers")]
    public AxisArray Axes {
      get {
        Melbenex.Tam.Registers.IRegisterComponent result;
        TryGetNode("Axes", out result);
        return result as AxisArray;
      }
    }

    /// <summary>
    /// Application Specific 
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(false)]
    [System.ComponentModel.DescriptionAttribute(@"Application Specific ")]
    public Application Application {
      get {
        Melbenex.Tam.Registers.IRegisterComponent result;
        TryGetNode("Application", out result);
        return result as Application;
      }
    }

    public override uint ShadowOffset {
      get {
        Melbenex.Tam.Registers.IRegisterComponent a = shadow;
        return a.Offset;
      }
    }

    public override bool IsCommittable {
      get {
        return object.ReferenceEquals(this, shadow) == false;
      }
    }

    Melbenex.Tam.Registers.Esi.EtherCATDict Melbenex.Tam.Registers.Esi.IEsiProvider.GetEsi() {
      return _esiMap;
    }
    public const int IdentificationSize = 6;
  }
}

namespace Melbenex.Tam.Registers {
  internal class RegisterLayoutFactory : Melbenex.Tam.Registers.IRegisterLayoutFactory, Melbenex.Tam.Registers.Esi.IEsiProvider {
    public RegisterComposite CreateRegisterLayout(ITamDevice device) {
      return new Melbenex.Tam.Rlid1.Register(device, this);
    }
    public Melbenex.Tam.Registers.Configuration.Resolving.RegisterResolver GetResolverToRlid(uint rlid) {
      Melbenex.Tam.Registers.Configuration.Resolving.RegisterResolver resolverToRlid = null;
      return resolverToRlid;
    }
    public Melbenex.Tam.Registers.Esi.EtherCATDict GetEsi() {
      var esiDictBytes = Melbenex.Properties.Resources.EsiDict;
      return Melbenex.Tam.Registers.Esi.EtherCATDict.LoadFromBytes(esiDictBytes);
    }
  }
}
#pragma warning restore 1591
