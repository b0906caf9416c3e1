using System.Linq;
using Melbenex.Configuration;
using Melbenex.Diagnostics;

namespace Melbenex.Bode.Configuration 
{
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
  [System.SerializableAttribute]
  [System.Diagnostics.DebuggerStepThroughAttribute]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://schemas.melbenex.com/Tam/BodeConfig.xsd")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://schemas.melbenex.com/Tam/BodeConfig.xsd", IsNullable = false)]
  public sealed class BodeConfig {
    
    private MeasurementMethod[] measurementMethodField;

    private PreparationGroup[] preparationGroupField;

    private void DoPostProcessing() {
      foreach (var method in MeasurementMethods) {
        var preparationRefs = method.PreparationRefs;
        if (preparationRefs != null) {
          foreach (var preparationRef in preparationRefs) {
            var group = PreparationGroups.Single(
              delegate (PreparationGroup g) {
                return g.Id == preparationRef.Id;
              }
            );
            if (method.Preparations != null)
              method.Preparations = method.Preparations.Concat(group.Preparation).ToArray();
            else
              method.Preparations = group.Preparation;
          }
        }
      }
    }

    private static BodeConfig Read(bool forceInbuilt) {
      var filePath = System.IO.Path.Combine(Workspace.Current.SettingsPath, "BodeConfig.xml");
      System.Xml.XmlReader reader = null;
      if (!forceInbuilt && System.IO.File.Exists(filePath)) {
        try {
          reader = System.Xml.XmlReader.Create(filePath, new System.Xml.XmlReaderSettings { XmlResolver = null });
        }
        catch (System.Exception e) when (e is System.UnauthorizedAccessException || e is System.IO.IOException)
        {
          Log.Complain("Failed to open workspace specific Bode configuration.", e);
        }
      }

      var mustSucceed = false;
      if (reader == null) {
        reader = System.Xml.XmlReader.Create(
          new System.IO.StringReader(Melbenex.Tam.Modules.Properties.Resources.BodeConfig),
          new System.Xml.XmlReaderSettings { XmlResolver = null }
        );
        mustSucceed = true;
      }
      
      BodeConfig result;
      using (reader) {
        var serializer = new System.Xml.Serialization.XmlSerializer(typeof(BodeConfig));
        try {
          result = (BodeConfig)serializer.Deserialize(reader);
        }
        catch (System.InvalidOperationException e) {
          if (!mustSucceed) {
            Log.Complain("Failed to read workspace specific bode configuration.", e);
            result = Read(true);
          } else {
            throw;
          }
        }
      }
      result.DoPostProcessing();
      return result;
    }

    public static BodeConfig Read() {
      return Read(false);
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("MeasurementMethod")]
    public MeasurementMethod[] MeasurementMethods {
      get {
        return this.measurementMethodField;
      }
      set {
        this.measurementMethodField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("PreparationGroup")]
    public PreparationGroup[] PreparationGroups {
      get {
        return this.preparationGroupField;
      }
      set {
        this.preparationGroupField = value;
      }
    }

  }

  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
  [System.SerializableAttribute]
  [System.Diagnostics.DebuggerStepThroughAttribute]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.melbenex.com/Tam/BodeConfig.xsd")]
  public class MeasurementMethod {
    
    private FrequencyRangeDefault frequencyRangeDefaultField;
    
    private Stimulus stimulusField;
    
    private MeasuringPoint[] measuringPointField;
    
    private FrequencyResponse[] frequencyResponseField;
    
    private MeasurementMethodPreparationRef[] preparationRefField;
    
    private Preparation[] preparationField;
    
    private string nameField;
    
    /// <remarks/>
    public FrequencyRangeDefault FrequencyRangeDefault {
      get {
        return this.frequencyRangeDefaultField;
      }
      set {
        this.frequencyRangeDefaultField = value;
      }
    }
    
