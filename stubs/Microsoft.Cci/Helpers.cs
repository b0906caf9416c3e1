// Stand-in for the outside library Microsoft.Cci, written for this project over Mono.Cecil:
// only the members the Tama compiler (src/tamac) calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Cci.Cecil;

namespace Microsoft.Cci {
	/// <summary>
	/// How type and member names are written.
	/// </summary>
	[Flags]
	public enum NameFormattingOptions {
		/// <summary>Full names: namespace and containing types, no parameter list.</summary>
		None = 0,
		/// <summary>Leave out the namespace of namespace types.</summary>
		OmitContainingNamespace = 1,
		/// <summary>Write C# keywords (int, float, ...) for the primitive types.</summary>
		UseTypeKeywords = 2,
		/// <summary>Add the parameter types of a method.</summary>
		Signature = 4,
	}

	/// <summary>
	/// Helpers on types.
	/// </summary>
	public static class TypeHelper {
		/// <summary>
		/// The size of pointers and object references, in bytes; the Tama machine has 32-bit words.
		/// </summary>
		internal const uint PointerSize = 4;

		/// <summary>
		/// Whether the two references denote the same type.
		/// </summary>
		public static bool TypesAreEquivalent(ITypeReference type1, ITypeReference type2) {
			if (type1 == null || type2 == null) {
				return false;
			}
			if (ReferenceEquals(type1, type2)) {
				return true;
			}
			var key = type1.InternedKey;
			return key != 0 && key == type2.InternedKey;
		}

		/// <summary>
		/// Whether <paramref name="type1"/> is <paramref name="type2"/> or derives from it through its base classes.
		/// </summary>
		public static bool Type1DerivesFromOrIsTheSameAsType2(ITypeDefinition type1, ITypeReference type2) {
			var seen = new HashSet<uint>();
			var current = type1;
			while (current != null && current != Dummy.Type) {
				if (TypesAreEquivalent(current, type2)) {
					return true;
				}
				if (!seen.Add(current.InternedKey)) {
					break;
				}
				var baseClass = current.BaseClasses.FirstOrDefault();
				current = baseClass?.ResolvedType;
			}
			return false;
		}

		/// <summary>
		/// The full name of the type, namespace and containing types included.
		/// </summary>
		public static string GetTypeName(ITypeReference type) => GetTypeName(type, NameFormattingOptions.None);

		/// <summary>
		/// The name of the type, written as the options say.
		/// </summary>
		public static string GetTypeName(ITypeReference type, NameFormattingOptions formattingOptions) {
			if (type == null) {
				throw new ArgumentNullException(nameof(type));
			}
			if ((formattingOptions & NameFormattingOptions.UseTypeKeywords) != 0) {
				var keyword = Keyword(type.TypeCode);
				if (keyword != null) {
					return keyword;
				}
			}
			switch (type) {
				case IArrayTypeReference array:
					return GetTypeName(array.ElementType, formattingOptions) + (array.IsVector ? "[]" : "[" + new string(',', (int)array.Rank - 1) + "]");
				case IPointerTypeReference pointer:
					return GetTypeName(pointer.TargetType, formattingOptions) + "*";
				case IManagedPointerTypeReference managedPointer:
					return GetTypeName(managedPointer.TargetType, formattingOptions) + "&";
				case ITypeNaming named:
					return named.GetName(formattingOptions);
				default:
					return type.ToString();
			}
		}

		static string Keyword(PrimitiveTypeCode code) {
			switch (code) {
				case PrimitiveTypeCode.Boolean: return "bool";
				case PrimitiveTypeCode.Char: return "char";
				case PrimitiveTypeCode.Int8: return "sbyte";
				case PrimitiveTypeCode.Int16: return "short";
				case PrimitiveTypeCode.Int32: return "int";
				case PrimitiveTypeCode.Int64: return "long";
				case PrimitiveTypeCode.UInt8: return "byte";
				case PrimitiveTypeCode.UInt16: return "ushort";
				case PrimitiveTypeCode.UInt32: return "uint";
				case PrimitiveTypeCode.UInt64: return "ulong";
				case PrimitiveTypeCode.Float32: return "float";
				case PrimitiveTypeCode.Float64: return "double";
				case PrimitiveTypeCode.String: return "string";
				case PrimitiveTypeCode.Void: return "void";
				default: return null;
			}
		}

		/// <summary>
		/// The size in bytes of a value of the type; for reference types the size of a reference.
		/// 0 when not known (unresolved types, generic parameters, void).
		/// </summary>
		public static uint SizeOfType(ITypeReference type) => SizeOfType(type, false);

