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
        /// Initializes a module assigned to a device, which exposes it through its <c>Module</c> property.
        /// </summary>
        /// <param name="parent">The device (or other container) hosting the module.</param>
        /// <param name="name">The name of the module.</param>
        /// <param name="description">The description of the module.</param>
        protected TamModule(IModuleComponentParent parent, string name, string description)
            : this(parent, nameof(TamDevice.Module), name, description) {
        }

        /// <summary>
        /// Initializes a module that <paramref name="parent"/> exposes through its property <paramref name="parentPropertyName"/>.
        /// </summary>
        protected TamModule(IModuleComponentParent parent, string parentPropertyName, string name, string description)
            : base(parent, parentPropertyName, name, description) {
        }

        /// <summary>
        /// Creates, initializes, returns or renews the module's information.
        /// </summary>
        [Browsable(false)]
        public TamModuleInfo Info => TamModuleInfo.GetInstance(GetType());

        /// <summary>
        /// Returns a predefined image for this TAM node.
        /// </summary>
        [Browsable(false)]
        public override TamNodeImage PredefinedImage => TamNodeImage.TamModule;

        /// <summary>
        /// Creates a matched configuration representing this module. Not intended to be called by clients.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "False Positive")]
        public sealed override object CreateConfiguration(TamSerializer serializer) => new TamModuleConfiguration(null, this, serializer);
    }
}
