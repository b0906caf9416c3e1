using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Melbenex.Configuration;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.Modules.Configuration;

namespace Melbenex.Tam.Modules {
    /// <summary>
    /// Base class for all TAM modules.
    /// </summary>
    public abstract class TamModule : ModuleComponent, ITamModule {

        /// <summary>
        /// Creates, initializes, returns or renews the module's information.
        /// </summary>
        [Browsable(false)]
        public TamModuleInfo Info => TamModuleInfo.GetInstance(GetType());

        /// <summary>
        /// Returns a predefined image for this TAM node.
        /// </summary>
        [Browsable(false)]
        public override TamNodeImage PredefinedImage => TamNodeImage.SquareYellow;

        /// <summary>
        /// Creates a matched configuration representing this module. Not intended to be called by clients.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "False Positive")]
        public sealed override object CreateConfiguration(TamSerializer serializer) => new TamModuleConfiguration(Device.Configuration, this, serializer);
    }
}
