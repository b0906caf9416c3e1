/*
 * Serializable copy of a NationalInstruments.UI.FormatString that keeps the format text and mode
 * as attributes and rebuilds the live format string, with the invariant culture, whenever both are
 * known.
 */
using System.Globalization;
using System.Xml.Serialization;
using System.ComponentModel;
using NationalInstruments.UI;

namespace Melbenex.Tam.Scope.Configuration
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class FormatString
    {
        private object? _mode;
        private string? _format;

        internal FormatString(NationalInstruments.UI.FormatString configuredFormatString)
        {
            ConfiguredFormatString = configuredFormatString;
            _format = configuredFormatString.Format;
            _mode = configuredFormatString.Mode;
        }

        public FormatString() { }

        internal NationalInstruments.UI.FormatString? ConfiguredFormatString { get; private set; }

        [XmlAttribute]
        public string? Format
        {
            get => _format;
            set
            {
                _format = value;
                Initialize();
            }
        }

        [XmlAttribute]
        public FormatStringMode Mode
        {
            get => (FormatStringMode)_mode!;
            set
            {
                _mode = value;
                Initialize();
            }
        }

        /// <summary>
        /// The serializer sets the two attributes one after the other, so the first setter finds
        /// the other value missing and does nothing, and the second builds the live object; until
        /// then a default-constructed instance has a null ConfiguredFormatString.
        /// </summary>
        private void Initialize()
        {
            if (_mode != null && _format != null)
            {
                ConfiguredFormatString = new NationalInstruments.UI.FormatString(CultureInfo.InvariantCulture, (FormatStringMode)_mode, _format);
            }
        }
    }
}
