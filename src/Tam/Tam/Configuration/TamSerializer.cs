using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;

using Melbenex.Configuration;
using Melbenex.Diagnostics;
using Melbenex.Tam.Modules;
using Melbenex.Tam.Registers;
using System.Collections.Generic;

namespace Melbenex.Tam.Configuration {

    /// <summary>
    /// Controls serialization of TAM configurations.
    /// </summary>
    /// <remarks>
    /// <para>
    /// You define coverage object, then you determine how deep you shall go with
    /// <see cref="IncludeRegisters"/> and then you serialize.
    /// </para>
    /// <para>
    /// The coverage is a set of devices in specifc domains. All register elements up
    /// to that devices are accessed.
    /// </para>
    /// </remarks>
	public sealed class TamSerializer: IDisposable {
        #region Constructors

        public TamSerializer(params ITamNode[] coverage)
			: this(false, coverage) {
		}

		public TamSerializer(bool closestAncestorIsRoot, params ITamNode[] coverage) {
			if (coverage == null) {
				throw new ArgumentNullException("coverage");
			}
			if (coverage.Length == 0) {
				throw new ArgumentException("the array must not be empty", "coverage");
			}

			this.OriginalCoverage = coverage;
			foreach (var node in coverage) {
				if (node == null) {
					throw new ArgumentException("the array must not contain elements that are a null reference.", "coverage");
				}
				// Adds the node and its persistent descendants with count 0, so the ancestor walk
				// below raises each coverage node's own count to 1.
				AddNodeRecursive(node);
			}

			foreach (var node in coverage) { // starting with every node of the coverage ...
				for (var ancestor = node; ancestor != null; ancestor = ancestor.ParentNode) { // ... we walk up the configuration tree ...
					if (this.ConfiguredCoverage.Contains(ancestor)) { // when we found an already added ancestor ...
						_configuredCoverage[ancestor]++;
						// Counting already happened above; without the closest-ancestor search,
						// the walk stops at the first ancestor already present. The node itself is
						// always present after AddNodeRecursive, so it must not stop there.
						if (!closestAncestorIsRoot && ancestor != node) { // ... we stop unless we search the closest common ancestor or it is our node itself
							break;
						}
					} else {
						AddNodeToConfiguredCoverage(ancestor, 1);
					}
					// When searching the closest common ancestor, the first ancestor reached by
					// every coverage node becomes the root. Its ancestors are dropped again, so
					// nothing above it is configured.
					if (closestAncestorIsRoot && _configuredCoverage[ancestor] == coverage.Length) {
						_rootTamNode = ancestor;
						ancestor = ancestor.ParentNode;
						while (ancestor != null) {
							_configuredCoverage.Remove(ancestor);
							ancestor = ancestor.ParentNode;
						}
						break;
					}
					// Without the closest-ancestor search, the root is the top of the first walk
					// that reaches the tree top.
					if (!closestAncestorIsRoot && _rootTamNode == null && ancestor.ParentNode == null) {
						_rootTamNode = ancestor;
					}
				}
			}

			// The device total always counts the whole topology, so StartFromTopology can switch
			// progress to it later without recounting.
			var root = _rootTamNode;
			while (root.ParentNode != null) {
				root = root.ParentNode;
			}
			if (root is TamTopology topology) {
				_deviceCountTotal = TamEnumerable.AsDepthFirstLeaves<TamDevice>(topology).Count();
			}
			// Progress up to 100 is split between reading devices and writing the file, with the
			// write weighted as 25 devices. With 3 devices this gives 10000*3/(300+25) = 92, so
			// reading covers 0..92 and the file write covers the rest.
			_progressValueBeforeSave = (10000 * _deviceCount) / ((_deviceCount * 100) + SaveDurationComparedToDevice);
			_progressValueBeforeSaveTotal = (10000 * _deviceCountTotal) / ((_deviceCountTotal * 100) + SaveDurationComparedToDevice);
			_backgroundWorker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
			_backgroundWorker.DoWork += OnBackgroundWorkerDoWork;
			_backgroundWorker.RunWorkerCompleted += OnBackgroundWorkerRunWorkerCompleted;
			_backgroundWorker.ProgressChanged += OnBackgroundWorkerProgressChanged;
		}

