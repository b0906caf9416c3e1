using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Xml.Serialization;
using Melbenex.Configuration;

namespace Melbenex.Tam.Configuration {
    /// <summary>
    /// Constructs <see cref="TConfiguration"/> from XML.
    /// </summary>
    /// <remarks>
    /// In addition to the generic <see cref="Deserializer{TAtomicConfiguration{TConfiguration}}"/> it allows to abstract the
    /// differences between a concrete TAM.
    /// This mainly involves the following activities.
    /// <list type="bullet">
    /// <item>
    /// If <see cref="TamReference"/> is set and does not have a <see cref="TamNode.Tam"/> the tam instance is gonna set.
    /// </item>
    /// <item>
    /// Provides a <see cref="LoadResult"/> which provides additionally version information.
    /// See <see cref="TamLoadResult.FindChildPath(ITamConfigurationNode,ITamNode,PathsSearchOptions)"/> and
    /// <see cref="TamLoadResult.ApplyTo(ITamConfigurationComposite,ITamNode,PathsRelationOptions)"/>
    /// </item>
    /// </list>
    /// </remarks>
    public class TamDeserializer<TConfiguration> : Melbenex.Configuration.Deserializer<TConfiguration>
        where TConfiguration : class, IApplicableConfiguration, new() {

        /// <summary>
        /// Creates an instance.
        /// </summary>
        public TamDeserializer() {
        }

        /// <summary>
        /// Creates an instance using <paramref name="container"/> for constructing an
        /// object using an <see cref="XmlSerializer"/>.
        /// </summary>
        /// <param name="container">
        /// The container to use for constructing an object using an <see cref="XmlSerializer"/>.
        /// </param>
        public TamDeserializer(IContainer container)
            : base(container) {
        }

        /// <summary>
        /// If the XML represents an instance of <typeparamref name="TConfiguration"/> to deserialize
        /// <see cref="ApplyToTam(ITamNode)"/> gets dispatched to it using <see cref="TamReference"/>
        /// or fail if <see langword="null"/>.
        /// </summary>
        public ITamNode TamReference { get; set; }

        /// <summary>
        /// Gets the <see cref="LoadResult"/> instance with all load relevant TAM information and
        /// some more load relevant information.
        /// </summary>
        /// <returns>
        /// A new instance of <see cref="Configuration.LoadResult"/> or <see cref="TamLoadResult"/>
        /// if <see cref="TamReference"/> has been set.
        /// </returns>
        /// <seealso cref="TrackedConfigurationDeserializer.Load(System.Xml.XmlDocument,string,string,string)"/>
        protected override LoadResult CreateLoadResult() {
            // A TamLoadResult is created only when a TAM reference is set; otherwise the generic
            // result is used.
            var node = TamReference;
            return node == null ? base.CreateLoadResult() : new TamLoadResult(this, TamReference);
        }
    }

    /// <summary>
    /// Constructs <see cref="TamTopologyConfiguration"/> from XML.
    /// </summary>
    /// <remarks>
    /// In addition to the generic <see cref="Deserializer{TAtomicConfiguration{TConfiguration}}"/> it allows to abstract the
    /// differences between a concrete TAM.
    /// This mainly involves the following activities.
    /// <list type="bullet">
    /// <item>
    /// If <see cref="TamReference"/> is set and does not have a <see cref="TamNode.Tam"/> the tam instance is gonna set.
    /// </item>
    /// <item>
    /// Provides a <see cref="LoadResult"/> which provides additionally version information.
    /// See <see cref="TamLoadResult.FindChildPath(ITamConfigurationNode,ITamNode,PathsSearchOptions)"/> and
    /// <see cref="TamLoadResult.ApplyTo(ITamConfigurationComposite,ITamNode,PathsRelationOptions)"/>
    /// </item>
    /// </list>
    /// </remarks>
    [ToolboxItem(true), ToolboxBitmap(typeof(global::ResourceFinderDummy), "Melbenex.Tam.UI.Resources.TamConfigurationDeserializer.bmp")]
    public sealed class Deserializer : TamDeserializer<TamTopologyConfiguration> {

        /// <summary>
        /// Registers the resolver that brings a device configuration saved with an older register
        /// layout to the layout of the device it is loaded onto.
        /// </summary>
        static Deserializer() {
            Melbenex.Configuration.ConfigurationResolver.Register(new Melbenex.Tam.Registers.Configuration.Resolving.RlidResolver());
        }

        /// <summary>
        /// Creates an instance.
        /// </summary>
        public Deserializer() {
        }

        /// <summary>
        /// Creates an instance using <paramref name="container"/> for constructing an
        /// object using an <see cref="XmlSerializer"/>.
        /// </summary>
        /// <param name="container">
        /// The container to use for constructing an object using an <see cref="XmlSerializer"/>.
        /// </param>
        public Deserializer(IContainer container)
            : base(container) {
        }
    }
}
