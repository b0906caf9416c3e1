using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Xml.Serialization;
using Melbenex.Configuration;
using Melbenex.Tam.Configuration;
using Melbenex.IO;

namespace Melbenex.Tam.Configuration {
    /// <summary>
    /// Stores the configuration of TAMA nodes (<see cref="TamaNode"/>).
    /// </summary>
    [XmlType(TypeName = "TamaNode")]
    public partial class TamaNodeConfiguration : TamNodeComponentConfiguration<TamaNode> {
        int[] _code;
        string _configurationFile;

        /// <summary>
        /// Captures the path and the code of the Tama assembly prepared on <paramref name="configuredNode"/>.
        /// </summary>
        internal TamaNodeConfiguration(ITamConfigurationComposite parent, TamaNode configuredNode, TamSerializer serializer)
            : base(parent, configuredNode, false) {
            _configurationFile = serializer?.Path;
            AbsoluteTamaAssemblyPath = configuredNode.TamaAssemblyPath;
            var assembly = configuredNode.UnverifiedAssembly;
            if (assembly != null && !assembly.IsEmpty) {
                _code = assembly.GetBinaryData();
            }
        }

        /// <summary>
        /// Creates an empty instance, for XML deserialization.
        /// </summary>
        public TamaNodeConfiguration() {
        }

        /// <summary>
        /// Full path to the assembly file that contains the TAMA code.
        /// </summary>
        [XmlIgnore]
        public string AbsoluteTamaAssemblyPath { get; private set; }

        /// <summary>
        /// Gets the configuration file, relative to whose folder <see cref="TamaAssemblyPath"/> is given.
        /// </summary>
        [XmlIgnore]
        public string ConfigurationFile => _configurationFile;

        /// <summary>
        /// Instance path to the assembly file that contains the TAMA code that is based on the <see cref="ConfigurationFile"/> path.
        /// </summary>
        [XmlAttribute]
        public string TamaAssemblyPath {
            get {
                if (string.IsNullOrEmpty(AbsoluteTamaAssemblyPath) || string.IsNullOrEmpty(ConfigurationFile))
                    return AbsoluteTamaAssemblyPath;
                return PathUtils.GetRelativePath(AbsoluteTamaAssemblyPath, Path.GetDirectoryName(Path.GetFullPath(ConfigurationFile)));
            }
            // A relative path is kept as given until the configuration file is known after deserialization.
            set { AbsoluteTamaAssemblyPath = value; }
        }

        /// <summary>
        /// Base64 representation of the code to be executed on the device.
        /// </summary>
        [XmlElement("Code")]
        public string CodeAsBase64 {
            get {
                if (_code == null)
                    return null;
                var data = new byte[_code.Length * sizeof(int)];
                Buffer.BlockCopy(_code, 0, data, 0, data.Length);
                return Convert.ToBase64String(data);
            }
            set {
                if (string.IsNullOrEmpty(value)) {
                    _code = null;
                    return;
                }
                var data = Convert.FromBase64String(value);
                _code = new int[data.Length / sizeof(int)];
                Buffer.BlockCopy(data, 0, _code, 0, _code.Length * sizeof(int));
            }
        }

        internal override MatchException Match(TamaNode tamNode, bool nameMatching, MatchResult resultAccumulator) {
            if (resultAccumulator == null) throw new ArgumentNullException(nameof(resultAccumulator));
            // Without code, the assembly file must exist to be downloaded.
            if (_code == null && !string.IsNullOrEmpty(AbsoluteTamaAssemblyPath) && !File.Exists(AbsoluteTamaAssemblyPath)) {
                resultAccumulator.Add(new TamConfigurationMatchException(
                    "The Tama assembly " + AbsoluteTamaAssemblyPath + " is missing.",
                    MismatchCode.TamaMissing, this, tamNode));
            }
            return base.Match(tamNode, nameMatching, resultAccumulator);
        }

        /// <summary>
        /// Resolves a relative <see cref="TamaAssemblyPath"/> against the folder of <paramref name="configurationFile"/>.
        /// </summary>
        public override void DoPostDeserialization(string configurationFile) {
            base.DoPostDeserialization(configurationFile);
            _configurationFile = configurationFile;
            if (!string.IsNullOrEmpty(AbsoluteTamaAssemblyPath) && !Path.IsPathRooted(AbsoluteTamaAssemblyPath) && !string.IsNullOrEmpty(configurationFile)) {
                AbsoluteTamaAssemblyPath = PathUtils.Combine(Path.GetDirectoryName(Path.GetFullPath(configurationFile)), AbsoluteTamaAssemblyPath);
            }
        }

        /// <summary>
        /// Sets the Tama assembly (its code, or else its file) on the matched node and downloads it.
        /// </summary>
        /// <param name="matchResult">The result from matching.</param>
        public override void Apply(MatchResult matchResult) {
            base.Apply(matchResult);
            if (matchResult.CancelationPending)
                return;
            matchResult.ReportProgress("Downloading TAMA code");
            if (_code != null) {
                TargetNode.SetCode(_code, AbsoluteTamaAssemblyPath);
            } else if (!string.IsNullOrEmpty(AbsoluteTamaAssemblyPath)) {
                TargetNode.SetTamaAssemblyPathFromConfiguration(AbsoluteTamaAssemblyPath);
            } else {
                return;
            }
            TargetNode.DoDownload();
        }

        /// <summary>
        /// Returns a descriptive string of the <see cref="TamaNode"/>.
        /// </summary>
        public override string ToString() => AbsoluteTamaAssemblyPath ?? base.ToString();

        internal override int MatchInformationOrderIndex => 0;

        internal override string PrettyTypeName => "TAMA code";
    }
}