		#endregion // Constructors

		#region Release

		/// <summary>
		/// Releases underlying handles and event registations.
		/// </summary>
		/// <remarks>You must call this method once you have done save operation.</remarks>
		public void Dispose() {
			if (!_disposed) {
				_disposed = true;
				// Cancels a running save before disposing the worker; the save itself only stops
				// at its next cancellation check.
				if (_backgroundWorker.IsBusy && _backgroundWorker.WorkerSupportsCancellation) {
					_backgroundWorker.CancelAsync();
				}
				_backgroundWorker.Dispose();
			}
		}

		#endregion // Release

		#region Coverage

		private readonly ITamNode _rootTamNode;
		private readonly IDictionary<ITamNode, ITamNode> _coverage = new Dictionary<ITamNode, ITamNode>();
		private readonly IDictionary<ITamNode, int> _configuredCoverage = new Dictionary<ITamNode, int>();
		private bool _startFromTopology = DefaultStartFromTopology;
		private RegisterInclude _includeRegisters = DefaultIncludeRegisters;
		private bool _includeMotorBaseConfiguration = DefaultIncludeMotorBaseConfiguration;
		private bool _includeTamaDownloads = DefaultIncludeTamaDownloads;
		private bool _includeModuleAssignments = DefaultIncludeModuleAssignments;
		private bool _includeModuleParameters = DefaultIncludeModuleParameters;
		private string _path;
		private const bool DefaultIncludeMotorBaseConfiguration = true;
		private const RegisterInclude DefaultIncludeRegisters = RegisterInclude.Always;
		private const bool DefaultIncludeTamaDownloads = true;
		private const bool DefaultStartFromTopology = false;	
		private const bool DefaultIncludeModuleAssignments = true;
		private const bool DefaultIncludeModuleParameters = true;

		/// <summary>
		/// Gets the coverage with which the serializer has been constructed.
		/// </summary>
		[Browsable(false)]
		public ICollection<ITamNode> OriginalCoverage { get; }

		private ICollection<ITamNode> ConfiguredCoverage => _configuredCoverage.Keys;

