// Stand-in for the outside library Microsoft.Cci, written for this project over Mono.Cecil:
// only the members the Tama compiler (src/tamac) calls.
using System;

namespace Microsoft.Cci {
	/// <summary>
	/// A document: an assembly file or a source file.
	/// </summary>
	public interface IDocument {
		/// <summary>
		/// The path of the document.
		/// </summary>
		string Location { get; }

		/// <summary>
		/// The name of the document.
		/// </summary>
		IName Name { get; }
	}

	/// <summary>
	/// A binary document, such as an assembly file.
	/// </summary>
	public interface IBinaryDocument : IDocument {
	}

	/// <summary>
	/// A source text document.
	/// </summary>
	public interface ISourceDocument : IDocument {
	}

	/// <summary>
	/// A place in a document.
	/// </summary>
	public interface ILocation {
		/// <summary>
		/// The document the place is in.
		/// </summary>
		IDocument Document { get; }
	}

	/// <summary>
	/// The place of an IL operation: its offset in the body of a method.
	/// </summary>
	public interface IILLocation : ILocation {
		/// <summary>
		/// The method whose body holds the operation.
		/// </summary>
		IMethodDefinition MethodDefinition { get; }

		/// <summary>
		/// The IL offset of the operation.
		/// </summary>
		uint Offset { get; }
	}

	/// <summary>
	/// A span of a source document.
	/// </summary>
	public interface ISourceLocation : ILocation {
		/// <summary>
		/// The source document.
		/// </summary>
		ISourceDocument SourceDocument { get; }

		/// <summary>
		/// Character index of the start of the span, 0 when not known.
		/// </summary>
		int StartIndex { get; }

		/// <summary>
		/// Character index of the end of the span, 0 when not known.
		/// </summary>
		int EndIndex { get; }
	}

	/// <summary>
	/// A span of a source document given by lines and columns.
	/// </summary>
	public interface IPrimarySourceLocation : ISourceLocation {
		/// <summary>
		/// First line, counted from 1.
		/// </summary>
		int StartLine { get; }

		/// <summary>
		/// First column, counted from 1.
		/// </summary>
		int StartColumn { get; }

		/// <summary>
		/// Last line.
		/// </summary>
		int EndLine { get; }

		/// <summary>
		/// Column after the span.
		/// </summary>
		int EndColumn { get; }
	}

	/// <summary>
	/// The IL location of an operation in a method body read by this library.
	/// </summary>
	sealed class ILLocation : IILLocation {
		internal ILLocation(IDocument document, IMethodDefinition methodDefinition, uint offset) {
			Document = document;
			MethodDefinition = methodDefinition;
			Offset = offset;
		}

		public IDocument Document { get; }

		public IMethodDefinition MethodDefinition { get; }

		public uint Offset { get; }

		public override string ToString() => string.Format("{0} IL_{1:x4}", MemberHelper.GetMethodSignature(MethodDefinition, NameFormattingOptions.None), Offset);
	}

	/// <summary>
	/// A source file named in a symbol file.
	/// </summary>
	sealed class PrimarySourceDocument : ISourceDocument {
		internal PrimarySourceDocument(string location, IName name) {
			Location = location;
			Name = name;
		}

		public string Location { get; }

		public IName Name { get; }
	}

	/// <summary>
	/// A line and column span taken from a sequence point of a symbol file.
	/// </summary>
	sealed class PrimarySourceLocation : IPrimarySourceLocation {
		internal PrimarySourceLocation(ISourceDocument document, int startLine, int startColumn, int endLine, int endColumn) {
			SourceDocument = document;
			StartLine = startLine;
			StartColumn = startColumn;
			EndLine = endLine;
			EndColumn = endColumn;
		}

		public IDocument Document => SourceDocument;

		public ISourceDocument SourceDocument { get; }

		// Symbol files give lines and columns only.
		public int StartIndex => 0;

		public int EndIndex => 0;

		public int StartLine { get; }

		public int StartColumn { get; }

		public int EndLine { get; }

		public int EndColumn { get; }
	}
}
