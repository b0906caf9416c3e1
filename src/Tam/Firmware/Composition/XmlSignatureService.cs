using System;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace Melbenex.Firmware.Composition {

	/// <summary>
	/// Base class for the XML signature service.
	/// </summary>
	public class XmlSignatureService : IDisposable {

		/// <summary>
		/// The public key to validate the firmware file.
		/// </summary>
		protected AsymmetricAlgorithm PublicKey { get; } = new RSACryptoServiceProvider();

		/// <summary>
		/// Create a light XML signing service to verify signed firmware files.
		/// </summary>
		protected XmlSignatureService(string publicKeyXml) {
			// Throws if the text is not a valid RSA key in XML form, so a verifier is never built
			// without a public key.
			PublicKey.FromXmlString(publicKeyXml);
		}

		internal static XmlSigningService CreateForSigning(string cryptographicKeyContainerName, string publicKeyXml)
			=> new XmlSigningService(cryptographicKeyContainerName, publicKeyXml);

		internal static XmlSignatureService CreateForVerifying(string publicKeyXml)
			=> new XmlSignatureService(publicKeyXml);

		/// <summary>
		/// Disposes the signing service.
		/// </summary>
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Disposes all managed and unmanaged cryptographic keys.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			if (disposing) {
				PublicKey.Dispose();
			}
		}

		/// <summary>
		/// Finalizes the signing service.
		/// </summary>
		~XmlSignatureService() {
			Dispose(false);
		}

		/// <summary>
		/// The validation method, throws an <see cref="CryptographicException"/> if the signature could not be validated successfully.
		/// </summary>
		public void Verify(XmlDocument document) {
			var signedXml = new SignedXml(document);
			var nodeList = document.GetElementsByTagName("Signature");
			// Exactly one Signature element is accepted; none or several are rejected before any
			// check runs.
			if (nodeList.Count != 1) {
				throw new CryptographicException($"The signed XML file must contain one signature tag of name \"Signature\".");
			}
			signedXml.LoadXml((XmlElement)nodeList[0]);

			if (!signedXml.CheckSignature(PublicKey)) {
				throw new CryptographicException($"The signature could not be verified.");
			}
		}
	}

	/// <summary>
	/// Class for the XML signing service.
	/// </summary>
	public sealed class XmlSigningService : XmlSignatureService {

		const int PROV_RSA_FULL = 1;
		const int PROV_RSA_AES = 24;

		/// <summary>
		/// The private key to sign the firmware file.
		/// </summary>
		readonly AsymmetricAlgorithm _privateKey;

		/// <summary>
		/// Create a cryptographic service for signing.
		/// </summary>
		public XmlSigningService(string cryptographicKeyContainerName, string publicKeyXml)
			: base(publicKeyXml) {
			// The container is opened with the base provider type first, then reopened with the
			// AES provider type through UpgradeCsp.
			var parameters = new CspParameters(PROV_RSA_FULL) {
				Flags = CspProviderFlags.NoFlags,
				KeyContainerName = cryptographicKeyContainerName,
				KeyNumber = (int)KeyNumber.Signature
			};

			// Get the key from the container and open it with the enhanced RSA and AES cryptographic service provider.
			RSACryptoServiceProvider privateKey;
			// The handle is disposed once the upgraded instance exists; the upgraded one opens the
			// same container by name, so the key itself stays.
			using (var key = new RSACryptoServiceProvider(parameters)) {
				privateKey = UpgradeCsp(key);
			}
			_privateKey = privateKey;

			// Discard the key in case it doesn't match the public key.
			if (_privateKey.ToXmlString(false) != PublicKey.ToXmlString(false)) {
				// Clearing with PersistKeyInCsp false deletes the container's key, not only this
				// handle.
				privateKey.PersistKeyInCsp = false;
				privateKey.Clear();
				throw new CryptographicException(FormattableString.Invariant($"Cryptographic key container \"{cryptographicKeyContainerName}\" not installed on this computer."));
			}
		}

		/// <summary>
		/// Disposes all managed and unmanaged keys.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				_privateKey.Dispose();
			}
			base.Dispose(disposing);
		}

		private static RSACryptoServiceProvider UpgradeCsp(RSACryptoServiceProvider currentKey) {
			var cspKeyContainerInfo = currentKey.CspKeyContainerInfo;
			// UseExistingKey makes the open fail instead of creating a new key when the container
			// is empty.
			var cspParameters = new CspParameters(PROV_RSA_AES) {
				KeyContainerName = cspKeyContainerInfo.KeyContainerName,
				KeyNumber = (int)cspKeyContainerInfo.KeyNumber,
				Flags = CspProviderFlags.UseExistingKey
			};
			if (cspKeyContainerInfo.MachineKeyStore) {
				cspParameters.Flags |= CspProviderFlags.UseMachineKeyStore;
			}
			// The provider name is copied only when the type already matches, since another type's
			// name would not fit the AES provider type.
			if (cspKeyContainerInfo.ProviderType == PROV_RSA_AES) {
				cspParameters.ProviderName = cspKeyContainerInfo.ProviderName;
			}
			return new RSACryptoServiceProvider(cspParameters);
		}

		/// <summary>
		/// Signs the message with the private key.
		/// </summary>
		public void Sign(XmlDocument document) {
			var signedXml = new SignedXml(document) {
				SigningKey = _privateKey
			};
			// An empty URI signs the whole document; the enveloped transform leaves the appended
			// Signature element out of the digest.
			var reference = new Reference() {
				Uri = string.Empty
			};
			reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
			signedXml.AddReference(reference);
			signedXml.ComputeSignature();
			var xmlDigitalSignature = signedXml.GetXml();
			// The signature is appended last, so the document must not change after signing or
			// verification fails.
			document.DocumentElement.AppendChild(document.ImportNode(xmlDigitalSignature, true));
		}
	}
}
