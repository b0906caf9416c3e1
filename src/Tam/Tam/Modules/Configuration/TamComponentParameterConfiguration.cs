using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Melbenex.Configuration;
using Melbenex.Tam.Configuration;

namespace Melbenex.Tam.Modules.Configuration {

    /// <summary>
    /// Supports the TAM configuration of the parameters of a component.
    /// </summary>
    public class TamComponentParameterConfiguration : IXmlSerializable, ITamConfigurationNode {

        /// <summary>
        /// XML attribute name of the parameter name.
        /// </summary>
        const string ParameterNameName = "Name";
        /// <summary>
        /// XML attribute name of the parameter type.
        /// </summary>
        const string ParameterTypeName = "Type";
        /// <summary>
        /// XML attribute name of the parameter value.
        /// </summary>
        const string ParameterValueName = "Value";
        /// <summary>
        /// Order index under which a successful parameter match is counted in the match
        /// information.
        /// </summary>
        const int MatchInformationOrderIndex = 33;

        /// <summary>
        /// Parameter name.
        /// </summary>
        Uri _name;

        /// <summary>
        /// Parameter value.
        /// </summary>
        object _value;
        /// <summary>
        /// Set by the internal constructor or by PrepareApplication. While it is null, Apply does
        /// nothing.
        /// </summary>
        TamComponentParameter _configuredParameter;

        /// <summary>
        /// Creates a <see cref="TamComponentParameterConfiguration"/> instance. This
        /// parameterless constructor is required for serialization.
        /// </summary>
        public TamComponentParameterConfiguration() {
            // Placeholder name so that _name is never null. ReadXml replaces it with the name from
            // the XML.
            Name = typeof(TamComponentParameterConfiguration).Name;
        }

        internal TamComponentParameterConfiguration(ModuleComponentConfiguration parent, TamComponentParameter configuredParameter) {
            if (configuredParameter == null) { throw new ArgumentNullException("configuredParameter"); }
            // A saved value must be readable from the device and writable back to it, so read-only
            // or write-only parameters are rejected.
            if (!configuredParameter.CanRead || !configuredParameter.CanWrite) {
                throw new ArgumentException("The parameter is not read/write", "configuredParameter");
            }

            Parent = parent;
            _value = configuredParameter.AppliedValueAsObject;
            // Enum values are kept as their name string, so WriteXml stores them as a String and
            // Match and Apply resolve them by name against the parameter's enum type.
            if (_value != null && _value.GetType().IsEnum) {
                _value = _value.ToString();
            }
            Name = configuredParameter.Name;
            _configuredParameter = configuredParameter;
        }

        internal string Name {
            get { return _name.OriginalString; }
            set {
                _name = OneSegmentUri.Create(value, false);
            }
        }

        static string StripVersionFromTypeName(string typeName) {
            var result = (Properties.Settings.Instance.ConfigurationMatchesAssemblyVersions || !typeName.Contains(","))
                ? typeName
                : string.Join(",", typeName.Split(','), 0, 2);
            return result;
        }

        internal void Match(TamParameterInfo configuredParameter, ITamDevice ownerDevice, MatchResult resultAccumulator) {
            if (configuredParameter == null) { throw new ArgumentNullException("configuredParameter"); }
            if (configuredParameter.Name != Name) {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture,
                        "The configured parameter \"{0}\" does not match the " +
                        "parameter configuration \"{1}\"", 
                        configuredParameter.Name, Name), "configuredParameter" );
            }

            var parentDeviceConfiguration = ModuleComponentConfiguration.FindParentDeviceConfiguration(Parent);
            var mismatch = false;
            // Without a value there is nothing to compare, so the type checks are skipped and no
            // match is counted.
            if (_value == null) {
                resultAccumulator.Add(new ChildrenMatchException(
                    string.Format(
                        CultureInfo.InvariantCulture,
                        "Parameter {0} does not specify a value.",
                        Name),
                    MismatchCode.ParameterValueMissing, null, parentDeviceConfiguration,
                    ownerDevice, this));
                return;
            }

