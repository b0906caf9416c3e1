namespace Melbenex.Tama.Registers {
#pragma warning disable 1591
	using System;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;

	/// <summary>
	/// Left unsealed because the load, store and composite attributes derive from it, while the
	/// plain form also marks accessors directly.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	[SuppressMessage("Microsoft.Performance", "CA1813:AvoidUnsealedAttributes", Justification = "Has inheritors but is also directly used.")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class TamaRegisterAccessorAttribute : Attribute {
	}

	[AttributeUsage(AttributeTargets.Method)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public sealed class TamaRegisterCompositeAttribute : TamaRegisterAccessorAttribute {
		public uint Offset {
			get; set;
		}
		public uint ShadowOffset {
			get; set;
		}
		public int Length {
			get; set;
		}
		public bool IsAxisSpecific {
			get; set;
		}
	}
	/// <summary>
	/// Marks a class as a register layout description.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public sealed class TamaRegisterLayoutAttribute : Attribute {
		/// <summary>
		/// Zero is reserved as "unspecified", so every layout must carry a nonzero id.
		/// </summary>
		private const uint UNSPECIFIED_RLID = 0;
		private readonly uint rlid;
		public TamaRegisterLayoutAttribute(uint rlid) {
			// Rejecting zero here makes applying the attribute with 0 fail when the attribute is
			// constructed, not later on.
			if (rlid == UNSPECIFIED_RLID) {
				// ReSharper disable once NotResolvedInText
				throw new ArgumentException("RLID must be different from " + UNSPECIFIED_RLID);
			}
			this.rlid = rlid;
			// Alignment defaults to 4 unless the Alignment named argument sets it explicitly.
			Alignment = 4;
		}
		public uint Rlid {
			get { return this.rlid; }
		}
		public int Alignment {
			get; set;
		}
	}

	[AttributeUsage(AttributeTargets.Method)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public sealed class TamaRegisterLoadAttribute : TamaRegisterAccessorAttribute {
		public uint Offset {
			get; set;
		}
		/// <summary>The number of bits a load from a bit field takes, from <see cref="Offset"/> on.</summary>
		public uint Width {
			get; set;
		}
	}

	/// <summary>
	/// Marks a class as a bit field: its properties are the bits of one 32-bit register, and the offset of
	/// their load attributes is a bit position.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public sealed class TamaRegisterBitFieldAttribute : Attribute {
	}

	/// <summary>
	/// Internal, so only this assembly can mark element loads, as the array indexers do.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	internal sealed class TamaRegisterLoadElementAttribute : TamaRegisterAccessorAttribute {
	}

	[AttributeUsage(AttributeTargets.Method)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public sealed class TamaRegisterStoreAttribute : TamaRegisterAccessorAttribute {
		public uint Offset {
			get; set;
		}
	}

	/// <summary>
	/// Internal like the element load attribute; it marks the indexer setter of the writable array.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	internal sealed class TamaRegisterStoreElementAttribute : TamaRegisterAccessorAttribute {
	}
}
