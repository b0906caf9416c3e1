/*
 * Supplies the base converter's custom browsable property list from the shared settings instance,
 * reading it again each time the getter runs.
 */
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Melbenex.ComponentModel;
using Melbenex.Tam.UI.Properties;

namespace Melbenex.Tam.Scope.Design {
    internal sealed class RelativeCursorConverter : CustomPropertyListConverter {
        protected override StringCollection CustomBrowsableProperties {
            get { return Settings.Instance.RelativeCursorBrowsableProperties; }
        }

    }
}
