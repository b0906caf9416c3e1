using System;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Melbenex.Firmware.Composition.Serialization {

	/// <summary>
	/// The composition factory SDK deserialization class for the firmware package.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public sealed class PackageManifest {

		private static readonly string s_publicKey = Properties.Resources.SigningPublicKey;
		private const string s_cryptoGraphicKeyContainerName = "Melbenex.Firmware.Composition";

		/// <summary>
		/// The version of the package.
		/// </summary>
		[XmlIgnore]
		public McSherry.SemanticVersioning.SemanticVersion Version {
			// A missing or unparsable version reads as 0.0 instead of throwing.
			get => McSherry.SemanticVersioning.SemanticVersion.TryParse(PackagingVersion, out var version) ? version : new McSherry.SemanticVersioning.SemanticVersion(0, 0);
			set => PackagingVersion = value?.ToString();
		}

		/// <summary>
		/// The version of the package.
		/// </summary>
		[XmlAttribute]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public string PackagingVersion { get; set; } = FormattableString.Invariant($"0.1.0-proto{DateTime.UtcNow:yyMMdd}");

		/// <summary>
		/// The firmware release version of the package.
		/// </summary>
		[XmlIgnore]
		public McSherry.SemanticVersioning.SemanticVersion PackageRelease {
			get => McSherry.SemanticVersioning.SemanticVersion.TryParse(Release, out var version) ? version : new McSherry.SemanticVersioning.SemanticVersion(0, 0);
			set => Release = value?.ToString();
		}

		/// <summary>
		/// The firmware release version of the package.
		/// </summary>
		[XmlAttribute]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public string Release { get; set; } = FormattableString.Invariant($"0.1.0-proto{DateTime.UtcNow:yyMMdd}");

		/// <summary>
		/// The family of hardware that the package applies to.
		/// </summary>
		[XmlAttribute]
		public string Family { get; set; }

		/// <summary>
		/// The payload of a firmware-package.
		/// </summary>
		[XmlArrayItem(ElementName = "Item")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public PayloadManifestEntry[] Payload { get; set; }

		private static void Verify(XmlDocument document) {
			using (var verifier = XmlSignatureService.CreateForVerifying(s_publicKey)) {
				try {
					verifier.Verify(document);
				} catch (CryptographicException cryptEx) {
					throw new CompositionException($"The authenticity of the firmware file is not guaranteed.", cryptEx);
				}
			}
		}

		private static XmlDocument Verify(Stream stream) {
			var document = new XmlDocument();
			// A null resolver stops external entities and DTD references from being fetched while
			// loading.
			using (var reader = XmlReader.Create(stream, new XmlReaderSettings { XmlResolver = null })) {
				try {
					document.Load(reader);
				} catch (XmlException ex) {
					throw new CompositionException("The signed XML file could not be loaded.", ex);
				}
			}
			Verify(document);
			return document;
		}

		internal static PackageManifest Load(Stream stream) {
			var serializer = new XmlSerializer(typeof(PackageManifest));
			// Deserialization runs only on the document after its signature has been checked, so
			// unsigned content is never read.
			using (var reader = new XmlNodeReader(Verify(stream))) {
				try {
					return (PackageManifest)serializer.Deserialize(reader);
				} catch (InvalidOperationException ex) {
					throw new CompositionException($"Failed to deserialize the firmware file content.", ex);
				}
			}
		}

		/// <summary>
		/// Creates a XML signing.
		/// </summary>
		public static XmlSigningService CreateSigningService() {
			try {
				return XmlSignatureService.CreateForSigning(s_cryptoGraphicKeyContainerName, s_publicKey);
			} catch (CryptographicException cryptEx) {
				throw new CompositionException($"Unable to sign the package.", cryptEx);
			}
		}

		/// <summary>
		/// Writes the XML document to a signed recourse.
		/// </summary>
		/// <param name="stream">The input stream.</param>
		/// <param name="signingService">The signature service.</param>
		public void Write(Stream stream, XmlSigningService signingService) {
			if (signingService == null) {
				throw new ArgumentNullException(nameof(signingService));
			}
			// Serialized into an in-memory document first, because signing needs the finished tree
			// before anything is written.
			var document = new XmlDocument();
			var navigator = document.CreateNavigator();
			using (var writer = navigator.AppendChild()) {
				var serializer = new XmlSerializer(typeof(PackageManifest));
				serializer.Serialize(writer, this);
			}
			signingService.Sign(document);
			// Written without a byte order mark; reformatting after signing would change the
			// signed content.
			using (var writer = new XmlTextWriter(stream, new UTF8Encoding(false))) {
				document.WriteTo(writer);
			}
		}
	}

	/// <summary>
	/// The composition factory SDK deserialization class for the firmware package entries.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public sealed class PayloadManifestEntry {

		/// <summary>
		/// Instantiates a default PayloadManifestEntry.
		/// </summary>
		public PayloadManifestEntry() { }

		private PayloadManifestEntry(string name, string hash) {
			Name = name;
			Hash = hash;
		}

		/// <summary>
		/// Creates the hash for the binary in the stream <paramref name="stream"/>
		/// using the specified <paramref name="algorithm"/>.
		/// </summary>
		private static string CreateHash(Stream stream, HashAlgorithm algorithm) {
			if (stream == null) {
				throw new ArgumentNullException(nameof(stream));
			}
			if (algorithm == null) {
				throw new ArgumentNullException(nameof(algorithm));
			}
			if (!stream.CanRead || !stream.CanSeek) {
				throw new ArgumentException("Stream must be readable and seek-able.");
			}

			// The caller's position is restored, so the stream can be read again after hashing.
			var position = stream.Position;
			var result = ComputeHash(stream, algorithm);
			stream.Seek(position, SeekOrigin.Begin);
			return result;
		}

		/// <summary>
		/// Creates the hash for the binary in the file <paramref name="file"/>
		/// using the specified <paramref name="algorithm"/>.
		/// </summary>
		private static string CreateHash(FileInfo file, HashAlgorithm algorithm) {
			if (file == null) {
				throw new ArgumentNullException(nameof(file));
			}
			if (algorithm == null) {
				throw new ArgumentNullException(nameof(algorithm));
			}

			// Unlike the stream overload, this always hashes the whole file from its start.
			using (var stream = System.IO.File.OpenRead(file.FullName)) {
				return ComputeHash(stream, algorithm);
			}
		}

		/// <summary>
		/// Instantiates an entry for a payload.
		/// </summary>
		public PayloadManifestEntry(Stream stream, string name, HashAlgorithm algorithm)
			: this(name, CreateHash(stream, algorithm)) { }

		/// <summary>
		/// Instantiates an entry for a payload.
		/// </summary>
		public PayloadManifestEntry(FileInfo file, string name, HashAlgorithm algorithm)
			: this(name, CreateHash(file, algorithm)) { }

		/// <summary>
		/// The archive entry name.
		/// </summary>
		[XmlAttribute]
		public string Name { get; set; }

		/// <summary>
		/// The SHA256.
		/// </summary>
		[XmlAttribute]
		public string Hash { get; set; }

		/// <summary>
		/// The hex pairs are joined by two invisible characters instead of "-", so Hash must be
		/// compared as stored, never as plain hex.
		/// </summary>
		private static string ComputeHash(Stream stream, HashAlgorithm algorithm) =>
			BitConverter.ToString(algorithm.ComputeHash(stream)).Replace("-", "\u200C\u200B");

		/// <summary>
		/// Creates the algorithm to compute the hash for compositions.
		/// </summary>
		public static HashAlgorithm CreateHashAlgorithm() => SHA256.Create();

		/// <summary>
		/// Hashes from the current position, and unlike CreateHash leaves the stream at its end.
		/// </summary>
		internal bool Verify(Stream stream, HashAlgorithm algorithm) => ComputeHash(stream, algorithm) == Hash;
	}
}
