using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Melbenex.Configuration;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.Registers.Configuration;
using Melbenex.Tam.Subscriptions;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Registers
{
    /// <summary>
    /// Represents an element in a <see cref="TamArrayBase{T}"/>
    /// </summary>
    class TamElementBase<T> : ITamReadonlyRegister<T>
        where T : struct, IConvertible
    {
        /// <summary>
        /// Maps a value index and a shrink-float flag to a converter from raw 32-bit words to T. It
        /// is shared by all elements of one T.
        /// </summary>
        static readonly Func<int, bool, Func<TamValue32[], TamValue32[], T>> Conversion = TamRegisterBase<T>.ConverterFactory;

        readonly TamRegisterArrayBase<T> _parent;
        /// <summary>
        /// For registers which contain values with a special serialization.
        /// </summary>
        RegisterValueConverter _converter;
        /// <summary>
        /// Zero means not yet resolved. It holds either an absolute ESI address or an offset
        /// relative to the parent array.
        /// </summary>
        uint _offset;
        IEnumerable<RegisterTagAttribute> _tags;

        internal TamElementBase(TamRegisterArrayBase<T> parent, uint index)
        {
            _parent = parent ?? throw new ArgumentNullException(nameof(parent));
            Index = (int)index;
        }

        int Index { get; }

        #region IReadableTamRegister<T> Members

        /// <include file="TamRegisterBaseT.cs" path="doc/member[@name='ITamReadonlyRegister_Read']/*" />
        public T Read() => Conversion(0, false)(Station.ReadRegister(this), null);

        /// <include file="TamRegisterBaseT.cs" path="doc/member[@name='ITamReadonlyRegister_ReadAsObject']/*" />
        public object ReadAsObject() => Read();

#endregion

        #region IRegisterComponent
        /// <inheritdoc/>
        [Browsable(false)]
        [XmlIgnore]
        public RegisterComposite Parent => _parent;

        /// <summary>
        /// Gets the size in bytes.
        /// </summary>
        [Category(Extensions.CharacteristicsCategory)]
        [Description("The size of this register component, in bytes, including the size of shadow instances of this component and its nested components.")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public uint Size => SingleSize;

        /// <summary>
        /// Gets the offset within the device register space.
        /// </summary>
        [Category(Extensions.IdentificationCategory)]
        [Description("The register offset, in bytes.")]
        [TypeConverter("Melbenex.ComponentModel.IntegralToHexTypeConverter, Tam.UI")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public uint Offset
        {
            get
            {
                // A resolved offset of zero cannot be told apart from "unresolved", so the first
                // element of a non-ESI array, whose relative offset is 0, is recomputed on every
                // access.
                if (_offset == 0)
                {
                    _offset = this.GetEsiObjectIndex();
                    if (_offset == 0)
                        _offset = ((uint)Index * TamRegisterBase<T>.RegisterSingleSize);
                }
                // ESI addresses are absolute and must not be shifted by the parent's offset.
                return Melbenex.TriaLink.Packets.ServicePacket.IsEsiAddress(_offset)
                    ? _offset
                    : _parent.Offset + _offset;
            }
        }

        /// <summary>
        /// Gets the offset within the shadow device register space.
        /// </summary>
        [Category(Extensions.IdentificationCategory)]
        [Description("The shadow register offset, in bytes, if there is one, or otherwise the register offset.")]
        [DisplayName("Shadow offset")]
        [TypeConverter("Melbenex.ComponentModel.IntegralToHexTypeConverter, Tam.UI")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public uint ShadowOffset => Offset;

        /// <summary>
        /// Gets the size of one device register in bytes without any shadow instances.
        /// </summary>
        [Category(Extensions.CharacteristicsCategory)]
        [Description("The size of this register component, in bytes, including all its nested components, but no shadow instances.")]
        [DisplayName("Single size")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public uint SingleSize => TamRegisterBase<T>.RegisterSingleSize;

        /// <summary>
        /// Determines wether this register requires commits.
        /// </summary>
        [Category(Extensions.BehaviorCategory)]
        [Description("A committable register belongs to one or more commit groups (see Tags) and has a shadow register on the device where to write to. A commit switch register is used to trigger taking over the values of all shadow registers in a group.")]
        [DisplayName("Is committable")]
        [NonAdvanced]
        public bool IsCommittable => false;

        /// <summary>
        /// Specifies if this register is an array.
        /// </summary>
        [Category(Extensions.CharacteristicsCategory)]
        [Description("Indicates if this register is an array.")]
        [DisplayName("Is array")]
        public bool IsArray => false;

        /// <summary>
        /// Specifies if this register is of an enumeration type.
        /// </summary>
        [Category(Extensions.CharacteristicsCategory)]
        [Description("Indicates if this register is of an enumeration type.")]
        [DisplayName("Is enumerated")]
        public bool IsEnum => typeof(T).IsEnum;

        /// <summary>
        /// Gets a value indicating whether this register has write access.
        /// </summary>
        [Category(Extensions.BehaviorCategory)]
        [Description("A register can have write access or be read only.")]
        public RegisterAccess Access => _parent.Access;

        /// <summary>
        /// Gets a value indicating whether this register is persisted.
        /// </summary>
        [Category(Extensions.BehaviorCategory)]
        [Description("Whether this register is included when saving register values to a file.")]
        [DisplayName("Is persistent")]
        public virtual bool IsPersistent => false;

        /// <summary>
        /// Should not be invoked. Use <see cref="ReadAsObject"/> instead.
        /// </summary>
        /// <remarks>
        /// This method is obsolete because its robustness has proven unsatisfactory. <br />
        /// <br />
        /// Using the shadow register space was intented as a long-term caching mechanism for
        /// registers whos datatype is fixed in hardware. Unfortunately, commitable (shadow
        /// equipped) registers' datatype may change after code loading in exploitation mode,
        /// depending on the  parameter definition in the user code. Thus, the value in the
        /// kernel shadow register space could  become invalid or cause errors on memory
        /// access. The only save way in this case is to  commit the register values of
        /// interest before reading from shadow space. Thus, the  practicability of this
        /// method is open to doubt.<br /> <br /> In a nutshell, use of shadows for universal
        /// cached read purposes is now considered harmful and therefore no longer supported.
        /// It only supports atomic commits! <br />
        /// </remarks>
        object ITamReadonlyRegister.ReadShadowAsObject()=>  throw new NotSupportedException("This function is now obsolete. Using the shadow register space for long-term caching is no longer supported. It only supports atomic commits.");

        /// <summary>
        /// Should not be invoked. Use <see cref="Read()"/> instead.
        /// </summary>
        /// <remarks>
        /// This method is obsolete because its robustness has proven unsatisfactory. <br />
        /// <br />
        /// Using the shadow register space was intented as a long-term caching mechanism for
        /// registers whos datatype is fixed in hardware. Unfortunately, commitable (shadow
        /// equipped) registers' datatype may change after code loading in exploitation mode,
        /// depending on the  parameter definition in the user code. Thus, the value in the
        /// kernel shadow register space could  become invalid or cause errors on memory
        /// access. The only save way in this case is to  commit the register values of
        /// interest before reading from shadow space. Thus, the  practicability of this
        /// method is open to doubt.<br /> <br /> In a nutshell, use of shadows for universal
        /// cached read purposes is now considered harmful and therefore no longer supported.
        /// It only supports atomic commits! <br />
        /// </remarks>
        T ITamReadonlyRegister<T>.ReadShadow() => throw new NotSupportedException("This function is now obsolete. Using the shadow register space for long-term caching is no longer supported. It only supports atomic commits.");
        
        /// <include file="TamRegisterBaseT.cs" path="doc/member[@name='ITamReadonlyRegister_GetConverterValueConverter']/*"/>
        public Func<TamValue32[], TamValue32[], T> GetTamValueConverter(int valueIndex, bool shrinkFloat40)
            => Conversion(valueIndex, shrinkFloat40);

        /// <include file="TamRegisterBaseT.cs" path="doc/member[@name='ITamReadonlyRegister_GetConverterValue']/*"/>
        public object ConvertRawValue(int valueIndex, TamValue32[] value)
            => GetTamValueConverter(valueIndex, false)(value, null);
        #endregion IRegisterComponent

        #region IRegisterElement Members
        /// <include file="TamRegisterBaseT.cs" path="doc/member[@name='Unit']/*" />
        [Category(Extensions.RegisterCategory)]
        [Description("The physical unit of the register.")]
        public string Unit => _parent.Unit;

        /// <include file="TamRegisterBaseT.cs" path="doc/member[@name='Description']/*" />
        [Category(Extensions.RegisterCategory)]
        [Description("The description of the register.")]
        public string Description => _parent.Description;

        /// <inheritdoc/>
        [Browsable(false)]
        public RegisterValueConverter Converter
        {
            get
            {
                if (_converter == null)
                {
                    // The converter is created lazily, once per element, from the parent's
                    // factory. A null factory leaves it null, and the lookup is tried again on the
                    // next access.
                    var factory = _parent.ElementConverterFactory;
                    if (factory != null)
                        _converter = factory(this);
                }
                return _converter;
            }
            set { _converter = value; }
        }

        /// <include file="TamRegisterBaseT.cs" path="doc/member[@name='Padding_']/*" />
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public uint Padding => 0;

        /// <summary>
        /// Gets a nicified display name of the register.
        /// </summary>
        [Category(Extensions.RegisterCategory)]
        [Description("The display name of the register.")]
        public string DisplayName => RegisterComponent.GetElementDisplayName(Name);
        #endregion

        #region ITamNode Members
        /// <inheritdoc/>
        [Browsable(false)]
        public TamNodeImage PredefinedImage => TamNodeImage.TamRegister;

        /// <inheritdoc/>
        [Browsable(false)]
        public Image CustomImage => null;

        /// <inheritdoc/>
        [Browsable(true)]
        public EditorBrowsableState BrowsableState => this.GetEffectiveBrowsableState(_parent.BrowsableState);
        #endregion ITamNode Members

        /// <inheritdoc/>
        [Browsable(false)]
        public object Tag { get; set; }

        /// <inheritdoc/>
        public override string ToString() => this.GetDescription();

        #region TamArrayElement members

        /// <include file="TamRegisterBase.cs" path="doc/member[@name='TamArrayElement_FindTagCount_one']/*" />
        public int FindTagCount(object key) => FindTagCount(key, null);

        /// <include file="TamRegisterBase.cs" path="doc/member[@name='TamArrayElement_FindTagCount']/*" />
        public int FindTagCount(object key, object value)
        {
            if (key == null) throw new ArgumentNullException(nameof(key));

            var count = 0;
            // Only the parent's own tags with no inheritance are counted. Inherited tags on the
            // element are ignored here.
            foreach (var tag in _parent.Tags)
            {
                if (tag.Inheritance != RegisterTagInheritance.None)
                    continue;

                if (!key.Equals(tag.TagName))
                    continue;

                // A null value matches only tags with a null value, unlike FindTaggedComponents,
                // where null matches any value.
                if ((value != null || tag.TagValue != null) && (value == null || !value.Equals(tag.TagValue)))
                    continue;

                count++;
            }
            return count;
        }

        /// <summary>
        /// Returns the the possible commit groups.
        /// </summary>
        /// <returns>An array of possible commit groups.</returns>
        public string[] FindCommitGroups() => Array.Empty<string>();
        
        /// <include file="TamRegisterBase.cs" path="doc/member[@name='TamRegisterBase_FindTaggedComponents_one']/*" />
        public void FindTaggedComponents(object key, ICollection<IRegisterComponent> foundComponents)
            => this.FindTaggedComponents(key, null, foundComponents);

        /// <inheritdoc cref="IRegisterComponent.FindTaggedComponents(object, object, ICollection{IRegisterComponent})"/>
        public void FindTaggedComponents(object key, object value, ICollection<IRegisterComponent> foundComponents)
        {
            // Uses the element's own, inherited tag list. A null key throws NullReferenceException
            // here rather than ArgumentNullException.
            foreach (var tag in Tags)
            {
                if (!key.Equals(tag.TagName))
                    continue;

                if (value != null && !(value.Equals(tag.TagValue)))
                    continue;

                foundComponents.Add(this);
                // The element is added at most once even if several tags match.
                break;
            }
        }
        
        /// <include file="TamRegisterBase.cs" path="doc/member[@name='TamRegisterBase_FindTaggedComponent_one']/*" />
        public IRegisterComponent FindTaggedComponent(string key)
            => FindTaggedComponent(key, null);

        /// <include file="TamRegisterBase.cs" path="doc/member[@name='TamRegisterBase_FindTaggedComponent']/*" />
        public IRegisterComponent FindTaggedComponent(string key, string value)
        {
            if (key == null) throw new ArgumentNullException(nameof(key));
            var foundComponents = new List<IRegisterComponent>();
            this.FindTaggedComponents(key, value, foundComponents);
            // Exactly one match is required. Zero or several matches both throw.
            if (foundComponents.Count == 1)
                return foundComponents[0];

            throw new TamException($"The register component illegally contains no or multiple registers with specified tag");
        }

        /// <include file="TamRegisterBase.cs" path="doc/member[@name='TamArrayElement_FindAncestorArrayElement']/*" />
        public RegisterComposite FindAncestorArrayElement()
        {
            return _parent.FindAncestorArrayElement();
        }
        #endregion TamArrayElement members

        #region IRegisterSetter Members

        /// <include file="TamRegisterBase.cs" path="doc/member[@name='IRegisterSetter_Commit']/*" />
        public void Commit()
        {
            // Nothing to do.
        }

        /// <include file="TamRegisterBase.cs" path="doc/member[@name='IRegisterSetter_Commit_group']/*" />
        public void Commit(string commitGroup)
        {
            // Nothing to do.
        }

        /// <include file="TamRegisterBase.cs" path="doc/member[@name='IRegisterSetter_Revert']/*" />
        public void Revert()
        {
            // Nothing to back up.
        }

        #endregion IRegisterSetter Members

        #region ITamDeviceComponent Members

        /// <include file="TamRegisterBase.cs" path="doc/member[@name='RegisterComponent_Device']/*" />
        [Browsable(false)]
        public ITamDevice Device => _parent.Device;

        #endregion ITamDeviceComponent Members

        #region IComponent Members
        /// <inheritdoc/>
        public bool IsDescendantOf(IRegisterComponent ancestor)
        {
            IRegisterComponent current = this;
            // This walks up to the root. Passing a null ancestor makes it return true.
            while (current != ancestor && current != null)
                current = current.Parent;
            return current == ancestor;
        }

        /// <include file="TamRegisterBase.cs" path="doc/member[@name='IComponent_NameChanged']/*" />
        public event EventHandler NameChanged { add { } remove { } }

        /// <inheritdoc/>
        [Browsable(false)]
        public bool CanEditName => false;

        /// <include file="TamRegisterBase.cs" path="doc/member[@name='IComponent_Name']/*" />
        [Category(Extensions.IdentificationCategory)]
        [Description("The name of the register.")]
        [ReadOnly(true)]
        [NonAdvanced]
        public string Name
        {
            // For example, an array named Pos gives element names such as Pos[3]. The name is
            // derived, so it cannot be set.
            get => _parent.Name + '[' + Index + ']';
            set => throw new InvalidOperationException("Can't modify " + "the name" + " of a TAM register");
        }

        /// <inheritdoc/>
        [Browsable(false)]
        public string ShortDescription => Name;

        /// <inheritdoc/>
        [Browsable(false)]
        public string ShortDescriptionOrName => this.ShortDescription;


        /// <include file="TamRegisterBase.cs" path="doc/member[@name='IComponent_Address']/*" />
        [Browsable(false)]
        public Uri Address => new Uri(_parent.ParentNode.ChildrenBaseAddress + Name, UriKind.RelativeOrAbsolute);

        /// <include file="TamRegisterBase.cs" path="doc/member[@name='IComponent_ParentNode']/*" />
        [Browsable(false)]
        public ITamNodeComposite ParentNode => _parent;

        /// <inheritdoc/>
        public ITamNode FindTamNode(Uri address) => TamNodeComposite<ITamNodeComposite, ITamNode>.FindNode(this, address);

        /// <include file="TamRegisterBase.cs" path="doc/member[@name='IComponent_Load']/*" />
        public void Load(string path)
        {
            if (!IsPersistent)
                throw new TamException("This register cannot be loaded");

            // The whole device configuration is loaded from the file, not just this element.
            Device.Load(path);
        }

        /// <include file="TamRegisterBase.cs" path="doc/member[@name='IComponent_Save']/*" />
        public void Save(string path)
        {
            if (!IsPersistent)
                throw new ConfigurationException("This register is not configured to be persisted");

            // The serializer is disposed even if Save throws.
            using (var serializer = new TamSerializer(new[] { this }))
            {
                serializer.Path = path;
                serializer.Save();
            }
        }

        /// <include file="TamRegisterBase.cs" path="doc/member[@name='IComponent_CreateConfiguration']/*" />
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public object CreateConfiguration(TamSerializer serializer)
        => IsPersistent
            ? new RegisterComponentConfiguration(null, this as ITamRegister)
            : throw new NotSupportedException("Cannot create configuration for this register component.");

        #endregion

        /// <include file="TamRegisterBase.cs" path="doc/member[@name='IRegisterElement_ParentNode']/*" />
        /// <exclude/>
        IRegisterParent ITamNode<IRegisterParent>.ParentNode => _parent;

        #region ISubscribable Members
        /// <summary>
        /// Returns the station.
        /// </summary>
        [Browsable(false)]
        public TamStation Station => _parent.Device.Station;

        /// <include file="TamRegisterBase.cs" path="doc/member[@name='ISubscribable_ValueType']/*" />
        [Category(Extensions.CharacteristicsCategory)]
        [Description("The type of this register component.")]
        [DisplayName("Type")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Type ValueType => typeof(T);
        #endregion ISubscribable Members

        #region IRegisterElement Members

        /// <inheritdoc/>
        [Category(Extensions.IdentificationCategory)]
        [TypeConverter(typeof(RegisterTagConverter))]
        [Description("Tags are string keys or key/value pairs attached to a register.")]
        [NonAdvanced]
        [XmlIgnore]
        public IEnumerable<RegisterTagAttribute> Tags
        {
            get
            {
                if (_tags == null)
                    _tags = this.AddInheritedTags(Enumerable.Empty<RegisterTagAttribute>(), this.Index);
                return _tags;
            }
        }

        #endregion IRegisterElement Members
    }
}
