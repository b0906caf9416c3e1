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
    /// <summary>
    /// Represents a TAM device configuration
    /// </summary>
    [XmlType(TypeName = "TamDevice")]
    public class TamDeviceConfiguration : TamNodeComponentConfiguration<ITamDevice>,
        ITamConfigurationComposite
    {
        /// <summary>
        /// Captures the identification, the cycle times, the registers, the Tama program and the module of <paramref name="configuredDevice"/>.
        /// </summary>
        internal TamDeviceConfiguration(ITamConfigurationComposite parent, TamDevice configuredDevice, TamSerializer serializer)
            : base(parent, configuredDevice, (serializer ?? throw new ArgumentNullException(nameof(serializer))).IsCovered(configuredDevice))
        {
            RegisterLayoutId = configuredDevice.RegisterLayoutId;
            TamaVirtualMachineId = configuredDevice.TamaVirtualMachineId;
            CpuRelease = configuredDevice.FirmwareInfo.Release;
            var registers = configuredDevice.Register;
            FastTaskCycleTime = configuredDevice.FastTaskPeriod;
            var superFastTaskPeriod = registers?.FindTaggedComponent<ITamReadonlyRegister<float>>("GeneralParameters.CycleTime", "CurrentController");
            if (superFastTaskPeriod != null)
                SuperFastTaskCycleTime = new TimeSpan((long)Math.Round(superFastTaskPeriod.Read() * TimeSpan.TicksPerSecond));
            if (registers != null && serializer.IsIncluded(registers))
                Registers = (RegisterCompositeConfiguration)registers.CreateConfiguration(serializer);
            var tamaNode = configuredDevice.TamaManager;
            if (tamaNode != null && serializer.IsIncluded(tamaNode))
                TamaNode = (TamaNodeConfiguration)tamaNode.CreateConfiguration(serializer);
            var module = configuredDevice.Module;
            if (module != null && serializer.IsIncluded(module))
                TamModule = (TamModuleConfiguration)module.CreateConfiguration(serializer);
            foreach (var child in new ITamConfigurationNode[] { Registers, TamaNode, TamModule })
                child?.EstablishParentNavigation(this);
            serializer.ReportInstantiatedDevice(this);
        }

        /// <summary>
        /// Creates an empty instance, for XML deserialization.
        /// </summary>
        public TamDeviceConfiguration()
        {
        }

        /// <summary>
        /// Gets the station configuration holding this device, or <see langword="null"/>.
        /// </summary>
        [XmlIgnore]
        public new TamStationConfiguration Parent => base.Parent as TamStationConfiguration;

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
        public IFirmwareRelease CpuRelease { get; set; } = FirmwareRelease.Default;

        /// <summary>
        /// Gets the textual representation of <see cref="CpuRelease"/>.
        /// </summary>
        /// <value>
        /// The textual representation of <see cref="CpuRelease"/>.
        /// </value>
        [XmlAttribute("DspFirmwareId"), EditorBrowsable(EditorBrowsableState.Never)]
        public string SerializedCpuRelease
        { get { return CpuRelease?.ToString(); } set { CpuRelease = value != null && FirmwareRelease.TryParse(value, out var release) ? release : FirmwareRelease.Default; } }
        
        /// <summary>
        /// Gets and sets the diagram of register expectations associated with the device.
        /// </summary>
        public RegisterCompositeConfiguration Registers { get; set; }

        /// <summary>
        /// Gets and sets the TAMA node.
        /// </summary>
        public TamaNodeConfiguration TamaNode { get; set; }

        public override void DoPostDeserialization(string configurationFile)
        {
            base.DoPostDeserialization(configurationFile);
            // The children are not in a collection of the base, so they get their parent here.
            foreach (var child in new IApplicableConfiguration[] { Registers, TamaNode, TamModule })
            {
                if (child != null)
                {
                    child.DoPostDeserialization(configurationFile);
                    ((ITamConfigurationNode)child).EstablishParentNavigation(this);
                }
            }
        }

        /// <summary>
        /// Matches the registers, the Tama program and the module of the device.
        /// </summary>
        internal override MatchException Match(ITamDevice tamNode, bool nameMatching,
            MatchResult resultAccumulator)
        {
            if (tamNode.RegisterLayoutId != RegisterLayoutId && RegisterLayoutId != 0)
            {
                resultAccumulator.Add(new TamConfigurationMatchException(
                    string.Format(System.Globalization.CultureInfo.InvariantCulture,
                        "The configuration of {0} is for register layout {1}, but the device has layout {2}.", Name, RegisterLayoutId, tamNode.RegisterLayoutId),
                    MismatchCode.WrongRegisterLayout, this, tamNode));
            }
            else if (Registers != null && tamNode is TamDevice device && device.Register != null)
            {
                var registersMismatch = Registers.Match(device.Register, nameMatching, resultAccumulator);
                if (registersMismatch != null)
                    resultAccumulator.Add(registersMismatch);
            }
            if (TamaNode != null && tamNode is TamDevice tamDevice && tamDevice.TamaManager != null)
            {
                var tamaMismatch = TamaNode.Match(tamDevice.TamaManager, nameMatching, resultAccumulator);
                if (tamaMismatch != null)
                    resultAccumulator.Add(tamaMismatch);
            }
            TamModule?.Match(tamNode, resultAccumulator);
            return base.Match(tamNode, nameMatching, resultAccumulator);
        }

        /// <summary>
        /// Applies the name, the registers, the Tama program and the module.
        /// </summary>
        public override void Apply(MatchResult matchResult)
        {
            base.Apply(matchResult);
            if (matchResult.CancelationPending)
                return;
            matchResult.ReportProgress("Applying " + Name);
            Registers?.ApplyComposite(matchResult);
            TamaNode?.Apply(matchResult);
            TamModule?.Apply(matchResult);
            // The module that its configuration built (or kept) becomes the module of the device.
            if (TamModule?.TargetModule != null)
                TargetNode.Module = TamModule.TargetModule;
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
        public TimeSpan SuperFastTaskCycleTime { get; set; }

        /// <summary>
        /// Gets and sets the cycle time of the PAM task.
        /// </summary>
        [XmlIgnore]
        public TimeSpan FastTaskCycleTime { get; set; }
        #endregion Cycle times as Yang-duration
    }
}