		/// <summary>
		/// The size in bytes of a value of the type. With <paramref name="sizeOfInstanceForReferenceTypes"/>
		/// set, a reference type gives the size of its instance fields (base classes included) instead of
		/// the size of a reference.
		/// </summary>
		public static uint SizeOfType(ITypeReference type, bool sizeOfInstanceForReferenceTypes) {
			if (type == null) {
				return 0;
			}
			return Layout.SizeOf(type, sizeOfInstanceForReferenceTypes);
		}
	}

	/// <summary>
	/// Helpers on type members.
	/// </summary>
	public static class MemberHelper {
		/// <summary>
		/// The byte offset of an instance field in an instance of its type (from the first field, no object header).
		/// </summary>
		public static uint GetFieldOffset(IFieldDefinition fieldDefinition) {
			if (fieldDefinition == null) {
				throw new ArgumentNullException(nameof(fieldDefinition));
			}
			return Layout.OffsetOf(fieldDefinition);
		}

		/// <summary>
		/// The name of the method with its containing type, and with <see cref="NameFormattingOptions.Signature"/>
		/// its parameter types.
		/// </summary>
		public static string GetMethodSignature(IMethodReference method, NameFormattingOptions formattingOptions) {
			if (method == null) {
				throw new ArgumentNullException(nameof(method));
			}
			var typeOptions = formattingOptions & ~NameFormattingOptions.Signature;
			var result = TypeHelper.GetTypeName(method.ContainingType, typeOptions) + "." + method.Name.Value;
			if ((formattingOptions & NameFormattingOptions.Signature) != 0) {
				var parameterTypes = method is IMethodSignature signature
					? signature.ParameterTypes
					: method.ResolvedMethod.Parameters.Select(p => p.Type);
				result += "(" + string.Join(", ", parameterTypes.Select(t => TypeHelper.GetTypeName(t, typeOptions))) + ")";
			}
			return result;
		}
	}

	/// <summary>
	/// Helpers on enumerations.
	/// </summary>
	public static class IteratorHelper {
		/// <summary>
		/// The number of elements; 0 for null.
		/// </summary>
		public static uint EnumerableCount<T>(IEnumerable<T> enumerable) {
			if (enumerable == null) {
				return 0;
			}
			uint count = 0;
			using (var enumerator = enumerable.GetEnumerator()) {
				while (enumerator.MoveNext()) {
					count++;
				}
			}
			return count;
		}

		/// <summary>
		/// The first element; throws when there is none.
		/// </summary>
		public static T First<T>(IEnumerable<T> enumerable) {
			if (enumerable == null) {
				throw new ArgumentNullException(nameof(enumerable));
			}
			using (var enumerator = enumerable.GetEnumerator()) {
				if (!enumerator.MoveNext()) {
					throw new InvalidOperationException("The enumeration is empty.");
				}
				return enumerator.Current;
			}
		}
	}

	/// <summary>
	/// The kinds of values on the CLI evaluation stack (ECMA-335 Partition III, 1.1).
	/// </summary>
	public enum ClrOperandStackType {
		/// <summary>int32 (also bool, char, and the smaller and unsigned integers)</summary>
		Int32,
		/// <summary>int64</summary>
		Int64,
		/// <summary>native int (also unmanaged pointers)</summary>
		NativeInt,
		/// <summary>F, the floating point type</summary>
		Float,
		/// <summary>&amp;, a managed pointer</summary>
		Pointer,
		/// <summary>O, an object reference</summary>
		Reference,
		/// <summary>Not allowed (or a value type, which the tables do not cover).</summary>
		Invalid,
	}

	/// <summary>
	/// The operand-type tables of ECMA-335 Partition III, 1.5. Binary tables are indexed
	/// [type of the right operand (top of stack), type of the left operand]; unary tables by the operand type.
	/// Each entry is the result type, <see cref="ClrOperandStackType.Invalid"/> where the combination is not allowed.
	/// </summary>
	public static class ClrHelper {
		const ClrOperandStackType I4 = ClrOperandStackType.Int32;
		const ClrOperandStackType I8 = ClrOperandStackType.Int64;
		const ClrOperandStackType NI = ClrOperandStackType.NativeInt;
		const ClrOperandStackType F = ClrOperandStackType.Float;
		const ClrOperandStackType P = ClrOperandStackType.Pointer;
		const ClrOperandStackType O = ClrOperandStackType.Reference;
		const ClrOperandStackType X = ClrOperandStackType.Invalid;
		const int Kinds = (int)X + 1;

		/// <summary>Binary numeric operations, add (Table 2).</summary>
		public static readonly ClrOperandStackType[,] AddResult = Binary((a, b) => {
			var numeric = Numeric(a, b);
			if (numeric != X) return numeric;
			if ((a == I4 || a == NI) && b == P) return P;
			if (a == P && (b == I4 || b == NI)) return P;
			return X;
		});

