using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Melbenex.Configuration {
	/// <summary>
	/// Caches one <see cref="XmlSerializer"/> per configuration type, since building a serializer
	/// generates an assembly each time.
	/// </summary>
	public static class XmlSerializerFactory {
		private static readonly Dictionary<Type, XmlSerializer> _serializers = new Dictionary<Type, XmlSerializer>();

		/// <summary>
		/// Gets the serializer of <paramref name="type"/>.
		/// </summary>
		/// <param name="type">The root type to (de)serialize.</param>
		/// <returns>The serializer, created on first request.</returns>
		public static XmlSerializer GetSerializer(Type type) {
			if (type == null) throw new ArgumentNullException(nameof(type));
			lock (_serializers) {
				if (!_serializers.TryGetValue(type, out var serializer)) {
					serializer = new XmlSerializer(type);
					_serializers.Add(type, serializer);
				}
				return serializer;
			}
		}
	}
}
