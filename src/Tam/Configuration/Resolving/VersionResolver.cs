using System.Xml;

namespace Melbenex.Configuration.Resolving;

/// <summary>
/// A version resolver receives a clone of the reader at the version node. Hence, it has free access to the reader, but cannot modify the base reader.
/// The final version reader is the result returned from the resolver.
/// </summary>
public delegate XmlReader VersionResolver(XmlReader oldVersionReader);