    /// <remarks/>
    public Stimulus Stimulus {
      get {
        return this.stimulusField;
      }
      set {
        this.stimulusField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("MeasuringPoint")]
    public MeasuringPoint[] MeasuringPoints {
      get {
        return this.measuringPointField;
      }
      set {
        this.measuringPointField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("FrequencyResponse")]
    public FrequencyResponse[] FrequencyResponses {
      get {
        return this.frequencyResponseField;
      }
      set {
        this.frequencyResponseField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("PreparationRef")]
    public MeasurementMethodPreparationRef[] PreparationRefs {
      get {
        return this.preparationRefField;
      }
      set {
        this.preparationRefField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Preparation")]
    public Preparation[] Preparations {
      get {
        return this.preparationField;
      }
      set {
        this.preparationField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Name {
      get {
        return this.nameField;
      }
      set {
        this.nameField = value;
      }
    }
  }
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
  [System.SerializableAttribute]
  [System.Diagnostics.DebuggerStepThroughAttribute]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.melbenex.com/Tam/BodeConfig.xsd")]
  public class Location {
    
    private string uriField;
    
    private string tagField;
    
    private int tagIndexField;
    
    private bool tagIndexFieldSpecified;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Uri {
      get {
        return this.uriField;
      }
      set {
        this.uriField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Tag {
      get {
        return this.tagField;
      }
      set {
        this.tagField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int TagIndex {
      get {
        return this.tagIndexField;
      }
      set {
        this.tagIndexField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TagIndexSpecified {
      get {
        return this.tagIndexFieldSpecified;
      }
      set {
        this.tagIndexFieldSpecified = value;
      }
    }
  }
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
  [System.SerializableAttribute]
  [System.Diagnostics.DebuggerStepThroughAttribute]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.melbenex.com/Tam/BodeConfig.xsd")]
  public class FrequencyResponse {
    
    private string nameField;
    
    private string colorField;
    
    private float lineWidthField;
    
    private int numeratorIndexField;
    
    private int denominatorIndexField;
    
    private bool invertSignField;

    /// <remarks/>
    public FrequencyResponse() {
      this.colorField = "Magenta";
      this.lineWidthField = 1F;
      this.denominatorIndexField = 0;
      this.invertSignField = false;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Name {
      get {
        return this.nameField;
      }
      set {
        this.nameField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute("Magenta")]
    public string Color {
      get {
        return this.colorField;
      }
      set {
        this.colorField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(typeof(float), "1")]
    public float LineWidth {
      get {
        return this.lineWidthField;
      }
      set {
        this.lineWidthField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int NumeratorIndex {
      get {
        return this.numeratorIndexField;
      }
      set {
        this.numeratorIndexField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(0)]
    public int DenominatorIndex {
      get {
        return this.denominatorIndexField;
      }
      set {
        this.denominatorIndexField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool InvertSign {
      get {
        return this.invertSignField;
      }
      set {
        this.invertSignField = value;
      }
    }
  }
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
  [System.SerializableAttribute]
  [System.Diagnostics.DebuggerStepThroughAttribute]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.melbenex.com/Tam/BodeConfig.xsd")]
  public class MeasuringPoint {
    
    private Location[] locationField;
    
    private Condition[] conditionField;
    
    private ValueConversion conversionField;
    
    private bool useDefaultMaximumForIncrementCalculationField;

    /// <remarks/>
    public MeasuringPoint() {
      this.useDefaultMaximumForIncrementCalculationField = false;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Location")]
    public Location[] Location {
      get {
        return this.locationField;
      }
      set {
        this.locationField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Condition")]
    public Condition[] Conditions {
      get {
        return this.conditionField;
      }
      set {
        this.conditionField = value;
      }
    }
    
    /// <remarks/>
    public ValueConversion Conversion {
      get {
        return this.conversionField;
      }
      set {
        this.conversionField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool UseDefaultMaximumForIncrementCalculation {
      get {
        return this.useDefaultMaximumForIncrementCalculationField;
      }
      set {
        this.useDefaultMaximumForIncrementCalculationField = value;
      }
    }
  }
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
  [System.SerializableAttribute]
  [System.Diagnostics.DebuggerStepThroughAttribute]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.melbenex.com/Tam/BodeConfig.xsd")]
  public class Stimulus {
    
    private Location[] locationField;
    
    private Location[] defaultValueField;
    
    private StimulusSupplyPoint supplyPointField;

    /// <remarks/>
    public Stimulus() {
      this.supplyPointField = StimulusSupplyPoint.Voltage;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Location")]
    public Location[] Location {
      get {
        return this.locationField;
      }
      set {
        this.locationField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("DefaultValue")]
    public Location[] DefaultValue {
      get {
        return this.defaultValueField;
      }
      set {
        this.defaultValueField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(StimulusSupplyPoint.Voltage)]
    public StimulusSupplyPoint SupplyPoint {
      get {
        return this.supplyPointField;
      }
      set {
        this.supplyPointField = value;
      }
    }
  }
}
