// Stand-in for the outside library Microsoft.Cci, written for this project over Mono.Cecil:
// only the members the Tama compiler (src/tamac) calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Mono.Cecil;

namespace Microsoft.Cci.Cecil {
	/// <summary>
	/// Sizes of types and offsets of instance fields, laid out as the CLI does: sequential (or auto) layout
	/// puts each field at the next offset aligned to its own alignment (capped by the packing size), explicit
	/// layout takes the given offsets; a class starts after the fields of its base classes.
	/// </summary>
	static class Layout {
		internal static uint SizeOf(ITypeReference type, bool sizeOfInstanceForReferenceTypes) {
			var primitive = PrimitiveSize(type.TypeCode);
			if (primitive.HasValue) {
				return primitive.Value;
			}
			var definition = type.ResolvedType;
			if (definition is TypeDefinitionWrapper wrapper) {
				if (wrapper.IsEnum) {
					return SizeOf(wrapper.UnderlyingType, false);
				}
				if (!wrapper.IsValueType) {
					return sizeOfInstanceForReferenceTypes ? wrapper.Layout.Size : TypeHelper.PointerSize;
				}
				return wrapper.Layout.Size;
			}
			if (definition is IArrayType) {
				return TypeHelper.PointerSize;
			}
			// Unresolved types and generic parameters have no known size.
			return 0;
		}

		internal static uint AlignmentOf(ITypeReference type) {
			var primitive = PrimitiveSize(type.TypeCode);
			if (primitive.HasValue) {
				return Math.Max(1u, primitive.Value);
			}
			var definition = type.ResolvedType;
			if (definition is TypeDefinitionWrapper wrapper) {
				if (wrapper.IsEnum) {
					return AlignmentOf(wrapper.UnderlyingType);
				}
				return wrapper.IsValueType ? wrapper.Layout.Alignment : TypeHelper.PointerSize;
			}
			return definition is IArrayType ? TypeHelper.PointerSize : 1u;
		}

		static uint? PrimitiveSize(PrimitiveTypeCode code) {
			switch (code) {
				case PrimitiveTypeCode.Boolean:
				case PrimitiveTypeCode.Int8:
				case PrimitiveTypeCode.UInt8:
					return 1;
				case PrimitiveTypeCode.Char:
				case PrimitiveTypeCode.Int16:
				case PrimitiveTypeCode.UInt16:
					return 2;
				case PrimitiveTypeCode.Int32:
				case PrimitiveTypeCode.UInt32:
				case PrimitiveTypeCode.Float32:
					return 4;
				case PrimitiveTypeCode.Int64:
				case PrimitiveTypeCode.UInt64:
				case PrimitiveTypeCode.Float64:
					return 8;
				case PrimitiveTypeCode.IntPtr:
				case PrimitiveTypeCode.UIntPtr:
				case PrimitiveTypeCode.Pointer:
				case PrimitiveTypeCode.Reference:
				case PrimitiveTypeCode.String:
					return TypeHelper.PointerSize;
				case PrimitiveTypeCode.Void:
				case PrimitiveTypeCode.Invalid:
					return 0;
				default:
					return null;
			}
		}

		internal static uint OffsetOf(IFieldDefinition field) {
			if (field.IsStatic || !(field is FieldDefinitionWrapper wrapper)) {
				return 0;
			}
			var type = (TypeDefinitionWrapper)wrapper.ContainingTypeDefinition;
			uint offset;
			return type.Layout.Offsets.TryGetValue(wrapper.Definition, out offset) ? offset : 0;
		}
	}

	/// <summary>
	/// The instance layout of one type.
	/// </summary>
	sealed class TypeLayout {
		TypeLayout(uint size, uint alignment, Dictionary<FieldDefinition, uint> offsets) {
			Size = size;
			Alignment = alignment;
			Offsets = offsets;
		}

		internal uint Size { get; }

		internal uint Alignment { get; }

		internal Dictionary<FieldDefinition, uint> Offsets { get; }

		static uint Align(uint offset, uint alignment) => alignment <= 1 ? offset : (offset + alignment - 1) / alignment * alignment;

		internal static TypeLayout Compute(TypeDefinitionWrapper type) {
			var definition = type.Definition;
			var offsets = new Dictionary<FieldDefinition, uint>();
			uint current = 0;
			uint alignment = 1;
			if (!definition.IsValueType) {
				var baseClass = type.BaseClasses.FirstOrDefault()?.ResolvedType as TypeDefinitionWrapper;
				if (baseClass != null && !TypeBase.IsSystemObject(baseClass)) {
					current = baseClass.Layout.Size;
					alignment = baseClass.Layout.Alignment;
				}
			}
			var packing = definition.PackingSize > 0 ? (uint)definition.PackingSize : uint.MaxValue;
			uint end = current;
			foreach (var field in definition.Fields.Where(f => !f.IsStatic)) {
				var fieldType = type.Model.Definition(field).Type;
				var size = Layout.SizeOf(fieldType, false);
				var fieldAlignment = Math.Min(Layout.AlignmentOf(fieldType), packing);
				uint offset;
				if (definition.IsExplicitLayout) {
					offset = current + (uint)Math.Max(0, field.Offset);
				} else {
					offset = Align(end, fieldAlignment);
				}
				offsets[field] = offset;
				end = Math.Max(end, offset + size);
				alignment = Math.Max(alignment, fieldAlignment);
			}
			var total = definition.IsExplicitLayout ? end : Align(end, alignment);
			if (definition.ClassSize > 0 && (uint)definition.ClassSize > total) {
				total = (uint)definition.ClassSize;
			}
			if (definition.IsValueType && total == 0) {
				// An empty struct still takes a byte.
				total = 1;
			}
			return new TypeLayout(total, alignment, offsets);
		}
	}
}
