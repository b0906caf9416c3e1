using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Melbenex.TamMath {

	/// <summary>
	/// Represents a digit group separator.
	/// </summary>
	public class NumberSeparator {

		/// <summary>
		/// Create a new instance of the <see cref="NumberSeparator"/> class.
		/// </summary>
		public NumberSeparator(char character, string description) {
			Character = character;
			Description = description;
		}

		/// <summary>
		/// Comma
		/// </summary>
		public static readonly NumberSeparator Comma = new NumberSeparator(',', "',' (comma)");

		/// <summary>
		/// Dot
		/// </summary>
		public static readonly NumberSeparator Dot = new NumberSeparator('.', "'.' (dot)");

		/// <summary>
		/// Space
		/// </summary>
		public static readonly NumberSeparator Space = new NumberSeparator(' ', "' ' (space)");

		/// <summary>
		/// Single quote
		/// </summary>
		public static readonly NumberSeparator SingleQuote = new NumberSeparator('\'', "''' (single quote)");

		/// <summary>
		/// Possible decimal separators
		/// </summary>
		public static readonly IList<NumberSeparator> DecimalSeparators = new ReadOnlyCollection<NumberSeparator>(new[] { Comma, Dot });

		/// <summary>
		/// Possible group separators.
		/// </summary>
		public static readonly IList<NumberSeparator> GroupSeparators = new ReadOnlyCollection<NumberSeparator>(new[] { Comma, Dot, Space, SingleQuote });

		/// <summary>
		/// The separator character.
		/// </summary>
		/// <value>An single character.</value>
		public char Character { get; }

		/// <summary>
		/// A description suitable to display to the user.
		/// </summary>
		/// <value>
		/// A <see cref="string"/>.
		/// </value>
		public string Description { get; }

		/// <summary>
		/// Creates a new instance given a number separator string. If possible,
		/// static instaces are returned, otherwise a new instance is created.
		/// </summary>
		/// <param name="separator">
		/// A one-character <see cref="string"/>.
		/// </param>
		/// <returns>A <see cref="NumberSeparator"/>.</returns>
		public static NumberSeparator FromString(string separator) {
			// An empty string throws ArgumentNullException, just as null does.
			if (string.IsNullOrEmpty(separator))
				throw new ArgumentNullException(nameof(separator));
			// A character outside the Basic Multilingual Plane takes two chars and is rejected
			// here.
			if (separator.Length != 1)
				throw new ArgumentException("Separator must contain exactly one character", nameof(separator));

			var character = separator[0];
			// GroupSeparators holds all four predefined instances, so any of their characters
			// returns the shared static object and can be compared by reference.
			foreach (var item in GroupSeparators)
				if (item.Character == character)
					return item;

			// Other characters get a new object on every call, and Equals is not overridden, so
			// compare Character rather than references. For example, "x" gives the description
			// "'x'".
			return new NumberSeparator(character, "'" + character + "'");
		}

		/// <summary>
		/// Returns the description that is suitable to present to the
		/// user across culture settings.
		/// </summary>
		public override string ToString() => Description;
	}
}
