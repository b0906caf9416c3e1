using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Melbenex.CommandLine {
	/// <summary>
	/// Fills the properties of an arguments class from the command line. A property marked with
	/// <see cref="SwitchArgumentAttribute"/> is given as <c>/name</c>, <c>/name+</c> or <c>/name-</c> (bool)
	/// or <c>/name:value</c> (string), with <c>-</c> also accepted for <c>/</c>; the property marked with
	/// <see cref="DefaultArgumentAttribute"/> takes the values given without a switch. <c>/nologo</c> is taken
	/// by <see cref="ParseLogo"/>, <c>/?</c> and <c>/help</c> ask for the usage text. A value that starts with
	/// <c>/</c> but names no switch (an absolute Unix path) is taken as a value.
	/// </summary>
	static class Parser {
		const string NoLogoSwitch = "nologo";

		/// <summary>
		/// Prints the program name, version and copyright unless the arguments hold <c>/nologo</c>.
		/// </summary>
		public static void ParseLogo(string[] args) {
			if (args != null && args.Any(arg => IsSwitch(arg) && string.Equals(SwitchName(arg), NoLogoSwitch, StringComparison.OrdinalIgnoreCase))) {
				return;
			}
			var assembly = Assembly.GetEntryAssembly() ?? typeof(Parser).Assembly;
			var name = assembly.GetName();
			var product = assembly.GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? name.Name;
			Console.WriteLine("{0} version {1}", product, name.Version);
			var copyright = assembly.GetCustomAttribute<AssemblyCopyrightAttribute>()?.Copyright;
			if (!string.IsNullOrEmpty(copyright)) {
				Console.WriteLine(copyright);
			}
			Console.WriteLine();
		}

		/// <summary>
		/// Fills <paramref name="destination"/>; reports errors to the console. Returns whether the
		/// arguments were valid.
		/// </summary>
		public static bool ParseArguments(string[] args, object destination) {
			return ParseArguments(args, destination, Console.Error.WriteLine);
		}

		/// <summary>
		/// Fills <paramref name="destination"/>; reports errors to <paramref name="reporter"/>. Returns
		/// whether the arguments were valid.
		/// </summary>
		public static bool ParseArguments(string[] args, object destination, ErrorReporter reporter) {
			if (destination == null) {
				throw new ArgumentNullException(nameof(destination));
			}
			var arguments = Describe(destination.GetType());
			var values = arguments.ToDictionary(a => a, a => new List<object>());
			var ok = true;
			var helpRequested = false;
			foreach (var arg in args ?? new string[0]) {
				if (IsSwitch(arg, arguments)) {
					var name = SwitchName(arg);
					if (string.Equals(name, NoLogoSwitch, StringComparison.OrdinalIgnoreCase)) {
						continue;
					}
					if (name == "?" || string.Equals(name, "help", StringComparison.OrdinalIgnoreCase)) {
						helpRequested = true;
						ok = false;
						continue;
					}
					var argument = arguments.FirstOrDefault(a => !a.IsDefault && a.Matches(name));
					if (argument == null) {
						reporter(string.Format(CultureInfo.InvariantCulture, "Unknown switch '{0}'.", arg));
						ok = false;
						continue;
					}
					object value;
					if (!argument.TryConvert(arg.Substring(1 + name.Length), out value)) {
						reporter(string.Format(CultureInfo.InvariantCulture, "Invalid value in '{0}'.", arg));
						ok = false;
						continue;
					}
					values[argument].Add(value);
				} else {
					var argument = arguments.FirstOrDefault(a => a.IsDefault);
					if (argument == null) {
						reporter(string.Format(CultureInfo.InvariantCulture, "Unexpected argument '{0}'.", arg));
						ok = false;
						continue;
					}
					values[argument].Add(arg);
				}
			}
			foreach (var argument in arguments) {
				var given = values[argument];
				if (given.Count == 0) {
					if ((argument.Attribute.Type & ArgumentType.Required) != 0 && !helpRequested) {
						reporter(string.Format(CultureInfo.InvariantCulture, "Missing required argument '{0}'.", argument.DisplayName));
						ok = false;
					}
					continue;
				}
				if (given.Count > 1 && (argument.Attribute.Type & ArgumentType.Multiple) == 0) {
					reporter(string.Format(CultureInfo.InvariantCulture, "Argument '{0}' may be given only once.", argument.DisplayName));
					ok = false;
					continue;
				}
				argument.Assign(destination, given);
			}
			return ok;
		}

		/// <summary>
		/// Like <see cref="ParseArguments(string[], object)"/>, and prints the usage text when the
		/// arguments are not valid.
		/// </summary>
		public static bool ParseArgumentsWithUsage(string[] args, object destination) {
			if (ParseArguments(args, destination)) {
				return true;
			}
			Console.WriteLine();
			Console.WriteLine(ArgumentsUsage(destination.GetType()));
			return false;
		}

		/// <summary>
		/// The usage text for an arguments class.
		/// </summary>
		public static string ArgumentsUsage(Type argumentType) {
			var arguments = Describe(argumentType);
			var lines = arguments.Select(a => new KeyValuePair<string, string>(a.Syntax, a.Attribute.HelpText ?? string.Empty)).ToList();
			lines.Add(new KeyValuePair<string, string>("/" + NoLogoSwitch, "Suppress the logo."));
			lines.Add(new KeyValuePair<string, string>("/?", "Show this text."));
			var width = lines.Max(l => l.Key.Length) + 2;
			var text = new StringBuilder();
			foreach (var line in lines) {
				text.Append(line.Key.PadRight(width)).AppendLine(line.Value);
			}
			return text.ToString();
		}

		static bool IsSwitch(string arg) => arg.Length > 1 && (arg[0] == '/' || arg[0] == '-');

		/// <summary>
		/// '-' always starts a switch; '/' only when a known switch name follows, as an absolute Unix path
		/// starts with '/' too.
		/// </summary>
		static bool IsSwitch(string arg, List<Argument> arguments) {
			if (!IsSwitch(arg)) {
				return false;
			}
			if (arg[0] == '-') {
				return true;
			}
			var name = SwitchName(arg);
			return name == "?"
				|| string.Equals(name, "help", StringComparison.OrdinalIgnoreCase)
				|| string.Equals(name, NoLogoSwitch, StringComparison.OrdinalIgnoreCase)
				|| arguments.Any(a => !a.IsDefault && a.Matches(name));
		}

		/// <summary>
		/// The switch name: the text after the prefix up to ':' or a trailing '+' or '-'.
		/// </summary>
		static string SwitchName(string arg) {
			var name = arg.Substring(1);
			var colon = name.IndexOf(':');
			if (colon >= 0) {
				return name.Substring(0, colon);
			}
			return name.EndsWith("+", StringComparison.Ordinal) || name.EndsWith("-", StringComparison.Ordinal) ? name.Substring(0, name.Length - 1) : name;
		}

		static List<Argument> Describe(Type type) {
			return type.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.Select(p => new Argument(p, p.GetCustomAttribute<ArgumentAttribute>(true)))
				.Where(a => a.Attribute != null)
				.ToList();
		}

		sealed class Argument {
			readonly PropertyInfo property;

			internal Argument(PropertyInfo property, ArgumentAttribute attribute) {
				this.property = property;
				Attribute = attribute;
			}

			internal ArgumentAttribute Attribute { get; }

			internal bool IsDefault => Attribute is DefaultArgumentAttribute;

			string LongName => property.Name.ToLowerInvariant();

			Type ElementType => property.PropertyType.IsArray ? property.PropertyType.GetElementType() : property.PropertyType;

			internal string DisplayName => IsDefault ? "<" + property.Name + ">" : "/" + LongName;

			internal string Syntax {
				get {
					if (IsDefault) {
						return DisplayName + ((Attribute.Type & ArgumentType.Multiple) != 0 ? " ..." : string.Empty);
					}
					var names = "/" + LongName + (Attribute.ShortName != null ? " (/" + Attribute.ShortName + ")" : string.Empty);
					return names + (ElementType == typeof(bool) ? "[+|-]" : ":<" + ElementType.Name.ToLowerInvariant() + ">");
				}
			}

			internal bool Matches(string name) {
				return string.Equals(name, LongName, StringComparison.OrdinalIgnoreCase)
					|| Attribute.ShortName != null && string.Equals(name, Attribute.ShortName, StringComparison.OrdinalIgnoreCase);
			}

			/// <summary>
			/// Converts what follows the switch name: "", "+" or "-" for bool, ":value" for the others.
			/// </summary>
			internal bool TryConvert(string rest, out object value) {
				if (ElementType == typeof(bool)) {
					value = rest != "-";
					return rest.Length == 0 || rest == "+" || rest == "-";
				}
				value = null;
				if (!rest.StartsWith(":", StringComparison.Ordinal) || rest.Length == 1) {
					return false;
				}
				try {
					value = Convert.ChangeType(rest.Substring(1), ElementType, CultureInfo.InvariantCulture);
					return true;
				} catch (FormatException) {
					return false;
				} catch (InvalidCastException) {
					return false;
				}
			}

			internal void Assign(object destination, List<object> values) {
				if (property.PropertyType.IsArray) {
					var array = Array.CreateInstance(ElementType, values.Count);
					for (var i = 0; i < values.Count; i++) {
						array.SetValue(values[i], i);
					}
					property.SetValue(destination, array);
				} else {
					property.SetValue(destination, values[values.Count - 1]);
				}
			}
		}
	}
}
