#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Melbenex.Firmware;
using Melbenex.Tam.Modules;
using Melbenex.Tam.Modules.Configuration;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Registers.Configuration;
using Trc = Melbenex.Tam.AutomationResources;
using Melbenex.Tam.Periphery;

namespace Melbenex.Tam.Configuration
{
	/// <summary>
	/// Represents a serializer of device configurations.
	/// </summary>
	public sealed partial class TamSerializer : IDisposable
    {
        #region IDisposable Members

        /// <summary>
        /// Disposes the serializer.
        /// </summary>
        public void Dispose()
        {
            // Suppressing finalization after the managed dispose keeps the finalizer from
            // releasing the same resources again.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Cancelation

        internal bool CancelationPending => cancelationPending;

        #endregion

        #region Coverage

        /// <summary>
        /// Gets the collection of nodes that the configuration covered
        /// before any masquarade operation.
        /// </summary>
        [Browsable(false)]
        public ICollection<ITamNode> OriginalCoverage => originalCoverage.AsReadOnly();

        /// <summary>
        /// Gets the collection of nodes that has been covered by the
        /// loaded configuration.
        /// </summary>
        [Browsable(false)]
        public ICollection<ITamNode> Coverage => coverage.AsReadOnly();

        /// <summary>
        /// Gets or sets a value indicating whether to ignore the coverage
        /// as set for any deserialized settings and start with the topology.
        /// </summary>
        /// <value><c>true</c> if the topology shall be used to determine covered nodes;
        /// otherwise, <c>false</c>.</value>
        [DefaultValue(false),
         Description("A value indicating whether to ignore the specified coverage and to persist the whole topology"),
         Category("Behavior")]
        public bool StartFromTopology { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to include registers.
        /// </summary>
        /// <value><c>true</c> if the registers are to be included in the configuration output;
        /// otherwise, <c>false</c>.</value>
        [DefaultValue(RegisterInclude.Always), 
         Description("Indicates when to include registers"),
         Category("Behavior")]
        public RegisterInclude IncludeRegisters { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to include motor base configuration registers.
        /// </summary>
        /// <value><c>true</c> if the motor base configuration registers are to be included in the
        /// configuration output; otherwise, <c>false</c>.</value>
        [DefaultValue(true), 
         Description("Indicates whether to include motor base configuration"),
         Category("Behavior")]
        public bool IncludeMotorBaseConfiguration { get; set; } = true;

        /// <summary>
		/// Gets a value indicating whether to include Tama downloads.
		/// </summary>
		/// <value><c>true</c> if the downloads are to be included in the configuration output;
		/// otherwise, <c>false</c>.</value>
		/// <remarks>This setting is intended for use in test code only.</remarks>
        [DefaultValue(true), 
         Description("A value indicating whether to include Tama downloads"),
         Category("Behavior")]
        public bool IncludeTamaDownloads { get; set; } = true;

        /// <summary>
        /// Gets or sets the path as configured in the constructor.
        /// </summary>
        [Description("The path to the configuration to save."),
         Category("Behavior")]
        public string Path { get; set; }

        #endregion Coverage

        #region Extension methods

        /// <summary>
        /// The coverage rules are kept in ConfigurationSerializerExtensions. These members only
        /// forward to them.
        /// </summary>
        internal bool IsCovered(ITamNode node) => ConfigurationSerializerExtensions.IsCovered(this, node);
        /// <summary>
        /// Evaluates whether the serializer defines а node as configured.
        /// </summary>
        /// <param name="composite">The composite to evaluate.</param>
        internal bool IsConfigured(ITamNodeComposite composite)
        => ConfigurationSerializerExtensions.IsConfigured(this, composite);

        /// <summary>
		/// Evaluates whether the serializer defines а composite as configured.
		/// </summary>
		/// <param name="composite">The register composite to evaluate.</param>
		internal bool IsIncluded(RegisterComposite composite)
            => ConfigurationSerializerExtensions.IsIncluded(this, composite);

		internal bool IsIncluded(TamaNode tamaNode)
            => ConfigurationSerializerExtensions.IsIncluded(tamaNode, this);

        #endregion
        #region Legacy API
        /// <summary>
        /// Checks if the specified path exists then if not, it creates this path. After this creates an TamSerializer with the object and saves the serialized object.
        /// </summary>
        /// <param name="path">The path which should be correct and if not it will be generated.</param>
        /// <param name="configuration">The object which should be serialized.</param>
        /// <remarks>Should not be used by new code.</remarks>
        public static void Save(string path, object configuration)
        {
			// The target folder is created first, so saving to a new path does not fail for a
			// missing directory. A path without a directory part needs no folder to be created.
			var directory = System.IO.Path.GetDirectoryName(path);
			if (!string.IsNullOrEmpty(directory))
				System.IO.Directory.CreateDirectory(directory);
			using (var serializer = new TamSerializer(path, configuration))
				serializer.Save();
		}

		/// <summary>
		/// Creates a TAM serializer for the specified configuration
		/// class and serializes the configuration into the given XmlWriter.
		/// </summary>
		/// <param name="writer">XmlWriter for serialization.</param>
		/// <param name="configuration">The configuration to be serialized.</param>
		/// <remarks>Should not be used by new code.</remarks>
		public static void Save(XmlWriter writer, object configuration)
        {
			// The serializer is disposed even when the save throws.
			using (var serializer = new TamSerializer(configuration))
				serializer.Save(writer);
		}

		/// <summary>
		/// Performs the save operation into the specified XML writer.
		/// </summary>
		/// <param name="writer">The XmlWriter to write the configuration to.</param>
		public void Save(XmlWriter writer)
		{
			SaveImplementation(writer);
		}

		/// <summary>
		/// Performs the save operation using a path or XML writer specified at construction time.
		/// </summary>
		public void Save()
		{
            SaveImplementation();
		}

        /// <summary>
        /// Event raised when the progress of an asynchronous save operation changes.
        /// </summary>
        public event ProgressChangedEventHandler SaveProgressChanged;

		#endregion
		#region Async Save API

		#region IncludeModuleAssignments

		/// <summary>
		/// Gets or sets a value indicating whether to include module assignments.
		/// </summary>
		/// <value><c>true</c> if the module assignments are to be included in the configuration output;
		/// otherwise, <c>false</c>.</value>
		[DefaultValue(true), Description("Indicates whether to include module assignments."), Category("Behavior")]
        public bool IncludeModuleAssignments { get; set; } = true;

        #endregion
        #region IncludeModuleParameters
        /// <summary>
		/// Gets or sets a value indicating whether to include module parameters.
		/// </summary>
		/// <value>
		/// <c>true</c> if the module parameters are to be included in the configuration output;
		/// otherwise, <c>false</c>.
		/// </value>
        /// <remarks>This setting is without effect if IncludeModuleAssignments is set to false.</remarks>
        [DefaultValue(true), Description("Indicates whether to include module parameters. This setting is without effect if IncludeModuleAssignments is set to false."), Category("Behavior")]
        public bool IncludeModuleParameters { get; set; } = true;

        #endregion

        #region async API

        /// <summary>
        /// Gets whether a save operation is currently running on a background thread.
        /// </summary>
        [Browsable(false)]
        public bool IsBusy { get; }

        /// <summary>
        /// Event raised when a running asynchronous save operation completes on the background thread.
        /// </summary>
        public event AsyncCompletedEventHandler SaveCompleted;

        #endregion

        internal bool IsIncluded(TamModule module)
            => ConfigurationSerializerExtensions.IsIncluded(module, this);

        internal bool IsIncluded(TamComponentParameter parameter)
            => ConfigurationSerializerExtensions.IsIncluded(parameter, this);
        #endregion 

        internal void ReportInstantiatedDevice(TamDeviceConfiguration device)
        => DeviceStamp(this, device);

        /// <summary>
        /// A message is lost when no handler is subscribed.
        /// </summary>
        internal void Warn(string message)
		=> isWarningSubscribed?.Invoke(this, new StringEventArgs(message));

        #region Legacy Tools

        /// <summary>
        /// Cancels the save operation.
        /// </summary>
        public void CancelAsync() => cancelationPending = true;

		/// <summary>
		/// Initiates a save operation on a background thread.
		/// </summary>
		public void SaveAsync()
        {
            // The work runs on a background thread with the path set at the time of this call.
            // Later changes to Path do not affect it.
            var args = new AsyncOperationArguments(new PayloadArguments(Path), SaveImplementation);
            var payload = new AsyncOperation(args);
            payload.Start();
        }

        /// <summary>
        /// Initiates a save operation on a background thread, and
        /// saves the output to the provided XML writer.
        /// </summary>
        /// <param name="writer">The XmlWriter to write the configuration to.</param>
        public void SaveAsync(XmlWriter writer)
        {
			// The writer must stay open until the background save completes.
			var args = new AsyncOperationArguments(new PayloadArguments(writer), SaveImplementation);
			var payload = new AsyncOperation(args);
			payload.Start();
		}

        #endregion


    }
}
