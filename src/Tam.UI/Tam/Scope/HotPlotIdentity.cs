/*
 * Names a plot after a node: the target name is read live from the node's short description or
 * name, and each rename of the node is forwarded as this identity's own name change until Dispose
 * unhooks the handler.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Scope {
    /// <summary>
    /// Identifies a hot plot.
    /// </summary>
    internal sealed class HotPlotIdentity : PlotIdentity {
        private readonly ITamNode _target;

        /// <summary>
        /// Initializes a new instance of the <see cref="HotPlotIdentity"/> class.
        /// </summary>
        public HotPlotIdentity(string name, ITamNode target)
            : base(name) {
            _target = target;
            // The node holds this handler until Dispose removes it, so each identity must be
            // disposed.
            _target.NameChanged += OnTargetNameChanged;
        }

        /// <inheritdoc />
        public override void Dispose() {
            _target.NameChanged -= OnTargetNameChanged;
            base.Dispose();
        }

        private void OnTargetNameChanged(object sender, EventArgs e) {
            OnNameChanged();
        }

        /// <inheritdoc />
        public override string TargetName {
            get {
                return _target.ShortDescriptionOrName;
            }
            set {
                // The name always comes from the node, so setting it throws.
                throw new NotSupportedException();
            }
        }
    }
}
