/*
 * Limits the properties shown for an x axis to the list kept in the application settings.
 */
using System.Collections.Specialized;
using Melbenex.ComponentModel;
using Melbenex.Tam.UI.Properties;

namespace Melbenex.Tam.Scope.Design {

    class XAxisConverter : CustomPropertyListConverter {
        protected override StringCollection CustomBrowsableProperties => Settings.Instance.XAxisBrowsableProperties;
    }
}
