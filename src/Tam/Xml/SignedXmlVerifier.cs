using System;
using System.IO;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Xml;
using System.Globalization;
using CodeContract = System.Diagnostics.Contracts.Contract;

namespace Melbenex.Xml {
	/// <summary>
	/// Static class to verify files signed by a third-party.
	/// </summary>
	public static class SignedXmlVerifier {
		/// <summary>
		/// Whitespace is not preserved while loading. The signed content is checked against this
		/// reloaded form, so how it was canonicalized during signing decides which whitespace
		/// matters.
		/// </summary>
		static XmlDocument InitializeDocument() =>
			new XmlDocument { PreserveWhitespace = false };

		/// <summary>
		/// Runs after the document is loaded. The stream overload does no checks of its own and
		/// relies on the ones here.
		/// </summary>
		static XmlNodeReader VerifyAndLoad(XmlDocument xmlDocument, string signatureTagName, AsymmetricAlgorithm publicKey) {
			if (xmlDocument == null) {
				throw new ArgumentNullException(nameof(xmlDocument));
			}
			if (string.IsNullOrEmpty(signatureTagName)) {
				throw new ArgumentException("Signature tag name must be defined.", nameof(signatureTagName));
			}
			if (publicKey == null) {
				throw new ArgumentNullException(nameof(publicKey));
			}
			XmlNodeList nodes = xmlDocument.GetElementsByTagName(signatureTagName);
			// Exactly one signature element is required. None or several would make it unclear
			// what is being verified.
			if (nodes.Count != 1) {
				throw new XmlException(string.Format(CultureInfo.InvariantCulture, "The signed XML file must contain one signature tag of name \"{0}\".", signatureTagName));
			}

			var signedXml = new SignedXml(xmlDocument);
			try {
				// The cast assumes the matched node is an element. GetElementsByTagName only
				// returns elements, so it holds.
				signedXml.LoadXml((XmlElement)nodes[0]);
			} catch (ArgumentNullException e) {
				throw new XmlException(string.Format(CultureInfo.InvariantCulture, "The signed XML file must contain one signature tag of name \"{0}\".", signatureTagName), e);
			} catch (CryptographicException e) {
				throw new XmlException("The signed XML file must contain a valid signature.", e);
			}

			// Verifies against the given key only. Any key embedded in the signature's KeyInfo is
			// not used.
			try {
				if (!signedXml.CheckSignature(publicKey)) {
					throw new XmlException("The signature of the signed XML file could not be verified.");
				}
			} catch (CryptographicException e) {
				throw new XmlException("The signed XML file must contain a valid signature.", e);
			}
			// The reader is over the whole document, signature element included.
			return new XmlNodeReader(xmlDocument);
		}

		/// <summary>
		/// Verifies that a file was correctly signed.
		/// </summary>
		/// <param name="path">The file's path.</param>
		/// <param name="signatureTagName">The signature's tag name.</param>
		/// <param name="publicKey">The public key used for the verification.</param>
		public static void Verify(string path, string signatureTagName, AsymmetricAlgorithm publicKey) {
			// The result is being discarded, for we are only interested in possible failures.
			VerifyAndLoad(path, signatureTagName, publicKey);
		}

		/// <summary>
		/// Verifies that a file was correctly signed.
		/// </summary>
		/// <param name="stream">The file's stream.</param>
		/// <param name="signatureTagName">The signature's tag name.</param>
		/// <param name="publicKey">The public key used for the verification.</param>
		/// <returns>
		/// A truthful representation of the provided XML file if the signature could
		/// be verified, however possibly without all XML information, depending on
		/// the canonicalization method of the signing process.
		/// </returns>
		/// <exception cref="ArgumentException">
		/// <paramref name="signatureTagName"/> is <see langword="null"/> or empty
		/// or invalid as an XML element name.
		/// </exception>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="stream"/> or <paramref name="publicKey"/> are
		/// <see langword="null"/>.
		/// </exception>
		/// <exception cref="XmlException">
		/// A valid signature could not be found or it's verification failed.
		/// </exception>
		public static XmlNodeReader VerifyAndLoad(Stream stream, string signatureTagName, AsymmetricAlgorithm publicKey) {
			if (stream == null) {
				throw new ArgumentNullException(nameof(stream));
			}

			XmlDocument xmlDocument = InitializeDocument();
			// CloseInput is false, so the caller still owns the stream and must close it. A null
			// resolver stops external entities and DTDs from being fetched.
			using (var xmlReader = XmlReader.Create(stream, new XmlReaderSettings { XmlResolver = null, CloseInput = false })) {
				xmlDocument.Load(xmlReader);
			}
			return VerifyAndLoad(xmlDocument, signatureTagName, publicKey);
		}

		/// <summary>
		/// Verifies that a file was correctly signed.
		/// </summary>
		/// <param name="path">The file's path.</param>
		/// <param name="signatureTagName">The signature's tag name.</param>
		/// <param name="publicKey">The public key used for the verification.</param>
		/// <returns>
		/// A truthful representation of the provided XML file if the signature could
		/// be verified, however possibly without all XML information, depending on
		/// the canonicalization method of the signing process.
		/// </returns>
		/// <exception cref="ArgumentException">
		/// <paramref name="signatureTagName"/> is <see langword="null"/> or empty
		/// or invalid as an XML element name; <paramref name="path"/> is a zero-length
		/// string, contains only white space, or contains one or more invalid
		/// characters. -or- <paramref name="path"/> refers to a non-file device,
		/// such as "con:", "com1:", "lpt1:", etc.
		/// </exception>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="path"/>, <paramref name="signatureTagName"/> or
		/// <paramref name="publicKey"/> are <see langword="null"/>.
		/// </exception>
		/// <exception cref="XmlException">
		/// A valid signature could not be found or it's verification failed.
		/// </exception>
		public static XmlNodeReader VerifyAndLoad(string path, string signatureTagName, AsymmetricAlgorithm publicKey) {
			if (path == null) {
				throw new ArgumentNullException(nameof(path));
			}
			if (string.IsNullOrEmpty(signatureTagName)) {
				throw new ArgumentException("Signature tag name must be defined.", nameof(signatureTagName));
			}
			if (publicKey == null) {
				throw new ArgumentNullException(nameof(publicKey));
			}
			XmlDocument xmlDocument = InitializeDocument();
			// Load failures are collected here and rethrown outside the catch. Callers then only
			// ever see XmlException with the cause attached.
			Exception caughtException = null;
			try {
				// Unlike the stream overload, this reader owns and closes the file.
				using (var xmlReader = XmlReader.Create(path, new XmlReaderSettings { XmlResolver = null })) {
					xmlDocument.Load(xmlReader);
				}
			} catch (Exception e) when (e is ArgumentException || e is UnauthorizedAccessException || e is IOException || e is NotSupportedException || e is SecurityException) {
				caughtException = e;
			}
			if (caughtException != null) {
				throw new XmlException("The signed XML file could not be loaded.", caughtException);
			}
			return VerifyAndLoad(xmlDocument, signatureTagName, publicKey);
		}
	}
}
