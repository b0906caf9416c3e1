/*
 * Represents one configured module component parameter as a node in the TAM configuration tree,
 * passing matching, preparation and application on to ConfigurationExtensions, and deriving its
 * address from the parent node or from the root address.
 */
using System;
using Melbenex.Configuration;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.Modules;
#pragma warning disable 1591

namespace Melbenex.Tam.Modules.Configuration
{
    public partial class TamComponentParameterConfiguration : IXmlSerializable, ITamConfigurationNode
	{
		#region ITamConfigurationNode Members
		internal string Name { get; set; }

		/// <summary>
		/// Returns nothing; the match outcome is gathered in resultAccumulator.
		/// </summary>
		internal void Match(TamParameterInfo configuredParameter, ITamDevice ownerDevice, MatchResult resultAccumulator)
			=> ConfigurationExtensions.Match(this, configuredParameter, ownerDevice, resultAccumulator);
        
        internal void PrepareApplication(TamComponentParameter configuredParameter)
            => ConfigurationExtensions.PrepareApply(this, configuredParameter);

        internal void Apply()
            => ConfigurationExtensions.Apply(this);
        #endregion

        #region IXmlSerializable Requirement
        public XmlSchema GetSchema() => null; // null means there is no schema
		public void ReadXml(XmlReader reader) { }
		public void WriteXml(XmlWriter writer) { }
		#endregion
		#region ITamConfigurationNode Implementation
		/// <summary>
		/// Parent and Address stay out of the XML; Address is computed on each read, giving
		/// RootAddress without a parent, otherwise the parent's address extended by this node.
		/// </summary>
		[XmlIgnore]
		public ITamConfigurationComposite Parent { get; }
		/// <summary>
		/// The address of the Tam object.
		/// </summary>
		[XmlIgnore]
		public Uri Address
		=>  Parent==null ? RootAddress : Parent.Address.GetChildAddress(this);

        public void EstablishParentNavigation(ITamConfigurationComposite parent)
			=> ConfigurationExtensions.EstablishParentNavigation(this, parent);

		#endregion
		/// <summary>
		/// Both checks return true for every target, null included.
		/// </summary>
		public bool IsCompliant(ITamNode target) => true;
		public bool Adapt(ITamNode target) => true;
		/// <summary>
		/// Null until Name is assigned.
		/// </summary>
		public override string ToString() => Name;
    }
}
