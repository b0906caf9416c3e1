/*
 * Reads the data of each resource reference in an assembly as a ResourceSet. It keeps the byte
 * array of the first entry whose key starts with "EsiDict_". Traversal is stopped once the
 * resource list has been visited, so nothing else in the metadata is walked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using Microsoft.Cci;

namespace Melbenex.Tama.Compiler {

	/// <summary>
	/// Locates the compressed ESI dictionary among the resources of an assembly.
	/// </summary>
	internal sealed class EsiLocator : BaseMetadataTraverser {

		public byte[]? EsiXmlCompressed { get; private set; }

		public override void Visit(IResourceReference resourceReference) {
			base.Visit(resourceReference);
			var resource = resourceReference.Resource;
			var stream = new MemoryStream(resource.Data.ToArray());
			ResourceSet resourceSet;
			try {
				// Data that isn't a resource set throws ArgumentException or
				// BadImageFormatException here, and that resource is skipped.
				resourceSet = new ResourceSet(stream);
			} catch (Exception ex) when (ex is ArgumentException || ex is BadImageFormatException) {
				return;
			}
			var resourceSetEnum = resourceSet.GetEnumerator();
			while (resourceSetEnum.MoveNext()) {
				var key = resourceSetEnum.Key;
				if (key is string keyName && keyName.StartsWith("EsiDict_", StringComparison.Ordinal)) {
					// Only the first match within one resource is kept, but a later resource with
					// a match replaces it.
					EsiXmlCompressed = (byte[])resourceSetEnum.Value;
					break;
				}
			}
		}

		public override void Visit(IEnumerable<IResourceReference> resourceReferences) {
			base.Visit(resourceReferences);
			// This runs after every reference in the list has been visited.
			base.stopTraversal = true;
		}
	}
}
