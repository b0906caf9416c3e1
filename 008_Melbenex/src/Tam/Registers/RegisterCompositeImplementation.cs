using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Melbenex.Tam.Registers {
	public abstract partial class RegisterComposite : RegisterComponent, IEnumerable, IRegisterParent, ITamNodeComposite, ITamNode, ITamNodeComposite<IRegisterParent, IRegisterComponent>, ITamNode<IRegisterParent>, IEnumerable<IRegisterComponent> {
		#region Instance

		#region Member

		uint _componentSize;
		uint _singleSize;

		#endregion // Member

		#region Construciton and Setup

		/// <summary>
		/// Gets the child offset.
		/// </summary>
		/// <value>The child offset.</value>
		protected uint ComponentOffset => _componentSize;

		/// <summary>
		/// Hook for subclasses that build children lazily. Every child access calls this first.
		/// </summary>
		internal virtual void OnChildrenRequested() { }

		#endregion // Construction and Setup

		#region Public

		/// <summary>
		/// Gets the number of contained children.
		/// </summary>
		[Browsable(false)]
		public virtual int Count => registerComponents.Count;

		/// <summary> Gets the single size of this <see cref="RegisterComponent"/>. </summary>
		public override uint SingleSize => _singleSize;

		/// <summary>
		/// Size of this <see cref="RegisterComponent"/>, including all sub registers.
		/// </summary>
		public override uint Size => _componentSize;

		/// <summary> Flags whether this composite shall be considered as an enumeration. </summary>
		/// <remarks> This is an opt-out flag, e.g. when <see cref="IsArray"/> is not possible or false. </remarks>
		public override bool IsEnum => (isEnum ?? IsArray) || IsRecord;

		/// <summary> Flags whether this composite shall be considered as an Xml record. </summary>
		/// <remarks> This is an opt-out flag, e.g. when <see cref="IsArray"/> is not possible or false. </remarks>
		[Browsable(false)]
		public bool IsRecord {
			get; protected set;
		}

		/// <summary>
		/// Finds a composite by its key association.
		/// </summary>
		public RegisterComposite FindTaggedComposite(string key) => FindTaggedComposite(key, null);

		/// <summary>
		/// Finds a composite by its key-value association.
		/// </summary>
		public RegisterComposite FindTaggedComposite(string key, string value) => FindTaggedComponent<RegisterComposite>(key, value);

		#endregion

		#region Internal

		/// <summary>
		/// Adds a component to this composite.
		/// </summary>
		protected void AddComponent(IRegisterComponent component) {
			// Child offsets come from the accumulated size, so add order fixes the memory layout.
			if(component == null) {
				throw new ArgumentNullException(nameof(component));
			}
			registerComponents.Add(component);
			// Size includes shadow instances, while SingleSize does not, so the two totals are
			// kept separately.
			var incrementSize = component.Size;
			_componentSize += incrementSize;
			_singleSize += component.SingleSize;
		}

		/// <summary>
		/// Grows the size without adding a child, so offsets for later children can skip space.
		/// </summary>
		internal void AddComponentSize(uint size, uint singleSize) {
			_componentSize += size;
			_singleSize += singleSize;
		}

		/// <summary> Adds a component without incrementing the current or total offset. </summary>
		/// <param name="component"> Component to add without incrementing current or total offset. </param>
		internal void AddComponentLately(IRegisterComponent component) {
			// The size is unchanged, so the next child is placed as if this one took no space.
			registerComponents.Add(component);
		}

		#endregion // Internal

		#region Construction
		/// <summary>
		/// Adds a read-only register to this register component.
		/// </summary>
		/// <typeparam name="T">The value type of the register.</typeparam>
		/// <param name="shadow">The shadow register for committing. Must not be null if <paramref name="access"/> is committable.</param>
		/// <param name="needsShadow">Indicates whether committing always requires access to a shadow register. If <paramref name="shadow"/> is null and <paramref name="access"/> is committable this parameter must be false, or an exception is thrown.</param>
		/// <param name="access">The intended access of the register.</param>
		/// <param name="browsableState">For filtering in UI.</param>
		/// <param name="name">The name of the register.</param>
		/// <param name="unit">The physical unit of the register.</param>
		/// <param name="description">A description of the register.</param>
		/// <param name="tags">The register tags. Usually contains one commit switch and one commit group.</param>
		/// <returns>The added register.</returns>
		protected TamReadonlyRegister<T> AddTamReadonlyRegister<T>(ITamReadonlyRegister<T> shadow, bool needsShadow, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		where T : struct, IConvertible {
			// The offset is the composite's own offset plus the size consumed so far, so each new
			// child follows the previous one.
			var register = new TamReadonlyRegister<T>(this, Offset + ComponentOffset, access, browsableState, name, unit, description, () => LoadFileSource(), shadow, tags, needsShadow);
			AddComponent(register);
			return register;
		}
		/// <summary>
		/// Adds a register to this register component.
		/// </summary>
		/// <typeparam name="T">The value type of the register.</typeparam>
		/// <param name="shadow">The shadow register for committing. Must not be null if <paramref name="access"/> is committable.</param>
		/// <param name="needsShadow">Indicates whether committing always requires access to a shadow register. If <paramref name="shadow"/> is null and <paramref name="access"/> is committable this parameter must be false, or an exception is thrown.</param>
		/// <param name="access">The intended access of the register.</param>
		/// <param name="browsableState">For filtering in UI.</param>
		/// <param name="name">The name of the register.</param>
		/// <param name="unit">The physical unit of the register.</param>
		/// <param name="description">A description of the register.</param>
		/// <param name="tags">The register tags. Usually contains one commit switch and one commit group.</param>
		/// <returns>The added register.</returns>
		protected TamRegister<T> AddTamRegister<T>(ITamRegister<T> shadow, bool needsShadow, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		where T : struct, IConvertible {
			var register = new TamRegister<T>(this, Offset + ComponentOffset, access, browsableState, name, unit, description, () => LoadFileSource(), shadow, tags, needsShadow);
			AddComponent(register);
			return register;
		}

		/// <summary>
		/// Adds a read-only register to this register component.
		/// </summary>
		/// <typeparam name="T">The value type of the register.</typeparam>
		/// <param name="shadow">The shadow array for committing. Must not be null if <paramref name="access"/> is committable.</param>
		/// <param name="needsShadow">Indicates whether committing always requires access to a shadow register. Must be false if <paramref name="shadow"/> is null and <paramref name="access"/> is committable.</param>
		/// <param name="length">The length of the array.</param>
		/// <param name="access">The intended access of the register.</param>
		/// <param name="browsableState">For filtering in UI.</param>
		/// <param name="name">The name of the register.</param>
		/// <param name="unit">The physical unit of the register.</param>
		/// <param name="description">A description of the register.</param>
		/// <param name="tags">The register tags. Usually contains one commit switch and one commit group.</param>
		/// <returns>The added array.</returns>
		protected TamReadonlyArray<T> AddTamReadonlyArray<T>(TamReadonlyArray<T> shadow, bool needsShadow, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		where T : struct, IConvertible {
			var register = new TamReadonlyArray<T>(this, Offset + ComponentOffset, access, browsableState, name, unit, description, () => LoadFileSource(), shadow, tags, needsShadow, length);
			AddComponent(register);
			return register;
		}

		/// <summary>
		/// Adds a register to this register component.
		/// </summary>
		/// <typeparam name="T">The value type of the register.</typeparam>
		/// <param name="shadow">The shadow array for committing. Must not be null if <paramref name="access"/> is committable.</param>
		/// <param name="needsShadow">Indicates whether committing always requires access to a shadow register. Must be false if <paramref name="shadow"/> is null and <paramref name="access"/> is committable.</param>
		/// <param name="length">The length of the array.</param>
		/// <param name="access">The intended access of the register.</param>
		/// <param name="browsableState">For filtering in UI.</param>
		/// <param name="name">The name of the register.</param>
		/// <param name="unit">The physical unit of the register.</param>
		/// <param name="description">A description of the register.</param>
		/// <param name="tags">The register tags. Usually contains one commit switch and one commit group.</param>
		/// <returns>The added array.</returns>
		protected TamArray<T> AddTamArray<T>(TamArray<T> shadow, bool needsShadow, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		where T : struct, IConvertible {
			var register = new TamArray<T>(this, Offset + ComponentOffset, access, browsableState, name, unit, description, () => LoadFileSource(), shadow, tags, needsShadow, length);
			AddComponent(register);
			return register;
		}

		#endregion // Construction

		#endregion // Instance
	}
}