		/// <summary>
		/// Gets the covered nodes, that is the original coverage and its descendants,
		/// excluding non-persistent register components and their descendants.
		/// </summary>
		[Browsable(false)]
		public ICollection<ITamNode> Coverage => _coverage.Keys;
        #endregion // Coverage

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether to ignore the specified coverage and to persist the whole topology
        /// </summary>
        [DefaultValue(DefaultStartFromTopology)]
		[Description("A value indicating whether to ignore the specified coverage and to persist the whole topology")]
		[Category("Behavior")]
		public bool StartFromTopology {
			get => _startFromTopology;
			set {
				AssertIdle();
				_startFromTopology = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to include module assignments.
		/// </summary>
		[DefaultValue(DefaultIncludeModuleAssignments)]
		[Description("Indicates whether to include module assignments.")]
		[Category("Behavior")]
		public bool IncludeModuleAssignments {
			get => _includeModuleAssignments;
			set {
				if (IsBusy) {
					throw new InvalidOperationException(
						"You must not change includes while the serializer is at saving");
				}
				_includeModuleAssignments = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to include module parameters. This setting is without effect if IncludeModuleAssignments is set to false.
		/// </summary>
		[DefaultValue(DefaultIncludeModuleParameters)]
		[Description(
			"Indicates whether to include module parameters. This setting is without effect if IncludeModuleAssignments is set to false.")]
		[Category("Behavior")]
		public bool IncludeModuleParameters {
			get => _includeModuleParameters;
			set {
				if (IsBusy) {
					throw new InvalidOperationException(
						"You must not change includes while the serializer is at saving");
				}
				_includeModuleParameters = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating when to include registers.
		/// </summary>
		[DefaultValue(DefaultIncludeRegisters)]
		[Description("Indicates when to include registers")]
		[Category("Behavior")]
		public RegisterInclude IncludeRegisters {
			get => _includeRegisters;
			set {
				AssertIdle();
				_includeRegisters = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to include motor base configuration.
		/// </summary>
		[DefaultValue(DefaultIncludeMotorBaseConfiguration)]
		[Description("Indicates whether to include motor base configuration")]
		[Category("Behavior")]
		public bool IncludeMotorBaseConfiguration {
			get => _includeMotorBaseConfiguration;
			set {
				AssertIdle();
				_includeMotorBaseConfiguration = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to include Tama downloads.
		/// </summary>
		[DefaultValue(DefaultIncludeTamaDownloads)]
		[Description("A value indicating whether to include Tama downloads")]
		[Category("Behavior")]
		public bool IncludeTamaDownloads {
			get => _includeTamaDownloads;
			set {
				AssertIdle();
				_includeTamaDownloads = value;
			}
		}

		/// <summary>
		/// Gets or sets the path to the configuration to save.
		/// </summary>
		[Description("The path to the configuration to save.")]
		[Category("Behavior")]
		public string Path {
			get => _path;
			set {
				AssertIdle();
				_path = value;
			}
		}

		/// <summary>
		/// Gets a value indicating whether there is an operation going on.
		/// </summary>
		[Browsable(false)]
		public bool IsBusy => _backgroundWorker.IsBusy;

		private void AssertIdle() {
			if (IsBusy) {
				throw new InvalidOperationException("You must not change includes while the serializer is at saving.");
			}
		}

		#endregion // Properties

		#region Methods

		/// <summary>
		/// Only the first add of a node counts; a device is counted once however often it is
		/// reached.
		/// </summary>
		private void AddNodeToConfiguredCoverage(ITamNode node, int count) {
			if (!_configuredCoverage.ContainsKey(node)) {
				_configuredCoverage.Add(node, count);
				if (node is TamDevice) {
					_deviceCount++;
				}
			}
		}

		private void AddNodeRecursive(ITamNode node) {
			var registerComponent = node as IRegisterComponent;
			// A node already present is skipped, so overlapping coverage nodes are added and
			// counted once. Non-persistent register components are skipped together with their
			// descendants.
			if (!_coverage.ContainsKey(node) && !_configuredCoverage.ContainsKey(node)) {
				if (registerComponent == null || registerComponent.IsPersistent) {
					_coverage[node] = null;
					AddNodeToConfiguredCoverage(node, 0);
					var composite = node as ITamNodeComposite;
					if (composite != null) {
						foreach (ITamNode tamNode in composite.Nodes) {
							AddNodeRecursive(tamNode);
						}
					}
				}
			}
		}

		/// <summary>
		/// Saves the configuration.
		/// </summary>
		/// <param name="path">The file path.</param>
		/// <param name="configuration">The configuration.</param>
		public static void Save(string path, object configuration) {
			if (configuration == null) {
				throw new ArgumentNullException("configuration");
			}
			var type = configuration.GetType();
            try {
                using (var streamWriter = new StreamWriter(path)) {
					XmlSerializerFactory.GetSerializer(type).Serialize(streamWriter, configuration);
				}
			}  catch (UnauthorizedAccessException exc){
                throw new ConfigurationException("Could not write configuration.", exc);
			} catch (ArgumentException exc) {
				throw new ConfigurationException("Could not write configuration.", exc);
			} catch (IOException exc) {
                throw new ConfigurationException("Could not write configuration.", exc);
            } catch (System.Security.SecurityException exc) {
				throw new ConfigurationException("Could not write configuration.", exc);
            }
			Log.Inform("Saved {0} to {1}.", type.Name, path);
		}

        /// <summary>
        /// Saves the configuration.
        /// </summary>
        /// <param name="writer">XMl writer.</param>
        /// <param name="configuration">The configuration.</param>
        public static void Save(XmlWriter writer, object configuration)
        {
            if (configuration == null)
            {
                throw new ArgumentNullException("configuration");
            }
            var type = configuration.GetType();
            try
            {
                var xmlSerializer = XmlSerializerFactory.GetSerializer(type);
                xmlSerializer.Serialize(writer, configuration);
            }
            catch (InvalidOperationException exc)
            {
                throw new ConfigurationException("Could not correctly serialize the TAM configuration.", exc);
            }

        }

        internal bool IsCovered(ITamNode node) {
			return _startFromTopology || this.Coverage.Contains(node);
		}

		internal bool IsConfigured(ITamNodeComposite composite) {
			return _startFromTopology || ConfiguredCoverage.Contains(composite);
		}

		internal bool IsIncluded(RegisterComposite composite) {
			return _includeRegisters == RegisterInclude.Always && IsConfigured(composite);
		}

		internal bool IsIncluded(TamaNode tamaNode) {
			return _includeTamaDownloads && IsCovered(tamaNode);
		}

		internal bool IsIncluded(TamModule module) {
			return _includeModuleAssignments && IsConfigured(module);
		}

		/// <summary>
		/// Only this flag is checked here; the parameter is not looked at.
		/// </summary>
		internal bool IsIncluded(TamComponentParameter parameter) {
			return _includeModuleParameters;
		}

		#endregion // Methods

		#region Save operations

		public void Save(XmlWriter writer) {
            _deviceIndex = 0;
            _backgroundWorker.ReportProgress(0, "Reading out data…");
            var root = _rootTamNode;  
			// StartFromTopology ignores the computed root and serializes from the tree top, where
			// IsCovered and IsConfigured accept every node.
			if (_startFromTopology) {
				while (root.ParentNode != null) {
					root = root.ParentNode;
				}
			}
			object configuration;
			try {
				configuration = root.CreateConfiguration(this);
			} catch (TamException exc) {
				throw new ConfigurationException("Could not create the configuration.", exc);
			}
			// A cancel during read-out skips writing entirely, so no partial file is produced.
			if (!CancelationPending) {
				_backgroundWorker.ReportProgress(ProgressValueBeforeSave, "Writing data to file");
				// A null writer means writing to Path; SaveAsync without a writer passes null
				// through DoWork.
				if (writer == null) {
					Serializer.Save(_path, configuration);
				} else {
					Serializer.Save(writer, configuration);
				}
				_backgroundWorker.ReportProgress(100);
			}
		}

		internal bool CancelationPending => _backgroundWorker.CancellationPending;

		public void Save() {
            this.Save(null);
		}

        #endregion // Save operations

        #region Asynchronous

        private const int SaveDurationComparedToDevice = 25;

		private readonly BackgroundWorker _backgroundWorker;

		public event ProgressChangedEventHandler SaveProgressChanged;

		public event AsyncCompletedEventHandler SaveCompleted;

		private readonly int _progressValueBeforeSaveTotal;

		private readonly int _progressValueBeforeSave;

		private readonly int _deviceCountTotal;

		private int _deviceCount;

		private int DeviceCount => StartFromTopology ? _deviceCountTotal : _deviceCount;

		private int _deviceIndex;

		private bool _disposed;

		private int ProgressValueBeforeSave => StartFromTopology ? _progressValueBeforeSaveTotal : _progressValueBeforeSave;

        internal void ReportInstantiatedDevice(TamDeviceConfiguration device) {
			// Scales the device index into 0..ProgressValueBeforeSave; with 92 and 4 devices the
			// second device reports 92*2/4 = 46. DeviceCount zero makes this divide by zero.
			_backgroundWorker.ReportProgress(
				ProgressValueBeforeSave * ++_deviceIndex / DeviceCount,
				string.Format(CultureInfo.InvariantCulture, "Read out device {0}", device.Name));
		}

		internal void Warn(string message) {
			// The "\w" prefix marks the message as a warning for progress listeners; the value
			// stays at the read-out end.
			_backgroundWorker.ReportProgress(ProgressValueBeforeSave, @"\w" + message);
		}

		public void CancelAsync() {
			_backgroundWorker.CancelAsync();
		}

		public void SaveAsync() {
			_backgroundWorker.RunWorkerAsync();
		}

        public void SaveAsync(XmlWriter writer)
        {
            _backgroundWorker.RunWorkerAsync(writer);
        }

        private void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e) {
            Save(e.Argument as XmlWriter);
			// Result is set even when cancelled; RunWorkerCompleted then reports Cancelled.
			e.Result = true;
            if (CancelationPending) {
				e.Cancel = true;
			}
		}

		private void OnBackgroundWorkerProgressChanged(object sender, ProgressChangedEventArgs e) {
			SaveProgressChanged?.Invoke(this, e);
		}

		private void OnBackgroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			SaveCompleted?.Invoke(this, e);
		}

        #endregion // Asynchronous
    }
}
