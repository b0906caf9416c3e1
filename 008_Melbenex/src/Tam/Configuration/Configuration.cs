using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Melbenex.Configuration;
using Melbenex.Firmware;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Registers.Configuration;
using System.Xml.Serialization;
using Melbenex.Tam.Modules.Configuration;
#pragma warning disable 1591
using Melbenex.Tam.Modules;
using System.Diagnostics;
using System.Xml;

namespace Melbenex.Tam.Configuration
{
    [Serializable]
    public sealed class ChildrenMatchException : TamConfigurationMatchException
    {
        /// <summary>
        /// Gets the list of additional configuration items that could not be associated with descendant target nodes.
        /// </summary>
        public IList<ITamConfigurationNode> UnmatchedDescendants { get; }

        /// <summary>
        /// Gets the list of nodes found as acceptable but turned out not to match.
        /// </summary>
        public IList<ITamNode> Choice { get; }
    }

    /// <summary>
    /// Represents a mismatch between a TAM device or one of its descendant nodes
    /// and a configuration.
    /// </summary>
    [Serializable]
    public class TamConfigurationMatchException : MatchException
    {
        ITamNode _targetNode;

        /// <summary>
        /// Gets the exported target node that matches the configuration.
        /// </summary>
        /// <value>The target node.</value>
        public ITamNode TargetNode
        {
            get { return _targetNode; }
        }

        ITamConfigurationNode _configurationNode;

        /// <summary>
        /// Gets the configuration node that mismatches 
        /// <see cref="TargetNode"/>.
        /// </summary>
        /// <value>The configuration node.</value>
        public ITamConfigurationNode ConfigurationNode
        {
            get { return _configurationNode; }
        }

        /// <summary>
        /// Either node may be missing. "undefined" takes its place, so the message can still be
        /// built.
        /// </summary>
        public override string DetailMessage
        {
            get
            {
                var configurationNodeAddress =
                    ConfigurationNode == null ? "undefined" : ConfigurationNode.Address.ToString();
                var deviceAddress = TargetNode == null ? "undefined" : TargetNode.Address.ToString();

                return string.Format("Configuration address: {0}, Device address: {1}",
                    configurationNodeAddress,
                    deviceAddress);
            }
        }
    }
}
namespace Melbenex.Tam.Configuration
{
    /// <summary>
    /// Represents a deserializer of device configurations.
    /// </summary>
    /// <typeparam name="TConfiguration">The type of the configuration item to load.</typeparam>
    public class TamDeserializer<TConfiguration> : Deserializer<TConfiguration>
      where TConfiguration : class, IApplicableConfiguration, new()
    {
        /// <summary>
        /// Initializes a new instance of the Deserializer class.
        /// </summary>
        public TamDeserializer() : base() { }

        /// <summary>
        /// Initializes a new instance of the Deserializer class by using the 
        /// specified component container.
        /// </summary>
        /// <param name="container">An object implementing 
        /// <see cref="System.ComponentModel.IContainer"/>.</param>
        public TamDeserializer(IContainer container) : base(container) { }

        /// <summary>
        /// Gets the head of a collection of TAM nodes that needs to match the configuration root object.
        /// </summary>
        public ITamNode TamReference { get; set; }

        protected override LoadResult CreateLoadResult()
		    => new TamLoadResult();
		
    }
}

namespace Melbenex.Tam.Configuration
{
    /// <summary>
    /// Represents the result of matching a deserialized configuration file
    /// holding TAM configuration objects against the system under control.
    /// </summary>
    [Serializable]
    internal sealed partial class TamLoadResult : LoadResult
    {
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Matching is delegated entirely to TamValidator.
        /// </summary>
        public override MatchResult Match(object configuredInstance)
            => TamValidator.Match(configuredInstance);
        
        /// <summary>
        /// This only raises a flag. A running match stops only where it checks cancelationPending.
        /// </summary>
        public override void CancelMatchAsync()
        {
            cancelationPending = true;
        }
    }
}
