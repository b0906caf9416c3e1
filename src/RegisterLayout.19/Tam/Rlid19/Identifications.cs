using System;
using System.ComponentModel;
using System.CodeDom.Compiler;

using Melbenex.Tam.Registers;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Rlid19 {
   /// <summary>Generated according to <see cref="Melbenex.Tam.Rlid19.RegisterLayout"/>
   ///	</summary>
   [GeneratedCode("RegistersToCsharp.xsl", "37655")]
   public sealed class Identifications : RegisterComposite {
   
      private Identifications shadow;
      private Identifications(RegisterComposite parent, Identifications shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
         var needsShadow = !(shadow is null);
         this.shadow = needsShadow ? shadow : this;
         var new_Product = AddTamReadonlyArray<Int32>(needsShadow ? shadow.Product : null, needsShadow, (Int32)7, (access & RegisterAccess.Read), EditorBrowsableState.Always, "Product", "-", "The product name as a string");
         if (!(new_Product is null)) {
            new_Product.Converter = new Utf8StringRegisterValueConverter(new_Product);
            new_Product.ElementConverterFactory = element=>new HexRegisterValueConverter(element);
         }
         var new_ProductRevision = AddTamReadonlyArray<Int32>(needsShadow ? shadow.ProductRevision : null, needsShadow, (Int32)4, (access & RegisterAccess.Read), EditorBrowsableState.Always, "ProductRevision", "-", "The product revision as a string");
         if (!(new_ProductRevision is null)) {
            new_ProductRevision.Converter = new Utf8StringRegisterValueConverter(new_ProductRevision);
            new_ProductRevision.ElementConverterFactory = element=>new HexRegisterValueConverter(element);
         }
         var new_SerialNumber = AddTamReadonlyRegister<Int32>((needsShadow ? shadow.SerialNumber : null), needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "SerialNumber", "-", "The hardware serial number");
         var new_FirmwareRelease = AddTamReadonlyArray<Int32>(needsShadow ? shadow.FirmwareRelease : null, needsShadow, (Int32)4, (access & RegisterAccess.Read), EditorBrowsableState.Always, "FirmwareRelease", "-", "The firmware release as a string");
         if (!(new_FirmwareRelease is null)) {
            new_FirmwareRelease.Converter = new Utf8StringRegisterValueConverter(new_FirmwareRelease);
            new_FirmwareRelease.ElementConverterFactory = element=>new HexRegisterValueConverter(element);
         }
         var new_FirmwareReleaseFactory = AddTamReadonlyArray<Int32>(needsShadow ? shadow.FirmwareReleaseFactory : null, needsShadow, (Int32)4, (access & RegisterAccess.Read), EditorBrowsableState.Always, "FirmwareReleaseFactory", "-", "The firmware release as a string");
         if (!(new_FirmwareReleaseFactory is null)) {
            new_FirmwareReleaseFactory.Converter = new Utf8StringRegisterValueConverter(new_FirmwareReleaseFactory);
            new_FirmwareReleaseFactory.ElementConverterFactory = element=>new HexRegisterValueConverter(element);
         }
         var new_FactoryImage = AddTamReadonlyRegister<Boolean>((needsShadow ? shadow.FactoryImage : null), needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "FactoryImage", "-", "This is the original image burned in the factory");
         var new_NotSupported = AddTamReadonlyRegister<Boolean>((needsShadow ? shadow.NotSupported : null), needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "NotSupported", "-", "This firmware does not support this product type");
      }
   
      internal static Identifications CreateIdentifications(RegisterComposite parent, Identifications shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags){
         if ((shadow is null) & needsShadow) {
            shadow = new Identifications(parent, null, offset, (access & RegisterAccess.Read), browsableState, name, unit, "<Shadow>", tags);
            offset += shadow.SingleSize;
         }
         return new Identifications(parent, shadow, offset, access, browsableState, name, unit, description, tags);
      }
      
      /// <summary>The product name as a string <c></c></summary>
      [Browsable(false)]
      [Description("The product name as a string")]
      public TamReadonlyArray<Int32> Product{
         get { TryGetNode("Product", out var node); return node as TamReadonlyArray<Int32>; }
      }
      
      /// <summary>The product revision as a string <c></c></summary>
      [Browsable(false)]
      [Description("The product revision as a string")]
      public TamReadonlyArray<Int32> ProductRevision{
         get { TryGetNode("ProductRevision", out var node); return node as TamReadonlyArray<Int32>; }
      }
      
      /// <summary>The hardware serial number <c></c></summary>
      [Browsable(false)]
      [Description("The hardware serial number")]
      public TamReadonlyRegister<Int32> SerialNumber{
         get { TryGetNode("SerialNumber", out var node); return node as TamReadonlyRegister<Int32>; }
      }
      
      /// <summary>The firmware release as a string <c></c></summary>
      [Browsable(false)]
      [Description("The firmware release as a string")]
      public TamReadonlyArray<Int32> FirmwareRelease{
         get { TryGetNode("FirmwareRelease", out var node); return node as TamReadonlyArray<Int32>; }
      }
      
      /// <summary>The firmware release as a string <c></c></summary>
      [Browsable(false)]
      [Description("The firmware release as a string")]
      public TamReadonlyArray<Int32> FirmwareReleaseFactory{
         get { TryGetNode("FirmwareReleaseFactory", out var node); return node as TamReadonlyArray<Int32>; }
      }
      
      /// <summary>This is the original image burned in the factory <c></c></summary>
      [Browsable(false)]
      [Description("This is the original image burned in the factory")]
      public TamReadonlyRegister<Boolean> FactoryImage{
         get { TryGetNode("FactoryImage", out var node); return node as TamReadonlyRegister<Boolean>; }
      }
      
      /// <summary>This firmware does not support this product type <c></c></summary>
      [Browsable(false)]
      [Description("This firmware does not support this product type")]
      public TamReadonlyRegister<Boolean> NotSupported{
         get { TryGetNode("NotSupported", out var node); return node as TamReadonlyRegister<Boolean>; }
      }
      
      public override uint ShadowOffset {
         get { var parent = (IRegisterComponent)shadow; return parent.Offset; }
      }
      public override bool IsCommittable =>!ReferenceEquals(this, shadow);
   }
}
