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

namespace Melbenex.Tam.Configuration
{
    /// <summary>
    /// Represents a TAM device configuration
    /// </summary>
    [XmlType(TypeName = "TamDevice")]
    public class TamDeviceConfiguration : TamNodeComponentConfiguration<ITamDevice>,
        ITamConfigurationComposite
    {
        /// <summary>
        /// Gets and sets the unique machine layout version expected.
        /// </summary>
        [XmlAttribute]
        public uint RegisterLayoutId { get; set; }

        /// <summary>
        /// Gets and sets the unique VM version expected.
        /// </summary>
        [XmlAttribute]
        public uint TamaVirtualMachineId { get; set; }

        /// <summary>
        /// Gets and sets the expected CPU firmware identifier.
        /// </summary>
        [XmlIgnore]
        public IFirmwareRelease CpuRelease { get; set; }

        /// <summary>
        /// Gets the textual representation of <see cref="CpuRelease"/>.
        /// </summary>
        /// <value>
        /// The textual representation of <see cref="CpuRelease"/>.
        /// </value>
        [XmlAttribute("DspFirmwareId"), EditorBrowsable(EditorBrowsableState.Never)]
        public string SerializedCpuRelease
        { get { return CpuRelease?.ToString(); } set { var id= value; } }
        
        /// <summary>
        /// Gets and sets the diagram of register expectations associated with the device.
        /// </summary>
        public RegisterCompositeConfiguration Registers { get; set; }

        /// <summary>
        /// Gets and sets the TAMA node.
        /// </summary>
        public TamaNodeConfiguration TamaNode { get; set; }

        /// <summary>
        /// Gets the address.
        /// </summary>
        /// <value>The address.</value>
        [XmlIgnore]
        public override Uri Address
        {
            // A root device uses RootAddress. Otherwise the address is derived from the parent's
            // address, so it changes when the node is moved.
            get { return ParentInternal == null ? RootAddress : ParentInternal.Address.GetChildAddress(this); }
        }

        public override void DoPostDeserialization(string configurationFile)
        {
            base.DoPostDeserialization(configurationFile);

            // Instance must be set by the base post-deserialization before the configuration path
            // is recorded on it.
            Debug.Assert(Instance != null);
            Instance.ConfigurationPath = configurationFile;
            // The device keeps its own CpuRelease when the file gives none.
            if (CpuRelease != null)
                Instance.CpuRelease = CpuRelease;
        }

        internal override MatchException Match(ITamDevice tamNode, bool nameMatching,
            MatchResult resultAccumulator)
           => ConfigurationExtensions.Match(this, tamNode, nameMatching, resultAccumulator);
        
        /// <summary>
        /// A configuration without a register section applies nothing.
        /// </summary>
        public override void Apply(MatchResult matchResult)
        {
            if(Registers != null)
				Registers.ApplyComposite(matchResult);
        }

        #region IConfigurationComposite Members

        public void Add(ITamConfigurationNode child)
        {
            // Exact type comparison: subclasses of these node types are rejected, not assigned.
            if (child.GetType() == typeof(RegisterCompositeConfiguration))
                Registers = (RegisterCompositeConfiguration)child;
            else if (child.GetType() == typeof(TamModuleConfiguration))
                TamModule = (TamModuleConfiguration)child;
            else if (child.GetType() == typeof(TamaNodeConfiguration))
                TamaNode = (TamaNodeConfiguration)child;
            else
                throw new ApplicationException("The specified child node  " + 
                    child.GetType().FullName + " could not be assigned to a child node of the TamDeviceConfiguration");
        }

        /// <summary>
        /// The comparison is by reference, and only one slot is cleared, the first that holds the
        /// node. False means the node is not a direct child.
        /// </summary>
        public bool Remove(ITamConfigurationNode descendant)
        {
            if (Registers == descendant)
            { Registers = null; return true; }
            if (TamaNode == descendant)
            { TamaNode = null; return true; }
            if (TamModule == descendant)
            { TamModule = null; return true; }
            return false;
        }

        #endregion

        #region TamModule API
        /// <summary>
        /// Gets or sets the TamModule derived by the configurationfile.
        /// </summary>
        /// <value>The tam module.</value>
        public TamModuleConfiguration TamModule { get; set; }
        #endregion TamModule API

        #region Serialization of Cycle times as Yang-duration

        /// <summary>
        /// Gets and sets an XML-style expression of the CAM task cycle time.
        /// </summary>
        [XmlAttribute(AttributeName = "CCCycleTime", DataType = "duration"), EditorBrowsable(EditorBrowsableState.Never)]
        public string SuperFastTaskCycleTimeXml
        {
            get
            {
                var cycleTime = SuperFastTaskCycleTime;
                return XmlConvert.ToString(cycleTime);
            }
            set
            {
                // An empty or missing attribute means a zero cycle time, not a parse error.
                if (!string.IsNullOrEmpty(value))
                    SuperFastTaskCycleTime = XmlConvert.ToTimeSpan(value);
                else
                    SuperFastTaskCycleTime = default;
            }
        }

        /// <summary>
        /// Gets and sets an XML-style expression of the PAM task cycle time.
        /// </summary>
        [XmlAttribute(AttributeName = "PCCycleTime", DataType = "duration"), EditorBrowsable(EditorBrowsableState.Never)]
        public string FastTaskCycleTimeXml
        {
            get
            {
                var cycleTime = FastTaskCycleTime;
                return XmlConvert.ToString(cycleTime);
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                    FastTaskCycleTime = XmlConvert.ToTimeSpan(value);
                else
                    FastTaskCycleTime = default;
            }
        }

        /// <summary>
        /// Gets and sets the cycle time of the CAM task.
        /// </summary>
        [XmlIgnore]
        public TimeSpan SuperFastTaskCycleTime
        {
            get
            {
                return default(TimeSpan);
            }
            set
            {
                // Only the first network and its first device with a Dispatching are affected.
                var network = Instance.Networks.FirstOrDefault();
                var device = network?.Devices.FirstOrDefault(d => d.Dispatching != null);
                // The interval is the rate multiplied by the seconds. For example, 10000 times
                // 0.0005 s gives 5. Convert.ToUInt32 rounds to the nearest whole number and throws
                // OverflowException for negative or too-large results.
                if (device != null)
                    device.TamStandardTaskInterval = Convert.ToUInt32(device.TamStandardTaskRate * value.TotalSeconds);
            }
        }

        /// <summary>
        /// Gets and sets the cycle time of the PAM task.
        /// </summary>
        [XmlIgnore]
        public TimeSpan FastTaskCycleTime
        {
            get
            {
                return default(TimeSpan);
            }
            set
            {
                var network = Instance.Networks.FirstOrDefault();
                var device = network?.Devices.FirstOrDefault(d => d.Dispatching != null);
                // Same rule as for the CAM task, applied to the priority task's rate and interval.
                if (device != null)
                    device.TamPriorityTaskInterval = Convert.ToUInt32(device.TamPriorityTaskRate * value.TotalSeconds);
            }
        }
        #endregion Cycle times as Yang-duration
    }
}
