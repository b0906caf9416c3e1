using System;
using System.IO;
using System.Xml;
using System.Xml.Xsl;

namespace Melbenex.Configuration.Resolving {
	/// <summary>
	/// Creates version resolvers that upgrade a configuration with an XSL transformation.
	/// </summary>
	public static class XsltVersionResolver {
		/// <summary>
		/// Creates a version resolver transforming the old version with the style sheet that
		/// <paramref name="styleSheet"/> opens. The style sheet is compiled on first use.
		/// </summary>
		/// <param name="styleSheet">Opens a reader of the XSLT text.</param>
		public static VersionResolver Create(Func<TextReader> styleSheet) {
			if (styleSheet == null) throw new ArgumentNullException(nameof(styleSheet));
			XslCompiledTransform transform = null;
			return oldVersionReader => {
				if (transform == null) {
					var compiled = new XslCompiledTransform();
					using (var textReader = styleSheet())
					using (var xsltReader = XmlReader.Create(textReader)) {
						compiled.Load(xsltReader);
					}
					transform = compiled;
				}
				var output = new StringWriter();
				transform.Transform(oldVersionReader, null, output);
				return XmlReader.Create(new StringReader(output.ToString()), new XmlReaderSettings { CloseInput = true });
			};
		}
	}
}