		/// <summary>Binary numeric operations, sub (Table 2).</summary>
		public static readonly ClrOperandStackType[,] SubResult = Binary((a, b) => {
			var numeric = Numeric(a, b);
			if (numeric != X) return numeric;
			if (a == P && (b == I4 || b == NI)) return P;
			if (a == P && b == P) return NI;
			return X;
		});

		/// <summary>Binary numeric operations, mul, div and rem (Table 2).</summary>
		public static readonly ClrOperandStackType[,] DivMulRemResult = Binary(Numeric);

		/// <summary>Unary numeric operations (Table 3).</summary>
		public static readonly ClrOperandStackType[] UnaryResult = Enumerable.Range(0, Kinds)
			.Select(i => (ClrOperandStackType)i)
			.Select(a => a == I4 || a == I8 || a == NI || a == F ? a : X)
			.ToArray();

		/// <summary>Binary comparisons and conditional branches other than equality (Table 4); the result is int32.</summary>
		public static readonly ClrOperandStackType[,] CompResult = Binary((a, b) => Comparable(a, b) ? I4 : X);

		/// <summary>beq, bne.un and ceq (Table 4); besides the ordered pairs, native int with &amp; and O with O; the result is int32.</summary>
		public static readonly ClrOperandStackType[,] EqCompResult = Binary((a, b) =>
			Comparable(a, b) || (a == NI && b == P) || (a == P && b == NI) || (a == O && b == O) ? I4 : X);

		/// <summary>Integer operations: and, or, xor, div.un, rem.un (Table 5).</summary>
		public static readonly ClrOperandStackType[,] IntOperationResult = Binary((a, b) => {
			if (a == I4 && b == I4) return I4;
			if ((a == I4 || a == NI) && (b == I4 || b == NI)) return NI;
			if (a == I8 && b == I8) return I8;
			return X;
		});

		/// <summary>Shift operations (Table 6): the left operand is shifted by the right one.</summary>
		public static readonly ClrOperandStackType[,] ShiftOperationResult = Binary((a, b) =>
			(b == I4 || b == NI) && (a == I4 || a == I8 || a == NI) ? a : X);

		static ClrOperandStackType Numeric(ClrOperandStackType a, ClrOperandStackType b) {
			if (a == I4 && b == I4) return I4;
			if ((a == I4 || a == NI) && (b == I4 || b == NI)) return NI;
			if (a == I8 && b == I8) return I8;
			if (a == F && b == F) return F;
			return X;
		}

		static bool Comparable(ClrOperandStackType a, ClrOperandStackType b) {
			return (a == I4 || a == NI) && (b == I4 || b == NI)
				|| a == I8 && b == I8
				|| a == F && b == F
				|| a == P && b == P;
		}

		static ClrOperandStackType[,] Binary(Func<ClrOperandStackType, ClrOperandStackType, ClrOperandStackType> result) {
			var table = new ClrOperandStackType[Kinds, Kinds];
			for (var right = 0; right < Kinds; right++) {
				for (var left = 0; left < Kinds; left++) {
					table[right, left] = result((ClrOperandStackType)left, (ClrOperandStackType)right);
				}
			}
			return table;
		}

		/// <summary>
		/// The kind of stack value a value of the type becomes.
		/// </summary>
		public static ClrOperandStackType ClrOperandStackTypeFor(ITypeReference typeReference) {
			if (typeReference == null) {
				return X;
			}
			switch (typeReference.TypeCode) {
				case PrimitiveTypeCode.Boolean:
				case PrimitiveTypeCode.Char:
				case PrimitiveTypeCode.Int8:
				case PrimitiveTypeCode.Int16:
				case PrimitiveTypeCode.Int32:
				case PrimitiveTypeCode.UInt8:
				case PrimitiveTypeCode.UInt16:
				case PrimitiveTypeCode.UInt32:
					return I4;
				case PrimitiveTypeCode.Int64:
				case PrimitiveTypeCode.UInt64:
					return I8;
				case PrimitiveTypeCode.IntPtr:
				case PrimitiveTypeCode.UIntPtr:
				case PrimitiveTypeCode.Pointer:
					return NI;
				case PrimitiveTypeCode.Float32:
				case PrimitiveTypeCode.Float64:
					return F;
				case PrimitiveTypeCode.Reference:
					return P;
				case PrimitiveTypeCode.String:
					return O;
				case PrimitiveTypeCode.NotPrimitive:
					if (typeReference.IsEnum) {
						return ClrOperandStackTypeFor(typeReference.ResolvedType.UnderlyingType);
					}
					var resolved = typeReference.ResolvedType;
					if (resolved == Dummy.Type || typeReference.IsValueType) {
						return X;
					}
					return O;
				default:
					return X;
			}
		}
	}
}
