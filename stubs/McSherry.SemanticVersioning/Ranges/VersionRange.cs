// Stand-in for the outside library McSherry.SemanticVersioning: only the members this project calls.
// Written for this project from its callers.
using System;
using System.Collections.Generic;
using System.Linq;

namespace McSherry.SemanticVersioning.Ranges {
	/// <summary>A set of versions given by comparators.</summary>
	/// <remarks>
	/// Comparators (<c>&lt;</c>, <c>&lt;=</c>, <c>&gt;</c>, <c>&gt;=</c>, <c>=</c> or none, which means <c>=</c>) are
	/// separated by blanks and must all hold; alternatives are separated by <c>||</c>. Versions in a comparator are
	/// read leniently (1.2 is 1.2.0) and compared by SemVer precedence.
	/// </remarks>
	public sealed class VersionRange {
		readonly IReadOnlyList<IReadOnlyList<Comparator>> _alternatives;

		VersionRange(IReadOnlyList<IReadOnlyList<Comparator>> alternatives) {
			_alternatives = alternatives;
		}

		/// <summary>Parse a range.</summary>
		/// <exception cref="ArgumentNullException"><paramref name="range"/> is <c>null</c>.</exception>
		/// <exception cref="FormatException">A comparator is not valid, or an alternative is empty.</exception>
		public static VersionRange Parse(string range) {
			if (range == null) throw new ArgumentNullException(nameof(range));
			var alternatives = range.Split(new[] { "||" }, StringSplitOptions.None)
				.Select(alternative => {
					var comparators = alternative.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)
						.Select(Comparator.Parse)
						.ToList();
					if (comparators.Count == 0)
						throw new FormatException($"The range \"{range}\" has an empty alternative.");
					return (IReadOnlyList<Comparator>)comparators;
				})
				.ToList();
			return new VersionRange(alternatives);
		}

		/// <summary>Tells whether the version lies in the range.</summary>
		/// <exception cref="ArgumentNullException"><paramref name="version"/> is <c>null</c>.</exception>
		public bool SatisfiedBy(SemanticVersion version) {
			if (version == null) throw new ArgumentNullException(nameof(version));
			return _alternatives.Any(comparators => comparators.All(comparator => comparator.SatisfiedBy(version)));
		}

		/// <inheritdoc/>
		public override string ToString() =>
			string.Join(" || ", _alternatives.Select(comparators => string.Join(" ", comparators)));

		sealed class Comparator {
			static readonly string[] Operators = { "<=", ">=", "<", ">", "=" };

			readonly string _operator;
			readonly SemanticVersion _version;

			Comparator(string @operator, SemanticVersion version) {
				_operator = @operator;
				_version = version;
			}

			public static Comparator Parse(string text) {
				var @operator = Operators.FirstOrDefault(text.StartsWith) ?? string.Empty;
				if (!text.Substring(@operator.Length).TryParseVersion(out var version))
					throw new FormatException($"\"{text}\" is not a version comparator.");
				return new Comparator(@operator.Length == 0 ? "=" : @operator, version);
			}

			public bool SatisfiedBy(SemanticVersion version) {
				var order = version.CompareTo(_version);
				switch (_operator) {
				case "<": return order < 0;
				case "<=": return order <= 0;
				case ">": return order > 0;
				case ">=": return order >= 0;
				default: return order == 0;
				}
			}

			public override string ToString() => _operator + _version;
		}
	}
}
