using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Xml.Serialization;
using Melbenex.Service;
using Melbenex.Configuration;
using Melbenex.Tam.Configuration;
using Melbenex.Utilities;
using Melbenex.TriaLink.Program;
using Melbenex.Code;

namespace Melbenex.Tam.Configuration {
    /// <summary>
    /// Stores the configuration of TAMA nodes (<see cref="TamaNode"/>).
    /// </summary>
    [XmlType(TypeName = "TamaNode")]
    public partial class TamaNodeConfiguration : TamNodeComponentConfiguration<TamaNode> {

        /// <summary>
        /// Full path to the assembly file that contains the TAMA code.
        /// </summary>
        [XmlIgnore]
        public string AbsoluteTamaAssemblyPath { get; private set; }

        /// <summary>
        /// Instance path to the assembly file that contains the TAMA code that is based on the <see cref="ConfigurationFile"/> path.
        /// </summary>
        [XmlAttribute]
        public string TamaAssemblyPath {
            get { return FormatHelper.GetRelativePath(AbsoluteTamaAssemblyPath, Path.GetDirectoryName(ConfigurationFile)); }
            // Relative paths are resolved against the configuration file's folder once it is
            // known; otherwise the value is kept unchanged.
            set { AbsoluteTamaAssemblyPath = !string.IsNullOrEmpty(ConfigurationFile) ? FormatHelper.ResolveRelativePath(value, Path.GetDirectoryName(ConfigurationFile)) : value; }
        }

        /// <summary>
        /// Base64 representation of the code to be executed on the device.
        /// </summary>
        [XmlElement("Code")]
        public string CodeAsBase64 {
            get {
                var data = codeImage.Content;
                // Reading the property stores the image's trusted hash so that a later set can
                // restore it.
                trustedImageHash = codeImage.TrustedImageHash;
                return Convert.ToBase64String(data);
            }
            set {
                codeImage.Content = Convert.FromBase64String(value);
                // Setting new content carries the remembered trusted hash over to the new image.
                codeImage.TrustedImageHash = trustedImageHash;
            }
        }

        internal override MatchException Match(TamaNode tamNode, bool nameMatching, MatchResult resultAccumulator) {

            Tracer.AssertArgumentNotNull(resultAccumulator, nameof(resultAccumulator));
            Tracer.Assert(tamNode != null && GetType().Name == tamNode.NodeType);

            var validNames = nameMatching && tamNode.Name != Name;

            // Only a name mismatch is reported, and only when name matching is on.
            return validNames ? resultAccumulator.Exception(this, Resources.ConfigurationMatchException_TamaNode, Name, tamNode.Name) : null;
        }

        /// <summary>
        /// Is invoked from <see cref="TamConfiguration.DoPostDeserialization"/> to resolve the type and initialize the object.
        /// </summary>
        public override void DoPostDeserialization(string configurationFile) {
            base.DoPostDeserialization(configurationFile);

            // Deserialized code gets a full checksum check.
            codeImage.ThoroughChecksum = true;
        }

        /// <summary>
        /// Applies the configuration.
        /// </summary>
        /// <param name="matchResult">The result from <see cref="ITamConfiguration.Match(ITamDevice)"/>.</param>
        public override void Apply(MatchResult matchResult)
            => matchResult?.Apply();

        /// <summary>
        /// Returns a descriptive string of the <see cref="TamaNode"/>.
        /// </summary>
        public override string ToString() => base.ToString();

        internal override int MatchInformationOrderIndex => 0;

        internal override string PrettyTypeName => "TAMA code";

        sealed partial class ApplicationReporter : IDisposable {
            public void Dispose() {
                IndicatorApplication.Dispose();
                // The progress handler is removed after the indicator is disposed.
                IndicatorChannel.ProgressChanged -= OnProgressChanged;
            }

            internal void OnProgressChanged(object sender, ProgressChangedEventArgs e) => IndicatorApplication.ReportProgress(e.UserState.ToString(), e.ProgressPercentage);
        }
    }
}
