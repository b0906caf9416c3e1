using System.Text.RegularExpressions;

namespace Melbenex.Tam.Registers {
	/// <summary> Defines the physical between an SI unit and the register units. </summary>
	sealed class RegisterUnit {
		readonly string unitExpression;

		RegisterUnit(string unitExpression) {
			this.unitExpression = unitExpression;
		}

		/// <summary> Creates a unit for a register from a unit expression. </summary>
		public static object CreateUnit(IRegisterComponent register, string unitExpression) {
			// A null expression skips matching and keeps null as its text.
			Match match = unitExpression != null ? CompiledRegex.Match(unitExpression) : null;
			if(match == null || !match.Success) {
				// Expressions the pattern does not match are kept as plain text.
				return new RegisterUnit(unitExpression);
			}

			// The register's parent is passed only when it is an array component; otherwise null
			// is passed.
			return new RegisterParentMathematicalUnit(
				match.Groups["factor"].Value,
				match.Groups["offset"].Value,
				match.Groups["siUnit"].Value,
				match.Groups["registerUnit"].Value,
				match.Groups["isInverse"].Cast(false),
				register.Parent as IRegisterArrayComponent
			);
		}

		/// <summary>
		/// Accepts an optional signed factor, an optional SI/register unit ratio in either order,
		/// and an optional offset. The ratio order is what decides which unit group gets which
		/// text.
		/// </summary>
		static readonly Regex CompiledRegex = new Regex(@"^(?'factor'[+|\-]?\d*(\.*\d+)?(e(\+|-)[0-9]+)?)(\*(?'siUnit'[\W\w]+)\/(?'registerUnit'[\W\w]+)|\*(?'registerUnit'[\W\w]+)\/(?'siUnit'[\W\w]+))?(\+?(?'offset'([-\+]+(\d*\.?\d*(e(\+|-)[0-9]+)?)|\d*\.?\d*(e(\+|-)[0-9]+)?))|\-?(?'offset'[-\+]+(\d*\.?\d*(e(\+|-)[0-9]+)?)|\d*\.?\d*(e(\+|-)[0-9]+)?))?$",
			RegexOptions.ExplicitCapture | RegexOptions.Singleline
		);

		internal static RegisterCacheItem<string> CreateCacheItem(ITamReadonlyRegister register) {
			return RegisterCacheItem.Create(register, x => ((IRegisterUnit)x).Unit);
		}

		internal static string ReadUnit(RegisterCacheItem<string> registerCacheItem) {
			if(registerCacheItem == null) {
				return null;
			}
			var unit = registerCacheItem.Retrieve();
			// Only values at least four characters long are compared with the two sentinels. A
			// longer value never equals either one, so only an exact four-character value is
			// mapped.
			if(unit.Length >= 4) {
				const string Default = "\0\0\0\0";
				const string Empty = "    ";
				// Four NUL characters mean that no unit is set, so null is returned.
				if(unit == Default) {
					unit = null;
				} else if(unit == Empty) {
					unit = string.Empty;
				}
			}
			return unit;
		}

		/// <summary> Returns a string that represents the <see cref="RegisterUnit"/>. </summary>
		/// <returns> A string that represents the <see cref="RegisterUnit"/>.. </returns>
		public override string ToString() {
			return unitExpression;
		}
	}
}
