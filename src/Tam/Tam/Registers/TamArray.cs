using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Melbenex.TriaLink.Packets;

namespace Melbenex.Tam.Registers
{
	/// <summary>
	/// Represents an array of registers of a TAM module.
	/// </summary>
	public class TamArray<T> : TamRegisterArrayBase<T> where T : struct, IConvertible
	{
		/// <summary>
		/// The shadow of <see cref="this"/>. If this is self-shadowed, is the same as <see cref="this"/>.
		/// </summary>
		private readonly TamArray<T> _shadow;

		// determine the shadow if it is self shadowed
		private TamArray<T> Shadow => (ServicePacket.IsEsiAddress(_shadow.Offset))
			                              ? this
			                              : _shadow;

		/// <summary>
		/// Creates a new instance. Do not call this from user code.
		/// </summary>
		/// <param name="parent">The parent component of this composite.</param>
		/// <param name="shadow">The shadow of <paramref name="this"/>.</param>
		/// <param name="offset">The address offset of this.</param>
		/// <param name="length">The length of the array in words.</param>
		/// <param name="access">The access rights of this array.</param>
		/// <param name="browsableState">The browsable state for UI display.</param>
		/// <param name="name">The name of the array.</param>
		/// <param name="unit">The unit of the array's values.</param>
		/// <param name="description">A description for this array.</param>
		/// <param name="tags">The tags associated with this array.</param>
		internal TamArray(RegisterComposite parent, TamArray<T> shadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, shadow != null, offset, length, access, browsableState, name, unit, description, tags)
		{
			var needsShadow = shadow != null;
			// A self-shadowed array points at itself. In that case IsCommittable is false and
			// ShadowOffset is this array's own total offset.
			_shadow = needsShadow ? shadow : this;
			if (needsShadow)
			{
				// Each element is wrapped around the matching element of the shadow array, so this
				// array must have the same length as its shadow.
				for (var i = 0; i < length; i++)
				{
					// ReSharper disable once VirtualMemberCallInConstructor
					this.AddTamRegister(shadow[i], needsShadow, access, browsableState, name + "[" + i + "]", unit, description);
				}
			}
			else
			{
				// increment total size, so registers after this array will get correct offset
				var size = (uint)length * TamRegisterBase<T>.RegisterSingleSize;
				// Only arrays without a shadow add size here. When a shadowed pair is built, the
				// shadow array has already reserved the space.
				AddComponentSize(size, size);
			}
		}

		/// <summary>
		/// Create a tam array.
		/// </summary>
		[SuppressMessage("ReSharper", "ParameterHidesMember")]
		internal static TamArray<T> CreateTamArray(RegisterComposite parent, TamArray<T> shadow, bool needsShadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		{
			// The shadow is created first and takes the given offset. The shadow keeps only the
			// Read flag from the access rights, so it is never writable or persistent.
			if (shadow == null && needsShadow)
			{
				// create shadow array from proto register
				shadow = new TamArray<T>(parent, null, offset, length, access & RegisterAccess.Read, browsableState, name, unit, description, tags);
				// The real array starts right after its shadow. For example, with a 4-unit single
				// size and a length of 3, the offset moves forward by 12.
				offset += TamRegisterBase<T>.RegisterSingleSize * (uint)length;
			}

			// When a shadow is passed in by the caller, the offset is used unchanged and no space
			// is skipped.
			return new TamArray<T>(parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
		}

		/// <summary>
		/// Gets the shadow offset of this component (register or array).
		/// </summary>
		public override uint ShadowOffset => _shadow.TotalOffset;

		/// <summary>
		/// Gets the array element of this array at <paramref name="index"/>.
		/// </summary>
		public ITamRegister<T> this[int index] => base[index] as ITamRegister<T>;

		/// <summary>
		/// Writes <paramref name="values"/> into this array starting at <paramref name="startIndex"/>.
		/// </summary>
		/// <param name="startIndex">The index where to start writing.</param>
		/// <param name="values">The values to write.</param>
		public void Write(uint startIndex, params T[] values)
		{
			// Writes go to the shadow, or to this array itself when it is self-shadowed. An ESI
			// offset on the shadow counts as self-shadowed.
			Device.Station.WriteRegisterRange(Shadow, (int)startIndex, values);
		}

		/// <summary>
		/// Writes <paramref name="values"/> into this array starting at index 0.
		/// </summary>
		/// <param name="values">The values to write.</param>
		public virtual void Write(params T[] values) => Write(0, values);

		/// <summary>
		/// Creates an element of this array at <paramref name="index"/>.
		/// </summary>
		/// <param name="index">The index of the element.</param>
		/// <returns>The element of this array at <paramref name="index"/>.</returns>
		protected override IRegisterComponent CreateElement(uint index) => new TamElement<T>(this, index);

		/// <summary>
		/// Gets a value indicating whether the registers in this composite node are persistent.
		/// </summary>
		/// <returns><c>true</c> if the registers in this composite node are persistent; <c>false</c> if they are not.</returns>
		public override bool IsPersistent => (Access & RegisterAccess.Persistent) == RegisterAccess.Persistent;

		/// <summary>
		/// Gets a value indicating whether the registers in this composite node may have different values in their
		/// own address space and their shadow address space.
		/// </summary>
		public sealed override bool IsCommittable => _shadow != this;

		#region Old stuff

		/// <summary>
		/// Reads the values in the shadow register space.
		/// </summary>
		/// <returns>The array of values in the shadow register space.</returns>
		/// <remarks>This function is obsolete. Using the shadow register space for long-term caching is no longer
		/// supported. It only supports atomic commits.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("Using the shadow register space for long-term caching is no longer supported. It only supports atomic commits.", true)]
		public T[] ReadShadow()
		{
			// This always throws. The Obsolete error flag already blocks compile-time callers, so
			// only reflection or late binding can reach it.
			throw new NotSupportedException("This function is now obsolete. Using the shadow register space for long-term caching is no longer supported. It only supports atomic commits.");
		}

		/// <summary>
		/// Writes the values to this registers and checks whether the values were successfully transferred to assure consistency.
		/// </summary>
		/// <param name="startIndex">The index where to start writing.</param>
		/// <param name="verifyChecksum">To be ignored.</param>
		/// <param name="values">The values to write.</param>
		/// <remarks>This function is obsolete. Read the desired registers and calculate an MD5 checksum.</remarks>
		/// <exception cref="TimeoutException">The device did not respond in time.</exception>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("Read the desired registers and calculate an MD5 checksum.", true)]
		public void Write(uint startIndex, bool verifyChecksum, params T[] values)
		{
			throw new NotSupportedException("This function is now obsolete. Read the desired registers and calculate an MD5 checksum.");
		}

		/// <summary>
		/// Writes the values to this registers and checks whether the values were successfully transferred to assure consistency.
		/// </summary>
		/// <param name="values">The values to write.</param>
		/// <remarks>This function is obsolete. Read the desired registers and calculate an MD5 checksum.</remarks>
		/// <exception cref="TimeoutException">The device did not respond in time.</exception>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("Read the desired registers and calculate an MD5 checksum.", true)]
		public void WriteAndVerify(params T[] values)
		{
			throw new NotSupportedException("This function is now obsolete. Read the desired registers and calculate an MD5 checksum.");
		}
		#endregion
	}
}