            var parameterType = configuredParameter.ValueType;
            if (parameterType.IsEnum) {
                var configuredValueAsString = _value as string;
                // A null or non-string value also counts as an undefined enum value.
                if (configuredValueAsString == null || !Enum.GetNames(parameterType).Contains(configuredValueAsString)) {
                    mismatch = true;
                    resultAccumulator.Add(new ChildrenMatchException(
                                    string.Format(CultureInfo.InvariantCulture,
                                                  "Parameter {0} has wrong enumeration value {1}.", Name,
                                                  configuredValueAsString), MismatchCode.ParameterEnumValueUndefined,
                                    null, parentDeviceConfiguration, ownerDevice, this));
                }
            } else {
                var configuredValueType = _value.GetType();
                // A float is accepted where a double is expected because WriteXml stores a double
                // as Single whenever its text round-trips, and ReadXml then returns a float.
                mismatch = parameterType != configuredValueType
                    && (parameterType != typeof(double) || configuredValueType != typeof(float));
                if (mismatch) {
                    resultAccumulator.Add(new ChildrenMatchException(
                        string.Format(
                            CultureInfo.InvariantCulture,
                            "Parameter {0} has wrong value type {1}. Excpected type {2}", 
                            Name,
                            _value.GetType().Name,
                            parameterType.Name),
                        MismatchCode.WrongParameterType,
                        null,
                        parentDeviceConfiguration,
                        ownerDevice, this));
                }
            }
            // Only parameters without a mismatch add to the match information counter.
            if (!mismatch) {
                TamNodeComponentConfiguration<ModuleComponent>.IncrementMatchInformationCounter(MatchInformationOrderIndex, ToString(), resultAccumulator);
            }
        }

        internal void PrepareApplication(TamComponentParameter configuredParameter) {
            _configuredParameter = configuredParameter;
        }

        internal void Apply() {
            // Derived parameters are never written. A null _configuredParameter also skips the
            // whole step.
            if (_configuredParameter?.IsDerived == false) {
                object value;
                var parameterType = _configuredParameter.ValueType;
                if (parameterType.IsEnum) {
                    // The value is resolved by enum name. A value that Match reports as undefined
                    // makes Enum.Parse throw here.
                    value = Enum.Parse(parameterType, _value as string);
                } else if (_value == null || _value.GetType() == parameterType) {
                    value = _value;
                } else if (_value.GetType() == typeof(float) && parameterType == typeof(double)) {
                    // Widens the float produced by the Single form in the XML back to the double
                    // the parameter expects.
                    value = Convert.ChangeType(_value, typeof(double), CultureInfo.InvariantCulture);
                } else {
                    value = _value;
                }
                try {
                    _configuredParameter.ValueAsObject = value;
                } catch (System.Reflection.TargetInvocationException exception) {
                    throw new TamException(string.Format(
                        CultureInfo.InvariantCulture,
                        "Custom module code threw an exception when setting parameter {0}{1}.",
                        _configuredParameter.OwnerComponent.Address,
                        _configuredParameter.Name), exception);
                }
            }
        }

        #region IXmlSerializable members

        /// <summary>
        /// Giving an XML schema is not supported.
        /// </summary>
        public XmlSchema GetSchema() {
            return null;
        }

        /// <summary>
        /// Reads the node from XML.
        /// </summary>
        public void ReadXml(XmlReader reader) {
            if (reader == null) { throw new ArgumentNullException("reader"); }

            // Attributes must be read before ReadStartElement, which moves the reader off the
            // element and its attributes.
            Name = reader.GetAttribute(ParameterNameName);
            var attributeValue = reader.GetAttribute(ParameterValueName);
            var typeName = reader.GetAttribute(ParameterTypeName);
            var isEmptyElement = reader.IsEmptyElement;

            reader.ReadStartElement();
            // An empty element without a Value attribute was written for a null value.
            if (isEmptyElement && attributeValue == null) {
                _value = null;
                return;
            }
            // A Value attribute means the value was written as text. Otherwise it is a child
            // element.
            if (attributeValue != null) {
              // we have a primitive value
              if (typeName.Contains(",")) {
                // we have a TypeConverter that can convert this value from invariant string
                var type = Type.GetType(StripVersionFromTypeName(typeName), true, true);
                var converter = TypeDescriptor.GetConverter(type);
                _value = converter.ConvertFrom(null, CultureInfo.InvariantCulture, attributeValue);
              } else {
                // we have a primitive type and can convert from invariant string
                var primitive = (TypeCode)Enum.Parse(typeof(TypeCode), typeName);
                switch (primitive) 
                {
                  case TypeCode.Boolean:
                      _value = bool.Parse(attributeValue);
                      break;
                  case TypeCode.Int32:
                      _value = int.Parse(attributeValue, CultureInfo.InvariantCulture);
                      break;
                  case TypeCode.UInt32:
                      _value = uint.Parse(attributeValue, CultureInfo.InvariantCulture);
                      break;
                  case TypeCode.Single:
                      _value = float.Parse(attributeValue, CultureInfo.InvariantCulture);
                      break;
                  case TypeCode.Double:
                      _value = double.Parse(attributeValue, CultureInfo.InvariantCulture);
                      break;
                  case TypeCode.String:
                      _value = attributeValue;
                      break;
                  default:
                      throw new InvalidOperationException("Cannot deserialize primitive value of type " + typeName);
                }
              }
            } else {
                if (typeName == null) {
                    // With no Type attribute, only a Value child element carrying an xsi:type is
                    // accepted.
                    if (reader.Name == ParameterValueName) {
                        var valueType = reader.GetAttribute("xsi:type");
                        if (valueType == "xsd:int") {
                          _value = XmlConvert.ToInt32(reader.ReadElementContentAsString());
                        } else if (valueType == "xsd:unsignedInt") {
                          _value = XmlConvert.ToUInt32(reader.ReadElementContentAsString());
                        } else if (valueType == "xsd:float") {
                          _value = XmlConvert.ToSingle(reader.ReadElementContentAsString());
                        } else if (valueType == "xsd:boolean") {
                          _value = XmlConvert.ToBoolean(reader.ReadElementContentAsString());
                        } else if (valueType == "xsd:string") {
                          _value = reader.ReadElementContentAsString();
                        } else {
                            throw new NotSupportedException("internal error: cannot deserialize type " + valueType);
                        }
                        // ReadElementContentAsString has consumed the Value child element. The
                        // ReadEndElement below then closes the parameter element.
                   } else {
                        throw new InvalidOperationException("Missing attribute Type");
                   }
                } else {
                    // we have a type which which we can serialize itself to XML
                    var type = Type.GetType(StripVersionFromTypeName(typeName), true, true);
                    var serializer = new XmlSerializer(type);
                    // The serializer consumes the whole child element that holds the value.
                    _value = serializer.Deserialize(reader);
                }
              reader.ReadEndElement();
            }
        }

        /// <summary>
        /// Writes the node to XML.
        /// </summary>
        public void WriteXml(XmlWriter writer) {
            if (writer == null) { throw new ArgumentNullException("writer"); }
            
            writer.WriteAttributeString(ParameterNameName, Name);
            if (_value != null) {
                var type = _value.GetType();
                var typeCode = Type.GetTypeCode(type);
                switch (typeCode) {
                    // A double is written in Single form when the float's "r" text parses back to
                    // the original double. For example 0.5 is written as "0.5" with Type Single and
                    // read back as a float.
                    case TypeCode.Double:
                        // Redundant code copied from JSONNet.
                        // Value must be preserved when converting value to float as float is default floating point type container
                        // Write value without changing value if it can be stored in a float and keeps its value.
                        var singleValue = (float)(double)_value;
                        var singleText = singleValue.ToString("r", CultureInfo.InvariantCulture);
                        var parsedSingle = float.Parse(singleText, CultureInfo.InvariantCulture);
                        var canBeStoredAsSingle = parsedSingle == (double)_value;
                        if (canBeStoredAsSingle) {
                            writer.WriteAttributeString(ParameterValueName, singleText);
                            writer.WriteAttributeString(ParameterTypeName, TypeCode.Single.ToString());
                            break;
                        }
                        // Doubles that fail the test are written as text with Type Double, which
                        // ReadXml parses as a double.
                        goto case TypeCode.Boolean;
                        // else treat as TypeCode.Int32, TypeCode.UInt32, TypeCode.Single, TypeCode.String, TypeCode.Boolean
                    case TypeCode.Boolean:
                    case TypeCode.Int32:
                    case TypeCode.UInt32:
                    case TypeCode.Single:
                    case TypeCode.String:
                        writer.WriteAttributeString(ParameterValueName, FormattingHelper.ToString(_value, CultureInfo.InvariantCulture));
                        writer.WriteAttributeString(ParameterTypeName, typeCode.ToString());
                        break;
                    case TypeCode.Int64:
                    case TypeCode.UInt64:
                    // Any other type is saved with its assembly-qualified name. Its value is
                    // written as an invariant string when a TypeConverter converts both ways, and
                    // otherwise as a child element produced by XmlSerializer.
                    default:
                        // We preserve the assembly qualified name. We assume that this assembly is referenced by the module assembly and
                        // so resolution of the type is possible.
                        writer.WriteAttributeString(ParameterTypeName, type.AssemblyQualifiedName);
                        var converter = TypeDescriptor.GetConverter(_value);
                        if (converter.CanConvertFrom(typeof(string)) && converter.CanConvertTo(typeof(string))) {
                            writer.WriteAttributeString(ParameterValueName, converter.ConvertToInvariantString(_value));
                        } else {
                            var serializer = new XmlSerializer(type);
                            serializer.Serialize(writer, _value);
                        }
                        break;
                }
            }
        }
        #endregion

        #region ITamConfigurationNode members

        /// <summary>
        /// The parent configuration that owns this parameter.
        /// </summary>
        [XmlIgnore]
        public ITamConfigurationComposite Parent {get; private set;}

        /// <summary>
        /// Gets the full address of the TAM tree element being configured.
        /// </summary>
        [XmlIgnore]
        public Uri Address {
            get {
                // An absolute parent address is resolved against _name. A relative one is joined
                // by plain string concatenation.
                return Parent.Address.IsAbsoluteUri
                    ? new Uri(Parent.Address, _name)
                    : new Uri(Parent.Address.ToString() + _name?.ToString(), UriKind.Relative);
            }
        }

        /// <summary>
        /// Fixup the parent pointer and substructure after deserialization.
        /// </summary>
        public void EstablishParentNavigation(ITamConfigurationComposite parent) {
            Parent = parent;
        }

        /// <summary>
        /// Determines if this node tries to match <paramref name="target"/>.
        /// </summary>
        /// <param name="target">Node to match.</param>
        public bool IsCompliant(ITamNode target) {
            // Parameter nodes never take part in compliance matching on their own.
            return false; 
        }

        /// <summary>
        /// Adapts the configuration to <paramref name="target"/>.
        /// </summary>
        /// <param name="target">Target on which this configuration is to be applied.</param>
        public bool Adapt(ITamNode target) {
            // Parameter nodes are never adapted to a target.
            return false;
        }

        /// <summary>
        /// String description of this node.
        /// </summary>
        public override string ToString() {
            return "Module component parameter";
        }

        #endregion
    }
}
